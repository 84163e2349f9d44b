/*
 * Base platform object. It holds the device settings as named TclValue objects, reads them from
 * the settings file in a fixed order and writes them back as one list. It also offers virtual
 * hooks for LEDs, keys, buses, storage and the watchdog, which do nothing or return neutral
 * defaults until a derived platform overrides them. The constructor makes the new instance the
 * static current platform and builds the settings list. That list gives the write order, and
 * ReadSettingsFromFile reads in the same order, so the two must stay in step.
 */
using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
public class TclPlatform : TclObject, IDisposable
{
    public enum EId
    {
        Undefined = 0,
        Generic = 1,
        PC = 2,
        A2248 = 3,
        A2260 = 4,
        EHT2340 = 5,
        A2384 = 6,
        A2421 = 7,
        EHT2427 = 8,
        EHF0001 = 9,
        EHA0001 = 10,
        EHA0037 = 11,
        K5703 = 101,
        K5848 = 102,
    }

    /// <summary>
    /// Highest id in EId, set by the static constructor.
    /// </summary>
    public static EId IdMax;

    /// <summary>
    /// Number of Unicode name entries, 64, set by the static constructor before any instance
    /// exists.
    /// </summary>
    public static int NameUnicodeLen;

    protected string m_strAppDataDir;

    private readonly TclValue<byte> m_vnAddress = new TclValue<byte>();

    private readonly TclValue<string> m_vsName = new TclValue<string>();

    private readonly TclValue<bool> m_vbAutoStart = new TclValue<bool>();

    private readonly TclValue<uint> m_vnBitrateCan1 = new TclValue<uint>();

    private readonly TclValue<uint> m_vnBitrateCan2 = new TclValue<uint>();

    private readonly TclValue<byte> m_vnDisplayContrast = new TclValue<byte>();

    private readonly TclValue<bool> m_vbTcpIpUseDhcp = new TclValue<bool>();

    private readonly TclValue<uint> m_vnTcpIpAddr = new TclValue<uint>();

    private readonly TclValue<uint> m_vnTcpIpAddrGateway = new TclValue<uint>();

    private readonly TclValue<uint> m_vnTcpIpSubNetMask = new TclValue<uint>();

    private readonly TclValue<bool> m_vbWlanUse = new TclValue<bool>();

    private readonly TclValue<bool> m_vbWlanTcpIpUseDhcp = new TclValue<bool>();

    private readonly TclValue<uint> m_vnWlanTcpIpAddr = new TclValue<uint>();

    private readonly TclValue<uint> m_vnWlanTcpIpAddrGateway = new TclValue<uint>();

    private readonly TclValue<uint> m_vnWlanTcpIpSubNetMask = new TclValue<uint>();

    private readonly TclValue<string> m_vsWlanNetName = new TclValue<string>();

    private readonly TclValue<string> m_vsWlanNetPassword = new TclValue<string>();

    private readonly TclValue<byte> m_vsWlanNetEncryption = new TclValue<byte>();

    private TclValue<ushort>[] m_avnNameUnicode;

    /// <summary>
    /// Every setting in registration order; WriteSettingsToFile writes this list as a whole.
    /// </summary>
    private readonly TclList<TclValueBase> m_listSettings = new TclList<TclValueBase>();

    /// <summary>
    /// File name used for writing; ReadSettingsFromFile replaces it with the name it found.
    /// </summary>
    private string m_strFileNameSettings;

    protected bool m_bWatchdogEnabled;

    protected EId m_eId;

    /// <summary>
    /// Current platform for GetPlatform; each constructor overwrites it with the newest instance,
    /// and SetPlatform can replace it.
    /// </summary>
    private static TclPlatform m_pPlatform;

    /// <summary>
    /// Edge flags for GetTestKeyPressed and GetTestKeyReleased, both false at start.
    /// </summary>
    private bool m_bWaitTestKeyPressed;

    private bool m_bWaitTestKeyReleased;

    protected ulong m_nMacAddress;

    protected ulong m_nMacAddressHw;

    public TclPlatform()
    {
        m_pPlatform = this;
        // Empty in the base class; GetAppDataDir returns it as is.
        m_strAppDataDir = "";
        m_strFileNameSettings = "Settings.System";
        m_bWatchdogEnabled = false;
        m_eId = EId.Generic;
        // The do-while below runs its body before testing, so it needs NameUnicodeLen of at least
        // 1.
        m_avnNameUnicode = new TclValue<ushort>[TclPlatform.NameUnicodeLen];
        int i = 0;
        do
        {
            m_avnNameUnicode[i] = new TclValue<ushort>();
            i++;
        }
        while (i < TclPlatform.NameUnicodeLen);
        // The settings in the order ReadSettingsFromFile reads them back; the Unicode name
        // entries share one key and are told apart by their order.
        AddSetting(m_vnAddress, "Address");
        AddSetting(m_vsName, "Name");
        AddSetting(m_vbAutoStart, "AutoStart");
        AddSetting(m_vnBitrateCan1, "BitrateCan1");
        AddSetting(m_vnBitrateCan2, "BitrateCan2");
        AddSetting(m_vnDisplayContrast, "DisplayContrast");
        AddSetting(m_vbTcpIpUseDhcp, "TcpIpUseDhcp");
        AddSetting(m_vnTcpIpAddr, "TcpIpAddr");
        AddSetting(m_vnTcpIpAddrGateway, "TcpIpAddrGateway");
        AddSetting(m_vnTcpIpSubNetMask, "TcpIpSubNetMask");
        AddSetting(m_vbWlanUse, "WlanUse");
        AddSetting(m_vbWlanTcpIpUseDhcp, "WlanTcpIpUseDhcp");
        AddSetting(m_vnWlanTcpIpAddr, "WlanTcpIpAddr");
        AddSetting(m_vnWlanTcpIpAddrGateway, "WlanTcpIpAddrGateway");
        AddSetting(m_vnWlanTcpIpSubNetMask, "WlanTcpIpSubNetMask");
        AddSetting(m_vsWlanNetName, "WlanNetName");
        AddSetting(m_vsWlanNetPassword, "WlanNetPassword");
        AddSetting(m_vsWlanNetEncryption, "WlanNetEncryption");
        // All 64 Unicode entries are registered, so writing stores every entry, not just those up
        // to the zero.
        for (i = 0; i < TclPlatform.NameUnicodeLen; i++)
        {
            AddSetting(m_avnNameUnicode[i], "NameUnicode");
        }
    }

    /// <summary>
    /// Names the value and appends it, so the order of calls sets its place in the settings list.
    /// </summary>
    private void AddSetting(TclValueBase pValue, string strName)
    {
        pValue.SetName(strName);
        m_listSettings.Add(pValue);
    }

    /// <summary>
    /// Reads the settings saved in Settings.System (in the working directory); a missing file
    /// leaves the defaults.
    /// </summary>
    public override void Init()
    {
        base.Init();
        ReadSettingsFromFile();
    }

    // Disposes all TclValues in the array m_avnNameUnicode
    private void DisposeNameUnicode()
    {
        int i = 0;
        do
        {
            (m_avnNameUnicode[i] as IDisposable)?.Dispose();
            i++;
        }
        while (i < TclPlatform.NameUnicodeLen);
        GC.KeepAlive(this);
    }
    public virtual void Init(bool bEnableWatchdog)
    {
        // The flag is ignored here; this only runs Init().
        Init();
    }

    public virtual void Reset()
    {
        // The endless loop leaves the restart to the watchdog; with the empty base EnableWatchdog
        // this call never returns.
        EnableWatchdog(true);
        while (true);
    }

    public static TclPlatform GetPlatform()
    {
        return TclPlatform.m_pPlatform;
    }

    public static void SetPlatform(TclPlatform pPlatform)
    {
        TclPlatform.m_pPlatform = pPlatform;
    }

    public EId GetId()
    {
        return m_eId;
    }

    public virtual uint GetHardwareVersion()
    {
        return 0;
    }

    public virtual ulong GetMacAddress()
    {
        return m_nMacAddress;
    }

    public virtual ulong GetMacAddressHardware()
    {
        return m_nMacAddressHw;
    }

    /// <summary>
    /// A fixed 20 in the base class; no sensor is read.
    /// </summary>
    public virtual short GetTemperature()
    {
        return 20;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsPowerSupplyOk(int nVoltage)
    {
        // Both overloads report a good supply in the base class whatever voltage is passed.
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsPowerSupplyOk()
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsPowerSupplyShutDown()
    {
        return false;
    }

    public string GetAppDataDir()
    {
        return m_strAppDataDir;
    }

    public static uint GetStartupInitTime(EId eId)
    {
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsDateTimeNonvolatile(EId eId)
    {
        // Nine ids return false; every other id, including Undefined, Generic and PC, returns
        // true.
        switch (eId)
        {
            case EId.EHA0001:
            case EId.EHA0037:
            case EId.EHF0001:
            case EId.EHT2340:
            case EId.A2384:
            case EId.A2421:
            case EId.EHT2427:
            case EId.K5703:
            case EId.K5848:
                return false;
        }
        return true;
    }

    public TclValue<byte> GetAddress()
    {
        return m_vnAddress;
    }

    public TclValue<string> GetName()
    {
        return m_vsName;
    }

    public TclValue<bool> GetAutoStart()
    {
        return m_vbAutoStart;
    }

    public TclValue<uint> GetBitrateCan1()
    {
        return m_vnBitrateCan1;
    }

    public TclValue<uint> GetBitrateCan2()
    {
        return m_vnBitrateCan2;
    }

    public TclValue<byte> GetDisplayContrast()
    {
        return m_vnDisplayContrast;
    }

    public TclValue<bool> GetTcpIpUseDhcp()
    {
        return m_vbTcpIpUseDhcp;
    }

    public TclValue<uint> GetTcpIpAddr()
    {
        return m_vnTcpIpAddr;
    }

    public TclValue<uint> GetTcpIpAddrGateway()
    {
        return m_vnTcpIpAddrGateway;
    }

    public TclValue<uint> GetTcpIpSubNetMask()
    {
        return m_vnTcpIpSubNetMask;
    }

    public TclValue<bool> GetWlanUse()
    {
        return m_vbWlanUse;
    }

    public TclValue<bool> GetWlanTcpIpUseDhcp()
    {
        return m_vbWlanTcpIpUseDhcp;
    }

    public TclValue<uint> GetWlanTcpIpAddr()
    {
        return m_vnWlanTcpIpAddr;
    }

    public TclValue<uint> GetWlanTcpIpAddrGateway()
    {
        return m_vnWlanTcpIpAddrGateway;
    }

    public TclValue<uint> GetWlanTcpIpSubNetMask()
    {
        return m_vnWlanTcpIpSubNetMask;
    }

    public TclValue<string> GetWlanNetName()
    {
        return m_vsWlanNetName;
    }

    public TclValue<string> GetWlanNetPassword()
    {
        return m_vsWlanNetPassword;
    }

    public TclValue<byte> GetWlanNetEncryption()
    {
        return m_vsWlanNetEncryption;
    }

    public TclValue<ushort> GetNameUnicode(int nIdx)
    {
        // Valid indexes are 0 to NameUnicodeLen - 1; any other index throws
        // IndexOutOfRangeException.
        return m_avnNameUnicode[nIdx];
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool ReadSettingsFromFile(string strFileNameFind)
    {
        TclFileInfo fileInfo = new TclFileInfo();
        // The missing-file warning is skipped when the current static platform is a PC; the id
        // comes from m_pPlatform, not from this instance.
        if (!TclFile.Find(fileInfo, strFileNameFind))
        {
            if (m_pPlatform.m_eId != EId.PC)
            {
                SetWarning(2U);
            }
            return false;
        }
        // Keeping the found name makes WriteSettingsToFile write back to the same file.
        m_strFileNameSettings = fileInfo.GetName();
        TclFile tclFile = new TclFile();
        if (!tclFile.Open(m_strFileNameSettings, TclFile.EFileOpenMode.Read))
        {
            // An open failure warns on every platform, PC included.
            SetWarning(2U);
            return false;
        }
        tclFile.ReadConsecutive(m_vnAddress);
        tclFile.ReadConsecutive(m_vsName);
        tclFile.ReadConsecutive(m_vbAutoStart);
        tclFile.ReadConsecutive(m_vnBitrateCan1);
        tclFile.ReadConsecutive(m_vnBitrateCan2);
        tclFile.ReadConsecutive(m_vnDisplayContrast);
        tclFile.ReadConsecutive(m_vbTcpIpUseDhcp);
        tclFile.ReadConsecutive(m_vnTcpIpAddr);
        tclFile.ReadConsecutive(m_vnTcpIpAddrGateway);
        tclFile.ReadConsecutive(m_vnTcpIpSubNetMask);
        // Position before the optional WLAN block; if WlanUse cannot be read there, reading
        // resumes from this position, so the Unicode name is read next.
        uint position = tclFile.GetPosition();
        TclValue<bool> vbWlanUse = m_vbWlanUse;
        if (tclFile.Read(ref vbWlanUse))
        {
            // After a successful Read, the consecutive position moves past WlanUse so the
            // following ReadConsecutive calls go on from there.
            tclFile.SetReadValuePosition(tclFile.GetPosition());
            tclFile.ReadConsecutive(m_vbWlanTcpIpUseDhcp);
            tclFile.ReadConsecutive(m_vnWlanTcpIpAddr);
            tclFile.ReadConsecutive(m_vnWlanTcpIpAddrGateway);
            tclFile.ReadConsecutive(m_vnWlanTcpIpSubNetMask);
            tclFile.ReadConsecutive(m_vsWlanNetName);
            tclFile.ReadConsecutive(m_vsWlanNetPassword);
            // Encryption is likewise optional at the end of the WLAN block; on failure the
            // position returns to here.
            uint position2 = tclFile.GetPosition();
            TclValue<byte> vsWlanNetEncryption = m_vsWlanNetEncryption;
            if (tclFile.Read(ref vsWlanNetEncryption))
            {
                tclFile.SetReadValuePosition(tclFile.GetPosition());
            }
            else
            {
                tclFile.SetReadValuePosition(position2);
            }
        }
        else
        {
            tclFile.SetReadValuePosition(position);
        }
        int nIndex = 0;
        do
        {
            // The zero terminator is read too. For a name "AB", entries 0 and 1 hold the letters,
            // entry 2 reads 0 and stops the loop, and entries 3 to 63 keep their earlier values.
            tclFile.ReadConsecutive(m_avnNameUnicode[nIndex]);
            if (m_avnNameUnicode[nIndex].GetValue() == 0)
            {
                break;
            }
            nIndex++;
        }
        while (nIndex < TclPlatform.NameUnicodeLen);
        tclFile.SetReadValuePosition(0U);
        tclFile.Close();
        GC.KeepAlive(this);
        // True means only that the file was found and opened; failures of single reads are not
        // reported.
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool ReadSettingsFromFile()
    {
        return ReadSettingsFromFile("Settings.System");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool WriteSettingsToFile()
    {
        TclFile tclFile = new TclFile();
        // Opens the name kept by the last successful read, or Settings.System if there was none.
        if (!tclFile.Open(m_strFileNameSettings, TclFile.EFileOpenMode.Write))
        {
            GC.KeepAlive(this);
            return false;
        }
        // The whole settings list, in constructor order, is written in one call.
        tclFile.Write(m_listSettings, "");
        tclFile.Close();
        GC.KeepAlive(this);
        return true;
    }

    public virtual void SetLedG(bool bOn)
    {
    }

    public virtual void SetLedR(bool bOn)
    {
    }

    public virtual void SetLedY1(bool bOn)
    {
    }

    public virtual void SetLedY2(bool bOn)
    {
    }

    public virtual void SetLedUsbLink(bool bOn)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool GetTestKey()
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool GetTestKeyPressed()
    {
        // GetTestKey is read twice, and true comes once per press, only after the key was seen
        // released: polls of released, pressed, pressed give false, true, false.
        if (!GetTestKey())
        {
            m_bWaitTestKeyPressed = true;
        }
        if (GetTestKey() && m_bWaitTestKeyPressed)
        {
            m_bWaitTestKeyPressed = false;
            return true;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool GetTestKeyReleased()
    {
        if (GetTestKey())
        {
            m_bWaitTestKeyReleased = true;
        }
        if (!GetTestKey() && m_bWaitTestKeyReleased)
        {
            m_bWaitTestKeyReleased = false;
            return true;
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool GetTestSwitch()
    {
        return false;
    }

    public virtual byte GetModeSwitch(bool bFiltered)
    {
        return 0;
    }

    public virtual byte GetModeSwitch()
    {
        // Without an argument the filtered reading is used.
        return GetModeSwitch(true);
    }

    public virtual void SetH1(int nRate)
    {
    }

    public virtual void SetH2(int nRate)
    {
    }

    public virtual void SetIlmR(int nRate)
    {
    }

    public virtual void SetIlmG(int nRate)
    {
    }

    public virtual void SetIlmB(int nRate)
    {
    }

    public virtual void SetIlmW(int nRate)
    {
    }

    public virtual void SetIlm2R(int nRate)
    {
    }

    public virtual void SetIlm2G(int nRate)
    {
    }

    public virtual void SetIlm2B(int nRate)
    {
    }

    public virtual void SetIlm2W(int nRate)
    {
    }

    /// <summary>
    /// Each device-object getter here returns null in the base class, so callers get null unless a
    /// derived platform overrides it.
    /// </summary>
    public virtual TclRtc GetRtc()
    {
        return null;
    }

    public virtual TclFileIo GetFileIo()
    {
        return null;
    }

    public virtual TclNvRam GetNvRam()
    {
        return null;
    }

    public virtual TclHourMeter GetHourMeter()
    {
        return null;
    }

    public virtual TclTcpIp GetTcpIp()
    {
        return null;
    }

    public virtual TclTcpIp GetTcpIpWlan()
    {
        return null;
    }

    public virtual TclFirmware GetFirmware()
    {
        return null;
    }

    public virtual TclUsbRom GetUsbRom()
    {
        return null;
    }

    public virtual void ResetWatchdog()
    {
    }

    public virtual void EnableWatchdog(bool bEnable)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool IsWatchdogEnabled()
    {
        return m_bWatchdogEnabled;
    }

    public virtual void EnterBootloader()
    {
    }

    public virtual void SpiInit()
    {
    }

    public virtual void SpiSetFrqMax(uint nFrq)
    {
    }

    public virtual uint SpiSetFrq(uint nFrq)
    {
        // The base returns the requested frequency unchanged; SspSetFrq and MciSetFrq do the same.
        return nFrq;
    }

    public virtual void SpiRead(byte[] pData, int nDataLen)
    {
    }

    public virtual void SpiWrite(byte[] pData, int nDataLen)
    {
    }

    public virtual byte SpiWriteRead(byte nData)
    {
        return 0;
    }

    public virtual void SspInit()
    {
    }

    public virtual void SspSetFrqMax(uint nFrq)
    {
    }

    public virtual uint SspSetFrq(uint nFrq)
    {
        return nFrq;
    }

    public virtual void SspRead(byte[] pData, int nDataLen)
    {
    }

    public virtual void SspWrite(byte[] pData, int nDataLen)
    {
    }

    public virtual void SspWriteRead(byte[] pDataWr, byte[] pDataRd, int nDataLen)
    {
    }

    public virtual byte SspWriteRead(byte nData)
    {
        return 0;
    }

    public virtual void I2CInit()
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool I2CRead(uint nAddr, byte[] pData, uint nLen)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool I2CWrite(uint nAddr, byte[] pData, uint nLen)
    {
        return false;
    }

    public virtual void MciInit()
    {
    }

    public virtual void MciSetFrqMax(uint nFrq)
    {
    }

    public virtual uint MciSetFrq(uint nFrq)
    {
        return nFrq;
    }

    public virtual void SdCardPower(bool bPowerOn)
    {
    }

    public virtual void SdCardCheck()
    {
    }

    public virtual void SdCardChipSelect(bool bSelect)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool SdCardIsPowerOn()
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool SdCardIsPresent()
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool SdCardIsWriteProtected()
    {
        return false;
    }

    public virtual void RtcChipSelect(bool bSelect)
    {
    }

    public virtual void SerialGetLine(bool bGetLine)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool SerialIsHalfDuplex()
    {
        return false;
    }

    public virtual int GetUsbGoodLink()
    {
        // -1 is the base-class default.
        return -1;
    }

    public virtual uint GetAddressFpga(int nIndex)
    {
        return 0;
    }

    public virtual uint GetAddressCan(int nIndex)
    {
        return 0;
    }

    public virtual uint GetAddressUsb(int nIndex)
    {
        return 0;
    }

    public virtual uint GetAddressModule(int nIndex)
    {
        return 0;
    }

    public virtual uint GetTestVar(int nNbr)
    {
        return 0;
    }

    public virtual void HwResetECD0002(bool bReset)
    {

    }

    public virtual void Run()
    {
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Only the Unicode name values are disposed here; the other settings are not.
            DisposeNameUnicode();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    static TclPlatform()
    {
        // Runs before the first instance constructor, which uses NameUnicodeLen to size its array.
        TclPlatform.NameUnicodeLen = 64;
        TclPlatform.IdMax = EId.K5848;
    }
}
}
