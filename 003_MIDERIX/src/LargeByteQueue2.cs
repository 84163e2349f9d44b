/*
 * Buffers up to 250000 bytes in a fixed ring, first in first out. Enqueue adds one byte at the
 * write pointer and Dequeue removes one at the read pointer. Each pointer advances before use and
 * wraps modulo m_nSize, so after Clear the first byte goes to index 1. Only m_nCount records how
 * full the ring is: a full queue refuses a byte, and an empty one returns 0. The pointer, count
 * and size fields are protected and both methods are virtual, so a subclass can replace the
 * methods while sharing this state.
 */
using FENDEVEX;
using System;
using static MIDERIX.Module1;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace MIDERIX
{
    /* ********************************************************************************************* */
    // QUEUE=RINGBUFFER FIFO
    //
    //  - Producer writes data to the que-pointer-in
    //  - Consumer reads data from que-pointer-out
    /* ********************************************************************************************* */
    public class LargeByteQueue2 : TclObject
    {

        /// <summary>
        /// The constructor sets m_pQueue to this same array, so both names refer to one buffer.
        /// </summary>
        private byte[] m_Queue;
        private byte[] m_pQueue;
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
        public LargeByteQueue2()
        {
            this.m_Queue = new byte[250000];
            // Clear resets only the count and the pointers, so calling it before m_nSize is
            // assigned does no harm.
            this.Clear();
            this.m_pQueue = this.m_Queue;
            this.m_nSize = 250000;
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
            // A full ring refuses the byte and leaves all state unchanged; the caller learns of
            // the overflow only from the false result.
            if ((this.m_nCount >= nTmp2))
            {
                return false;
            }

            // Wrap example: with m_nPtrIn at 249999, (249999 + 1) % 250000 gives 0, so the next
            // byte goes to index 0.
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
            // Count is checked first so the read pointer never passes the write pointer.
            if ((nTmp2 > 0))
            {
                nTmp1 = ((this.m_nPtrOut + 1) % this.m_nSize);
                this.m_nPtrOut = nTmp1;
                this.m_nCount = (nTmp2 - 1);
                return this.m_pQueue[nTmp1];
            }
            // An empty queue returns 0, which looks the same as a stored zero byte; callers tell
            // the two apart only by checking Count or GetCount first.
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
            // Old bytes stay in the array but can no longer be reached, because the count is back
            // at 0.
            this.m_nCount = 0;
            this.m_nPtrIn = 0;
            this.m_nPtrOut = 0;
        }
    }
}
