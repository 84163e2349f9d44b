/*
 * Base position transform: Execute takes one value per axis and an inverse flag, and leaves the
 * array unchanged.
 */
using System.Runtime.InteropServices;
namespace MIDERIX
{
    [StructLayout(LayoutKind.Sequential)]
    public class TclNcPosTransform
    {
        public static int AX_MIN = 0;
        public static int AX_MAX = 9;
        public static int INVALID_POS = int.MaxValue;
        public virtual void Execute(int[] anPos /*[TclNcKernel.AX_MAX + 1]*/, [MarshalAs(UnmanagedType.Bool)] bool bInvers)
        {
        }
    }
}
