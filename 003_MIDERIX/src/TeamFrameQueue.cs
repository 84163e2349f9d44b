/*
 * Holds up to 1000 TclTeamFrame items in a fixed ring, first in first out, with Enqueue for the
 * producer and Dequeue for the consumer. All slot frames are created in the constructor. Enqueue
 * hands each incoming frame to a slot's CopyFrom instead of keeping the caller's reference, and
 * Dequeue returns the slot frame itself. Pointers advance before use and wrap modulo the size, and
 * m_nCount is the only record of fullness. Clear resets the counters and leaves the frames in
 * place.
 */
using FENDEVEX;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace MIDERIX
{
    /* ********************************************************************************************* */
    // QUEUE=RINGBUFFER FIFO
    // Managed TEAM frame list: QUE-in , QUE-out
    //
    // Handling of received TEAM frames.
    //
    // Producer writes data to the TEAM QUE-pointer-in:   Enqueue   
    // Consumer reads data from TEAM QUE-pointer-out:   Dequeue
    /* ********************************************************************************************* */
    public class TeamFrameQueue : TclObject, IDisposable
    {
        /// <summary>
        /// Slot frames are created once and reused; m_pQueue is set to this same array, and all
        /// access goes through it.
        /// </summary>
        private TclTeamFrame[] m_Queue;
        private TclTeamFrame[] m_pQueue;
        /// <summary>
        /// Index of the slot last written and of the slot last read. After Clear both are 0, so the
        /// first frame lands in slot 1.
        /// </summary>
        private int m_nPtrIn = 0;
        private int m_nPtrOut = 0;
        /// <summary>
        /// Held frames, from 0 to m_nSize; equal pointers can mean full or empty, so only this
        /// count decides.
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


        public TeamFrameQueue()
        {
            this.m_Queue = new TclTeamFrame[1000];
            int nI = 0;
            do
            {
                this.m_Queue[nI] = new TclTeamFrame();
                nI = (nI + 1);
            } while ((nI < 1000));

            this.m_pQueue = this.m_Queue;
            // Clear touches only the count and the pointers, so running it before m_nSize is
            // assigned does no harm.
            this.Clear();
            this.m_nSize = 1000;
        }

        /* ************************************************** */
        // Put an element in queue (enqueue)
        /* ************************************************** */
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Enqueue(TclTeamFrame Obj)
        {
            int nTmp1;
            int nTmp2;

            nTmp2 = this.m_nSize;
            // A full ring refuses the frame with false and leaves all state unchanged.
            if ((this.m_nCount >= nTmp2))
            {
                return false;
            }

            // The write pointer advances first, with wrap: from 999 with size 1000, (999 + 1) %
            // 1000 gives 0.
            nTmp1 = ((this.m_nPtrIn + 1) % nTmp2);
            this.m_nPtrIn = nTmp1;
            this.m_pQueue[nTmp1].CopyFrom((TclTeamFrame)Obj);
            this.m_nCount = (this.m_nCount + 1);
            return true;
        }

        /* ************************************************** */
        // Get an element in queue (dequeue)
        /* ************************************************** */
        public TclTeamFrame Dequeue()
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
                // The returned frame is the queue's own slot. Its contents last only until a later
                // Enqueue wraps round to this index and refills it, so callers keep what they need
                // before then.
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
        /// and suppresses finalization.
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
