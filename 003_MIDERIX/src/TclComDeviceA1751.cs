using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIDERIX
{
/// <summary>
/// Device driver that tunnels CAN objects, serial bytes and TeamFrames through one USB channel,
/// each command picked by the frame index set on m_tfTx.
/// </summary>
public class TclComDeviceA1751
   : TclComDevice, IDisposable
{
   private readonly TclComDeviceUsbPc m_cdUsb;
   private readonly TclComChannelUsb m_ccUsb;
   private readonly TclTeamFrame m_tfRx;
   private readonly TclTeamFrame m_tfTx;
   private Byte[] m_anData;
   private readonly CanObjectQueue m_qRxCanObject;
   private readonly TeamFrameQueue m_qRxTeamFrame;
   private readonly SmallByteQueue m_qRxByte;
   private Boolean m_bRxSerialModeSingleByte;

//
// Constructor
//
   public TclComDeviceA1751()
   {
      m_cdUsb = new TclComDeviceUsbPc();
      m_ccUsb = new TclComChannelUsb();
      // The adapter's frames carry the command in byte 2 and the index in byte 4.
      m_tfRx = new TclTeamFrame(true);
      m_tfTx = new TclTeamFrame(true);
      m_tfTx.SetCommand((Byte)TclTeamFrame.EDefinedCommand.EXTINTERFACE);
      m_anData = new Byte[TclTeamFrame.MAX_LEN];
      m_qRxCanObject = new CanObjectQueue();
      m_qRxTeamFrame = new TeamFrameQueue();
      m_qRxByte = new SmallByteQueue();
      // The USB link has the adapter as its only other end, so every frame it sends is for us.
      m_ccUsb.SetTeamFrameRxAddrIgnore(true);
      m_bRxSerialModeSingleByte = false;
      m_bConnected = false;
   }

//
// Open device
// Parameters: nAddr - device address
// Return: True=successful
//
   public Boolean Open(Int32 nAddr)
   {
      if(m_cdUsb.Open(nAddr,false))
      {
         // Clears error bit 8, the same bit SetError(8) sets when opening fails, so a good open
         // drops an earlier open failure.
         m_nError &= 0xFFFFFFF7;
         m_bConnected = true;
         Byte nAddrByte = (Byte)nAddr;
         // The address is cut to one byte; only the low 8 bits of nAddr reach the frame and the
         // channel.
         m_tfTx.SetRxAddr(nAddrByte);
         m_ccUsb.SetComDevice(m_cdUsb);
         m_ccUsb.SetAddress(nAddrByte);
         // Index 0 sends the open command with no data bytes.
         m_tfTx.SetIndex(0);   //Open
         m_tfTx.SetData(m_anData,0);
         Boolean pbResult = m_ccUsb.Tx(m_tfTx);
         GC.KeepAlive(this);
         return pbResult;
      }
      else
      {
         SetError(8);
      }
      m_bConnected = false;
      return false;
   }

//
// Close device
//
   public override void Close()
   {
      m_cdUsb.Close();
      m_nError &= 0xFFFFFFF7;
      m_bConnected = false;
      m_bDirectRxActive = false;
   }

//
// Clear error
//
   public override void ClearError()
   {
      if(m_bConnected)
      {
         m_anData[0] = 0;
         m_tfTx.SetData(m_anData,1);
         m_tfTx.SetIndex(6);   //Clear CAN error
         m_ccUsb.Tx(m_tfTx);
         m_tfTx.SetIndex(8);   //Clear Serial error
         m_ccUsb.Tx(m_tfTx);
         m_nError = 0;
      }
   }

//
// Set properties of CAN
// Parameters: nBitrate - CAN bitrate [bit/s]
// Return: Successful?
//
   public override Boolean SetPropertiesCan(Int32 nBitrate)
   {
      if(m_bConnected == false)
      {
         return false;
      }

      Byte nByteBtr0, nByteBtr1;

      switch(nBitrate)
      {
      case 5000:
         nByteBtr0 = 0x7F;
         nByteBtr1 = 0x7F;
         break;
      case 1000000:
         nByteBtr0 = 0;
         nByteBtr1 = 0x14;
         break;
      case 500000:
         nByteBtr0 = 0;
         nByteBtr1 = 0x1C;
         break;
      case 250000:
         nByteBtr0 = 1;
         nByteBtr1 = 0x1C;
         break;
      case 125000:
         nByteBtr0 = 3;
         nByteBtr1 = 0x1C;
         break;
      case 100000:
         nByteBtr0 = 0x43;
         nByteBtr1 = 0x2F;
         break;
      case 50000:
         nByteBtr0 = 0x47;
         nByteBtr1 = 0x2F;
         break;
      case 20000:
         nByteBtr0 = 0x53;
         nByteBtr1 = 0x2F;
         break;
      case 10000:
         nByteBtr0 = 0x67;
         nByteBtr1 = 0x2F;
         break;
      default:
         // Only the nine listed bitrates have BTR0/BTR1 pairs; any other value throws, so a new
         // rate needs its register bytes added here.
         TclException.ThrowArgumentOutOfRange("TclComDeviceA1751::SetPropertiesCan");
         return false;
      }

      // The 6 byte payload is 0, 0xFF, BTR0, BTR1, 0x5E, 0. For 500000 bit/s it reads 00 FF 00 1C
      // 5E 00.
      m_anData[0] = 0;
      m_anData[1] = 0xFF;
      m_anData[2] = nByteBtr0;
      m_anData[3] = nByteBtr1;
      m_anData[4] = 0x5E;
      m_anData[5] = 0;
      m_tfTx.SetIndex(1); //Set CAN properties
      m_tfTx.SetData(m_anData,6);
      Boolean pbResult = m_ccUsb.Tx(m_tfTx);
      GC.KeepAlive(this);
      return pbResult;
   }

//
// Set properties of serial transmission
// Parameters: nBaudrate      - baudrate in [bits/s]
//             nParity        - TclComDevice::E_PARITY_EVEN,
//                              TclComDevice::E_PARITY_ODD,
//                              TclComDevice::E_PARITY_NONE
//             nDatabits      - number of databits
//             nStopbits      - number of stopbits
//             nDelayTime     - delay time
//             bHalfDuplex    - half duplex (not used)
//             b9Bits         - True=9 data bits
// Returns: True after successful transmission of the settings
//
   public override Boolean SetPropertiesSerial(Int32 nBaudrate, Int32 nParity, Int32 nDatabits, Int32 nStopbits,
                                              Int32 nDelayTime, [MarshalAs(UnmanagedType.U1)] 
                                              Boolean bHalfDuplex, [MarshalAs(UnmanagedType.U1)] 
                                              Boolean b9Bits)
   {
      if(m_bConnected == false)
      {
         return false;
      }
      
      // Only the baudrate and the 9 bit flag are sent; parity, data bits, stop bits and delay are
      // ignored. 19200 goes out big endian as 00 00 4B 00.
      m_anData[0] = 0xFF; //CH
      m_anData[1] = 0xFF; //CL
      m_anData[2] = (Byte)(nBaudrate>>24);
      m_anData[3] = (Byte)(nBaudrate>>16);
      m_anData[4] = (Byte)(nBaudrate>>8);
      m_anData[5] = (Byte)nBaudrate;
      m_anData[6] = (Byte)(b9Bits?1:0);
     
      m_tfTx.SetIndex(3);   //Set serial properties
      m_tfTx.SetData(m_anData,7);
      Boolean pbResult = m_ccUsb.Tx(m_tfTx);
      GC.KeepAlive(this);
      return pbResult;
   }

//
// Is transmit buffer empty?
// Parameters: -
// Returns: True after all CAN objects, TeamFrames and serial Bytes
//          that have been passed to TxCan() or TxSerial() have
//          been transmitted on the bus
//
   public override Boolean IsTxBufferEmpty()
   {
      Boolean pbResult = m_cdUsb.IsTxBufferEmpty();
      GC.KeepAlive(this);
      return pbResult;
   }

//
// Analyze rx frames
// Parameters: -
// Returns: void
//
   private void AnalyzeUsbRxFrames()
   {
      Byte i;
      TclCanObject qCanObject;
      TclTeamFrame qTeamFrame;
      Byte nData4;
      Int32 nDataLen;
      Byte nByte;
      Byte[] anData1,anData2,anData3;

      if(m_ccUsb.Rx(m_tfRx))
      {
         do
         {
            // If the first Rx fails, the loop body never runs; the do-while then reads until the
            // channel is empty.
            if(m_tfRx.GetFrame(2) == 0x23)
            {
               nData4 = m_tfRx.GetFrame(4);
               switch(nData4)
               {
               case 2: //CAN
                  qCanObject = new TclCanObject();
                  //ID
                  i = m_tfRx.GetData()[0];
                  // The ID is rebuilt from two bytes, high byte first, so only 16 bit identifiers
                  // arrive. Bytes 0x01 0x23 give ID 0x123.
                  qCanObject.SetId(i);
                  qCanObject.SetId(qCanObject.GetId()<<8);
                  i = m_tfRx.GetData()[1];
                  qCanObject.SetId(i | qCanObject.GetId());
                  //RTR
                  if(m_tfRx.GetData()[2] == 0x00)
                  {
                     qCanObject.SetRtr(false);
                  }
                  else
                  {
                     qCanObject.SetRtr(true);
                  }
                  //DataLen
                  nDataLen = m_tfRx.GetData()[3];
                  // The length is taken from the frame as is and is not limited to 8, so the copy
                  // relies on the adapter sending a DLC of 0..8.
                  qCanObject.SetDataLen(nDataLen);
                  //Data
                  for(i=0;i<nDataLen;i++)
                  {
                     anData1 = m_tfRx.GetData();
                     qCanObject.GetData()[i] = anData1[i+4];
                  }
                  // When a queue is full, the new item is dropped and error 16 is set; the frames
                  // still in the queue are kept.
                  if(m_qRxCanObject.Enqueue(qCanObject) == false)
                  {
                     SetError(16);
                  }
                  break;
               case 4: //TeamFrame
                  qTeamFrame = new TclTeamFrame();
                  anData2 = m_tfRx.GetData();
                  qTeamFrame.SetFrame(anData2);
                  if(m_qRxTeamFrame.Enqueue(qTeamFrame) == false)
                  {
                     SetError(16);
                  }
                  break;
               case 10: //Serial
                  anData3 = m_tfRx.GetData();
                  for(i=0;i<m_tfRx.GetDataLen();i++)
                  {
                     nByte = anData3[i];
                     if(m_qRxByte.Enqueue(nByte) == false)
                     {
                        SetError(16);
                        // The rest of this serial frame is dropped once the byte queue fills.
                        break;
                     }
                  }
                  break;
               case 5: //Status
                  i = m_tfRx.GetData()[0];
                  if((i & 0x02) != 0)
                  {
                     SetError(64);
                  }
                  if((i & 0x80) != 0)
                  {
                     SetWarning(256);
                  }
                  if((i & 0x04) != 0)
                  {
                     SetError(64);
                  }
                  if((i & 0x08) != 0)
                  {
                     SetError(16);
                  }
                  if((i & 0x10) != 0)
                  {
                     SetError(32);
                  }
                  break;
               case 7: //CAN status
                  i = m_tfRx.GetData()[0];
                  // Several status bits share the same error code, so the flags do not show which
                  // condition set them.
                  if((i & 0x01) != 0) //Passive error
                  {
                     SetError(64);
                  }
                  if((i & 0x04) != 0x00 || (i & 0x10) != 0x00) //TX/RX warning
                  {
                     SetError(16);
                  }
                  if((i & 0x02) != 0x00) //Warning
                  {
                     SetWarning(32);
                  }
                  if((i & 0x08) != 0x00) //Data overflow
                  {
                     SetWarning(8);
                  }
                  if((i & 0x20) != 0x00) //Errorpassive
                  {
                     SetWarning(16);
                  }
                  if((i & 0x40) != 0x00) //BusOff
                  {
                     SetError(128);
                  }
                  if((i & 0x80) != 0x00) //Recessive
                  {
                     SetError(32);
                  }
                  break;
               }
            }
         }while(m_ccUsb.Rx(m_tfRx));
      }
   }

//
// Read CAN object (if buffer is empty => pbCanObject not changed)
// Parameters: pCanObject - destin. CAN object
// Returns: True if at least one CAN object has been read
//
   public override Boolean RxCan(TclCanObject pCanObject)
   {
      if(m_bConnected==false)
      {
         return false;
      }

      // Pending USB frames are drained before the queue is checked, so each call picks up new CAN
      // objects.
      AnalyzeUsbRxFrames();
      if( m_qRxCanObject.GetCount()==0 )
      {
         GC.KeepAlive(this);
         return false;
      }

      pCanObject.CopyFrom(m_qRxCanObject.Dequeue());
      GC.KeepAlive(this);
      return true;
   }

//
// Write CAN object
// Parameters: pCanObject - source CAN object
// Returns: True after successfully saved in buffer
//
   public override Boolean TxCan(TclCanObject pCanObject)
   {
      if(m_bConnected == false)
      {
         return false;
      }

      UInt32 nId = pCanObject.GetId();
      // Only the low 16 bits of the ID are sent, high byte first, which is the layout
      // AnalyzeUsbRxFrames reads back.
      m_anData[0] = (Byte)(nId>>8);
      UInt32 nIdLo = pCanObject.GetId();
      m_anData[1] = (Byte)nIdLo;
      if(pCanObject.GetRtr() == true)
      {
         m_anData[2] = 0xFF;
      }
      else
      {
         m_anData[2] = 0;
      }
      Int32 nDataLen = pCanObject.GetDataLen();
      m_anData[3] = (Byte)nDataLen;
      // All 8 data bytes are copied whatever the DLC, so the data array of the CAN object must
      // hold at least 8 bytes.
      for(Int32 i=0;i<8;i++)
      {
         Byte[] anDataLocal = pCanObject.GetData();
         m_anData[i+4] = anDataLocal[i];
      }
      m_tfTx.SetIndex(2);   //CAN object
      // Payload is 12 bytes: ID 2, RTR 1, DLC 1, data 8.
      m_tfTx.SetData(m_anData,2+1+1+8);
      Boolean pbResult = m_ccUsb.Tx(m_tfTx);
      GC.KeepAlive(this);
      return pbResult;
   }

//
// Set serial mode of CCU
// Parameters: bSingleByte - False=TeamFrames, True=Single-Byte
// Returns: void
//
   private void SetRxSerialMode([MarshalAs(UnmanagedType.U1)] 
                               Boolean bSingleByte)
   {
      if(bSingleByte != m_bRxSerialModeSingleByte)
      {
         m_bRxSerialModeSingleByte = bSingleByte;
         if(bSingleByte == true)
         {
            m_anData[0] = 1;
            m_anData[1] = 1;
         }
         else
         {
            m_anData[0] = 0;
            m_anData[1] = 0;
         }
         m_tfTx.SetIndex(9);   //Latch
         m_tfTx.SetData(m_anData,2);
         m_ccUsb.Tx(m_tfTx);
      }
      GC.KeepAlive(this);
   }

//
// Read from serial port
// Parameters: anData      - destin. data block
//             nDataLenMax - size of anData
// Returns: Number of received bytes 
//          (not more than nDataLenMax, not more than the bytes in buffer),
//          0=nothing read (e.g. buffervalue is 0)
//
   public override Int32 RxSerial(Byte[] anData,Int32 nDataLenMax)
   {
      Int32 nLen,i;

      if(m_bConnected==false)
      {
         return 0;
      }
      if(nDataLenMax == 0)
      {
         return 0;
      }

      AnalyzeUsbRxFrames();
      // The mode is switched after draining, so frames that came in under the old mode are still
      // sorted by the frame type they carry.
      SetRxSerialMode(true);
      if(m_qRxByte.GetCount() == 0)
      {
         GC.KeepAlive(this);
         return 0;
      }
      
      nLen = 0;
      // Reads no more than nDataLenMax bytes and stops early when the queue runs empty; anData
      // must hold nDataLenMax bytes.
      for(i=0;i<nDataLenMax;i++)
      {
         if(m_qRxByte.GetCount() == 0)
         {
            break;
         }
         anData[i] = m_qRxByte.Dequeue();
         nLen++;
      }

      GC.KeepAlive(this);
      return nLen;
   }

//
// Read TeamFrame from serial port
// Parameters: pTeamFrame - destin. TeamFrame
// Returns: True after reception of TeamFrame
//
   public Boolean RxSerial(TclTeamFrame pTeamFrame)
   {
      // Unlike the byte readers, this overload neither checks m_bConnected nor drains first. It
      // switches to TeamFrame mode and then drains.
      SetRxSerialMode(false);
      AnalyzeUsbRxFrames();
      if(m_qRxTeamFrame.GetCount() == 0)
      {
         GC.KeepAlive(this);
         return false;
      }

      pTeamFrame.CopyFrom(m_qRxTeamFrame.Dequeue());
      GC.KeepAlive(this);
      return true;
   }

//
// Read byte from serial port
// Parameters: rData - destin. data byte
// Returns: True after reception of data byte
//
   public override Boolean RxSerial(ref Byte  rData)
   {
      if(m_bConnected==false)
      {
         return false;
      }

      AnalyzeUsbRxFrames();
      SetRxSerialMode(true);
      if(m_qRxByte.GetCount() == 0)
      {
         GC.KeepAlive(this);
         return false;
      }

      rData = m_qRxByte.Dequeue();
      GC.KeepAlive(this);
      return true;
   }

//
// Write block to serial port
// Parameters: anData - source data block
//             nDataLen - number of bytes in data block
// Returns: True after successfully stored in buffer
//
   public override Boolean TxSerial(Byte[] anData, Int32 nDataLen)
   {
      if(m_bConnected==false)
      {
         return false;
      }
      // An empty block is reported as a failure, not as a successful send of nothing.
      if(nDataLen == 0)
      {
         return false;
      }

      m_tfTx.SetIndex(10);//Serial data frame
      m_tfTx.SetData(anData,nDataLen);
      Boolean pbResult = m_ccUsb.Tx(m_tfTx);
      GC.KeepAlive(this);
      return pbResult;
   }

//
// Write TeamFrame to serial port
// Parameters: pTeamFrame - source TeamFrame
// Returns: True after transmission of TeamFrame
//
   public Boolean TxSerial (TclTeamFrame pTeamFrame)
   {
      Boolean pbResult;
      Int32 nFrameLen;
      Byte[] anData;

      nFrameLen = pTeamFrame.GetFrameLen();

      anData = pTeamFrame.GetFrame();

      // The payload is set before the index; the comment says the frame bytes carry no sync byte
      // or checksum.
      m_tfTx.SetData(anData,nFrameLen);   //without synch, checksum
      m_tfTx.SetIndex(4);   //TeamFrame
      pbResult = m_ccUsb.Tx(m_tfTx);
      GC.KeepAlive(this);
      return pbResult;
   }

   public void ResetState()
   {
   }

//
// IDisposable
//
   [HandleProcessCorruptedStateExceptions]
   protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean bDisposing)
   {
      if(bDisposing)
      {
         try
         {
         }
         finally
         {
            try
            {
               m_qRxTeamFrame.Dispose();
            }
            finally
            {
               try
               {
                  m_qRxCanObject.Dispose();
               }
               finally
               {
                  try
                  {
                     m_cdUsb.Dispose();
                  }
                  finally
                  {
                  }
               }
            }
         }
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
