/*
 * Sets the buffer sizes the constructor allocates: 8, 8 and 1024 bytes.
 */
#pragma warning restore CA1416
using System.Windows.Forms;

namespace MIDERIX
{
    public partial class TclDeviceServicesClientJob : TclObject
    {
        public static int SIZE_MEMORY = 0x8;
        public static int SIZE_MONITOR_ITEM_VALUE = 0x8;
        public static int SIZE_MESSAGE = 0x400;
    }
}
