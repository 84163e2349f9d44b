using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
    /// <summary>
    /// Tools: CRC, compression, byte conversion.
    /// </summary>
    public static class TclTools
    {
        /// <summary>
        /// CRC-16 (polynomial 0xA001 reflected, start 0xFFFF). Stored low byte first behind the
        /// data, the CRC over data and CRC gives 0.
        /// </summary>
        public static ushort GetCrc16(byte[] anData, int nOffset, int nLen)
        {
            ushort usCrc = 0xFFFF;
            for (int i = nOffset; i < nOffset + nLen; i++)
            {
                usCrc ^= anData[i];
                for (int nBit = 0; nBit < 8; nBit++)
                {
                    usCrc = (usCrc & 1) != 0 ? (ushort)((usCrc >> 1) ^ 0xA001) : (ushort)(usCrc >> 1);
                }
            }
            return usCrc;
        }
        /// <summary>
        /// Run-length compression: a control byte 0..127 is followed by that many + 1 bytes as
        /// they are, a control byte 128 + n (n = 1..127) by one byte that stands for n + 1 equal
        /// bytes. Returns the compressed length; at worst nLen plus one byte for every 128, so a
        /// 95950-byte file block stays within the 100000 bytes the device services take.
        /// </summary>
        public static int Compress(byte[] anDst, byte[] anSrc, int nLen)
        {
            int nDst = 0;
            int i = 0;
            while (i < nLen)
            {
                int nCount = 1;
                while (i + nCount < nLen && nCount < 128 && anSrc[i + nCount] == anSrc[i])
                {
                    nCount++;
                }
                if (nCount >= 3)
                {
                    anDst[nDst++] = (byte)(128 + nCount - 1);
                    anDst[nDst++] = anSrc[i];
                    i += nCount;
                    continue;
                }
                // Bytes as they are, up to the next run of 3 equal bytes.
                int nLiteral = 0;
                while (i + nLiteral < nLen && nLiteral < 128 &&
                       !(i + nLiteral + 2 < nLen && anSrc[i + nLiteral] == anSrc[i + nLiteral + 1] && anSrc[i + nLiteral] == anSrc[i + nLiteral + 2]))
                {
                    nLiteral++;
                }
                anDst[nDst++] = (byte)(nLiteral - 1);
                Array.Copy(anSrc, i, anDst, nDst, nLiteral);
                nDst += nLiteral;
                i += nLiteral;
            }
            return nDst;
        }
        /// <summary>
        /// Undo Compress. Returns the decompressed length.
        /// </summary>
        public static int Decompress(byte[] anDst, byte[] anSrc, int nLen)
        {
            int nDst = 0;
            int i = 0;
            while (i < nLen)
            {
                int nControl = anSrc[i++];
                if (nControl < 128)
                {
                    int nLiteral = Math.Min(nControl + 1, nLen - i);
                    Array.Copy(anSrc, i, anDst, nDst, nLiteral);
                    nDst += nLiteral;
                    i += nLiteral;
                }
                else if (i < nLen)
                {
                    for (int n = 0; n < nControl - 127; n++)
                    {
                        anDst[nDst++] = anSrc[i];
                    }
                    i++;
                }
            }
            return nDst;
        }
        /// <summary>
        /// Value from its bytes in memory order (bool one byte), starting at nOffset.
        /// </summary>
        public static T ByteArrayToNative<T>(byte[] anData, int nOffset)
        {
            object Obj;
            if (typeof(T) == typeof(bool)) Obj = anData[nOffset] != 0;
            else if (typeof(T) == typeof(sbyte)) Obj = (sbyte)anData[nOffset];
            else if (typeof(T) == typeof(byte)) Obj = anData[nOffset];
            else if (typeof(T) == typeof(short)) Obj = BitConverter.ToInt16(anData, nOffset);
            else if (typeof(T) == typeof(ushort)) Obj = BitConverter.ToUInt16(anData, nOffset);
            else if (typeof(T) == typeof(int)) Obj = BitConverter.ToInt32(anData, nOffset);
            else if (typeof(T) == typeof(uint)) Obj = BitConverter.ToUInt32(anData, nOffset);
            else if (typeof(T) == typeof(long)) Obj = BitConverter.ToInt64(anData, nOffset);
            else if (typeof(T) == typeof(ulong)) Obj = BitConverter.ToUInt64(anData, nOffset);
            else if (typeof(T) == typeof(float)) Obj = BitConverter.ToSingle(anData, nOffset);
            else if (typeof(T) == typeof(double)) Obj = BitConverter.ToDouble(anData, nOffset);
            else
            {
                GCHandle hData = GCHandle.Alloc(anData, GCHandleType.Pinned);
                try
                {
                    return (T)Marshal.PtrToStructure(hData.AddrOfPinnedObject() + nOffset, typeof(T));
                }
                finally
                {
                    hData.Free();
                }
            }
            return (T)Obj;
        }
        /// <summary>
        /// Bytes of a value in memory order (bool one byte).
        /// </summary>
        public static byte[] NativeToByteArray<T>(T tValue)
        {
            object Obj = tValue;
            if (Obj is bool) return new byte[] { (bool)Obj ? (byte)1 : (byte)0 };
            if (Obj is sbyte) return new byte[] { (byte)(sbyte)Obj };
            if (Obj is byte) return new byte[] { (byte)Obj };
            if (Obj is short) return BitConverter.GetBytes((short)Obj);
            if (Obj is ushort) return BitConverter.GetBytes((ushort)Obj);
            if (Obj is int) return BitConverter.GetBytes((int)Obj);
            if (Obj is uint) return BitConverter.GetBytes((uint)Obj);
            if (Obj is long) return BitConverter.GetBytes((long)Obj);
            if (Obj is ulong) return BitConverter.GetBytes((ulong)Obj);
            if (Obj is float) return BitConverter.GetBytes((float)Obj);
            if (Obj is double) return BitConverter.GetBytes((double)Obj);
            byte[] anData = new byte[Marshal.SizeOf(typeof(T))];
            GCHandle hData = GCHandle.Alloc(anData, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(Obj, hData.AddrOfPinnedObject(), false);
            }
            finally
            {
                hData.Free();
            }
            return anData;
        }
        /// <summary>
        /// Managed strings are already wide (UTF-16): the text is kept; null gives "".
        /// </summary>
        public static string StringToWString(string str)
        {
            return str ?? "";
        }
        public static string WStringToString(string str)
        {
            return str ?? "";
        }
    }

    /// <summary>
    /// System access: memory of this process by address.
    /// </summary>
    public static class TclSystem
    {
        public static void RdMemory(uint nAddress, byte[] anData, int nLen)
        {
            Marshal.Copy(new IntPtr(nAddress), anData, 0, nLen);
        }
        public static void WrMemory(uint nAddress, byte[] anData, int nLen)
        {
            Marshal.Copy(anData, 0, new IntPtr(nAddress), nLen);
        }
    }
}
