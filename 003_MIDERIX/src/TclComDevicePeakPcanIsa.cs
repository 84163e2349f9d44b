/*
 * Wraps a CAN interface reached through an unmanaged library as a TclComDevice. The constructor
 * stores a default address and interrupt, Open() hands those same values to the two-argument Open,
 * and both Dispose() and Destroy() end in Close().
 */
using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
public partial class TclComDevicePeakPcanIsa
   : TclComDevice, IDisposable
{
   /// <summary>
   /// Sequential layout with Pack=1 keeps the fields in declaration order without padding, 14 bytes
   /// in all. The eight single-byte data fields keep the payload inline in that block.
   /// </summary>
   [StructLayout(LayoutKind.Sequential,Pack=1)]
   private class TPCANMsg
   {
      public UInt32 ID;      // 11/29 CAN ID
      public Byte MSGTYPE;   // Bit-coded, see message description.
      public Byte LEN;       // DLC, 0..8
      public Byte Data0;
      public Byte Data1;
      public Byte Data2;
      public Byte Data3;
      public Byte Data4;
      public Byte Data5;
      public Byte Data6;
      public Byte Data7;
   }

   private Boolean m_bDllOpened;
   private Boolean m_bDllOk;
   private IntPtr m_hDll;
   private UInt32 m_nErrorOld;
   private UInt32 m_nAddr;
   private UInt16 m_nInterrupt;

//
// Constructor
//
   public TclComDevicePeakPcanIsa()
   {
      // Explicit initialization due to C#
      m_bDllOpened = false;
      m_bDllOk = false;
      m_hDll = IntPtr.Zero;
      m_bConnected = false;
      m_nErrorOld = 0;
      m_nAddr = 0x300;
      m_nInterrupt = 0x0A;
   }

//
// Destructor
//
   private void Destroy()
   {
      Close();
   }

//
// Open device
// Parameters: -
// Return: True - successful
//
   public Boolean Open()
   {
      // Uses the same values the constructor stores in m_nAddr and m_nInterrupt.
      return Open(0x300,0x0A);
   }

//
// IDisposable
//
   protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean bDisposing)
   {
      if(bDisposing)
      {
         Close();
      }
   }

   public void Dispose()
   {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
   }
}
}
