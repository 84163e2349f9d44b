using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
public class TclPlatformPc
   : TclPlatform
{
   /// <summary>
   /// Virtual key codes for the Ctrl and Scroll Lock keys, used for the test key and test switch.
   /// </summary>
   private const Int32 VK_CONTROL = 0x11;
   private const Int32 VK_SCROLL = 0x91;

   [DllImport("user32.dll")]
   private static extern Int16 GetKeyState(Int32 nVirtKey);

   private readonly TclRtcPc m_Rtc;
   private readonly TclFileIoPc m_FileIo;
   private readonly TclNvRamFile m_NvRam;
   private readonly TclHourMeter m_HourMeter;
   private readonly TclTcpIpPc m_TcpIp;
   private readonly TclFirmwarePc m_Firmware;

//
// Constructor
//
   public TclPlatformPc()
   {
      m_Rtc = new TclRtcPc();
      m_FileIo = new TclFileIoPc();
      m_NvRam = new TclNvRamFile();
      m_HourMeter = new TclHourMeter();
      m_TcpIp = new TclTcpIpPc();
      m_Firmware = new TclFirmwarePc();

      Boolean plOk = false;
      try
      {
         m_eId = TclPlatform.EId.PC;
         // Registers this instance as the global platform. If that throws, the finally block
         // disposes the base before the exception moves on.
         TclPlatform.SetPlatform(this);
         plOk = true;
      }
      finally
      {
         if(plOk == false)
         {
            base.Dispose(true);
         }
      }
   }

//
// Init
// Parameters: -
// Returns: void
//
   public override void Init()
   {
      // With an empty directory, the NV-RAM file names are used as they are, relative to the
      // working directory.
      Init("");
   }

//
// Init
// Parameters: strAppDataDirectory - application data directory
// Returns: void
//
   public void Init(String strAppDataDirectory)
   {
      // The directory must be set before the NV-RAM and hour meter init, which build file paths
      // from it; it is joined without a separator, so it should end in one.
      m_strAppDataDir = strAppDataDirectory;
      m_Rtc.Init();
      m_FileIo.Init();
      m_NvRam.Init();
      // The hour meter stores its data in the NV-RAM, so m_NvRam.Init must run first.
      m_HourMeter.Init(m_NvRam, 120);
      m_Firmware.Init();
      base.Init();
      m_TcpIp.Init();
      GC.KeepAlive(this);
   }

//
// Get test key
// Parameters: -
// Returns: True = test key is pressed
//
   [return: MarshalAs(UnmanagedType.U1)]
   public override Boolean GetTestKey()
   {
      Int32 nKeyState = GetKeyState(VK_CONTROL);
      // Bit 0x80 of GetKeyState is the key-down state, so the test key counts as pressed only
      // while Ctrl is held.
      if((nKeyState & 0x80)!=0)
      {
         GC.KeepAlive(this);
         return true;
      }
      else
      {
         return false;
      }
   }

//
// Get test switch
// Parameters: -
// Returns: True = Test switch in test position
//
   [return: MarshalAs(UnmanagedType.U1)]
   public override Boolean GetTestSwitch()
   {
      Int16 nKeyState = GetKeyState(VK_SCROLL);
      // Bit 1 is the toggle state, so Scroll Lock works as a latching test switch.
      if((nKeyState & 1)!=0)
      {
         GC.KeepAlive(this);
         return true;
      }
      else
      {
         return false;
      }
   }

//
// Get RTC
// Parameters: -
// Returns: Pointer to TclRtcPc
//
   public override TclRtc GetRtc()
   {
      return m_Rtc;
   }

//
// Get FileIo
// Parameters: -
// Returns: Pointer to TclFileIoPc
//
   public override TclFileIo GetFileIo()
   {
      return m_FileIo;
   }
//
// Get NvRam
// Parameters: -
// Returns: Pointer to TclNvRamFile
//
   public override TclNvRam GetNvRam()
   {
      return m_NvRam;
   }

//
// Get HourMeter
// Parameters: -
// Returns: Pointer to TclHourMeter
//
   public override TclHourMeter GetHourMeter()
   {
      return m_HourMeter;
   }

//
// Get TcpIp
// Parameters: -
// Returns: Pointer to TclTcpIpPc
//
   public override TclTcpIp GetTcpIp()
   {
      return m_TcpIp;
   }

//
// Get Firmware
// Parameters: -
// Returns: Pointer to TclFirmwarePc
//
   public override TclFirmware GetFirmware()
   {
      return m_Firmware;
   }
}
}
