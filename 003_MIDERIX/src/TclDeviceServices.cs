using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIDERIX
{
  /// <summary>
  /// Shared base holding the CAN receive and transmit objects and the send queue. Dispose releases
  /// only the send queue.
  /// </summary>
  public class TclDeviceServices : TclObject, IDisposable
  {
    //****************************************
    // transmit services
    // ****************************************
    public static byte MaxAddr = 0x7F;                      //whole address range

    /// <summary>
    /// The two bases are 0x80 apart, one more than MaxAddr, so a base plus any address 0..0x7F
    /// (0x480..0x4FF) stays below the other base.
    /// </summary>
    public static UInt16 IdS2C = 0x480;
    public static UInt16 IdC2S = 0x500;

    /// <summary>
    /// DataStart and DataEnd are separate single bits, so both can be set in one byte: 0x80 | 0x40
    /// = 0xC0.
    /// </summary>
    public static byte DataStart = 0x80;                   // maximum 8 byte of data
    public static byte DataEnd = 0x40;                     // the last 8 byte of data

    /// <summary>
    /// These codes are static writable fields rather than constants, so an assignment anywhere
    /// changes the value for every user.
    /// </summary>
    public static byte CmdCheckConnection = 0;             // check device connection
    public static byte CmdReset = 1;                       // reset device
    public static byte CmdApplicationStop = 2;             // stop application
    public static byte CmdApplicationStart = 3;            // start application
    public static byte CmdEnterBootloader = 4;             // go to bootloader

    public static byte CmdGetSetting = 5;                  // get setting
    public static byte CmdSetSetting = 6;                  // set setting

    public static byte CmdGetDateTime = 7;                 // get date and time
    public static byte CmdSetDateTime = 8;                 // set date and time

    public static byte CmdGetHourMeter = 9;                // get hour meter
    public static byte CmdSetHourMeter = 10;               // set hour meter

    public static byte CmdGetTemperature = 11;             // get temperature

    public static byte CmdGetFwIdS1274_06 = 12;            // get firmware id of s1274-06 (extra line cannot switched off)
    public static byte CmdGetFwIdS1274_07 = 13;            // get firmware id of s1274-07 (extra line cannot switched off)
    public static byte CmdGetFwId = 14;                    // get firmware id

    public static byte CmdClrMessage = 15;                 // delete message
    public static byte CmdGetMessage = 16;                 // get message
    public static byte CmdSetMessage = 17;                 // set message

    public static byte CmdSetBroadcastAddress = 18;        // set broadcast address
    public static byte CmdGetMemory = 19;                  // get memory content
    public static byte CmdSetMemory = 20;                  // set memory content

    public static byte CmdGetMonitorItemCount = 21;        // get monitor list item count
    public static byte CmdGetMonitorItem = 22;             // get monitor list item
    public static byte CmdSetMonitorItemWatch = 23;        // set monitor list item watch flag
    public static byte CmdGetMonitorItemWatch = 24;        // get monitor list item watch flag
    public static byte CmdSetMonitorItemValue = 25;        // set monitor list item value
    public static byte CmdGetMonitorTrace = 26;            // get trace data

    /// <summary>
    /// Command codes 27 and 28 are skipped, and the file commands start at 48 after 35.
    /// </summary>
    public static byte CmdGetFileWriteInfo = 29;           // test memory and get size for writing
    public static byte CmdSetFileWriteFastSize = 30;       // set file size for writing faster
    public static byte CmdSetTxTime = 31;                  // set transmit time for writing faster

    public static byte CmdGetFileInfoStart = 32;           // start directory
    public static byte CmdGetFileInfoNext = 33;            // continue directory
    public static byte CmdGetFileInfoStop = 34;            // stop directory

    public static byte CmdCloseConnection = 35;            // disconnection

    public static byte CmdFileName = 48;                   // filename to open
    public static byte CmdFileOpenRead = 49;               // open file for reading
    public static byte CmdFileOpenWrite = 50;              // open for writing
    public static byte CmdFileClose = 51;                  // close file
    public static byte CmdFileRead = 52;                   // read   procedure
    public static byte CmdFileWrite = 53;                  // write  procedure
    public static byte CmdFileDelete = 54;                 // delete file
    public static byte CmdFileGetFileInfo = 55;            // get file info
    public static byte CmdFileSetDateTime = 56;            // set date and time of file
    public static byte CmdFileSetAttributes = 57;          // set attributes of file
    public static byte CmdFileGetCheckSum = 58;            // get checksum of file content
    public static byte CmdFileWriteToMedia = 59;           // sync file content to media

    protected static byte FileInfoReady = 0;               // items of returning file info
    protected static byte FileInfoName = 1;
    protected static byte FileInfoSize = 2;
    protected static byte FileInfoDate = 3;
    protected static byte FileInfoTime = 4;
    protected static byte FileInfoAttributes = 5;

    // ****************************************
    // setting
    // ****************************************
    public static byte SettingSave = 0;                    // save setting to flash
    public static byte SettingAddress = 1;                 // address
    public static byte SettingAutoStart = 2;               // autostart
    public static byte SettingBitrateCan1 = 3;             // bitrate can1
    public static byte SettingBitrateCan2 = 4;             // bitrate can2
    public static byte SettingDisplayContrast = 5;         // display contrast
    public static byte SettingName = 6;                    // name (old ASCII variant)
    public static byte SettingTcpIpUseDhcp = 7;            // tcpip use dhcp
    public static byte SettingTcpIpAddr = 8;               // tcpip addr
    public static byte SettingTcpIpAddrGateway = 9;        // tcpip addr gateway
    public static byte SettingTcpIpSubNetMask = 10;        // tcpip addr sub net mask
    public static byte SettingNameUnicode = 11;            // name unicode
    public static byte SettingWlanUse = 12;                // wlan use
    public static byte SettingWlanTcpIpUseDhcp = 13;       // wlan tcpip use dhcp
    public static byte SettingWlanTcpIpAddr = 14;          // wlan tcpip addr
    public static byte SettingWlanTcpIpAddrGateway = 15;   // wlan tcpip addr gateway
    public static byte SettingWlanTcpIpSubNetMask = 16;    // wlan tcpip addr sub net mask
    public static byte SettingWlanNetEncryption = 17;      // wlan network encryption
    public static byte SettingWlanNetName = 18;            // wlan network name = ssid
    public static byte SettingWlanNetPassword = 19;        // wlan network password

    // ****************************************
    // monitor item
    // ****************************************
    protected static byte MonitorItemName = 0x00;          // name
    protected static byte MonitorItemId = 0x01;            // identifier (base 0x0000 - 0x7fff)
    protected static byte MonitorItemAddrTypeBase = 0x02;  // typebyte (bit 0..3) base 0x00/0x08/0x10/0x18 = 0x0000 0 byte/0800 1 byte/1000 2 byte/1800 4 byte

    // ****************************************
    // application
    // ****************************************
    protected readonly TclCanObject m_cobRx = new TclCanObject(); // receive object
    protected readonly TclCanObject m_cobTx = new TclCanObject(); // transmit object
    protected readonly TclCanQueue m_qTx = new TclCanQueue();     // transmit queue
    /// <summary>
    /// Static and writable, so a change applies to every instance at once.
    /// </summary>
    protected static Int32 m_nBufSizeTx = 100000;          // maximum 100000 bytes for sending with low prio cob
    public void ResetState()
    {
    }


    //=================================================================
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean a_Dispose)
    {
      // True only when called from Dispose(); with false nothing is touched, because other managed
      // objects may already have been finalized.
      if (a_Dispose)
      {
        try
        {

        }
        finally
        {
          // Freed in finally so the queue is released even if cleanup above throws. The receive
          // and transmit objects are not disposed here.
          m_qTx.Dispose();
        }
      }
    }
    //-----------------------------------------------------------------------------
    public void Dispose()
    {
      Dispose(true);
      // After explicit cleanup the runtime need not run a finalizer for this object or for a
      // derived class.
      GC.SuppressFinalize(this);
    }
    //-----------------------------------------------------------------------------
  }
}
