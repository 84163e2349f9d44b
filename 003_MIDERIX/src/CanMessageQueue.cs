/*
 * Holds up to 48 CAN entries in a ring of preallocated slots: Enqueue copies data into the slot
 * after the write index, Dequeue returns the slot after the read index, and m_nCount tells full
 * from empty, since both indexes start equal.
 */
using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
    public class CanMessageQueue : TclObject, IDisposable
    {
        private TclCanOpenNode.RxTxEntry[] m_Queue;
        /// <summary>
        /// All indexing and copying goes through this alias, which the constructor points at
        /// m_Queue.
        /// </summary>
        private TclCanOpenNode.RxTxEntry[] m_pQueue;
        private int m_nPtrIn;
        private int m_nPtrOut;
        private int m_nCount;
        private int m_nSize;

        public int Count
        {
            get
            {
                return m_nCount;
            }
        }

        public int CountFree
        {
            get
            {
                return m_nSize - m_nCount;
            }
        }

        public CanMessageQueue()
        {
            m_Queue = new TclCanOpenNode.RxTxEntry[48];
            for (int i = 0; i < 48; i++)
            {
                m_Queue[i] = new TclCanOpenNode.RxTxEntry();
            }

            m_pQueue = m_Queue;
            Clear();
            m_nSize = 48;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Enqueue(TclCanOpenNode.RxTxEntry Obj)
        {
            int nSize = m_nSize;
            if (m_nCount >= nSize)
            {
                return false;
            }
            // The index moves before the write, so after Clear the first entry lands in slot 1;
            // from slot 47 it wraps to (47 + 1) % 48 = 0.
            m_nPtrIn = (m_nPtrIn + 1) % nSize;
            m_pQueue[m_nPtrIn].CopyFrom(Obj);
            m_nCount++;
            return true;
        }

        public TclCanOpenNode.RxTxEntry Dequeue()
        {
            if (m_nCount > 0)
            {
                m_nPtrOut = (m_nPtrOut + 1) % m_nSize;
                m_nCount--;
                // The caller gets the queue's own slot, not a copy; a later Enqueue that wraps
                // onto it overwrites it in place.
                return m_pQueue[m_nPtrOut];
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
