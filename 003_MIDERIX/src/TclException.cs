/*
 * Defines an application exception that carries a category from a fixed enum and a caller-supplied
 * location string. Four static helpers each write a critical-error entry to TclLog and then throw,
 * so every exception raised through them is logged first. Catchers read the category through
 * GetException and get readable text from ToString.
 */
using System;

namespace MIDERIX
{
    /// <summary>
    /// 例外種別
    /// </summary>
    public class TclException : Exception
    {
        /// <summary>
        /// Each value selects the text that ToString prints. A value with no matching case there
        /// would show only the prefix and the location.
        /// </summary>
        public enum EException
        {
            ArgumentOutOfRange,
            IndexOutOfRange,
            InvalidOperation,
            LimitReached
        }

        private EException m_eException;
        /// <summary>
        /// Stored as given. A null location makes ToString print an empty pair of parentheses.
        /// </summary>
        private string m_strLocation;

        /// <summary>
        /// Constructor
        /// </summary>
        public TclException(string Location, EException eException)
        {
            // No message is passed to the base Exception, so the inherited Message keeps its
            // default text and only ToString names the category.
            m_strLocation = Location;
            m_eException = eException;
        }

        /// <summary>
        /// Get Exception
        /// </summary>
        public EException GetException()
        {
            return m_eException;
        }

        /// <summary>
        /// Throw Exception
        /// </summary>
        public static void ThrowArgumentOutOfRange(string strLocation)
        {
            // The entry is logged before the throw, so it is recorded even if nobody catches the
            // exception. The other three helpers follow the same pattern.
            TclLog.AddNewLog(null, TclLogItem.ECategory.CriticalError, 32u);
            throw new TclException(strLocation, EException.ArgumentOutOfRange);
        }

        /// <summary>
        /// Throw Exception
        /// </summary>
        public static void ThrowIndexOutOfRange(string strLocation)
        {
            TclLog.AddNewLog(null, TclLogItem.ECategory.CriticalError, 32u);
            throw new TclException(strLocation, EException.IndexOutOfRange);
        }

        /// <summary>
        /// Throw Exception
        /// </summary>
        public static void ThrowInvalidOperation(string strLocation)
        {
            TclLog.AddNewLog(null, TclLogItem.ECategory.CriticalError, 32u);
            throw new TclException(strLocation, EException.InvalidOperation);
        }

        /// <summary>
        /// Throw Exception
        /// </summary>
        public static void ThrowLimitReached(string strLocation)
        {
            TclLog.AddNewLog(null, TclLogItem.ECategory.CriticalError, 32u);
            throw new TclException(strLocation, EException.LimitReached);
        }

        /// <summary>
        /// To String
        /// </summary>
        public override string ToString()
        {
            // For example, IndexOutOfRange with location "Add" gives "Exception    : Index out of
            // Range (Add)".
            string strTemp = "Exception    : ";

            switch (m_eException)
            {
                case EException.ArgumentOutOfRange:
                    strTemp = strTemp + "Argument out of Range";
                    break;
                case EException.IndexOutOfRange:
                    strTemp = strTemp + "Index out of Range";
                    break;
                case EException.InvalidOperation:
                    strTemp = strTemp + "Invalid Operation";
                    break;
                case EException.LimitReached:
                    strTemp = strTemp + "Limit Reached";
                    break;
            }

            strTemp = strTemp + " (";
            strTemp = strTemp + m_strLocation;
            strTemp = strTemp + ")";
            
            GC.KeepAlive(this);
            return strTemp;
        }
    }
}
