/*
 * Fixed-size ring buffer of 14285 CAN objects, all allocated in the constructor. Enqueue copies
 * the caller's object into a slot that already exists, and Dequeue hands back that slot itself.
 * Both indexes move forward before they are used, and only m_nCount tells a full queue from an
 * empty one.
 */
using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
    public class TclCanQueue : TclObject, IDisposable
    {
        private TclCanObject[] m_Queue;
        private TclCanObject[] m_pQueue;
        private int m_nPtrIn;
        private int m_nPtrOut;
        private int m_nCount;
        private int m_nSize;

        public int Count { get { return m_nCount; } }
        public int CountFree { get { return m_nSize - m_nCount; } }

        public TclCanQueue()
        {
            // Every slot is filled once here so that Enqueue can CopyFrom into it; Clear only
            // resets the indexes and the count and leaves the objects in place.
            m_Queue = new TclCanObject[14285];
            int i = 0;
            do
            {
                m_Queue[i] = new TclCanObject();
                i++;
            }
            while (i < 14285);
            m_pQueue = m_Queue;
            Clear();
            m_nSize = 14285;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Enqueue(TclCanObject Obj)
        {
            int nSize = m_nSize;
            if (m_nCount >= nSize)
            {
                return false;
            }
            // The index moves before the write, so after Clear the first object lands in slot 1;
            // with the index at 14284, (14284 + 1) % 14285 wraps it to 0.
            int nPtrIn = (m_nPtrIn + 1) % nSize;
            m_nPtrIn = nPtrIn;
            m_pQueue[nPtrIn].CopyFrom(Obj);
            m_nCount++;
            return true;
        }

        public TclCanObject Dequeue()
        {
            int nCount = m_nCount;
            if (nCount > 0)
            {
                int nPtrOut = (m_nPtrOut + 1) % m_nSize;
                m_nPtrOut = nPtrOut;
                m_nCount = nCount - 1;
                // The caller gets the queue's own slot, not a copy; its contents stay until a
                // later Enqueue wraps around and writes that slot again.
                return m_pQueue[nPtrOut];
            }
            return null;
        }

        public int GetCount()
        {
            return m_nCount;
        }

        public int GetCountFree()
        {
            return m_nSize - m_nCount;
        }

        public void Clear()
        {
            m_nCount = 0;
            m_nPtrIn = 0;
            m_nPtrOut = 0;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
