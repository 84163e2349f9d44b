/*
 * Drives a serial device: it keeps the line settings and sends all of them to the device on every
 * change, and it turns the incoming byte stream into CAN objects and team frames. Each frame
 * receiver keeps its partial frame in m_anFrame, m_nFramePtr and m_nFrameLen between calls. It
 * reads bytes until the device has none left or a frame completes, and restarts assembly when a
 * frame ends or m_timerFrameTimeout reads zero. CAN objects get their length from the first byte's
 * low nibble and carry a CRC16; team frames carry a length byte at index 3 and an additive
 * checksum. A TclComDeviceA1751 handles team frames itself.
 */
using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
	/// <summary>
	/// 
	/// </summary>
	public class TclComChannelSerial : TclComChannel
	{
		#region Constants

		/// <summary>
		/// 
		/// </summary>
		public enum EBaudrate
		{
			/// <summary>
			/// SetBaudrate copies these numbers into m_nBaudrate, which is what the device
			/// receives.
			/// </summary>
			BR_110 = 110,
			BR_300 = 300,
			BR_600 = 600,
			BR_1200 = 1200,
			BR_2400 = 2400,
			BR_4800 = 4800,
			BR_9600 = 9600,
			BR_14400 = 14400,
			BR_19200 = 19200,
			BR_38400 = 38400,
			BR_56000 = 56000,
			BR_57600 = 57600,
			BR_115200 = 115200,
			BR_128000 = 128000,
			BR_187500 = 187500,
			BR_256000 = 256000
		}

		/// <summary>
		/// 
		/// </summary>
		public enum EParity
		{
			/// <summary>
			/// Cast to int (0, 1, 2) for SetPropertiesSerial.
			/// </summary>
			No,
			Odd,
			Even
		}

		/// <summary>
		/// 
		/// </summary>
		public enum EDatabits
		{
			/// <summary>
			/// DB_6 to DB_8 take the values 6 to 8 implicitly; the int value goes to the device.
			/// </summary>
			DB_5 = 5,
			DB_6,
			DB_7,
			DB_8
		}

		/// <summary>
		/// 
		/// </summary>
		public enum EStopbits
		{
			SB_1 = 1,
			SB_2
		}
		#endregion Constants

		#region Fields / Properties

		/// <summary>
		/// 
		/// </summary>
		public EBaudrate Baudrate
		{
			get
			{
				return m_eBaudrate;
			}
			set
			{
				// Goes through SetBaudrate so the stepless value follows the enum.
				SetBaudrate(value);
			}
		}

		private EBaudrate m_eBaudrate;

		/// <summary>
		/// 
		/// </summary>
		public int BaudrateStepless
		{
			get
			{
				return m_nBaudrate;
			}
			set
			{
				// Changes only m_nBaudrate, which is the value sent to the device. Baudrate keeps
				// its old enum value, so the two can differ: after setting 250000, Baudrate still
				// reads BR_38400.
				if (value != m_nBaudrate)
				{
					m_nBaudrate = value;
					SetProperties();
				}
			}
		}

		private int m_nBaudrate;

		/// <summary>
		/// 
		/// </summary>
		public EParity Parity
		{
			get
			{
				return m_eParity;
			}
			set
			{
				if (value != m_eParity)
				{
					m_eParity = value;
					SetProperties();
				}
			}
		}

		private EParity m_eParity;

		/// <summary>
		/// 
		/// </summary>
		public EDatabits Databits
		{
			get
			{
				return m_eDatabits;
			}
			set
			{
				if (value != m_eDatabits)
				{
					m_eDatabits = value;
					SetProperties();
				}
			}
		}

		private EDatabits m_eDatabits;

		/// <summary>
		/// 
		/// </summary>
		public EStopbits Stopbits
		{
			get
			{
				return m_eStopbits;
			}
			set
			{
				if (value != m_eStopbits)
				{
					m_eStopbits = value;
					SetProperties();
				}
			}
		}

		private EStopbits m_eStopbits;

		/// <summary>
		/// 
		/// </summary>
		public int DelayTime
		{
			get
			{
				return m_nDelayTime;
			}
			set
			{
				if (value != m_nDelayTime)
				{
					m_nDelayTime = value;
					SetProperties();
				}
			}
		}

		private int m_nDelayTime;

		/// <summary>
		/// 
		/// </summary>
		public bool HalfDuplex
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_bHalfDuplex;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				SetHalfDuplex(value);
			}
		}

		private bool m_bHalfDuplex;

		/// <summary>
		/// 
		/// </summary>
		public bool NineBits
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_b9Bits;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				SetNineBits(value);
			}
		}

		private bool m_b9Bits;

		/// <summary>
		/// m_nFramePtr counts the bytes received for the current frame, m_nFrameLen is the expected
		/// length, m_bFrameStart asks the next Rx call to restart, and m_bFrameReady marks a
		/// delivered frame. Both frame receivers use these fields and the same buffer, so a frame
		/// in progress is shared between them.
		/// </summary>
		private int m_nFramePtr;
		private int m_nFrameLen;
		private bool m_bFrameStart;
		private bool m_bFrameReady;
		private readonly TclTimer m_timerFrameTimeout;
		private readonly byte[] m_anFrame;
		/// <summary>
		/// Scratch buffer for an outgoing CAN object plus its two CRC bytes.
		/// </summary>
		private readonly byte[] m_anTmp;

		#endregion Fields / Properties

		#region Constructors / Destructors

		/// <summary>
		/// 
		/// </summary>
		public TclComChannelSerial()
		{
			m_timerFrameTimeout = new TclTimer();
			m_eType = EType.Serial;
			m_eBaudrate = EBaudrate.BR_38400;
			m_nBaudrate = 38400;
			m_eParity = EParity.No;
			m_eDatabits = EDatabits.DB_8;
			m_eStopbits = EStopbits.SB_1;
			m_nDelayTime = 0;
			m_bHalfDuplex = false;
			m_b9Bits = false;
			m_nFramePtr = 0;
			m_nFrameLen = 0;
			m_bFrameStart = false;
			m_bFrameReady = false;
			// A zero timer reading makes the first Rx call start a fresh frame.
			m_timerFrameTimeout.SetTime(0U);
			m_anFrame = new byte[256];
			m_anTmp = new byte[256];
		}
		#endregion Constructors / Destructors

		#region Operations

		/// <summary>
		/// 
		/// </summary>
		protected override void SetProperties()
		{
			if (AccessOk())
			{
				// All seven settings go in one call, whichever of them changed.
				m_pComDevice.SetPropertiesSerial(m_nBaudrate, (int)m_eParity, (int)m_eDatabits, (int)m_eStopbits, m_nDelayTime, m_bHalfDuplex, m_b9Bits);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public EBaudrate GetBaudrate()
		{
			return m_eBaudrate;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="eBaudrate"></param>
		public void SetBaudrate(EBaudrate eBaudrate)
		{
			// Compares with the enum only. If BaudrateStepless set 250000 while the enum was
			// BR_38400, then SetBaudrate(BR_38400) changes nothing and the device stays at 250000.
			if (eBaudrate != m_eBaudrate)
			{
				m_eBaudrate = eBaudrate;
				// Keeps the stepless value in step with the chosen enum.
				m_nBaudrate = (int)eBaudrate;
				SetProperties();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public int GetBaudrateStepless()
		{
			return m_nBaudrate;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="nBaudrate"></param>
		public void SetBaudrateStepless(int nBaudrate)
		{
			if (nBaudrate != m_nBaudrate)
			{
				m_nBaudrate = nBaudrate;
				SetProperties();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public EParity GetParity()
		{
			return m_eParity;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="eParity"></param>
		public void SetParity(EParity eParity)
		{
			if (eParity != m_eParity)
			{
				m_eParity = eParity;
				SetProperties();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public EDatabits GetDatabits()
		{
			return m_eDatabits;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="eDatabits"></param>
		public void SetDatabits(EDatabits eDatabits)
		{
			if (eDatabits != m_eDatabits)
			{
				m_eDatabits = eDatabits;
				SetProperties();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public EStopbits GetStopbits()
		{
			return m_eStopbits;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="eStopbits"></param>
		public void SetStopbits(EStopbits eStopbits)
		{
			if (eStopbits != m_eStopbits)
			{
				m_eStopbits = eStopbits;
				SetProperties();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public int GetDelayTime()
		{
			return m_nDelayTime;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="nDelayTime"></param>
		public void SetDelayTime(int nDelayTime)
		{
			if (nDelayTime != m_nDelayTime)
			{
				m_nDelayTime = nDelayTime;
				SetProperties();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetHalfDuplex()
		{
			return m_bHalfDuplex;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="bHalfDuplex"></param>
		public void SetHalfDuplex([MarshalAs(UnmanagedType.U1)] bool bHalfDuplex)
		{
			if (bHalfDuplex != m_bHalfDuplex)
			{
				m_bHalfDuplex = bHalfDuplex;
				SetProperties();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetNineBits()
		{
			return m_b9Bits;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="b9Bits"></param>
		public void SetNineBits([MarshalAs(UnmanagedType.U1)] bool b9Bits)
		{
			if (b9Bits != m_b9Bits)
			{
				m_b9Bits = b9Bits;
				SetProperties();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="pCanObject"></param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Rx(TclCanObject pCanObject)
		{
			if (AccessOk() == false)
			{
				return false;
			}

			// A zero reading discards any partial frame. Each received byte re-arms the timer with
			// 3000.
			if (m_timerFrameTimeout.GetTime() == 0U)
			{
				m_bFrameStart = true;
			}

			if (m_bFrameStart)
			{
				m_nFramePtr = 0;
				m_bFrameStart = false;
				m_bFrameReady = false;
				// 0xFF keeps the completion test false until the first byte sets the real length.
				m_nFrameLen = 0xFF;
			}

			byte nData = 0;
			while (m_pComDevice.RxSerial(ref nData))
			{
				m_timerFrameTimeout.SetTime(3000U);
				// Store received byte.
				int lIndex = m_nFramePtr;
				// Bytes past index 255 are counted but not stored.
				if (lIndex < 256)
				{
					m_anFrame[lIndex] = nData;
				}

				// Determine frame length.
				int lFramePtr = m_nFramePtr + 1;
				m_nFramePtr = lFramePtr;
				if (lFramePtr == 1)
				{
					// Length is the first byte's low nibble plus 4. For example, 0x38 gives 8 + 4
					// = 12 bytes; lengths run from 4 to 19.
					m_nFrameLen = (nData & 0x0F) + 4;
				}

				// Frame complete?
				int lFrameLen = m_nFrameLen;
				// When the count reaches the length, GetCrc16 over all the bytes, including the
				// two appended by Tx, must return zero; otherwise warning 8 is raised. A failed
				// FromByteArray raises warning 32. In every case the next byte starts a new frame.
				if (lFramePtr == lFrameLen)
				{
					// Test CRC and deserialize.
					if (TclTools.GetCrc16(m_anFrame, 0, lFrameLen) == 0)
					{
						pCanObject.SetTimeStamp(TclTimer.GetTimeStamp());
						var isOk = pCanObject.FromByteArray(m_anFrame, false) != 0;
						m_bFrameReady = isOk;
						if (!isOk)
						{
							SetWarning(32U);
						}
					}
					else
					{
						SetWarning(8U);
					}
					m_bFrameStart = true;
				}
				if (m_bFrameReady)
				{
					// Stops after one good frame, leaving later bytes with the device for the next
					// call; after a bad frame the loop keeps reading.
					break;
				}
			}
			// False when the device runs dry mid-frame; the partial frame resumes on the next call
			// unless the timer has reached zero.
			return m_bFrameReady;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="pTeamFrame"></param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Rx(TclTeamFrame pTeamFrame)
		{
			if (AccessOk() == false)
			{
				return false;
			}

			// A TclComDeviceA1751 receives whole team frames itself, bypassing the byte assembly
			// below and its state.
			TclComDeviceA1751 pComDeviceA1751 = m_pComDevice as TclComDeviceA1751;
			if (pComDeviceA1751 != null)
			{
				bool bRet = pComDeviceA1751.RxSerial(pTeamFrame);
				GC.KeepAlive(this);
				return bRet;
			}

			if (m_timerFrameTimeout.GetTime() == 0U)
			{
				m_bFrameStart = true;
			}

			if (m_bFrameStart)
			{
				m_nFramePtr = 0;
				m_bFrameStart = false;
				m_bFrameReady = false;
				m_nFrameLen = 0xFF;
			}

			byte nData = 0;
			while (m_pComDevice.RxSerial(ref nData))
			{
				// Re-armed with 5000 here, not the 3000 used by the CAN receiver.
				m_timerFrameTimeout.SetTime(5000U);
				// Store received byte.
				int lIndex = m_nFramePtr;
				if (lIndex < 256)
				{
					m_anFrame[lIndex] = nData;
				}

				// Determine frame length.
				int lFramePtr = m_nFramePtr;
				// The fourth byte (index 3) gives the whole frame length including the checksum;
				// until it arrives m_nFrameLen stays 0xFF. A length below 4 can never equal the
				// count, which is already 4, so such a frame is dropped only by the timer restart.
				if (lFramePtr == 3)
				{
					m_nFrameLen = nData;
				}

				// Frame complete?
				int i = lFramePtr + 1;
				m_nFramePtr = i;
				var lFrameLen = m_nFrameLen;
				if (i == lFrameLen)
				{
					// Test CRC and address.
					byte[] anFrame = m_anFrame;
					// Same additive checksum as the CAN team receiver: 85 plus bytes 0 to
					// length-2, modulo 256, must equal the last byte. For example, {1, 2, 3, 5,
					// 96} passes.
					byte crc = 85;
					var j = 0;
					if (0 < lFrameLen - 1)
					{
						do
						{
							crc += anFrame[j];
							j++;
						}
						while (j < lFrameLen - 1);
					}
					if (crc == anFrame[lFrameLen - 1])
					{
						// A frame with a good checksum but another address is dropped without a
						// warning, and reading continues.
						if (anFrame[0] == m_nTeamFrameRxAddr ||
							m_bTeamFrameRxAddrIgnore)
						{
							pTeamFrame.SetFrame(anFrame);
							m_bFrameReady = true;
						}
					}
					else
					{
						SetWarning(8U);
					}
					m_bFrameStart = true;
				}
				if (m_bFrameReady)
				{
					break;
				}
			}
			return m_bFrameReady;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="anData"></param>
		/// <param name="nDataLenMax"></param>
		/// <returns></returns>
		public override int Rx(byte[] anData, int nDataLenMax)
		{
			if (AccessOk() == false)
			{
				return 0;
			}
			// Returns the device's byte count, or 0 when access fails.
			var length = m_pComDevice.RxSerial(anData, nDataLenMax);
			GC.KeepAlive(this);
			return length;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="rData"></param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Rx(ref byte rData)
		{
			if (AccessOk() == false)
			{
				return false;
			}
			bool bRet = m_pComDevice.RxSerial(ref rData);
			GC.KeepAlive(this);
			return bRet;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="pCanObject"></param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Tx(TclCanObject pCanObject)
		{
			if (AccessOk() == false)
			{
				return false;
			}

			// ToByteArray returns the object's byte count, and two CRC16 bytes are added low byte
			// first. A 10-byte object becomes 12 bytes with the CRC at indexes 10 and 11, the
			// layout the CAN receiver tests for a zero CRC.
			int nLen = pCanObject.ToByteArray(m_anTmp) + 2;
			ushort m = TclTools.GetCrc16(m_anTmp, 0, nLen - 2);
			m_anTmp[nLen - 2] = (byte)m;
			m_anTmp[nLen - 1] = (byte)(m >> 8);
			// The timestamp is set before sending, so it changes even when TxSerial fails.
			pCanObject.SetTimeStamp(TclTimer.GetTimeStamp());
			bool bRet = m_pComDevice.TxSerial(m_anTmp, nLen);
			GC.KeepAlive(this);
			return bRet;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="pTeamFrame"></param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Tx(TclTeamFrame pTeamFrame)
		{
			if (AccessOk() == false)
			{
				return false;
			}

			// Same A1751 delegation as in Rx; other devices get the frame bytes up to GetFrameLen,
			// with no extra framing.
			TclComDeviceA1751 pComDeviceA1751 = m_pComDevice as TclComDeviceA1751;
			if (pComDeviceA1751 != null)
			{
				bool bRet = pComDeviceA1751.TxSerial(pTeamFrame);
				GC.KeepAlive(this);
				return bRet;
			}

			int nLen = pTeamFrame.GetFrameLen();
			byte[] anFrame = pTeamFrame.GetFrame();
			bool bRetVal = m_pComDevice.TxSerial(anFrame, nLen);
			GC.KeepAlive(this);
			return bRetVal;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="anData"></param>
		/// <param name="nDataLen"></param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Tx(byte[] anData, int nDataLen)
		{
			if (AccessOk() == false)
			{
				return false;
			}
			bool bRet = m_pComDevice.TxSerial(anData, nDataLen);
			GC.KeepAlive(this);
			return bRet;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="nData"></param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Tx(byte nData)
		{
			if (AccessOk() == false)
			{
				return false;
			}
			// Wraps the byte in a one-element array because TxSerial is called with an array and a
			// length.
			byte[] anData = new byte[1];
			anData[0] = nData;
			bool bRet = m_pComDevice.TxSerial(anData, 1);
			GC.KeepAlive(this);
			return bRet;
		}
		#endregion Operations
	}
}
