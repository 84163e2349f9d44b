using System;

namespace MIDERIX
{
    /// <summary>
    /// Base of the framework's objects: error and warning bit flags, reported to TclLog.
    /// </summary>
    public class TclObject : IDisposable
    {
        // *** Attributes ********************************************************************
        protected uint m_nError;
        protected uint m_nWarning;

        // *** operations ********************************************************************
        /// <summary>
        /// Back to the start state: no error, no warning.
        /// </summary>
        public virtual void Init()
        {
            m_nError = 0;
            m_nWarning = 0;
        }
        /// <summary>
        /// Set error flags. Flags not set before are logged, which registers the object in TclLog
        /// so that TclLog.ClearObjects reaches it.
        /// </summary>
        public void SetError(uint nError)
        {
            uint nNew = nError & ~m_nError;
            m_nError |= nError;
            if (nNew != 0)
            {
                TclLog.AddNewLog(this, TclLogItem.ECategory.Error, nNew);
            }
        }
        /// <summary>
        /// Set warning flags; new flags are logged like errors.
        /// </summary>
        public void SetWarning(uint nWarning)
        {
            uint nNew = nWarning & ~m_nWarning;
            m_nWarning |= nWarning;
            if (nNew != 0)
            {
                TclLog.AddNewLog(this, TclLogItem.ECategory.Warning, nNew);
            }
        }
        public uint GetError()
        {
            return m_nError;
        }
        public virtual void ClearError()
        {
            m_nError = 0;
        }
        public virtual void ClearWarning()
        {
            m_nWarning = 0;
        }
        /// <summary>
        /// The base keeps no critical state; derived objects that do, clear it here.
        /// </summary>
        public virtual void ClearCriticalError()
        {
        }
        /// <summary>
        /// Save settings as prefix+key=value lines; the base has none, derived objects add theirs.
        /// </summary>
        public virtual void WriteToFile(TclFileHandle File, string strPrefix)
        {
        }
        /// <summary>
        /// Read settings written by WriteToFile; the base has none.
        /// </summary>
        public virtual void ReadFromFile(TclFileHandle File, string strPrefix)
        {
        }
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
