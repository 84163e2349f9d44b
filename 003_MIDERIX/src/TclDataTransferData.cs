/*
 * Packs values into one fixed byte buffer: bools go in as single bits in the first m_nLenBool
 * bytes, and every other type goes in as the bytes TclTools.NativeToByteArray returns, appended
 * after that area. AssignVariable reserves the next free bit or byte range, writes the value
 * through SetVariable and returns the position. The caller keeps that position and later passes it
 * to GetVariable or SetVariable. m_nCntBits and m_nLen are the two fill pointers, and they only
 * ever grow.
 */
using System.Runtime.InteropServices;

namespace MIDERIX
{
    public class TclDataTransferData
    {
        /// <summary>
        /// Capacity of the buffer in bytes; SetLen and the non-bool position check both test
        /// against it.
        /// </summary>
        private static int TTD_SIZE = 2048;        
        private byte[] m_anData;
        /// <summary>
        /// Bytes in use; it starts at the size of the bool area and is the byte index where the
        /// next non-bool value goes.
        /// </summary>
        private int m_nLen;
        /// <summary>
        /// Bytes reserved at the start for bool bits, so at most m_nLenBool * 8 bools fit.
        /// </summary>
        private int m_nLenBool;

        /// <summary>
        /// Bool bits assigned so far, which is also the bit index the next bool gets.
        /// </summary>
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
            // The buffer is always TTD_SIZE bytes long, whatever nLenBool is.
            m_anData = new byte[TclDataTransferData.TTD_SIZE];
            // Non-bool data begins right after the bool bytes: with nLenBool 4, the first int
            // lands at byte 4.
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
            // A larger length goes to TclException.ThrowArgumentOutOfRange and is not stored.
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
                // For a bool, nPos is a bit index and (nPos - nPos % 8) / 8 is its byte; with
                // nLenBool 2, bits 0 to 15 pass and bit 16 (byte 2) fails.
                if ((nPos - nPos % 8) / 8 < m_nLenBool)
                {
                    return true;
                }
                else
                    return false;
            }
            else
            {
                // For other types, nPos is a byte index and is checked only against the buffer
                // size.
                if (nPos < TclDataTransferData.TTD_SIZE)
                {
                    return true;
                }
                else
                    return false;
            }
        }
        
        /////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Give a value its place: a bool the next bit of the first m_nLenBool bytes, any other
        /// type the next bytes behind them. The value is stored there; returns the position (bit
        /// index for bools, byte index otherwise).
        /// </summary>
        public int AssignVariable<Type>(Type tValue)
        {
            int nPos;
            if (typeof(Type) == typeof(bool))
            {
                nPos = m_nCntBits;
                if (!PosOk(nPos, true))
                {
                    TclException.ThrowIndexOutOfRange("TclDataTransferData::AssignVariable");
                }
                // The bit counter advances only after the check passes.
                m_nCntBits++;
            }
            else
            {
                nPos = m_nLen;
                // The value is serialized here only to learn its size; SetVariable serializes it
                // again to write it.
                int nSize = TclTools.NativeToByteArray(tValue).Length;
                // The check uses the last byte the value would occupy: with m_nLen 2044, a 4-byte
                // value ends at 2047 and fits, but at 2045 it would end at 2048 and fail.
                if (!PosOk(nPos + nSize - 1, false))
                {
                    TclException.ThrowIndexOutOfRange("TclDataTransferData::AssignVariable");
                }
                m_nLen += nSize;
            }
            SetVariable(nPos, tValue);
            return nPos;
        }

        /// <summary>
        /// No range check here, so nPos must be a position AssignVariable returned for the same
        /// type.
        /// </summary>
        public void GetVariable<Type>(int nPos, ref Type rtValue)
        {
            if (typeof(Type) == typeof(bool))
            {
                // Reads bit nPos % 8 of byte nPos / 8.
                rtValue = (Type)(object)((m_anData[nPos / 8] & (1 << (nPos % 8))) != 0);
            }
            else
            {
                rtValue = TclTools.ByteArrayToNative<Type>(m_anData, nPos);
            }
        }

        public void SetVariable<Type>(int nPos, Type tValue)
        {
            if (typeof(Type) == typeof(bool))
            {
                // Only the addressed bit changes, so the other bools in the same byte keep their
                // values; bit 10, for example, uses byte 1 with mask 0x04.
                if ((bool)(object)tValue)
                    m_anData[nPos / 8] |= (byte)(1 << (nPos % 8));
                else
                    m_anData[nPos / 8] &= (byte)~(1 << (nPos % 8));
            }
            else
            {
                byte[] anValue = TclTools.NativeToByteArray(tValue);
                // Writes over bytes in place without moving m_nLen, so it suits only positions
                // that are already reserved.
                for (int i = 0; i < anValue.Length; i++)
                {
                    m_anData[nPos + i] = anValue[i];
                }
            }
        }
    }
}
