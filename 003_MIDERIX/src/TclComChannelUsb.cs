/*
 * Drives a USB device in the same way as the serial channel, with address, bus power and current
 * consumption as the settings pushed on each change. The CAN receiver takes its length from the
 * first byte's low nibble plus 2 and tests no CRC, and the CAN sender adds none. The team frame
 * receiver uses the length byte at index 3 and the additive checksum. Partial frame state lives in
 * fields shared by both receivers and survives between calls. It restarts when a frame ends, when
 * the timer reads zero, or when the address changes. Sending a team frame first switches the
 * device address to the frame's receive address.
 */
using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
	/// <summary>
	/// 
	/// </summary>
	public class TclComChannelUsb : TclComChannel
	{
		#region Fields / Properties

		/// <summary>
		/// 
		/// </summary>
		public byte Address
		{
			get
			{
				return m_nAddr;
			}
			set
			{
				SetAddress(value);
			}
		}

		/// <summary>
		/// Device address passed to SetPropertiesUsb; starts at 238.
		/// </summary>
		private byte m_nAddr;

		/// <summary>
		/// 
		/// </summary>
		public bool BusPowered
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_bBusPowered;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				SetBusPowered(value);
			}
		}

		private bool m_bBusPowered;

		/// <summary>
		/// 
		/// </summary>
		public int CurrentConsumption
		{
			get
			{
				return m_nCurrentConsumption;
			}
			set
			{
				// Pushed to the device only on a real change.
				if (value != m_nCurrentConsumption)
				{
					m_nCurrentConsumption = value;
					SetProperties();
				}
			}
		}

		private int m_nCurrentConsumption;

		private int m_nFramePtr;
		private int m_nFrameLen;
		private bool m_bFrameStart;
		private bool m_bFrameReady;
		private readonly TclTimer m_timerFrameTimeout;
		private readonly byte[] m_anFrame;
		private readonly byte[] m_anTmp;

		#endregion Fields / Properties

		#region Constructors / Destructors

		/// <summary>
		/// 
		/// </summary>
		public TclComChannelUsb()
		{
			m_timerFrameTimeout = new TclTimer();
			m_eType = EType.Usb;
			m_nAddr = 238;
			m_bBusPowered = false;
			m_nCurrentConsumption = 0;
			m_nFramePtr = 0;
			m_nFrameLen = 0;
			m_bFrameStart = false;
			m_bFrameReady = false;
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
				// All three settings go together on any change, and only while AccessOk holds.
				m_pComDevice.SetPropertiesUsb(m_nAddr, m_bBusPowered, m_nCurrentConsumption);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public byte GetAddress()
		{
			return m_nAddr;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="nAddr"></param>
		public void SetAddress(byte nAddr)
		{
			if (nAddr != m_nAddr)
			{
				m_nAddr = nAddr;
				SetProperties();
				// A new address also discards any partial frame, because the next Rx call restarts
				// assembly.
				m_bFrameStart = true;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetBusPowered()
		{
			return m_bBusPowered;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="bBusPowered"></param>
		public void SetBusPowered([MarshalAs(UnmanagedType.U1)] bool bBusPowered)
		{
			if (bBusPowered != m_bBusPowered)
			{
				m_bBusPowered = bBusPowered;
				SetProperties();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public int GetCurrentConsumption()
		{
			return m_nCurrentConsumption;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="nCurrentConsumption"></param>
		public void SetCurrentConsumption(int nCurrentConsumption)
		{
			if (nCurrentConsumption != m_nCurrentConsumption)
			{
				m_nCurrentConsumption = nCurrentConsumption;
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

			// A zero reading restarts assembly; each received byte re-arms the timer with 5000.
			if (m_timerFrameTimeout.GetTime() == 0U)
			{
				m_bFrameStart = true;
			}

			if (m_bFrameStart)
			{
				m_nFramePtr = 0;
				m_bFrameStart = false;
				m_bFrameReady = false;
				// 0xFF blocks completion until the first byte sets the length.
				m_nFrameLen = 0xFF;
			}
			byte nData = 0;
			while (m_pComDevice.RxUsb(ref nData))
			{
				m_timerFrameTimeout.SetTime(5000U);
				// Store received byte.
				int lIndex = m_nFramePtr;
				if (lIndex < 256)
				{
					m_anFrame[lIndex] = nData;
				}
				// Determine frame length.
				var nFramePtr = m_nFramePtr + 1;
				m_nFramePtr = nFramePtr;
				if (nFramePtr == 1)
				{
					// Low nibble plus 2, so a first byte of 0x25 gives 5 + 2 = 7 bytes, and
					// lengths run from 2 to 17. A complete frame goes straight to FromByteArray
					// with no CRC test, and a failure gives warning 32.
					m_nFrameLen = (nData & 0x0F) + 2;
				}
				// Frame complete?
				if (nFramePtr == m_nFrameLen)
				{
					pCanObject.SetTimeStamp(TclTimer.GetTimeStamp());
					m_bFrameReady = pCanObject.FromByteArray(m_anFrame, false) != 0 ;
					if (!m_bFrameReady)
					{
						SetWarning(32U);
					}
					m_bFrameStart = true;
				}

				// Stops after one good frame so later bytes stay with the device for the next
				// call.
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
		/// <param name="pTeamFrame"></param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Rx(TclTeamFrame pTeamFrame)
		{
			if (AccessOk() == false)
			{
				return false;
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
			while (m_pComDevice.RxUsb(ref nData))
			{
				m_timerFrameTimeout.SetTime(5000U);
				// Store received byte.
				int lIndex = m_nFramePtr;
				if (lIndex < 256)
				{
					m_anFrame[lIndex] = nData;
				}

				// Determine frame length.
				int lFramePtr = m_nFramePtr;
				// As in the serial channel, the byte at index 3 is the full frame length including
				// the checksum.
				if (lFramePtr == 3)
				{
					m_nFrameLen = nData;
				}

				// Frame complete?
				int i = lFramePtr + 1;
				m_nFramePtr = i;
				int nFrameLen = m_nFrameLen;
				if (i == nFrameLen)
				{
					// Test CRC and address.
					byte[] anFrame = m_anFrame;
					// 85 plus bytes 0 to length-2, with byte wraparound, must equal the last byte.
					// For example, {1, 2, 3, 5, 96} passes, and a mismatch gives warning 8.
					byte crc = 85;
					int j = 0;
					if (0 < nFrameLen - 1)
					{
						do
						{
							crc += anFrame[j];
							j++;
						}
						while (j < nFrameLen - 1);
					}
					if (crc == anFrame[nFrameLen - 1])
					{
						// A checksum-valid frame for another address is dropped silently and
						// reading goes on.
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
			// False when the device runs dry mid-frame; the partial frame resumes on the next call
			// unless reset.
			return m_bFrameReady ? true : false;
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
			var length = m_pComDevice.RxUsb(anData, nDataLenMax);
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
			bool ret = m_pComDevice.RxUsb(ref rData);
			GC.KeepAlive(this);
			return ret;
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
			bool retVal;
			// The serialised bytes go out as they are, with no CRC, unlike the serial channel.
			int nLen = pCanObject.ToByteArray(m_anTmp);
			pCanObject.SetTimeStamp(TclTimer.GetTimeStamp());
			retVal = m_pComDevice.TxUsb(m_anTmp, nLen);
			GC.KeepAlive(this);
			return retVal;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="pTeamFrame"></param>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Tx(TclTeamFrame pTeamFrame)
		{
			bool retVal;
			// The address switch comes before the access check. SetAddress therefore resets
			// receive assembly, and pushes the settings if access allows, even when the send is
			// then refused.
			byte nRxAddr = pTeamFrame.GetRxAddr();
			if (nRxAddr != m_nAddr)
			{
				SetAddress(pTeamFrame.GetRxAddr());
			}
			if (AccessOk() == false)
			{
				return false;
			}
			int nLen = pTeamFrame.GetFrameLen();
			byte[] anFrame = pTeamFrame.GetFrame();
			retVal = m_pComDevice.TxUsb(anFrame, nLen);
			GC.KeepAlive(this);
			return retVal;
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
			var ret = m_pComDevice.TxUsb(anData, nDataLen);
			GC.KeepAlive(this);
			return ret;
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
			// Wraps the byte in a one-element array because TxUsb is called with an array and a
			// length.
			byte[] anData = new byte[1];
			anData[0] = nData;
			bool bRet = m_pComDevice.TxUsb(anData, 1);
			GC.KeepAlive(this);
			return bRet;
		}
		#endregion Operations
	}
}
