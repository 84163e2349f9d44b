using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
/// <summary>
/// The card's driver, Pcan_isa.dll, is loaded on the first Open and its functions are called
/// through the handle m_hDll.
/// </summary>
public partial class TclComDevicePeakPcanIsa
{
   private const String DLL_NAME = "Pcan_isa.dll";
   private const Int32 HW_ISA_SJA = 9;                // SJA1000 ISA card
   private const Byte MSGTYPE_STANDARD = 0x00;
   private const Byte MSGTYPE_RTR = 0x01;
   private const Byte MSGTYPE_EXTENDED = 0x02;
   private const Byte MSGTYPE_STATUS = 0x80;
   private const UInt32 CAN_ERR_OK = 0x0000;
   private const UInt32 CAN_ERR_XMTFULL = 0x0001;
   private const UInt32 CAN_ERR_OVERRUN = 0x0002;
   private const UInt32 CAN_ERR_BUSLIGHT = 0x0004;
   private const UInt32 CAN_ERR_BUSHEAVY = 0x0008;
   private const UInt32 CAN_ERR_BUSOFF = 0x0010;
   private const UInt32 CAN_ERR_QRCVEMPTY = 0x0020;
   private const UInt32 CAN_ERR_QOVERRUN = 0x0040;
   private const UInt32 CAN_ERR_QXMTFULL = 0x0080;
   // BTR0/BTR1 for 250 kbit/s, the bitrate of TclComChannelCan.
   private const UInt16 BTR0BTR1_250K = 0x011C;

   [UnmanagedFunctionPointer(CallingConvention.StdCall)]
   private delegate UInt32 CAN_Init(UInt16 wBTR0BTR1, Int32 nCANMsgType, Int32 nCANHwType, UInt32 nIO_Port, UInt16 wInterrupt);
   [UnmanagedFunctionPointer(CallingConvention.StdCall)]
   private delegate UInt32 CAN_Close();
   [UnmanagedFunctionPointer(CallingConvention.StdCall)]
   private delegate UInt32 CAN_Read([In, Out] TPCANMsg pMsg);
   [UnmanagedFunctionPointer(CallingConvention.StdCall)]
   private delegate UInt32 CAN_Write([In] TPCANMsg pMsg);

   [DllImport("kernel32.dll")]
   private static extern unsafe IntPtr LoadLibraryW(char* lpLibFileName);
   [DllImport("kernel32.dll")]
   private static extern IntPtr GetProcAddress(IntPtr hModule, [MarshalAs(UnmanagedType.LPStr)] String lpProcName);

   private CAN_Init m_pCanInit;
   private CAN_Close m_pCanClose;
   private CAN_Read m_pCanRead;
   private CAN_Write m_pCanWrite;
   private readonly TPCANMsg m_msg = new TPCANMsg();

//
// Open device
// Parameters: nAddr      - I/O port of the card
//             nInterrupt - interrupt of the card
// Return: True - successful
//
   public Boolean Open(UInt32 nAddr, UInt16 nInterrupt)
   {
      Close();
      m_nAddr = nAddr;
      m_nInterrupt = nInterrupt;
      // The driver is loaded once; a driver that is missing or lacks a function stays failed.
      if(!m_bDllOpened)
      {
         m_bDllOpened = true;
         LoadDll();
      }
      if(!m_bDllOk || m_pCanInit(BTR0BTR1_250K, MSGTYPE_STANDARD, HW_ISA_SJA, m_nAddr, m_nInterrupt) != CAN_ERR_OK)
      {
         SetError(8);
         return false;
      }
      m_nError &= 0xFFFFFFF7;
      m_nErrorOld = CAN_ERR_OK;
      m_bConnected = true;
      return true;
   }

   private unsafe void LoadDll()
   {
      fixed(char* pName = DLL_NAME)
      {
         m_hDll = LoadLibraryW(pName);
      }
      if(m_hDll == IntPtr.Zero)
      {
         return;
      }
      IntPtr pInit = GetProcAddress(m_hDll, "CAN_Init");
      IntPtr pClose = GetProcAddress(m_hDll, "CAN_Close");
      IntPtr pRead = GetProcAddress(m_hDll, "CAN_Read");
      IntPtr pWrite = GetProcAddress(m_hDll, "CAN_Write");
      if(pInit == IntPtr.Zero || pClose == IntPtr.Zero || pRead == IntPtr.Zero || pWrite == IntPtr.Zero)
      {
         return;
      }
      m_pCanInit = (CAN_Init)Marshal.GetDelegateForFunctionPointer(pInit, typeof(CAN_Init));
      m_pCanClose = (CAN_Close)Marshal.GetDelegateForFunctionPointer(pClose, typeof(CAN_Close));
      m_pCanRead = (CAN_Read)Marshal.GetDelegateForFunctionPointer(pRead, typeof(CAN_Read));
      m_pCanWrite = (CAN_Write)Marshal.GetDelegateForFunctionPointer(pWrite, typeof(CAN_Write));
      m_bDllOk = true;
   }

//
// Close device
//
   public override void Close()
   {
      if(m_bConnected)
      {
         m_pCanClose();
      }
      m_nError &= 0xFFFFFFF7;
      m_bConnected = false;
      m_bDirectRxActive = false;
   }

//
// Report the bus state bits the driver returns, each time they change
//
   private void CheckError(UInt32 nResult)
   {
      nResult &= ~CAN_ERR_QRCVEMPTY;
      if(nResult == m_nErrorOld)
      {
         return;
      }
      m_nErrorOld = nResult;
      if((nResult & (CAN_ERR_XMTFULL | CAN_ERR_QXMTFULL)) != 0) //TX error
      {
         SetError(16);
      }
      if((nResult & (CAN_ERR_OVERRUN | CAN_ERR_QOVERRUN)) != 0) //Data overflow
      {
         SetWarning(8);
      }
      if((nResult & CAN_ERR_BUSLIGHT) != 0) //Warning
      {
         SetWarning(32);
      }
      if((nResult & CAN_ERR_BUSHEAVY) != 0) //Passive error
      {
         SetError(64);
      }
      if((nResult & CAN_ERR_BUSOFF) != 0) //BusOff
      {
         SetError(128);
      }
   }

//
// Read CAN object (if buffer is empty => pCanObject not changed)
// Parameters: pCanObject - destin. CAN object
// Returns: True if a CAN object has been read
//
   public override Boolean RxCan(TclCanObject pCanObject)
   {
      if(m_bConnected == false)
      {
         return false;
      }

      UInt32 nResult;
      // Status messages of the driver carry no CAN object; they are passed over.
      do
      {
         nResult = m_pCanRead(m_msg);
         CheckError(nResult);
         if(nResult != CAN_ERR_OK)
         {
            GC.KeepAlive(this);
            return false;
         }
      }
      while((m_msg.MSGTYPE & MSGTYPE_STATUS) != 0);

      pCanObject.SetUseId29Bit((m_msg.MSGTYPE & MSGTYPE_EXTENDED) != 0);
      pCanObject.SetId(m_msg.ID);
      pCanObject.SetRtr((m_msg.MSGTYPE & MSGTYPE_RTR) != 0);
      pCanObject.SetDataLen(m_msg.LEN);
      Byte[] anData = pCanObject.GetData();
      anData[0] = m_msg.Data0;
      anData[1] = m_msg.Data1;
      anData[2] = m_msg.Data2;
      anData[3] = m_msg.Data3;
      anData[4] = m_msg.Data4;
      anData[5] = m_msg.Data5;
      anData[6] = m_msg.Data6;
      anData[7] = m_msg.Data7;
      GC.KeepAlive(this);
      return true;
   }

//
// Write CAN object
// Parameters: pCanObject - source CAN object
// Returns: True after successfully handed to the driver
//
   public override Boolean TxCan(TclCanObject pCanObject)
   {
      if(m_bConnected == false)
      {
         return false;
      }

      TPCANMsg msg = new TPCANMsg();
      msg.ID = pCanObject.GetId();
      msg.MSGTYPE = MSGTYPE_STANDARD;
      if(pCanObject.GetRtr())
      {
         msg.MSGTYPE |= MSGTYPE_RTR;
      }
      if(pCanObject.GetUseId29Bit())
      {
         msg.MSGTYPE |= MSGTYPE_EXTENDED;
      }
      msg.LEN = (Byte)pCanObject.GetDataLen();
      Byte[] anData = pCanObject.GetData();
      msg.Data0 = anData[0];
      msg.Data1 = anData[1];
      msg.Data2 = anData[2];
      msg.Data3 = anData[3];
      msg.Data4 = anData[4];
      msg.Data5 = anData[5];
      msg.Data6 = anData[6];
      msg.Data7 = anData[7];
      UInt32 nResult = m_pCanWrite(msg);
      CheckError(nResult);
      GC.KeepAlive(this);
      return nResult == CAN_ERR_OK;
   }
}
}
