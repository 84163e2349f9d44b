/*
 * Holds up to 1000 TclCanObject items in a fixed ring, first in first out: a producer adds them
 * with Enqueue and a consumer takes them with Dequeue. The constructor creates every slot object
 * once. Enqueue passes each new item to an existing slot's CopyFrom instead of storing the
 * caller's reference, and Dequeue returns that slot object itself. Both pointers advance before
 * use and wrap modulo the size, and only m_nCount tells a full ring from an empty one. Clear
 * resets the counters and leaves slot contents in place.
 */
using FENDEVEX;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MIDERIX
{
    /* ********************************************************************************************* */
    // QUEUE=RINGBUFFER FIFO
    // Managed CAN objects list: QUE-in  , QUE-out
    //
    // Handling of received CAN objects.
    //
    // Producer writes data to the CAN QUE-pointer-in:   Enqueue
    // Consumer reads data from CAN QUE-pointer-out:   Dequeue
    /* ********************************************************************************************* */
    public class CanObjectQueue : TclObject, IDisposable
    {
        /// <summary>
        /// Slot objects are allocated once in the constructor and reused for the queue's whole
        /// life; m_pQueue refers to this same array.
        /// </summary>
        private TclCanObject[] m_Queue;
        private TclCanObject[] m_pQueue;
        /// <summary>
        /// Index of the slot last written and of the slot last read. After Clear both are 0, so the
        /// first item lands in slot 1 and slot 0 is reached only after wrapping.
        /// </summary>
        private int m_nPtrIn = 0;
        private int m_nPtrOut = 0;
        /// <summary>
        /// Number of items held, from 0 to m_nSize. Equal pointers can mean either full or empty,
        /// so the full and empty checks use this count instead.
        /// </summary>
        private int m_nCount = 0;
        private int m_nSize = 0;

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
        public CanObjectQueue()
        {
            this.m_Queue = new TclCanObject[1000];
            int nI = 0;
            do 
            {
                this.m_Queue[nI] = new TclCanObject();
                nI = (nI + 1);
            } while ((nI < 1000));


            this.m_pQueue = this.m_Queue;
            // Clear runs before m_nSize is set, which is harmless because Clear touches only the
            // count and the two pointers.
            this.Clear();
            this.m_nSize = 1000;
        }

        /* ************************************************** */
        // Put an element in queue (enqueue)
        /* ************************************************** */
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Enqueue(TclCanObject Obj)
        {
            int nTmp1;
            int nTmp2;

            nTmp2 = this.m_nSize;
            // When the count reaches the size, the item is refused and no state changes.
            if ((this.m_nCount >= nTmp2))
            {
                return false;
            }

            // The pointer is advanced first, with wrap: with m_nPtrIn at 999 and size 1000, (999 +
            // 1) % 1000 gives 0.
            nTmp1 = ((this.m_nPtrIn + 1) % nTmp2);
            this.m_nPtrIn = nTmp1;
            this.m_pQueue[nTmp1].CopyFrom((TclCanObject)Obj);
            this.m_nCount = (this.m_nCount + 1);
            return true;
        }

        /* ************************************************** */
        // Get an element in queue (dequeue)
        /* ************************************************** */
        public TclCanObject Dequeue()
        {
            int nTmp1;
            int nTmp2;

            nTmp2 = this.m_nCount;
            // An empty queue yields null; otherwise the read pointer moves first and the slot it
            // lands on is returned.
            if ((nTmp2 > 0))
            {
                nTmp1 = ((this.m_nPtrOut + 1) % this.m_nSize);
                this.m_nPtrOut = nTmp1;
                this.m_nCount = (nTmp2 - 1);
                // The caller receives the queue's own slot object. A later Enqueue refills it once
                // the ring comes round to this index, so its data hold only until then.
                return this.m_pQueue[nTmp1];
            }

            return null;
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
            this.m_nCount = 0;
            this.m_nPtrIn = 0;
            this.m_nPtrOut = 0;
        }

        /// <summary>
        /// The body is empty, so disposing releases nothing; the public Dispose calls it with true
        /// and then suppresses finalization.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean bDisposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
