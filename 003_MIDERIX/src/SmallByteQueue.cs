/*
 * Buffers up to 10000 bytes in a fixed ring, first in first out. Enqueue writes one byte after
 * advancing the write pointer, and Dequeue reads one after advancing the read pointer. Both
 * pointers wrap modulo m_nSize. m_nCount alone separates full from empty, because equal pointers
 * can mean either. The state fields are protected and the methods virtual, so a subclass can
 * override them.
 */
using FENDEVEX;
using System;
using static MIDERIX.Module1;
using System.Runtime.InteropServices;

namespace MIDERIX
{
    /* ********************************************************************************************* */
    // QUEUE=RINGBUFFER FIFO
    // 
    //  - Producer writes data to the QUEUE pointer-in by:    Enqueue
    //  - Consumer reads data from QUEUE pointer-out by:  Dequeue
    /* ********************************************************************************************* */
    public class SmallByteQueue : TclObject
    {

        /// <summary>
        /// The constructor makes m_pQueue refer to this same array; reads and writes go through
        /// m_pQueue.
        /// </summary>
        private byte[] m_Queue;
        private byte[] m_pQueue;
        /// <summary>
        /// After Clear both pointers are 0, so the first byte is stored at index 1 and index 0 is
        /// used only after a wrap.
        /// </summary>
        protected int m_nPtrIn = 0;
        protected int m_nPtrOut = 0;
        protected int m_nCount = 0;
        protected int m_nSize = 0;

        /* ************************************************** */
        // The number of elements currently in queue.
        /* ************************************************** */
        public int Count
        {
            get
            {
                return m_nCount;
            }
        }

        /* ************************************************** */
        // The number of free elements in the queue.
        /* ************************************************** */
        public int CountFree
        {
            get
            {
                return (m_nSize - m_nCount);
            }
        }

        /* ************************************************** */
        // Constructor.
        /* ************************************************** */
        public SmallByteQueue()
        {
            this.m_Queue = new byte[10000];
            // Clear does not touch m_nSize, so it can run before the size is assigned.
            this.Clear();
            this.m_pQueue = this.m_Queue;
            this.m_nSize = 10000;
        }

        /* ************************************************** */
        // Put an element in queue (enqueue)
        /* ************************************************** */
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual Boolean Enqueue(byte Obj)
        {
            int nTmp1;
            int nTmp2;

            nTmp2 = this.m_nSize;
            // At 10000 held bytes the queue is full: the byte is rejected with false and nothing
            // changes.
            if ((this.m_nCount >= nTmp2))
            {
                return false;
            }

            // Wrap example: with m_nPtrIn at 9999, (9999 + 1) % 10000 gives 0.
            nTmp1 = ((this.m_nPtrIn + 1) % nTmp2);
            this.m_nPtrIn = nTmp1;
            this.m_pQueue[nTmp1] = Obj;
            this.m_nCount = (this.m_nCount + 1);
            return true;
        }

        /* ************************************************** */
        // Get an element in queue (dequeue)
        /* ************************************************** */
        public virtual byte Dequeue()
        {
            int nTmp1;
            int nTmp2;

            nTmp2 = this.m_nCount;
            if ((nTmp2 > 0))
            {
                // The read pointer follows the same pre-increment and wrap as the write pointer,
                // so bytes come out in the order they went in.
                nTmp1 = ((this.m_nPtrOut + 1) % this.m_nSize);
                this.m_nPtrOut = nTmp1;
                this.m_nCount = (nTmp2 - 1);
                return this.m_pQueue[nTmp1];
            }
            // 0 is returned for an empty queue, the same value as a queued zero byte, so callers
            // check the count before dequeuing.
            return 0;
        }

        /* ************************************************** */
        // The number of elements currently in queue.
        /* ************************************************** */
        public int GetCount()
        {
            return this.m_nCount;
        }

        /* ************************************************** */
        // The number of free elements in the queue.
        /* ************************************************** */
        public int GetCountFree()
        {
            return (this.m_nSize - this.m_nCount);
        }

        /* ************************************************** */
        // Clears all contents of the queue. 
        /* ************************************************** */
        public void Clear()
        {
            // Only the bookkeeping is reset; the array keeps its old bytes, which become
            // unreachable.
            this.m_nCount = 0;
            this.m_nPtrIn = 0;
            this.m_nPtrOut = 0;
        }
    }
}
