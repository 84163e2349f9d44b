/*
 * Holds up to 256 floats in a fixed circular buffer, first in, first out. Enqueue and Dequeue each
 * advance their own index before they touch a slot, and both wrap with modulo m_nSize. Only
 * m_nCount decides whether the queue is full or empty. Clear resets both indexes and the count
 * together.
 */
using System.Runtime.InteropServices;

namespace MIDERIX
{
    public class FloatQueue : TclObject
    {
        private float[] m_Queue;

        /// <summary>
        /// Refers to the same array as m_Queue, and every read and write in this class goes through
        /// this reference.
        /// </summary>
        private float[] m_pQueue;

        protected int m_nPtrIn;

        protected int m_nPtrOut;

        protected int m_nCount;

        protected int m_nSize;

        public int Count
        {
            get
            {
                return this.m_nCount;
            }
        }

        public int CountFree
        {
            get
            {
                return this.m_nSize - this.m_nCount;
            }
        }

        public FloatQueue()
        {
            this.m_Queue = new float[256];

            this.Clear();

            this.m_pQueue = this.m_Queue;

            // The size is set after Clear runs, which causes no problem because Clear never reads
            // m_nSize.
            this.m_nSize = 256;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Enqueue(float Obj)
        {
            bool result;
            if (this.m_nCount < this.m_nSize)
            {
                // The index advances before the write, so after Clear the first value lands in
                // slot 1. With m_nPtrIn at 255, the next slot is 256 % 256 = 0.
                int nPtrIn = ((this.m_nPtrIn + 1) % this.m_nSize);

                this.m_nPtrIn = nPtrIn;

                float[] pQueue = this.m_pQueue;

                pQueue[nPtrIn] = Obj;

                int nCount = this.m_nCount + 1;
                
                this.m_nCount = nCount;

                result = true;
            }
            else
            {
                // When the queue is full, the value is dropped and no state changes.
                result = false;
            }
            return result;
        }

        public virtual float Dequeue()
        {
            float result;
            int nCount = this.m_nCount;
            if ( nCount > 0 )
            {
                int nPtrOut = ((this.m_nPtrOut + 1) % this.m_nSize);

                this.m_nPtrOut = nPtrOut;

                this.m_nCount = nCount - 1;

                result = this.m_pQueue[nPtrOut];
            }
            else
            {
                // An empty queue returns 0, which a caller cannot tell apart from a queued 0, so
                // check Count first.
                result = 0;
            }
            return result;
        }

        public int GetCount()
        {
            return this.m_nCount;
        }

        public int GetCountFree()
        {
            return this.m_nSize - this.m_nCount;
        }

        public void Clear()
        {
            int nPtrOut;
            int nCount;
            this.m_nCount = (nCount = 0);
            this.m_nPtrIn = (nPtrOut = nCount);
            this.m_nPtrOut = nPtrOut;
        }
    }
}
