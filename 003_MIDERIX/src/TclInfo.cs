using System;

namespace MIDERIX
{
    /// <summary>
    /// Tcl Log Class.
    /// </summary>
    public class TclLog:TclObject
    {
        // *** Attributes ********************************************************************
        private static int m_nMaxCategory;
        private static int    m_nLogCountMax;
        private static int    m_nObjCountMax;

        private static readonly ByteQueue2 m_qMsg;
        private static TclLogItem[] m_aLog;
        private static TclObject[]  m_aObj;
        private static uint[]       m_aCumulative;
        private static int          m_nLogCount;
        private static int          m_nLogPtrIn;
        private static int          m_nLogPtrOut;
        private static bool         m_bInitDone;

        /// <summary>
        /// Constructor
        /// </summary>
        public TclLog()
        {   // Standard constructor
            // Each new instance runs Init again, which empties the log, the object table and the
            // cumulative flags shared by all instances.
            Init();
        }
        // *** operations ********************************************************************
        /// <summary>
        /// Initialize statics
        /// </summary>
        private static void Init()
        {   // Init for all
            int i;

            // The limit 100 equals m_nLogCountMax. Every slot gets an item here, so entries can be
            // written without null checks later.
            for (i = 0; i < 100; i++)
            {
                m_aLog[i] = new TclLogItem();
            }
            Clear();
            m_bInitDone = true;

        }
        /// <summary>
        /// Clear event log.
        /// </summary>
        public static void Clear()
        {   // Clear event log
            int i;

            m_nLogCount  = 0;
            m_nLogPtrIn  = 0;
            m_nLogPtrOut = 0;

            for (i = 0; i < 100; i++)
            {
                m_aObj[i] = null;
            }
            // Uses <= because the cumulative array has m_nMaxCategory + 1 entries.
            for (i = 0; i <= m_nMaxCategory; i++)
            {
                m_aCumulative[i] = 0;
            }
        }
        /// <summary>
        /// Add new log entry to logging list.
        /// </summary>
        /// <param name="pObject">Object that creates the log entry.</param>
        /// <param name="eCategory">Category of the log entry.</param>
        /// <param name="nValue">Additiional value. (Note: Time-stamp is added automatically.)</param>
        /// <returns></returns>
        public static bool AddNewLog(TclObject pObject, TclLogItem.ECategory eCategory, uint nValue)
        {   // Add to log entry to logging list
            int i;
            int nLogPtrIn;
            uint nTimeStamp;

            // Init is run lazily on first use; the static constructor leaves m_bInitDone false.
            if (m_bInitDone == false)
            {   // Initialize if needed
                Init();
            }

            // Object identity is compared by reference. A null pObject matches the first free slot
            // here.
            for (i = 0; i < 100; i++)
            {   // check if object already known
                if (m_aObj[i] == pObject)
                {
                    break;
                }
            }

            if (i >= 100)
            {   // not known yet -> we have to add it
                // search an unused entry
                for (i = 0; i < 100; i++)
                {
                    if (m_aObj[i] == null)
                    { break; }
                }

                // With all 100 slots taken, the object is not recorded and ClearObjects will not
                // reach it, but the entry is still logged.
                if (i < 100)
                {   // we have found an unused entry
                    m_aObj[i] = pObject;
                }
            }

            // Flags are ORed in before the ring is checked, so they stay set even when the entry
            // is refused. The category value must be 0 to 2, because the array holds
            // m_nMaxCategory + 1 entries; a higher value throws IndexOutOfRangeException.
            m_aCumulative[(int)eCategory] |= nValue;

            nLogPtrIn = m_nLogPtrIn++;
            // Wraps at 100 to match the log array size; 99 then 100 becomes 0.
            m_nLogPtrIn = m_nLogPtrIn % 100;
            // Post-increment keeps the old write index in nLogPtrIn so it can be restored when the
            // ring turns out to be full.
            if (m_nLogPtrIn != m_nLogPtrOut)
            {
                // Write log entry
                nTimeStamp = TclTimer.GetTimeStamp();
                // The slot is written after the pointer is advanced, and GetOldestLog also
                // advances before reading, so both sides use the same slot for one entry.
                m_aLog[m_nLogPtrIn].SetTimeStamp(nTimeStamp);
                m_aLog[m_nLogPtrIn].SetObject(pObject);
                m_aLog[m_nLogPtrIn].SetCategory(eCategory);
                m_aLog[m_nLogPtrIn].SetValue(nValue);
                m_aLog[m_nLogPtrIn].SetHandled(false);
                m_nLogCount++;

                return true;
            }

            // When full, the write index is put back and no entry is stored. The object
            // registration and the cumulative flags above have still been updated.
            m_nLogPtrIn = nLogPtrIn;

            return false;

        }
        /// <summary>
        /// Get the oldes log item.
        /// </summary>
        /// <returns>The oldest log item.</returns>
        public static TclLogItem GetOldestLog()
        {   // Get the oldest event log item
            if (m_nLogPtrOut != m_nLogPtrIn)
            {
                // Advance first, then read, the same slot order AddNewLog writes in. The item
                // returned is the shared slot object and is overwritten once the ring wraps round
                // to it.
                m_nLogPtrOut++;
                m_nLogPtrOut = m_nLogPtrOut % 100;
                m_nLogCount--;
                return m_aLog[m_nLogPtrOut];
            }
            // Null means the log is empty.
            return null;
        }
        /// <summary>
        /// Get number of log entries.
        /// </summary>
        /// <returns>Number of log entries.</returns>
        public static int GetLogCount()
        {   // Get number of log entries
            return m_nLogCount;
        }
        /// <summary>
        /// Get the cumululative flags.
        /// </summary>
        /// <param name="eCategory">Category of the log entry.</param>
        /// <returns>The cumulative flags.</returns>
        public static UInt32 GetCumulative(TclLogItem.ECategory eCategory)
        {   // Get the cumululative flags
            return m_aCumulative[(int)eCategory];
        }
        /// <summary>
        /// Clear the cumulative flags.
        /// </summary>
        /// <param name="eCategory">Category of the log entry.</param>
        /// <param name="nValue">Flags to clear.</param>
        public static void ClearCumulative(TclLogItem.ECategory eCategory, UInt32 nValue)
        {   // Clear the cumululative flags
            // Only the bits given in nValue are reset; the others stay set.
            m_aCumulative[(int)eCategory] = m_aCumulative[(int)eCategory] & ~nValue;
        }
        /// <summary>
        /// Clear the cumulative flags.
        /// </summary>
        /// <param name="eCategory">Category of the log entry.</param>
        public static void ClearCumulative(TclLogItem.ECategory eCategory)
        {   // Clear the cumululative flags of one category
            m_aCumulative[(int)eCategory] = 0;
        }
        /// <summary>
        /// Clear the objects.
        /// </summary>
        /// <param name="bClearCriticalError"></param>
        public static void ClearObjects(bool bClearCriticalError)
        {   // Clear the objects
        
            int i;

            // Clear all
            for (i = 0; i < 100; i++)
            {
                if (m_aObj[i] != null)
                {
                    // Critical errors are cleared only when asked. Errors and warnings are always
                    // cleared.
                    if (bClearCriticalError == true)
                    {
                        m_aObj[i].ClearCriticalError();
                    }
                    m_aObj[i].ClearError();
                    m_aObj[i].ClearWarning();
                }
                // Every slot is emptied, so objects must log again before they are cleared again.
                m_aObj[i] = null;
            }
        }
        /// <summary>
        /// Clear the objects.
        /// </summary>
        public static void ClearObjects()
        {   // Clear the objects
            ClearObjects(false);
        }
        /// <summary>
        /// Get next messages from the queue.
        /// </summary>
        /// <param name="rChar">The message.</param>
        /// <returns>True if message present, false if no message is available.</returns>
        public static bool GetMessage(ref byte rChar)
        {   // Get next messages from the queue
            // Checked first because Dequeue returns 0 on an empty queue, which could not be told
            // apart from a real zero byte.
            if (m_qMsg.GetCount() == 0)
            {
                return false;
            }

            rChar = m_qMsg.Dequeue();

            return true;

        }
        /// <summary>
        /// Add a message to queue.
        /// </summary>
        /// <param name="nChar">The message.</param>
        public static void AddMessage(byte nChar)
        {   // Add a new message
            // When 8192 bytes are already queued, Enqueue refuses the byte and it is not stored.
            m_qMsg.Enqueue(nChar);
        }
        /// <summary>
        /// Add a message text to queue, one byte per character.
        /// </summary>
        /// <param name="strMsg">The message.</param>
        public static void AddMessage(string strMsg)
        {   // Add a new message text
            foreach (char cChar in strMsg)
            {
                AddMessage((byte)cChar);
            }
        }

        /// <summary>
        /// Runs before any static member is used, so the arrays exist before Init fills them.
        /// </summary>
        static TclLog()
        {
            TclLog.m_nObjCountMax = 100;
            TclLog.m_nLogCountMax = 100;
            TclLog.m_nMaxCategory = 2;

            TclLog.m_qMsg = new ByteQueue2();
            TclLog.m_aLog = new TclLogItem[m_nLogCountMax];
            TclLog.m_aObj = new TclObject[m_nObjCountMax];
            // Three entries, one for each category index 0 to 2.
            TclLog.m_aCumulative = new uint[m_nMaxCategory + 1];

            TclLog.m_bInitDone = false;
        }

    }

    /// <summary>
    /// The serial queue service
    /// </summary>
    public class ByteQueue2 : TclObject
    {
        private byte[] m_Queue;
        private byte[] m_pQueue;
        protected int m_nPtrIn;
        protected int m_nPtrOut;
        protected int m_nCount;
        protected int m_nSize;

        public int Count { get { return m_nCount; } }
        public int CountFree { get { return m_nSize - m_nCount; } }


        // Constructors
        public ByteQueue2()
        {   // Standard constructor 
            // All 8192 slots are usable, because fullness is judged by m_nCount and not by
            // comparing pointers.
            m_Queue = new byte[8192];
            // Clear only resets the counters, so it can run before m_nSize is set.
            Clear();
            m_pQueue = m_Queue;
            m_nSize = 8192;
        }
        // Operations
        public virtual bool Enqueue(byte Obj)
        {   // Add object at tail
            int nPtrIn;
            int nSize;

            nSize = m_nSize;
            if (m_nCount >= nSize)
            {
                // Queue full
                return false;
            }

            // Add item
            nPtrIn = (m_nPtrIn + 1) % nSize;
            m_nPtrIn = nPtrIn;
            m_pQueue[nPtrIn] = Obj;
            m_nCount++;
            return true;
        }
        public virtual byte Dequeue()
        {   // Get  object from head
            int nPtrOut;
            int nCount;

            nCount = m_nCount;

            if (nCount > 0)
            {
                // Advance and then read, the same order Enqueue writes in, so bytes come out in
                // first-in, first-out order.
                nPtrOut = (m_nPtrOut + 1) % m_nSize;
                m_nPtrOut = nPtrOut;
                m_nCount = nCount - 1;
                return m_pQueue[nPtrOut];
            }
            // Zero on an empty queue. Callers should check GetCount first.
            return 0;
        }
        public int GetCount()
        {   // Return number of objects in queue
            return m_nCount;
        }
        public int GetCountFree()
        {   // Return number of free entries in queue
            return m_nSize - m_nCount;
        }
        public void Clear()
        {   // Clear queue
            m_nCount = 0;
            m_nPtrIn = 0;
            m_nPtrOut = 0;
        }
    }
}
