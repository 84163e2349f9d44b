/*
 * Holds one device service request and its outcome. It stores the command and target address, the
 * channel to use, and inputs such as setting, memory, message or file fields. It also has slots
 * for returned data such as firmware id, temperature, date, hour meter and file list. The
 * constructor sets defaults and allocates the Memory, MonitorItemValue and Message buffers with
 * the sizes kept in the other part of the class. Busy is a plain field that IsBusy simply reports.
 */
using System;
using ESA0022;

namespace MIDERIX
{
    public partial class TclDeviceServicesClientJob : TclObject, IDisposable
    {
        public byte Address;
        public byte BroadcastAddress;
        public Boolean Broadcast;
        public ECommand Command;

        public TclComChannel ComChannel;
        public EError Error;

        public Boolean Busy;
        public int Progress;
        public double Duration;

        public string FileNameClient;
        public string FileNameServer;

        public Boolean Connected;
        public Boolean AppRunning;
        public UInt32 AppStartTime;
        public int Temperature;
        public UInt16 FwId;
        public UInt16 FwVer;
        public TclDateTime DateTime;
        public TclHourMeter HourMeter;
        public TclList<TclFileInfo> FileList;
        public ESettingId SettingId;
        public byte SettingIndex;
        public int SettingData;

        public byte[] Memory;
        public byte[] MonitorItemValue;
        public byte MonitorItemId;
        public UInt32 MonitorTimeStamp;

        public UInt32 MemoryAddress;
        /// <summary>
        /// Number of bytes meant in Memory; the buffer is built with SIZE_MEMORY (8) bytes, so
        /// values above that exceed it.
        /// </summary>
        public int MemoryLen;

        public byte[] Message;
        /// <summary>
        /// Number of bytes meant in Message, whose buffer the constructor sizes to SIZE_MESSAGE
        /// (1024) bytes.
        /// </summary>
        public int MessageLen;

        public byte TxTime;

        public TclDeviceServicesClientJob()
        {
            Address = 0;
            BroadcastAddress = 0;
            Broadcast = false;
            ComChannel = null;
            Command = ECommand.Undefined;
            // Zero is EError.nil, meaning no error.
            Error = 0;
            Busy = false;
            Progress = 0;
            Duration = 0.0;
            Connected = false;
            Temperature = 0;
            // The default setting is SettingAddress (value 1), not SettingSave (0).
            SettingId = ESettingId.SettingAddress;
            SettingData = 0;
            DateTime = new TclDateTime();
            HourMeter = new TclHourMeter();
            FileList = new TclList<TclFileInfo>();
            MemoryLen = 0;
            MemoryAddress = 0;
            MessageLen = 0;
            MonitorItemId = 0;
            TxTime = 0;
            // Sizes are read from the static fields at construction, so changing them later leaves
            // buffers of existing jobs unchanged.
            Memory = new byte[SIZE_MEMORY];
            MonitorItemValue = new byte[SIZE_MONITOR_ITEM_VALUE];
            Message = new byte[SIZE_MESSAGE];
        }

        public Boolean IsBusy()
        {
            return Busy;
        }

        /// <summary>
        /// Empty here; a derived class can override it to release its own resources, with disposing
        /// true when reached through Dispose().
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            // Skips finalization, since the cleanup path has already run through Dispose(true).
            GC.SuppressFinalize(this);
        }

        public enum ECommand
        {
            Undefined = 0,
            ScanConnection = 1,
            CheckConnection = 2,
            ApplicationStart = 3,
            ApplicationStop = 4,
            Reset = 5,
            EnterBootloader = 6,
            SetBroadcastAddress = 7,
            FileDownload = 8,
            FileUpload = 9,
            FileVerify = 10,
            FileDelete = 11,
            GetFileList = 12,
            GetMessage = 13,
            SetMessage = 14,
            ClrMessage = 15,
            GetDateTime = 16,
            SetDateTime = 17,
            GetHourMeter = 18,
            SetHourMeter = 19,
            GetTemperature = 20,
            GetFwId = 21,
            GetSetting = 22,
            SetSetting = 23,
            GetMemory = 24,
            SetMemory = 25,
            GetMonitorItemList = 26,
            SetMonitorItemWatch = 27,
            GetMonitorItemWatch = 28,
            SetMonitorItemValue = 29,
            GetMonitorTrace = 30,
            SetTxTime = 31,
            CloseConnection = 32
        }

        public enum EError : System.Int32
        {
            nil = 0x0,
            TimeoutRx = 0x1,
            VerifyFailed = 0x2
        }

        /// <summary>
        /// Every value is explicit, so the declaration order (SettingName = 6 listed before
        /// SettingAutoStart = 2) changes no numeric value.
        /// </summary>
        public enum ESettingId : System.Int32
        {
            SettingSave = 0,
            SettingAddress = 1,

            SettingName = 6,

            SettingAutoStart = 2,

            SettingBitrateCan1 = 3,
            SettingBitrateCan2 = 4,
            SettingDisplayContrast = 5,

            SettingTcpIpUseDhcp = 7,
            SettingTcpIpAddr = 8,
            SettingTcpIpAddrGateway = 9,
            SettingTcpIpSubNetMask = 10,

            SettingNameUnicode = 11,

            SettingWlanUse = 12,

            SettingWlanTcpIpUseDhcp = 13,
            SettingWlanTcpIpAddr = 14,
            SettingWlanTcpIpAddrGateway = 15,
            SettingWlanTcpIpSubNetMask = 16,

            SettingWlanNetEncryption = 17,
            SettingWlanNetName = 18,
            SettingWlanNetPassword = 19,
        }
    }
}
