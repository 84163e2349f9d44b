using System.Runtime.InteropServices;

namespace MIDERIX
{
    /// <summary>
    /// Fixed 2048-byte buffer. Len is the number of bytes in use, and m_nLenBool is the number of
    /// bytes addressable by bit position.
    /// </summary>
    public class TclDataTransferData
    {
        private static int TTD_SIZE = 2048;        
        private byte[] m_anData;
        private int m_nLen;
        private int m_nLenBool;

        private int m_nCntBits;

        /////////////////////////////////////////////////////////////////////////////
        public byte[] ByteArray
        {
            get
            {
                return m_anData;
            }
        }

        public int Len
        {
            get
            {
                return m_nLen;
            }
        }
        
        /////////////////////////////////////////////////////////////////////////////
        public TclDataTransferData(int nLenBool)
        {
            m_anData = new byte[TclDataTransferData.TTD_SIZE];
            // The initial length equals the bit-area length given to the constructor and is not
            // checked against the buffer size.
            m_nLen = nLenBool;
            m_nLenBool = nLenBool;
            m_nCntBits = 0;
        }
        
        
        /////////////////////////////////////////////////////////////////////////////
        public byte[] GetByteArray()
        {
            return m_anData;
        }

        public int GetLen()
        {
            return m_nLen;
        }

        public void SetLen(int nLen)
        {
            // Only the upper bound is checked; a negative length is accepted.
            if (nLen > TclDataTransferData.TTD_SIZE)
            {
                TclException.ThrowArgumentOutOfRange("TclDataTransferData::SetLen");
            }
            else
                m_nLen = nLen;
        }

        /////////////////////////////////////////////////////////////////////////////
        [return: MarshalAs(UnmanagedType.U1)]
        private bool PosOk(int nPos, [MarshalAs(UnmanagedType.U1)] bool bIsBool)
        {
            if (bIsBool)
            {
                // For bit access nPos is a bit index, and the byte index is nPos / 8. With
                // m_nLenBool 4, bits 0 to 31 are valid. A negative position is never rejected.
                if ((nPos - nPos % 8) / 8 < m_nLenBool)
                {
                    return true;
                }
                else
                    return false;
            }
            else
            {
                if (nPos < TclDataTransferData.TTD_SIZE)
                {
                    return true;
                }
                else
                    return false;
            }
        }
        
        /////////////////////////////////////////////////////////////////////////////
        // Binds a value to the next free place and writes its value there. A bool takes the next
        // bit of the first m_nLenBool bytes (its position is a bit index), any other type the next
        // bytes after them (its position is a byte index). Both ends add the same values in the
        // same order, so their buffers have the same layout.
        public int AssignVariable<T>(T tValue)
        {
            int nPos;
            if (typeof(T) == typeof(bool))
            {
                nPos = m_nCntBits;
                if (!PosOk(nPos, true))
                    TclException.ThrowArgumentOutOfRange("TclDataTransferData::AssignVariable");
                ++m_nCntBits;
            }
            else
            {
                nPos = m_nLen;
                int nSize = TclTools.NativeToByteArray(tValue).Length;
                if (!PosOk(nPos + nSize - 1, false))
                    TclException.ThrowArgumentOutOfRange("TclDataTransferData::AssignVariable");
                m_nLen += nSize;
            }
            SetVariable(nPos, tValue);
            return nPos;
        }

        public void GetVariable<T>(int nPos, ref T tValue)
        {
            if (typeof(T) == typeof(bool))
                tValue = (T)(object)((m_anData[nPos / 8] & (1 << (nPos % 8))) != 0);
            else
                tValue = TclTools.ByteArrayToNative<T>(m_anData, nPos);
        }

        public void SetVariable<T>(int nPos, T tValue)
        {
            if (typeof(T) == typeof(bool))
            {
                if ((bool)(object)tValue)
                    m_anData[nPos / 8] |= (byte)(1 << (nPos % 8));
                else
                    m_anData[nPos / 8] &= (byte)~(1 << (nPos % 8));
            }
            else
            {
                byte[] anValue = TclTools.NativeToByteArray(tValue);
                System.Array.Copy(anValue, 0, m_anData, nPos, anValue.Length);
            }
        }
    }
}
