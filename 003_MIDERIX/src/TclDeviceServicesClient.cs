/*
 * Runs a queue of jobs against devices on a CAN-style link, one job at a time, each as a step
 * machine. Callers queue jobs with Execute and then poll. ProcessCanRxObject keeps a matching
 * received frame in m_cobRx and calls Run. GetCanTxObject also calls Run and hands out frames from
 * m_qTx no faster than TxTime allows. Run takes the next job whenever m_nRunStep is 0, starts it
 * at step 1 and passes control to the RunXxx method for its Command; that method queues frames,
 * waits on m_timerRun for replies matched by CheckRxCmd, and ends with JobStop, or with Abort,
 * which also drops every queued job.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIDERIX
{
	public partial class TclDeviceServicesClient : TclDeviceServices
	{
		/// <summary>
		/// Signature of JobReady, which JobStop raises with the job that just ended, whether it
		/// ended well or not; the job's Error holds the difference.
		/// </summary>
		public delegate void EventJobReady(TclDeviceServicesClientJob pJob);

		/// <summary>
		/// Length of m_anFileBlock and m_anFileBlockCompressed, set to 200000 by the static
		/// constructor; the same 200000 caps m_nFileBlockLenMax and the compressed bytes gathered
		/// during an upload.
		/// </summary>
		private static int SIZE_FILE_BLOCK;

		/// <summary>
		/// Length of m_anTmp, set to 3000 by the static constructor, the same limit the watch and
		/// trace replies are gathered up to.
		/// </summary>
		private static int SIZE_TMP;

		/// <summary>
		/// Step of the current job. 0 means no job is running, so Run takes the next one from
		/// m_qJob; JobStart sets 1, and each RunXxx moves it on, sometimes jumping to 10, 20 or 30.
		/// </summary>
		private int m_nRunStep;

		/// <summary>
		/// Reconnect attempts left while waiting for the reply to command 0 after ApplicationStart,
		/// ApplicationStop or Reset. It is set to 10, so a device gets up to 11 tries of 1000 each
		/// before the job fails.
		/// </summary>
		private int m_nCheckConnectionRetries;

		/// <summary>
		/// Delay or reply timeout of the current step; a step goes on or gives up once GetTime
		/// reaches 0.
		/// </summary>
		private readonly TclTimer m_timerRun;

		/// <summary>
		/// Loaded with 3000 whenever GetCanTxObject hands out a frame other than commands 15, 16 or
		/// 17; IsIdle is true once it has run down to 0.
		/// </summary>
		private readonly TclTimer m_timerIdle;

		/// <summary>
		/// Times a file transfer; it is enabled at the start and disabled when the transfer ends or
		/// fails.
		/// </summary>
		private readonly TclTimer m_timerDuration;

		private readonly TclTimer m_timerWaitTxCompleted;

		/// <summary>
		/// Gate on GetCanTxObject: after a call gets past it, it is loaded with m_nTxTime, and
		/// while it is not 0 no frame is handed out.
		/// </summary>
		private readonly TclTimer m_timerGetCanTxObject;

		/// <summary>
		/// Gap between frames handed out by GetCanTxObject; 0 lets a frame out on every call.
		/// </summary>
		private uint m_nTxTime;

		/// <summary>
		/// Multiplies the reply waits that scale: 250 or 500 for connection checks, 500 for
		/// firmware id, settings, memory and monitor list, 1500 per file list entry and 7000 per
		/// download block.
		/// </summary>
		private uint m_nResponseWaitFactor;

		/// <summary>
		/// The running job. After JobStop it stays set to the finished job while more jobs are
		/// queued, and is cleared when none are; Run clears it too when it finds nothing to do.
		/// </summary>
		private TclDeviceServicesClientJob m_pJob;

		/// <summary>
		/// Set while a fast-write download sends compressed blocks straight over the channel, and
		/// read through GetInhibitTxRequested; the end of the download and Abort clear it.
		/// </summary>
		private bool m_bInhibitTxRq;

		/// <summary>
		/// Jobs waiting to run, in Execute order; Run takes the front one only when m_nRunStep is
		/// 0.
		/// </summary>
		private readonly TclQueue<TclDeviceServicesClientJob> m_qJob;

		/// <summary>
		/// The one local file a download, upload or verify has open; Abort closes it.
		/// </summary>
		private readonly TclFileHandle m_File;

		/// <summary>
		/// Platform file layer, fetched again at the start of each Run; Abort does its file and
		/// frame cleanup only once it is set.
		/// </summary>
		private TclFileIo m_pFileIo;

		/// <summary>
		/// Local file size during a download, or the size the server reports during an upload; both
		/// feed Progress.
		/// </summary>
		private uint m_nFileSize;

		/// <summary>
		/// Bytes read from the local file (download) or written to it (upload) so far.
		/// </summary>
		private uint m_nFileProgress;

		/// <summary>
		/// Compressed upload bytes gathered so far in m_anFileBlockCompressed; a frame with bit 7
		/// set starts it again at 0.
		/// </summary>
		private int m_nFileBlockLenCompressed;

		/// <summary>
		/// Largest compressed block one download block may carry: the server's figure less 5 or 10
		/// percent, or a fixed default, capped at 200000 and, on serial channels, at 10000.
		/// </summary>
		private uint m_nFileBlockLenMax;

		/// <summary>
		/// Length of the compressed block announced with command 30, sent raw once the server
		/// echoes 30.
		/// </summary>
		private uint m_nFileBlockLenWriteFast;

		/// <summary>
		/// Bytes read from the local file for each download block, and also the server buffer size
		/// that decides when command 59 goes out.
		/// </summary>
		private uint m_nFileWriteBufSize;

		/// <summary>
		/// Uncompressed bytes sent since the last command 59.
		/// </summary>
		private uint m_nFileBufferCnt;

		/// <summary>
		/// Set from the server's answer to command 29; it is never set for an A1751 com device.
		/// </summary>
		private bool m_bFileWriteFastSupported;

		/// <summary>
		/// Caller's choice; fast write happens only when this and m_bFileWriteFastSupported are
		/// both set.
		/// </summary>
		private bool m_bFileWriteFastUsed;

		/// <summary>
		/// Uncompressed data: blocks read for a download, or the decompressed block during an
		/// upload.
		/// </summary>
		private byte[] m_anFileBlock;

		/// <summary>
		/// Compressed data: the block built for a download, or the block gathered from upload
		/// frames.
		/// </summary>
		private byte[] m_anFileBlockCompressed;

		/// <summary>
		/// Index of the next monitor item to ask for while reading the monitor list.
		/// </summary>
		private ushort m_nMonitorItemIndex;

		/// <summary>
		/// Item count the server gave in its answer to command 21.
		/// </summary>
		private ushort m_nMonitorItemCount;

		private readonly TclMonitor m_Monitor;

		/// <summary>
		/// Platform id of each server address, filled from the reply to command 0.
		/// </summary>
		private TclPlatform.EId[] m_aeServerId;

		/// <summary>
		/// 32-bit name of each server address, from bytes 2 to 5 of the reply to command 0 during a
		/// connection check.
		/// </summary>
		private uint[] m_anServerName;

		/// <summary>
		/// Scratch for the watched item ids sent out and for the watch and trace replies gathered
		/// in.
		/// </summary>
		private byte[] m_anTmp;

		/// <summary>
		/// Bytes held in m_anTmp by a watch or trace reply, or bytes stored into Memory by
		/// GetMemory.
		/// </summary>
		private ushort m_nTmpLen;

		/// <summary>
		/// File information the server sends for an upload; its date, time and attributes go onto
		/// the local file at the end.
		/// </summary>
		private readonly TclFileInfo m_fiTmp;

		/// <summary>
		/// File list entry being built from the reply frames to command 33.
		/// </summary>
		private TclFileInfo m_pfiTmp;

		/// <summary>
		/// Monitor item being built from the reply frames to command 22.
		/// </summary>
		private TclMonitorItem m_pmiTmp;

		/// <summary>
		/// Name characters gathered across frames for the file list entry or monitor item being
		/// built.
		/// </summary>
		private string m_strTmp;

		/// <summary>
		/// Scratch date and time for TxDateTime and for the date and time fields of replies.
		/// </summary>
		private readonly TclDateTime m_dtTmp;

		/// <summary>
		/// The Synchronized attribute makes adding and removing handlers lock on this instance.
		/// </summary>
		[method: MethodImpl(MethodImplOptions.Synchronized)]
		public event EventJobReady JobReady;

		/// <summary>
		/// The job Run is working on, or the last finished one while more jobs wait; null when none
		/// is left.
		/// </summary>
		public TclDeviceServicesClientJob CurrentJob => m_pJob;

		public uint TxTime
		{
			get
			{
				return m_nTxTime;
			}
			set
			{
				m_nTxTime = value;
			}
		}

		public bool FileWriteFastUsed
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_bFileWriteFastUsed;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				m_bFileWriteFastUsed = value;
			}
		}

		/// <summary>
		/// A factor of 0 is stored as 1, so the waits it scales are never 0.
		/// </summary>
		public uint ResponseWaitFactor
		{
			get
			{
				return m_nResponseWaitFactor;
			}
			set
			{
				m_nResponseWaitFactor = ((value >= 1) ? value : 1u);
			}
		}

		public TclMonitor Monitor => m_Monitor;

		/// <summary>
		/// Allocates every buffer and timer up front, so the step methods reuse them and never
		/// allocate them again.
		/// </summary>
		public TclDeviceServicesClient()
		{
			m_nRunStep = 0;
			m_nCheckConnectionRetries = 0;
			m_timerRun = new TclTimer();
			m_timerIdle = new TclTimer();
			// Counts up in ms from SetTime(0), so a job's Duration is its time / 1000 in seconds.
			m_timerDuration = new TclTimer(1000u, true);
			m_timerWaitTxCompleted = new TclTimer();
			m_timerGetCanTxObject = new TclTimer();
			m_nTxTime = 0u;
			// Every wait is a multiple of this factor, which the setters keep at 1 or more.
			m_nResponseWaitFactor = 1u;
			m_pJob = null;
			m_bInhibitTxRq = false;
			m_qJob = new TclQueue<TclDeviceServicesClientJob>();
			m_File = new TclFileHandle();
			m_pFileIo = null;
			m_bFileWriteFastSupported = false;
			m_bFileWriteFastUsed = false;
			m_anFileBlock = new byte[SIZE_FILE_BLOCK];
			m_anFileBlockCompressed = new byte[SIZE_FILE_BLOCK];
			m_Monitor = new TclMonitor();
			// One entry for each address 0 to MaxAddr.
			m_aeServerId = new TclPlatform.EId[MaxAddr + 1];
			m_anServerName = new uint[MaxAddr + 1];
			m_anTmp = new byte[SIZE_TMP];
			m_nTmpLen = 0;
			m_fiTmp = new TclFileInfo();
			m_dtTmp = new TclDateTime();
		}

		[SpecialName]
		protected void raise_JobReady(TclDeviceServicesClientJob value0)
		{
			// Taking the delegate into a local first means a handler removed after the null check
			// cannot leave a null to call.
			EventJobReady eventJobReady = this.JobReady;
			if (eventJobReady != null)
			{
				eventJobReady(value0);
			}
		}

		public TclDeviceServicesClientJob GetCurrentJob()
		{
			return m_pJob;
		}

		public uint GetTxTime()
		{
			return m_nTxTime;
		}

		public void SetTxTime(uint nTxTime)
		{
			m_nTxTime = nTxTime;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetFileWriteFastUsed()
		{
			return m_bFileWriteFastUsed;
		}

		public void SetFileWriteFastUsed([MarshalAs(UnmanagedType.U1)] bool bWriteWriteFastUsed)
		{
			m_bFileWriteFastUsed = bWriteWriteFastUsed;
		}

		public uint GetResponseWaitFactor()
		{
			return m_nResponseWaitFactor;
		}

		public void SetResponseWaitFactor(uint nResponseWaitFactor)
		{
			m_nResponseWaitFactor = ((nResponseWaitFactor >= 1) ? nResponseWaitFactor : 1u);
		}

		public TclMonitor GetMonitor()
		{
			return m_Monitor;
		}

		/// <summary>
		/// Takes a frame only when bits 7 to 10 of its id equal 0x480, that is ids 0x480 to 0x4FF,
		/// whose low 7 bits CheckRxCmd compares with the job's address; returns false and does
		/// nothing for any other frame.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ProcessCanRxObject(TclCanObject pCanObject)
		{
			if ((pCanObject.GetId() & 0x780) == 1152)
			{
				// Run then works on this frame. Afterwards the data length is set to 0, so
				// CheckRxCmd, which needs at least one data byte, cannot match the same frame
				// again on a later Run.
				m_cobRx.CopyFrom(pCanObject);
				Run();
				m_cobRx.SetDataLen(0);
				GC.KeepAlive(this);
				return true;
			}
			return false;
		}

		public int GetCanTxCount()
		{
			int count = m_qTx.GetCount();
			GC.KeepAlive(this);
			return count;
		}

		/// <summary>
		/// Run comes first, so the job advances on every poll even when no frame is due. Returns
		/// true and fills pCanObject only when the gate timer is 0 and a frame is queued.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetCanTxObject(TclCanObject pCanObject)
		{
			Run();
			if (m_timerGetCanTxObject.GetTime() != 0)
			{
				GC.KeepAlive(this);
				return false;
			}
			// The gate is loaded even when the queue turns out to be empty, so an empty poll also
			// holds back the next frame by m_nTxTime.
			m_timerGetCanTxObject.SetTime(m_nTxTime);
			if (m_qTx.GetCount() == 0)
			{
				GC.KeepAlive(this);
				return false;
			}
			pCanObject.CopyFrom(m_qTx.Dequeue());
			// The low 6 bits of byte 0 are the command. Frames of the message commands that
			// RunClrMessage, RunGetMessage and RunSetMessage send (15, 16 and 17) leave the idle
			// timer alone; any other frame sets it to 3000 again.
			if ((byte)(pCanObject.GetData()[0] & 0x3F) != 16 && (byte)(pCanObject.GetData()[0] & 0x3F) != 17 && (byte)(pCanObject.GetData()[0] & 0x3F) != 15)
			{
				m_timerIdle.SetTime(3000u);
			}
			GC.KeepAlive(this);
			return true;
		}

		/// <summary>
		/// True when the frame in m_cobRx comes from the job's address (low 7 bits of its id), has
		/// at least one byte, and carries nCmd in the low 6 bits of byte 0; bits 7 and 6 flag the
		/// first and last frame of a reply.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool CheckRxCmd(byte nCmd)
		{
			if ((m_cobRx.GetId() & 0x7F) == m_pJob.Address && m_cobRx.GetDataLen() >= 1 && (byte)(m_cobRx.GetData()[0] & 0x3F) == nCmd)
			{
				GC.KeepAlive(this);
				return true;
			}
			return false;
		}

		/// <summary>
		/// On USB and Ethernet channels it hands the job's address to the channel; other channel
		/// types are left alone, and any exception is swallowed.
		/// </summary>
		private void DeviceConnect()
		{
			try
			{
				if (m_pJob.ComChannel.GetType() == TclComChannel.EType.Usb)
				{
					TclDeviceServicesClientJob tclDeviceServicesClientJob = m_pJob;
					byte address = tclDeviceServicesClientJob.Address;
					((TclComChannelUsb)tclDeviceServicesClientJob.ComChannel).SetAddress(address);
				}
				else if (m_pJob.ComChannel.GetType() == TclComChannel.EType.Eth)
				{
					TclDeviceServicesClientJob tclDeviceServicesClientJob = m_pJob;
					byte address = tclDeviceServicesClientJob.Address;
					((TclComChannelEth)tclDeviceServicesClientJob.ComChannel).SetAddress(address);
				}
			}
			catch (Exception)
			{
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Sets the address of a USB or Ethernet channel to 0, so a device going through a restart
		/// is not addressed until DeviceConnect runs again; exceptions are swallowed.
		/// </summary>
		private void DeviceDisconnect()
		{
			try
			{
				if (m_pJob.ComChannel.GetType() == TclComChannel.EType.Usb)
				{
					((TclComChannelUsb)m_pJob.ComChannel).SetAddress(0);
				}
				else if (m_pJob.ComChannel.GetType() == TclComChannel.EType.Eth)
				{
					((TclComChannelEth)m_pJob.ComChannel).SetAddress(0);
				}
			}
			catch (Exception)
			{
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Ends the current job with whatever Error it already has and drops every queued job. It
		/// can be called by the caller or by a step method after a timeout.
		/// </summary>
		public void Abort()
		{
			TclFileIo pFileIo = m_pFileIo;
			if (pFileIo != null)
			{
				// Cleanup happens only once Run has fetched the file layer; frames still queued
				// for the job are dropped first.
				pFileIo.Close(m_File);
				m_qTx.Clear();
				TclDeviceServicesClientJob pJob = m_pJob;
				if (pJob != null)
				{
					switch (pJob.Command)
					{
					case TclDeviceServicesClientJob.ECommand.FileDownload:
					case TclDeviceServicesClientJob.ECommand.FileUpload:
					case TclDeviceServicesClientJob.ECommand.FileVerify:
						// For any file transfer the server is sent 51. The id is set here because
						// Abort can come from outside a step, when m_cobTx may hold another id.
						m_cobTx.SetId((ushort)(pJob.Address | 0x500));
						m_cobTx.GetData()[0] = 51;
						m_cobTx.SetDataLen(1);
						m_qTx.Enqueue(m_cobTx);
						m_timerGetCanTxObject.SetTime(0u);
						break;
					}
					// A download also sends 54, the command RunFileDelete uses, so the partly
					// written server file is dropped.
					if (pJob.Command == TclDeviceServicesClientJob.ECommand.FileDownload)
					{
						m_cobTx.SetId((ushort)(pJob.Address | 0x500));
						m_cobTx.GetData()[0] = 54;
						m_cobTx.SetDataLen(1);
						m_qTx.Enqueue(m_cobTx);
						m_timerGetCanTxObject.SetTime(0u);
					}
					if (pJob.Command == TclDeviceServicesClientJob.ECommand.FileUpload)
					{
						// A partial upload leaves a local file behind, so it is deleted.
						m_pFileIo.Delete(pJob.FileNameClient);
					}
				}
			}
			// The queue is cleared before JobStop, so JobStop finds it empty and clears m_pJob.
			m_qJob.Clear();
			JobStop();
			// The step is forced to 0, so the next Run has no job and waits for a new one from
			// Execute.
			m_bInhibitTxRq = false;
			m_nRunStep = 0;
		}

		/// <summary>
		/// Marks the job busy and sets step 1, the step every RunXxx begins with.
		/// </summary>
		private void JobStart()
		{
			if (m_pJob != null)
			{
				m_pJob.Busy = true;
				m_nRunStep = 1;
			}
		}

		/// <summary>
		/// JobReady is raised with Busy already cleared. m_pJob is kept while more jobs wait and
		/// cleared when none do; the step goes back to 0 either way.
		/// </summary>
		private void JobStop()
		{
			if (m_pJob != null)
			{
				m_pJob.Busy = false;
				EventJobReady eventJobReady = this.JobReady;
				if (eventJobReady != null)
				{
					eventJobReady(m_pJob);
				}
				if (m_qJob.Count == 0)
				{
					m_pJob = null;
				}
			}
			m_nRunStep = 0;
		}

		/// <summary>
		/// True while any job is queued or one is still running.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsBusy()
		{
			if (m_qJob.Count == 0 && m_nRunStep == 0)
			{
				return false;
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsIdle()
		{
			bool bIdle = m_timerIdle.GetTime() == 0;
			GC.KeepAlive(this);
			return bIdle;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetInhibitTxRequested()
		{
			return m_bInhibitTxRq;
		}

		public int GetJobCount()
		{
			int count = m_qJob.Count;
			GC.KeepAlive(this);
			return count;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Execute(TclDeviceServicesClientJob pJob)
		{
			pJob.Error = TclDeviceServicesClientJob.EError.nil;
			pJob.Busy = true;
			pJob.Progress = 0;
			bool result = m_qJob.Enqueue(pJob);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Addresses 0 to 127 are served from m_aeServerId; any higher one goes to
		/// ThrowArgumentOutOfRange.
		/// </summary>
		public TclPlatform.EId GetServerId(byte nAddr)
		{
			if (nAddr <= 127)
			{
				return m_aeServerId[nAddr];
			}
			TclException.ThrowArgumentOutOfRange("TclDeviceServicesClient::GetServerId");
			GC.KeepAlive(this);
			return TclPlatform.EId.Generic;
		}

		private void SetServerId(byte nAddr, TclPlatform.EId eId)
		{
			if (nAddr <= 127)
			{
				m_aeServerId[nAddr] = eId;
			}
			else
			{
				TclException.ThrowArgumentOutOfRange("TclDeviceServicesClient::SetServerId");
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Name stored from the last connection check, or 0 when it timed out or the reply was
		/// shorter than 6 bytes.
		/// </summary>
		public uint GetServerName(byte nAddr)
		{
			if (nAddr <= 127)
			{
				return m_anServerName[nAddr];
			}
			TclException.ThrowArgumentOutOfRange("TclDeviceServicesClient::GetServerName");
			GC.KeepAlive(this);
			return 0u;
		}

		private void SetServerName(byte nAddr, uint nName)
		{
			if (nAddr <= 127)
			{
				m_anServerName[nAddr] = nName;
			}
			else
			{
				TclException.ThrowArgumentOutOfRange("TclDeviceServicesClient::SetServerName");
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The server's file name goes out with command 48 in frames of 7 characters. The first
		/// frame (176, bit 7 set) starts the name anew on the server, and the last has bit 6 set.
		/// </summary>
		private void SetServerFileName(byte nAddr, string strFileName)
		{
			// Each character goes out as its low 8 bits. An empty name still sends one frame with
			// no data, with bits 7 and 6 both set (240).
			m_cobTx.SetId((ushort)(nAddr | 0x500));
			m_cobTx.GetData()[0] = 176;
			TxFrames(Array.ConvertAll(strFileName.ToCharArray(), cChar => (byte)cChar), strFileName.Length);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Queues nLen bytes of anData in frames of 7 bytes behind the command already in byte 0 of
		/// m_cobTx. Bit 7 (first frame) is cleared after the first frame, the last has bit 6 set.
		/// </summary>
		private void TxFrames(byte[] anData, int nLen)
		{
			// Example with 10 bytes and 176 in byte 0: the first frame carries 7 bytes under 176,
			// bit 7 is then cleared to give 48, and the second frame carries 3 bytes under 112 (48
			// with bit 6). With nLen 0 it sends one empty frame flagged both first and last.
			int nPos = 0;
			do
			{
				int nLoop = (nLen >= 7) ? 7 : nLen;
				m_cobTx.SetDataLen(nLoop + 1);
				for (int i = 0; i < nLoop; i++)
				{
					m_cobTx.GetData()[i + 1] = anData[nPos];
					nPos++;
				}
				nLen -= nLoop;
				if (nLen == 0)
				{
					// Bit 6 marks the last frame, so the receiver knows the data is complete.
					m_cobTx.GetData()[0] = (byte)(m_cobTx.GetData()[0] | 0x40u);
				}
				m_qTx.Enqueue(m_cobTx);
				m_cobTx.GetData()[0] = (byte)(m_cobTx.GetData()[0] & 0x7Fu);
			}
			while (nLen != 0);
		}

		/// <summary>
		/// Sends the local real-time clock to the job's address as two frames of command 8: 136
		/// (bit 7) carries year, month and day, and 72 (bit 6) carries hour, minute and second,
		/// each value as 16 bits with the low byte first.
		/// </summary>
		private void TxDateTime()
		{
			TclPlatform.GetPlatform().GetRtc().GetDateTime(m_dtTmp);
			m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
			m_cobTx.SetDataLen(7);
			m_cobTx.GetData()[0] = 136;
			ushort year = m_dtTmp.GetYear();
			m_cobTx.GetData()[1] = (byte)year;
			m_cobTx.GetData()[2] = (byte)(year >> 8);
			ushort month = m_dtTmp.GetMonth();
			m_cobTx.GetData()[3] = (byte)month;
			m_cobTx.GetData()[4] = (byte)(month >> 8);
			ushort day = m_dtTmp.GetDay();
			m_cobTx.GetData()[5] = (byte)day;
			m_cobTx.GetData()[6] = (byte)(day >> 8);
			m_qTx.Enqueue(m_cobTx);
			m_cobTx.GetData()[0] = 72;
			ushort hour = m_dtTmp.GetHour();
			m_cobTx.GetData()[1] = (byte)hour;
			m_cobTx.GetData()[2] = (byte)(hour >> 8);
			ushort minute = m_dtTmp.GetMinute();
			m_cobTx.GetData()[3] = (byte)minute;
			m_cobTx.GetData()[4] = (byte)(minute >> 8);
			ushort second = m_dtTmp.GetSecond();
			m_cobTx.GetData()[5] = (byte)second;
			m_cobTx.GetData()[6] = (byte)(second >> 8);
			m_qTx.Enqueue(m_cobTx);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Sends command 3, then waits for the device to come back: disconnect, wait, reconnect and
		/// ask with command 0, retrying up to 10 times. A broadcast job only waits 5000 and ends,
		/// because no single device answers.
		/// </summary>
		private void RunApplicationStart()
		{
			switch (m_nRunStep)
			{
			case 1:
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.SetDataLen(1);
				m_cobTx.GetData()[0] = 3;
				m_qTx.Enqueue(m_cobTx);
				m_timerRun.SetTime(5000u);
				m_nRunStep++;
				break;
			case 2:
				if (m_timerRun.GetTime() == 0)
				{
					if (m_pJob.Broadcast)
					{
						JobStop();
					}
					else
					{
						DeviceDisconnect();
						m_nCheckConnectionRetries = 10;
						uint appStartTime = m_pJob.AppStartTime;
						if (appStartTime != 0)
						{
							m_timerRun.SetTime(appStartTime);
						}
						else
						{
							m_timerRun.SetTime(3000u);
						}
						// The 5000 already waited after sending is taken off longer start times.
						// With AppStartTime 8000 it waits 3000 more, 8000 in all; with 4000 it
						// waits all 4000, 9000 in all.
						if (m_timerRun.GetTime() > 5000)
						{
							uint time = m_timerRun.GetTime();
							m_timerRun.SetTime(time - 5000);
						}
						m_nRunStep++;
					}
				}
				break;
			case 3:
				if (m_timerRun.GetTime() == 0)
				{
					DeviceConnect();
					m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
					m_cobTx.SetDataLen(1);
					m_cobTx.GetData()[0] = 0;
					m_qTx.Enqueue(m_cobTx);
					m_timerRun.SetTime(1000u);
					m_nRunStep++;
				}
				break;
			case 4:
				if (CheckRxCmd(0))
				{
					// Byte 1 of the reply is taken as the server id only when it is at most IdMax;
					// a short reply or a larger value records Undefined.
					if (m_cobRx.GetDataLen() >= 2 && m_cobRx.GetData()[1] <= (byte)TclPlatform.IdMax)
					{
						SetServerId(m_pJob.Address, (TclPlatform.EId)m_cobRx.GetData()[1]);
					}
					else
					{
						SetServerId(m_pJob.Address, TclPlatform.EId.Undefined);
					}
					// Servers whose platform id does not keep date and time through power loss get
					// the local clock after the restart.
					if (!TclPlatform.IsDateTimeNonvolatile(GetServerId(m_pJob.Address)))
					{
						TxDateTime();
					}
					JobStop();
					break;
				}
				// A reply ends the job above before the timeout is checked: after JobStop the step
				// is 0, and decrementing it on the retry path would leave it at -1.
				if (m_timerRun.GetTime() == 0)
				{
					if (m_nCheckConnectionRetries != 0)
					{
						DeviceDisconnect();
						m_nCheckConnectionRetries--;
						m_nRunStep--;
					}
					else
					{
						m_pJob.Error |= TclDeviceServicesClientJob.EError.TimeoutRx;
						Abort();
					}
				}
				break;
			}
		}

		/// <summary>
		/// Sends command 2. A single device is disconnected after 500, reconnected after another
		/// 2000, and checked with command 0 and its retries. A broadcast job skips to step 5, waits
		/// 3000, sends command 2 a second time and ends without waiting for any reply.
		/// </summary>
		private void RunApplicationStop()
		{
			switch (m_nRunStep)
			{
			case 1:
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.SetDataLen(1);
				m_cobTx.GetData()[0] = 2;
				m_qTx.Enqueue(m_cobTx);
				m_timerRun.SetTime(500u);
				m_nRunStep++;
				if (m_pJob.Broadcast)
				{
					m_timerRun.SetTime(3000u);
					m_nRunStep = 5;
				}
				break;
			case 2:
				if (m_timerRun.GetTime() == 0)
				{
					DeviceDisconnect();
					m_nCheckConnectionRetries = 10;
					m_timerRun.SetTime(2000u);
					m_nRunStep++;
				}
				break;
			case 3:
				if (m_timerRun.GetTime() == 0)
				{
					DeviceConnect();
					m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
					m_cobTx.SetDataLen(1);
					m_cobTx.GetData()[0] = 0;
					m_qTx.Enqueue(m_cobTx);
					m_timerRun.SetTime(1000u);
					m_nRunStep++;
				}
				break;
			case 4:
				if (CheckRxCmd(0))
				{
					if (m_cobRx.GetDataLen() >= 2 && m_cobRx.GetData()[1] <= (byte)TclPlatform.IdMax)
					{
						SetServerId(m_pJob.Address, (TclPlatform.EId)m_cobRx.GetData()[1]);
					}
					else
					{
						SetServerId(m_pJob.Address, TclPlatform.EId.Undefined);
					}
					if (!TclPlatform.IsDateTimeNonvolatile(GetServerId(m_pJob.Address)))
					{
						TxDateTime();
					}
					m_nRunStep++;
				}
				if (m_timerRun.GetTime() == 0)
				{
					if (m_nCheckConnectionRetries != 0)
					{
						DeviceDisconnect();
						m_nCheckConnectionRetries--;
						m_nRunStep--;
					}
					else
					{
						m_pJob.Error |= TclDeviceServicesClientJob.EError.TimeoutRx;
						Abort();
					}
				}
				break;
			case 5:
				if (m_timerRun.GetTime() == 0)
				{
					m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
					m_cobTx.SetDataLen(1);
					m_cobTx.GetData()[0] = 2;
					m_qTx.Enqueue(m_cobTx);
					JobStop();
				}
				break;
			}
		}

		/// <summary>
		/// Sends command 1 and waits 500 before disconnecting, then 10000 before asking with
		/// command 0, with the same 10 retries as ApplicationStart; a broadcast job only waits
		/// 10000 and ends.
		/// </summary>
		private void RunReset()
		{
			switch (m_nRunStep)
			{
			case 1:
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.SetDataLen(1);
				m_cobTx.GetData()[0] = 1;
				m_qTx.Enqueue(m_cobTx);
				m_timerRun.SetTime(500u);
				if (m_pJob.Broadcast)
				{
					m_timerRun.SetTime(10000u);
				}
				m_nRunStep++;
				break;
			case 2:
				if (m_timerRun.GetTime() == 0)
				{
					if (m_pJob.Broadcast)
					{
						JobStop();
					}
					else
					{
						DeviceDisconnect();
						m_nCheckConnectionRetries = 10;
						m_timerRun.SetTime(10000u);
						m_nRunStep++;
					}
				}
				break;
			case 3:
				if (m_timerRun.GetTime() == 0)
				{
					DeviceConnect();
					m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
					m_cobTx.SetDataLen(1);
					m_cobTx.GetData()[0] = 0;
					m_qTx.Enqueue(m_cobTx);
					m_timerRun.SetTime(1000u);
					m_nRunStep++;
				}
				break;
			case 4:
				if (CheckRxCmd(0))
				{
					if (m_cobRx.GetDataLen() >= 2 && m_cobRx.GetData()[1] <= (byte)TclPlatform.IdMax)
					{
						SetServerId(m_pJob.Address, (TclPlatform.EId)m_cobRx.GetData()[1]);
					}
					else
					{
						SetServerId(m_pJob.Address, TclPlatform.EId.Undefined);
					}
					if (!TclPlatform.IsDateTimeNonvolatile(GetServerId(m_pJob.Address)))
					{
						TxDateTime();
					}
					JobStop();
					break;
				}
				if (m_timerRun.GetTime() == 0)
				{
					if (m_nCheckConnectionRetries != 0)
					{
						DeviceDisconnect();
						m_nCheckConnectionRetries--;
						m_nRunStep--;
					}
					else
					{
						m_pJob.Error |= TclDeviceServicesClientJob.EError.TimeoutRx;
						Abort();
					}
				}
				break;
			}
		}

		/// <summary>
		/// Sends command 4 and ends at once; no reply is awaited.
		/// </summary>
		private void RunEnterBootloader()
		{
			if (m_nRunStep == 1)
			{
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.SetDataLen(1);
				m_cobTx.GetData()[0] = 4;
				m_qTx.Enqueue(m_cobTx);
				JobStop();
			}
		}

		/// <summary>
		/// Step 1 connects, sends command 0, clears Connected and starts the timeout. Step 2 reads
		/// the reply: id in byte 1, 32-bit name in bytes 2 to 5 low byte first, and AppRunning from
		/// byte 6. Step 3 only waits for m_timerRun before ending.
		/// </summary>
		private void RunCheckConnection(uint nTimeout, [MarshalAs(UnmanagedType.U1)] bool bSetTimeoutError)
		{
			if (m_nRunStep != 1)
			{
				if (m_nRunStep == 2)
				{
					if (CheckRxCmd(0))
					{
						m_pJob.Connected = true;
						if (m_cobRx.GetDataLen() >= 2 && m_cobRx.GetData()[1] <= (byte)TclPlatform.IdMax)
						{
							SetServerId(m_pJob.Address, (TclPlatform.EId)m_cobRx.GetData()[1]);
						}
						else
						{
							SetServerId(m_pJob.Address, TclPlatform.EId.Undefined);
						}
						// A reply shorter than 6 bytes records name 0 and leaves AppRunning as it
						// was; 6 bytes set AppRunning false; 7 or more take it from byte 6.
						if (m_cobRx.GetDataLen() >= 6)
						{
							SetServerName(m_pJob.Address, (uint)(m_cobRx.GetData()[2] | (m_cobRx.GetData()[3] << 8) | (m_cobRx.GetData()[4] << 16) | (m_cobRx.GetData()[5] << 24)));
							if (m_cobRx.GetDataLen() >= 7)
							{
								byte appRunning = (byte)((m_cobRx.GetData()[6] != 0) ? 1u : 0u);
								m_pJob.AppRunning = (appRunning != 0);
							}
							else
							{
								m_pJob.AppRunning = false;
							}
						}
						else
						{
							SetServerName(m_pJob.Address, 0u);
						}
						// After sending the clock, 500 are allowed for it to go out. When no clock
						// is sent, step 3 waits out whatever is left of the reply timeout.
						if (!TclPlatform.IsDateTimeNonvolatile(GetServerId(m_pJob.Address)))
						{
							TxDateTime();
							m_timerRun.SetTime(500u);
						}
						m_nRunStep++;
					}
					// On timeout the address's id and name are forgotten. A check reports
					// TimeoutRx and aborts the queue; a scan just ends, so the next address in the
					// queue is still tried.
					if (m_timerRun.GetTime() == 0)
					{
						SetServerId(m_pJob.Address, TclPlatform.EId.Undefined);
						SetServerName(m_pJob.Address, 0u);
						DeviceDisconnect();
						if (bSetTimeoutError)
						{
							m_pJob.Error |= TclDeviceServicesClientJob.EError.TimeoutRx;
							Abort();
						}
						else
						{
							JobStop();
						}
					}
				}
				else if (m_nRunStep == 3)
				{
					if (m_timerRun.GetTime() == 0)
					{
						JobStop();
					}
				}
			}
			else
			{
				DeviceConnect();
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.SetDataLen(1);
				m_cobTx.GetData()[0] = 0;
				m_qTx.Enqueue(m_cobTx);
				m_pJob.Connected = false;
				m_timerRun.SetTime(nTimeout);
				m_nRunStep++;
			}
		}

		/// <summary>
		/// One frame, command 18 with the new broadcast address; no reply is awaited.
		/// </summary>
		private void RunSetBroadcastAddress()
		{
			m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
			m_cobTx.SetDataLen(2);
			m_cobTx.GetData()[0] = 18;
			m_cobTx.GetData()[1] = m_pJob.BroadcastAddress;
			m_qTx.Enqueue(m_cobTx);
			JobStop();
		}

		/// <summary>
		/// Sends a local file to the server. Steps 1 and 2 ask with command 29 for block and buffer
		/// sizes, step 3 names the server file, step 4 sends 50, step 5 opens the local file, steps
		/// 10 to 12 send it block by block, and steps 20 to 22 close it with 51 and pass on its
		/// date, time and attributes.
		/// </summary>
		private void RunFileDownload()
		{
			switch (m_nRunStep)
			{
			case 1:
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.SetDataLen(1);
				m_cobTx.GetData()[0] = 29;
				m_qTx.Enqueue(m_cobTx);
				m_timerRun.SetTime(500u);
				m_nRunStep++;
				break;
			case 2:
				if (CheckRxCmd(29))
				{
					// The frame with bit 7 holds fast-write support in byte 1 and the largest
					// block in bytes 2 to 5; the frame with bit 6 holds the server's write buffer
					// size and moves on. Example: a reported block of 100000 becomes 95000 with
					// fast write and 90000 without.
					if ((byte)(m_cobRx.GetData()[0] & 0x80) != 0)
					{
						m_bFileWriteFastSupported = m_cobRx.GetData()[1] != 0;
						if (m_pJob.ComChannel.GetComDevice() is TclComDeviceA1751)
						{
							m_bFileWriteFastSupported = false;
						}
						m_nFileBlockLenMax = 0u;
						m_nFileBlockLenMax = (uint)(m_cobRx.GetData()[2] | (m_cobRx.GetData()[3] << 8) | (m_cobRx.GetData()[4] << 16) | (m_cobRx.GetData()[5] << 24));
						if (m_bFileWriteFastSupported && m_bFileWriteFastUsed)
						{
							m_nFileBlockLenMax = m_nFileBlockLenMax * 95 / 100;
						}
						else
						{
							m_nFileBlockLenMax = m_nFileBlockLenMax * 90 / 100;
						}
						if (m_nFileBlockLenMax > 200000)
						{
							m_nFileBlockLenMax = 200000u;
						}
						if (m_pJob.ComChannel.GetType() == TclComChannel.EType.Serial && m_nFileBlockLenMax > 10000)
						{
							m_nFileBlockLenMax = 10000u;
						}
					}
					else if ((byte)(m_cobRx.GetData()[0] & 0x40) != 0)
					{
						m_nFileWriteBufSize = 0u;
						// Only 95 percent of the server's buffer is used; a reported 50000 gives
						// 47500.
						m_nFileWriteBufSize = (uint)(m_cobRx.GetData()[2] | (m_cobRx.GetData()[3] << 8) | (m_cobRx.GetData()[4] << 16) | (m_cobRx.GetData()[5] << 24)) * 95 / 100;
						m_nRunStep++;
					}
				}
				else if (m_timerRun.GetTime() == 0)
				{
					m_bFileWriteFastSupported = false;
					switch (GetServerId(m_pJob.Address))
					{
					case TclPlatform.EId.EHA0001:
					case TclPlatform.EId.EHA0037:
					case TclPlatform.EId.EHT2340:
						m_nFileBlockLenMax = 48000u;
						break;
					default:
						m_nFileBlockLenMax = 1200u;
						break;
					}
					if (m_pJob.ComChannel.GetType() != TclComChannel.EType.Usb && m_pJob.ComChannel.GetType() != TclComChannel.EType.Eth)
					{
						m_nFileBlockLenMax = 1200u;
					}
					if (m_nFileBlockLenMax > 200000)
					{
						m_nFileBlockLenMax = 200000u;
					}
					m_nFileWriteBufSize = 49000u;
					m_nRunStep++;
				}
				break;
			case 3:
				m_timerDuration.SetTime(0u);
				m_timerDuration.SetEnabled(true);
				SetServerFileName(m_pJob.Address, m_pJob.FileNameServer);
				m_nRunStep++;
				break;
			case 4:
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.GetData()[0] = 50;
				m_cobTx.SetDataLen(1);
				m_qTx.Enqueue(m_cobTx);
				m_nRunStep++;
				break;
			case 5:
				if (!m_pFileIo.Open(m_File, m_pJob.FileNameClient, TclFileIo.EFileOpenMode.OpenRead))
				{
					m_timerDuration.SetEnabled(false);
					m_pJob.Error |= TclDeviceServicesClientJob.EError.TimeoutRx;
					Abort();
					break;
				}
				m_nFileSize = m_pFileIo.GetSize(m_File);
				m_nFileProgress = 0u;
				m_nFileBufferCnt = 0u;
				// Steps 6 to 9 are not used; the block loop starts at 10.
				m_nRunStep = 10;
				break;
			case 10:
				// A new block is read only when the channel has sent everything, so queued frames
				// never pile up behind a large block.
				if (m_pJob.ComChannel.GetComDevice().IsTxBufferEmpty())
				{
					uint nRead = m_pFileIo.Read(m_File, m_anFileBlock, m_nFileWriteBufSize);
					uint nPos = 0u;
					m_nFileProgress += nRead;
					m_nFileBufferCnt += nRead;
					// A read of 0 bytes means the whole file is sent: 59 goes out and the closing
					// steps follow.
					if (nRead == 0)
					{
						m_cobTx.GetData()[0] = 59;
						m_cobTx.SetDataLen(1);
						if (!m_qTx.Enqueue(m_cobTx))
						{
							SetError(32u);
						}
						m_nRunStep = 20;
						break;
					}
					int nLenCompressed = TclTools.Compress(m_anFileBlockCompressed, m_anFileBlock, (int)nRead);
					if (m_bFileWriteFastSupported && m_bFileWriteFastUsed)
					{
						// A block that compressed too large is read again, smaller. The file
						// position goes back by nRead and the read size is scaled to fit at 90
						// percent: max 95000, 49000 read and 120000 compressed gives 95000 x 49000
						// / 120000 x 0.9, about 34912; the step stays 10.
						if (nLenCompressed > (int)m_nFileBlockLenMax)
						{
							int fileOffset = (int)((long)m_pFileIo.GetPosition(m_File) - (long)nRead);
							m_pFileIo.SetPosition(m_File, fileOffset, TclFileIo.EFileSetPositionMode.FromBegin);
							m_nFileWriteBufSize = (uint)((float)m_nFileBlockLenMax * ((float)nRead / (float)nLenCompressed) * 0.9);
							break;
						}
						// Fast write announces the compressed length in bytes 1 to 4 with command
						// 30; the block itself goes out in step 11 once the server echoes 30.
						m_cobTx.SetDataLen(5);
						m_cobTx.GetData()[0] = 30;
						m_cobTx.GetData()[1] = (byte)nLenCompressed;
						m_cobTx.GetData()[2] = (byte)(nLenCompressed >> 8);
						m_cobTx.GetData()[3] = (byte)(nLenCompressed >> 16);
						m_cobTx.GetData()[4] = (byte)(nLenCompressed >> 24);
						if (!m_qTx.Enqueue(m_cobTx))
						{
							SetError(32u);
						}
						m_nFileBlockLenWriteFast = (uint)nLenCompressed;
						if (m_bFileWriteFastSupported && m_bFileWriteFastUsed)
						{
							m_bInhibitTxRq = true;
						}
					}
					else
					{
						// Without fast write the compressed block goes out in frames of 7 bytes
						// under 181 (command 53 with bit 7); after each frame bit 7 is cleared,
						// and the last frame has bit 6.
						m_cobTx.GetData()[0] = 181;
						do
						{
							int nLen = (nLenCompressed >= 7) ? 7 : nLenCompressed;
							m_cobTx.SetDataLen(nLen + 1);
							for (int i = 0; i < nLen; i++)
							{
								m_cobTx.GetData()[i + 1] = m_anFileBlockCompressed[nPos];
								nPos++;
							}
							nLenCompressed -= nLen;
							if (nLenCompressed == 0)
							{
								m_cobTx.GetData()[0] = (byte)(m_cobTx.GetData()[0] | 0x40u);
							}
							if (!m_qTx.Enqueue(m_cobTx))
							{
								SetError(32u);
							}
							m_cobTx.GetData()[0] = (byte)(m_cobTx.GetData()[0] & 0x7Fu);
						}
						while (nLenCompressed != 0);
					}
					// An empty file shows 100 at once; otherwise for example 30000 of 120000 bytes
					// gives 25, capped at 100.
					uint nFileSize = m_nFileSize;
					if (nFileSize != 0)
					{
						m_pJob.Progress = (int)((double)m_nFileProgress / (double)nFileSize * 100.0);
						TclDeviceServicesClientJob tclDeviceServicesClientJob = m_pJob;
						if (tclDeviceServicesClientJob.Progress > 100)
						{
							tclDeviceServicesClientJob.Progress = 100;
						}
					}
					else
					{
						m_pJob.Progress = 100;
					}
					double dDuration = (double)m_timerDuration.GetTime() / 1000.0;
					m_pJob.Duration = dDuration;
					// Every block waits up to 7000 times the factor for its reply; steps 11 and 12
					// fail with TimeoutRx when it runs out.
					m_timerRun.SetTime(m_nResponseWaitFactor * 7000);
					if (m_bFileWriteFastSupported && m_bFileWriteFastUsed)
					{
						m_nRunStep++;
					}
					else
					{
						m_nRunStep += 2;
					}
				}
				break;
			case 11:
				// After the echo of 30 the compressed block goes straight to the channel with Tx,
				// past m_qTx, once the channel's send buffer is empty.
				if (CheckRxCmd(30))
				{
					if (!m_pJob.ComChannel.GetComDevice().IsTxBufferEmpty())
					{
						break;
					}
					if (!m_pJob.ComChannel.Tx(m_anFileBlockCompressed, (int)m_nFileBlockLenWriteFast))
					{
						SetError(32u);
					}
					m_nRunStep++;
				}
				if (m_timerRun.GetTime() == 0)
				{
					m_pFileIo.Close(m_File);
					m_timerDuration.SetEnabled(false);
					m_pJob.Error |= TclDeviceServicesClientJob.EError.TimeoutRx;
					Abort();
				}
				break;
			case 12:
				// Reply 53 confirms the block. Command 59 goes out when the bytes since the last
				// 59 fill the buffer or the next largest block would overflow it: a buffer of
				// 47500 with 40000 counted and max 9000 gives 49000, above 47500, so 59 is sent
				// and the count restarts at 0.
				if (CheckRxCmd(53))
				{
					uint nFileBufferCnt = m_nFileBufferCnt;
					uint nFileWriteBufSize = m_nFileWriteBufSize;
					if (nFileBufferCnt >= nFileWriteBufSize || m_nFileBlockLenMax + nFileBufferCnt > nFileWriteBufSize)
					{
						m_cobTx.GetData()[0] = 59;
						m_cobTx.SetDataLen(1);
						if (!m_qTx.Enqueue(m_cobTx))
						{
							SetError(32u);
						}
						m_nFileBufferCnt = 0u;
					}
					m_nRunStep = 10;
				}
				if (m_timerRun.GetTime() == 0)
				{
					m_pFileIo.Close(m_File);
					m_timerDuration.SetEnabled(false);
					m_pJob.Error |= TclDeviceServicesClientJob.EError.TimeoutRx;
					Abort();
				}
				break;
			case 20:
				// Frames from step 10 on reuse the id set in step 4.
				m_cobTx.GetData()[0] = 51;
				m_cobTx.SetDataLen(1);
				m_qTx.Enqueue(m_cobTx);
				m_pFileIo.Close(m_File);
				m_nRunStep++;
				break;
			case 21:
			{
				TclDateTime tclDateTime = new TclDateTime();
				m_pFileIo.GetDateTime(m_pJob.FileNameClient, tclDateTime);
				// The local file's date and time go out as 184 (command 56, bit 7) with year,
				// month and day, then 120 (bit 6) with hour, minute and second, 16 bits each with
				// the low byte first.
				m_cobTx.GetData()[0] = 184;
				m_cobTx.SetDataLen(7);
				m_cobTx.GetData()[1] = (byte)tclDateTime.GetYear();
				m_cobTx.GetData()[2] = (byte)(tclDateTime.GetYear() >> 8);
				m_cobTx.GetData()[3] = (byte)tclDateTime.GetMonth();
				m_cobTx.GetData()[4] = (byte)(tclDateTime.GetMonth() >> 8);
				m_cobTx.GetData()[5] = (byte)tclDateTime.GetDay();
				m_cobTx.GetData()[6] = (byte)(tclDateTime.GetDay() >> 8);
				m_qTx.Enqueue(m_cobTx);
				m_cobTx.GetData()[0] = 120;
				m_cobTx.SetDataLen(7);
				m_cobTx.GetData()[1] = (byte)tclDateTime.GetHour();
				m_cobTx.GetData()[2] = (byte)(tclDateTime.GetHour() >> 8);
				m_cobTx.GetData()[3] = (byte)tclDateTime.GetMinute();
				m_cobTx.GetData()[4] = (byte)(tclDateTime.GetMinute() >> 8);
				m_cobTx.GetData()[5] = (byte)tclDateTime.GetSecond();
				m_cobTx.GetData()[6] = (byte)(tclDateTime.GetSecond() >> 8);
				m_qTx.Enqueue(m_cobTx);
				m_nRunStep++;
				break;
			}
			case 22:
			{
				TclFileIo.EAttributes eAttributes = (TclFileIo.EAttributes)0;
				m_pFileIo.GetAttributes(m_pJob.FileNameClient, ref eAttributes);
				// Command 57 carries the file attributes in one byte. The inhibit flag is cleared
				// before JobStop, so the next job starts without it.
				m_cobTx.GetData()[0] = 57;
				m_cobTx.SetDataLen(2);
				m_cobTx.GetData()[1] = (byte)eAttributes;
				m_qTx.Enqueue(m_cobTx);
				m_bInhibitTxRq = false;
				JobStop();
				m_timerDuration.SetEnabled(false);
				break;
			}
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Fetches a server file into a local file. It names the server file and sends 49, creates
		/// the local file, asks with 55 for the file's information, then asks for compressed blocks
		/// with 52 until an empty last frame comes. Every failure goes to step 30.
		/// </summary>
		private void RunFileUpload()
		{
			switch (m_nRunStep)
			{
			case 1:
				m_timerDuration.SetTime(0u);
				m_timerDuration.SetEnabled(true);
				m_nFileProgress = 0u;
				SetServerFileName(m_pJob.Address, m_pJob.FileNameServer);
				m_nRunStep++;
				break;
			case 2:
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.GetData()[0] = 49;
				m_cobTx.SetDataLen(1);
				m_qTx.Enqueue(m_cobTx);
				m_nRunStep++;
				break;
			case 3:
				if (!m_pFileIo.Open(m_File, m_pJob.FileNameClient, TclFileIo.EFileOpenMode.OpenWrite))
				{
					TclLog.AddMessage("TclDeviceServicesClient::RunFileUpload: can't create file ");
					TclLog.AddMessage(m_pJob.FileNameClient);
					TclLog.AddMessage("\n");
					m_nRunStep = 30;
					break;
				}
				m_nRunStep++;
				break;
			case 4:
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.GetData()[0] = 55;
				m_cobTx.SetDataLen(1);
				m_qTx.Enqueue(m_cobTx);
				m_timerRun.SetTime(3000u);
				m_nRunStep++;
				break;
			case 5:
				// The information arrives one field per frame, with the field in byte 1: 2 is the
				// size in bytes 2 to 5, 3 the date, 4 the time, 5 the attributes in byte 2. The
				// frame with bit 6 ends it and starts the block loop.
				if (CheckRxCmd(55))
				{
					byte b = m_cobRx.GetData()[0];
					if (m_cobRx.GetData()[1] == 2)
					{
						uint nSize = (uint)(m_cobRx.GetData()[2] | (m_cobRx.GetData()[3] << 8) | (m_cobRx.GetData()[4] << 16) | (m_cobRx.GetData()[5] << 24));
						m_fiTmp.SetSize(nSize);
					}
					if (m_cobRx.GetData()[1] == 3)
					{
						m_dtTmp.SetYear((ushort)((m_cobRx.GetData()[2] | (m_cobRx.GetData()[3] << 8)) & 0xFFFF));
						m_dtTmp.SetMonth((ushort)((m_cobRx.GetData()[4] | (m_cobRx.GetData()[5] << 16)) & 0xFFFF));
						m_dtTmp.SetDay((ushort)((m_cobRx.GetData()[6] | (m_cobRx.GetData()[7] << 24)) & 0xFFFF));
						m_fiTmp.SetDateTime(m_dtTmp);
					}
					if (m_cobRx.GetData()[1] == 4)
					{
						m_dtTmp.SetHour((ushort)((m_cobRx.GetData()[2] | (m_cobRx.GetData()[3] << 8)) & 0xFFFF));
						m_dtTmp.SetMinute((ushort)((m_cobRx.GetData()[4] | (m_cobRx.GetData()[5] << 16)) & 0xFFFF));
						m_dtTmp.SetSecond((ushort)((m_cobRx.GetData()[6] | (m_cobRx.GetData()[7] << 24)) & 0xFFFF));
						m_fiTmp.SetDateTime(m_dtTmp);
					}
					if (m_cobRx.GetData()[1] == 5)
					{
						TclFileInfo tclFileInfo = m_fiTmp;
						TclFileInfo.EAttributes eAttributes = (TclFileInfo.EAttributes)m_cobRx.GetData()[2];
						tclFileInfo.SetAttributes(eAttributes);
					}
					if ((byte)(b & 0x40) != 0)
					{
						m_nFileSize = m_fiTmp.GetSize();
						m_timerRun.SetTime(0u);
						m_nRunStep = 10;
					}
				}
				else if (m_timerRun.GetTime() == 0)
				{
					m_nRunStep = 30;
				}
				break;
			case 10:
			{
				// Requested block size: 500 on serial, 5000 for three platform ids on USB or
				// Ethernet, 1800 for others there, and 1000 on any other channel.
				uint nBlockLen = 1000u;
				if (m_pJob.ComChannel.GetType() == TclComChannel.EType.Usb || m_pJob.ComChannel.GetType() == TclComChannel.EType.Eth)
				{
					nBlockLen = ((GetServerId(m_pJob.Address) == TclPlatform.EId.EHA0001 || GetServerId(m_pJob.Address) == TclPlatform.EId.EHA0037 || GetServerId(m_pJob.Address) == TclPlatform.EId.EHT2340) ? 5000u : 1800u);
				}
				nBlockLen = ((m_pJob.ComChannel.GetType() == TclComChannel.EType.Serial) ? 500u : nBlockLen);
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.GetData()[0] = 52;
				m_cobTx.SetDataLen(5);
				m_cobTx.GetData()[1] = (byte)nBlockLen;
				m_cobTx.GetData()[2] = (byte)(nBlockLen >> 8);
				m_cobTx.GetData()[3] = (byte)(nBlockLen >> 16);
				m_cobTx.GetData()[4] = (byte)(nBlockLen >> 24);
				m_qTx.Enqueue(m_cobTx);
				m_timerRun.SetTime(3000u);
				m_nRunStep++;
				break;
			}
			case 11:
			{
				if (CheckRxCmd(52))
				{
					// Bit 7 starts a new compressed block; bytes past 200000 are dropped so the
					// buffer cannot overflow.
					if ((byte)(m_cobRx.GetData()[0] & 0x80) != 0)
					{
						m_nFileBlockLenCompressed = 0;
					}
					int nIndex = 1;
					byte[] data2 = m_cobRx.GetData();
					for (int j = 1; j < m_cobRx.GetDataLen(); j++)
					{
						if (m_nFileBlockLenCompressed < 200000)
						{
							m_anFileBlockCompressed[m_nFileBlockLenCompressed] = data2[nIndex];
							m_nFileBlockLenCompressed++;
						}
						nIndex++;
					}
					// A last frame with no data means the server has no more blocks, so the
					// transfer is finished.
					if (m_cobRx.GetDataLen() == 1 && (byte)(m_cobRx.GetData()[0] & 0x40) != 0)
					{
						m_nRunStep = 20;
						break;
					}
					// A last frame with data completes the block; it is decompressed, written, and
					// the next block is asked for.
					if ((byte)(m_cobRx.GetData()[0] & 0x40) != 0)
					{
						ushort nLen = (ushort)TclTools.Decompress(m_anFileBlock, m_anFileBlockCompressed, m_nFileBlockLenCompressed);
						if (!m_pFileIo.Write(m_File, m_anFileBlock, nLen))
						{
							TclLog.AddMessage("TclDeviceServicesClient::RunFileUpload: can't write file\n");
							m_pFileIo.Close(m_File);
							m_nRunStep = 30;
							break;
						}
						uint nFileProgress = (m_nFileProgress = m_nFileProgress + nLen);
						uint nFileSize = m_nFileSize;
						if (nFileSize != 0)
						{
							m_pJob.Progress = (int)((double)nFileProgress / (double)nFileSize * 100.0);
							TclDeviceServicesClientJob tclDeviceServicesClientJob = m_pJob;
							if (tclDeviceServicesClientJob.Progress > 100)
							{
								tclDeviceServicesClientJob.Progress = 100;
							}
						}
						else
						{
							m_pJob.Progress = 100;
						}
						double dDuration = (double)m_timerDuration.GetTime() / 1000.0;
						m_pJob.Duration = dDuration;
						m_nRunStep = 10;
					}
				}
				if (m_timerRun.GetTime() == 0)
				{
					m_nRunStep = 30;
				}
				break;
			}
			case 20:
				// The closing 51 waits until every queued frame has gone; then the local file gets
				// the date, time and attributes the server sent.
				if (m_qTx.GetCount() == 0)
				{
					m_cobTx.GetData()[0] = 51;
					m_cobTx.SetDataLen(1);
					m_qTx.Enqueue(m_cobTx);
					m_pFileIo.Close(m_File);
					m_pFileIo.SetDateTime(m_pJob.FileNameClient, m_fiTmp.GetDateTime());
					m_pFileIo.SetAttributes(m_pJob.FileNameClient, (TclFileIo.EAttributes)m_fiTmp.GetAttributes());
					JobStop();
					m_timerDuration.SetEnabled(false);
				}
				break;
			// Failure path: the partly written local file is closed and deleted, and the job
			// aborts with TimeoutRx.
			case 30:
				m_pFileIo.Close(m_File);
				m_pFileIo.Delete(m_pJob.FileNameClient);
				m_timerDuration.SetEnabled(false);
				m_pJob.Error |= TclDeviceServicesClientJob.EError.TimeoutRx;
				Abort();
				break;
			}
		}

		/// <summary>
		/// Compares a server file with the local file. The server gets the name and command 58 and
		/// has 30000 to answer with a 32-bit sum in bytes 1 to 4; the local sum adds the CRC16 of
		/// each 1000-byte chunk, so a 2500-byte file adds the CRCs of 1000, 1000 and 500 bytes.
		/// </summary>
		private void RunFileVerify()
		{
			switch (m_nRunStep)
			{
			case 1:
				SetServerFileName(m_pJob.Address, m_pJob.FileNameServer);
				m_nRunStep++;
				break;
			case 2:
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.SetDataLen(1);
				m_cobTx.GetData()[0] = 58;
				m_qTx.Enqueue(m_cobTx);
				m_timerRun.SetTime(30000u);
				m_nRunStep++;
				break;
			case 3:
				if (CheckRxCmd(58))
				{
					uint nSumDevice = (uint)(m_cobRx.GetData()[1] | (m_cobRx.GetData()[2] << 8) | (m_cobRx.GetData()[3] << 16) | (m_cobRx.GetData()[4] << 24));
					uint nSumLocal = 0u;
					// A local file that cannot be opened keeps sum 0, so it fails unless the
					// server also reports 0.
					if (m_pFileIo.Open(m_File, m_pJob.FileNameClient, TclFileIo.EFileOpenMode.OpenRead))
					{
						int nRead;
						do
						{
							nRead = (int)m_pFileIo.Read(m_File, m_anFileBlock, 1000u);
							if (nRead != 0)
							{
								nSumLocal = TclTools.GetCrc16(m_anFileBlock, 0, nRead) + nSumLocal;
							}
							// The whole file is summed within one Run, so the watchdog is reset
							// for each chunk.
							TclPlatform.GetPlatform().ResetWatchdog();
						}
						while (nRead != 0);
						m_pFileIo.Close(m_File);
					}
					if (nSumDevice != nSumLocal)
					{
						m_pJob.Error |= TclDeviceServicesClientJob.EError.VerifyFailed;
						Abort();
					}
					JobStop();
					break;
				}
				if (m_timerRun.GetTime() == 0)
				{
					m_pJob.Error |= TclDeviceServicesClientJob.EError.TimeoutRx;
					Abort();
				}
				break;
			}
		}

		/// <summary>
		/// Names the server file, then sends 54; no reply is awaited.
		/// </summary>
		private void RunFileDelete()
		{
			switch (m_nRunStep)
			{
			case 1:
				SetServerFileName(m_pJob.Address, m_pJob.FileNameServer);
				m_nRunStep++;
				break;
			case 2:
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.GetData()[0] = 54;
				m_cobTx.SetDataLen(1);
				m_qTx.Enqueue(m_cobTx);
				JobStop();
				break;
			}
		}

		/// <summary>
		/// Reads the server's file list into the job's FileList. Command 32 starts the listing, 33
		/// asks for each entry, and an entry whose closing frame has field 0 ends the list, after
		/// which 34 is sent.
		/// </summary>
		private void RunGetFileList()
		{
			switch (m_nRunStep)
			{
			case 1:
				// Ethernet links wait 250 before the first command; other channels go on at once.
				if (m_pJob.ComChannel.GetType() == TclComChannel.EType.Eth)
				{
					m_timerRun.SetTime(250u);
				}
				else
				{
					m_timerRun.SetTime(0u);
				}
				m_nRunStep++;
				break;
			case 2:
				if (m_timerRun.GetTime() == 0)
				{
					m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
					m_cobTx.SetDataLen(1);
					m_cobTx.GetData()[0] = 32;
					m_qTx.Enqueue(m_cobTx);
					m_pJob.FileList.Clear();
					m_nRunStep++;
				}
				break;
			case 3:
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.SetDataLen(1);
				m_cobTx.GetData()[0] = 33;
				m_qTx.Enqueue(m_cobTx);
				m_timerRun.SetTime(m_nResponseWaitFactor * 1500u);
				m_pfiTmp = new TclFileInfo();
				m_strTmp = "";
				m_nRunStep++;
				break;
			case 4:
				if (CheckRxCmd(33))
				{
					// Field in byte 1: 1 is name characters from byte 2 on, appended across
					// frames; 2 the size; 3 the date; 4 the time; 5 the attributes in byte 2.
					if (m_cobRx.GetData()[1] == 1)
					{
						for (int i = 0; i < m_cobRx.GetDataLen() - 2; i++)
						{
							m_strTmp += (char)m_cobRx.GetData()[i + 2];
						}
						m_pfiTmp.SetName(m_strTmp);
					}
					if (m_cobRx.GetData()[1] == 2)
					{
						uint nSize = (uint)(m_cobRx.GetData()[2] | (m_cobRx.GetData()[3] << 8) | (m_cobRx.GetData()[4] << 16) | (m_cobRx.GetData()[5] << 24));
						m_pfiTmp.SetSize(nSize);
					}
					if (m_cobRx.GetData()[1] == 3)
					{
						m_dtTmp.SetYear((ushort)((m_cobRx.GetData()[2] | (m_cobRx.GetData()[3] << 8)) & 0xFFFF));
						m_dtTmp.SetMonth((ushort)((m_cobRx.GetData()[4] | (m_cobRx.GetData()[5] << 16)) & 0xFFFF));
						m_dtTmp.SetDay((ushort)((m_cobRx.GetData()[6] | (m_cobRx.GetData()[7] << 24)) & 0xFFFF));
						m_pfiTmp.SetDateTime(m_dtTmp);
					}
					if (m_cobRx.GetData()[1] == 4)
					{
						m_dtTmp.SetHour((ushort)((m_cobRx.GetData()[2] | (m_cobRx.GetData()[3] << 8)) & 0xFFFF));
						m_dtTmp.SetMinute((ushort)((m_cobRx.GetData()[4] | (m_cobRx.GetData()[5] << 16)) & 0xFFFF));
						m_dtTmp.SetSecond((ushort)((m_cobRx.GetData()[6] | (m_cobRx.GetData()[7] << 24)) & 0xFFFF));
						m_pfiTmp.SetDateTime(m_dtTmp);
					}
					if (m_cobRx.GetData()[1] == 5)
					{
						m_pfiTmp.SetAttributes((TclFileInfo.EAttributes)m_cobRx.GetData()[2]);
					}
					// The last frame of an entry adds it to the list and goes back to step 3 to
					// ask for the next one, unless its field is 0.
					if ((byte)(m_cobRx.GetData()[0] & 0x40) != 0)
					{
						if (m_cobRx.GetData()[1] == 0)
						{
							m_nRunStep++;
							break;
						}
						m_pJob.FileList.Add(m_pfiTmp);
						m_nRunStep--;
					}
				}
				if (m_timerRun.GetTime() == 0)
				{
					(m_pfiTmp as IDisposable)?.Dispose();
					m_pfiTmp = null;
					m_pJob.Error |= TclDeviceServicesClientJob.EError.TimeoutRx;
					Abort();
				}
				break;
			case 5:
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.SetDataLen(1);
				m_cobTx.GetData()[0] = 34;
				m_qTx.Enqueue(m_cobTx);
				JobStop();
				break;
			}
		}

		/// <summary>
		/// Gathers a message of up to 1024 bytes into the job's Message. Command 16 is answered
		/// with frames whose bit 7 starts the message and bit 6 ends it.
		/// </summary>
		private void RunGetMessage()
		{
			try
			{
				switch (m_nRunStep)
				{
				case 1:
				{
					uint canId = (uint)(m_pJob.Address | 0x500);
					m_cobTx.SetId((ushort)canId);
					m_cobTx.SetDataLen(1);
					m_cobTx.GetData()[0] = 16;
					m_qTx.Enqueue(m_cobTx);
					m_timerRun.SetTime(1000u);
					m_nRunStep++;
					break;
				}
				case 2:
					if (CheckRxCmd(16))
					{
						if ((byte)(m_cobRx.GetData()[0] & 0x80) != 0)
						{
							m_pJob.MessageLen = 0;
						}
						int nIndex = 1;
						while (nIndex < m_cobRx.GetDataLen())
						{
							if (m_pJob.MessageLen < 1024)
							{
								byte[] data2 = m_cobRx.GetData();
								TclDeviceServicesClientJob tclDeviceServicesClientJob = m_pJob;
								tclDeviceServicesClientJob.Message[tclDeviceServicesClientJob.MessageLen] = data2[nIndex];
								m_pJob.MessageLen++;
							}
							else
							{
								// More than 1024 bytes raises an exception, and the catch below
								// ends the job with whatever was gathered.
								TclException.ThrowIndexOutOfRange("TclDeviceServicesClient::RunGetMessage");
							}
							nIndex++;
						}
						if ((byte)(m_cobRx.GetData()[0] & 0x40) != 0)
						{
							JobStop();
							break;
						}
					}
					// A timeout sets TimeoutRx and empties the message, but ends only this job
					// with JobStop, so queued jobs still run.
					if (m_timerRun.GetTime() == 0)
					{
						m_pJob.Error |= TclDeviceServicesClientJob.EError.TimeoutRx;
						m_pJob.MessageLen = 0;
						JobStop();
					}
					break;
				}
			}
			catch (Exception)
			{
				JobStop();
			}
		}

		private void RunSetMessage()
		{
			// Sends MessageLen bytes of Message under 145 (command 17 with bit 7) in frames of 7,
			// then sets MessageLen to 0 so the message is not sent twice.
			TclDeviceServicesClientJob pJob = m_pJob;
			// An empty message sends nothing and ends the job.
			if (pJob.MessageLen == 0)
			{
				JobStop();
				return;
			}
			m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
			m_cobTx.GetData()[0] = 145;
			TxFrames(m_pJob.Message, m_pJob.MessageLen);
			m_pJob.MessageLen = 0;
			JobStop();
		}

		/// <summary>
		/// One frame with command 15; no reply is awaited.
		/// </summary>
		private void RunClrMessage()
		{
			m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
			m_cobTx.SetDataLen(1);
			m_cobTx.GetData()[0] = 15;
			m_qTx.Enqueue(m_cobTx);
			JobStop();
		}

		/// <summary>
		/// Command 7; the frame with bit 7 fills the job's date, and the frame with bit 6 fills its
		/// time and ends the job. No reply in 1000 aborts with TimeoutRx.
		/// </summary>
		private void RunGetDateTime()
		{
			switch (m_nRunStep)
			{
			case 1:
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.SetDataLen(1);
				m_cobTx.GetData()[0] = 7;
				m_qTx.Enqueue(m_cobTx);
				m_timerRun.SetTime(1000u);
				m_nRunStep++;
				break;
			case 2:
				if (CheckRxCmd(7))
				{
					if ((byte)(m_cobRx.GetData()[0] & 0x80) != 0)
					{
						m_pJob.DateTime.SetYear((ushort)((m_cobRx.GetData()[1] | (m_cobRx.GetData()[2] << 8)) & 0xFFFF));
						m_pJob.DateTime.SetMonth((ushort)((m_cobRx.GetData()[3] | (m_cobRx.GetData()[4] << 16)) & 0xFFFF));
						m_pJob.DateTime.SetDay((ushort)((m_cobRx.GetData()[5] | (m_cobRx.GetData()[6] << 24)) & 0xFFFF));
					}
					if ((byte)(m_cobRx.GetData()[0] & 0x40) != 0)
					{
						m_pJob.DateTime.SetHour((ushort)((m_cobRx.GetData()[1] | (m_cobRx.GetData()[2] << 8)) & 0xFFFF));
						m_pJob.DateTime.SetMinute((ushort)((m_cobRx.GetData()[3] | (m_cobRx.GetData()[4] << 16)) & 0xFFFF));
						m_pJob.DateTime.SetSecond((ushort)((m_cobRx.GetData()[5] | (m_cobRx.GetData()[6] << 24)) & 0xFFFF));
						JobStop();
						break;
					}
				}
				if (m_timerRun.GetTime() == 0)
				{
					m_pJob.Error |= TclDeviceServicesClientJob.EError.TimeoutRx;
					Abort();
				}
				break;
			}
		}

		/// <summary>
		/// Same two frames as TxDateTime, but with the job's DateTime instead of the local clock.
		/// </summary>
		private void RunSetDateTime()
		{
			m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
			m_cobTx.SetDataLen(7);
			m_cobTx.GetData()[0] = 136;
			ushort year = m_pJob.DateTime.GetYear();
			m_cobTx.GetData()[1] = (byte)year;
			m_cobTx.GetData()[2] = (byte)(year >> 8);
			ushort month = m_pJob.DateTime.GetMonth();
			m_cobTx.GetData()[3] = (byte)month;
			m_cobTx.GetData()[4] = (byte)(month >> 8);
			ushort day = m_pJob.DateTime.GetDay();
			m_cobTx.GetData()[5] = (byte)day;
			m_cobTx.GetData()[6] = (byte)(day >> 8);
			m_qTx.Enqueue(m_cobTx);
			m_cobTx.GetData()[0] = 72;
			ushort hour = m_pJob.DateTime.GetHour();
			m_cobTx.GetData()[1] = (byte)hour;
			m_cobTx.GetData()[2] = (byte)(hour >> 8);
			ushort minute = m_pJob.DateTime.GetMinute();
			m_cobTx.GetData()[3] = (byte)minute;
			m_cobTx.GetData()[4] = (byte)(minute >> 8);
			ushort second = m_pJob.DateTime.GetSecond();
			m_cobTx.GetData()[5] = (byte)second;
			m_cobTx.GetData()[6] = (byte)(second >> 8);
			m_qTx.Enqueue(m_cobTx);
			JobStop();
		}

		/// <summary>
		/// Command 9; the reply holds hours in bytes 1 to 4 low byte first, minutes in byte 5 and
		/// seconds in byte 6.
		/// </summary>
		private void RunGetHourMeter()
		{
			if (m_nRunStep != 1)
			{
				if (m_nRunStep == 2)
				{
					if (CheckRxCmd(9))
					{
						uint nHours = (uint)(m_cobRx.GetData()[1] | (m_cobRx.GetData()[2] << 8) | (m_cobRx.GetData()[3] << 16) | (m_cobRx.GetData()[4] << 24));
						m_pJob.HourMeter.SetHours(nHours);
						byte nMinutes = m_cobRx.GetData()[5];
						m_pJob.HourMeter.SetMinutes(nMinutes);
						byte nSeconds = m_cobRx.GetData()[6];
						m_pJob.HourMeter.SetSeconds(nSeconds);
						JobStop();
						return;
					}
					if (m_timerRun.GetTime() == 0)
					{
						m_pJob.Error |= TclDeviceServicesClientJob.EError.TimeoutRx;
						Abort();
					}
				}
			}
			else
			{
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.SetDataLen(1);
				m_cobTx.GetData()[0] = 9;
				m_qTx.Enqueue(m_cobTx);
				m_timerRun.SetTime(1000u);
				m_nRunStep++;
			}
		}

		/// <summary>
		/// Command 10 with the job's hour meter in the layout RunGetHourMeter reads.
		/// </summary>
		private void RunSetHourMeter()
		{
			m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
			m_cobTx.SetDataLen(7);
			m_cobTx.GetData()[0] = 10;
			uint hours = m_pJob.HourMeter.GetHours();
			m_cobTx.GetData()[1] = (byte)hours;
			uint hours2 = m_pJob.HourMeter.GetHours();
			m_cobTx.GetData()[2] = (byte)(hours2 >> 8);
			uint hours3 = m_pJob.HourMeter.GetHours();
			m_cobTx.GetData()[3] = (byte)(hours3 >> 16);
			uint hours4 = m_pJob.HourMeter.GetHours();
			m_cobTx.GetData()[4] = (byte)(hours4 >> 24);
			byte minutes = m_pJob.HourMeter.GetMinutes();
			m_cobTx.GetData()[5] = minutes;
			byte seconds = m_pJob.HourMeter.GetSeconds();
			m_cobTx.GetData()[6] = seconds;
			m_qTx.Enqueue(m_cobTx);
			JobStop();
		}

		/// <summary>
		/// Command 11; bytes 1 and 2 form a signed 16-bit value, low byte first, so 0x38 and 0xFF
		/// give -200.
		/// </summary>
		private void RunGetTemperature()
		{
			if (m_nRunStep != 1)
			{
				if (m_nRunStep == 2)
				{
					if (CheckRxCmd(11))
					{
						ushort nLow = m_cobRx.GetData()[1];
						m_pJob.Temperature = (short)((m_cobRx.GetData()[2] << 8) | nLow);
						JobStop();
						return;
					}
					if (m_timerRun.GetTime() == 0)
					{
						m_pJob.Error |= TclDeviceServicesClientJob.EError.TimeoutRx;
						Abort();
					}
				}
			}
			else
			{
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.SetDataLen(1);
				m_cobTx.GetData()[0] = 11;
				m_qTx.Enqueue(m_cobTx);
				m_timerRun.SetTime(1000u);
				m_nRunStep++;
			}
		}

		/// <summary>
		/// Command 14; id in bytes 1 and 2, version in bytes 3 and 4. No answer is not an error:
		/// both are set to 0 and the job ends normally.
		/// </summary>
		private void RunGetFwId()
		{
			if (m_nRunStep != 1)
			{
				if (m_nRunStep == 2)
				{
					if (CheckRxCmd(14))
					{
						ushort nIdLow = m_cobRx.GetData()[1];
						m_pJob.FwId = (ushort)((m_cobRx.GetData()[2] << 8) | nIdLow);
						ushort nVerLow = m_cobRx.GetData()[3];
						m_pJob.FwVer = (ushort)((m_cobRx.GetData()[4] << 8) | nVerLow);
						JobStop();
						return;
					}
					if (m_timerRun.GetTime() == 0)
					{
						m_pJob.FwId = 0;
						m_pJob.FwVer = 0;
						JobStop();
					}
				}
			}
			else
			{
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.SetDataLen(1);
				m_cobTx.GetData()[0] = 14;
				m_qTx.Enqueue(m_cobTx);
				m_timerRun.SetTime(m_nResponseWaitFactor * 500u);
				m_nRunStep++;
			}
		}

		/// <summary>
		/// Command 5 with the setting id in byte 1 and the index in byte 2; the reply holds the
		/// 32-bit value in bytes 2 to 5, low byte first.
		/// </summary>
		private void RunGetSetting()
		{
			if (m_nRunStep != 1)
			{
				if (m_nRunStep == 2)
				{
					if (CheckRxCmd(5))
					{
						uint nData = (uint)(m_cobRx.GetData()[2] | (m_cobRx.GetData()[3] << 8) | (m_cobRx.GetData()[4] << 16) | (m_cobRx.GetData()[5] << 24));
						m_pJob.SettingData = (int)nData;
						JobStop();
						return;
					}
					if (m_timerRun.GetTime() == 0)
					{
						m_pJob.Error |= TclDeviceServicesClientJob.EError.TimeoutRx;
						Abort();
					}
				}
			}
			else
			{
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.SetDataLen(3);
				m_cobTx.GetData()[0] = 5;
				m_cobTx.GetData()[1] = (byte)m_pJob.SettingId;
				m_cobTx.GetData()[2] = m_pJob.SettingIndex;
				m_qTx.Enqueue(m_cobTx);
				m_timerRun.SetTime(m_nResponseWaitFactor * 500u);
				m_nRunStep++;
			}
		}

		/// <summary>
		/// One frame and no reply: the setting id in byte 1, the 32-bit value low byte first in
		/// bytes 2 to 5, and the index in byte 6 (the character position for the Unicode name and
		/// the WLAN name and password).
		/// </summary>
		private void RunSetSetting()
		{
			m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
			m_cobTx.SetDataLen(7);
			m_cobTx.GetData()[0] = 6;
			m_cobTx.GetData()[1] = (byte)m_pJob.SettingId;
			m_cobTx.GetData()[2] = (byte)m_pJob.SettingData;
			m_cobTx.GetData()[3] = (byte)(m_pJob.SettingData >> 8);
			m_cobTx.GetData()[4] = (byte)(m_pJob.SettingData >> 16);
			m_cobTx.GetData()[5] = (byte)(m_pJob.SettingData >> 24);
			m_cobTx.GetData()[6] = m_pJob.SettingIndex;
			m_qTx.Enqueue(m_cobTx);
			JobStop();
		}

		/// <summary>
		/// Asks for MemoryLen bytes at MemoryAddress. The reply frames carry up to 4 bytes each and
		/// the last has bit 6 set; the bytes are kept in Memory as far as it holds them.
		/// </summary>
		private void RunGetMemory()
		{
			switch (m_nRunStep)
			{
			case 1:
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.SetDataLen(6);
				m_cobTx.GetData()[0] = 19;
				m_cobTx.GetData()[1] = (byte)m_pJob.MemoryAddress;
				m_cobTx.GetData()[2] = (byte)(m_pJob.MemoryAddress >> 8);
				m_cobTx.GetData()[3] = (byte)(m_pJob.MemoryAddress >> 16);
				m_cobTx.GetData()[4] = (byte)(m_pJob.MemoryAddress >> 24);
				// Only the low 8 bits of MemoryLen go out.
				m_cobTx.GetData()[5] = (byte)m_pJob.MemoryLen;
				m_qTx.Enqueue(m_cobTx);
				m_nTmpLen = 0;
				m_timerRun.SetTime(m_nResponseWaitFactor * 500u);
				m_nRunStep++;
				break;
			case 2:
				if (CheckRxCmd(19))
				{
					for (int i = 1; i < m_cobRx.GetDataLen(); i++)
					{
						// Reply bytes past the end of Memory are skipped, and m_nTmpLen counts
						// those stored.
						if (m_nTmpLen < m_pJob.Memory.Length)
						{
							m_pJob.Memory[m_nTmpLen] = m_cobRx.GetData()[i];
							m_nTmpLen++;
						}
					}
					if ((byte)(m_cobRx.GetData()[0] & 0x40) != 0)
					{
						JobStop();
					}
				}
				else if (m_timerRun.GetTime() == 0)
				{
					m_pJob.Error |= TclDeviceServicesClientJob.EError.TimeoutRx;
					Abort();
				}
				break;
			}
		}

		/// <summary>
		/// No reply: command 148 (20 with bit 7 set) with the address, then the first MemoryLen
		/// bytes of Memory in frames of 7 bytes with command 20, the last with bit 6 set. The
		/// server writes the memory when the last frame arrives.
		/// </summary>
		private void RunSetMemory()
		{
			m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
			m_cobTx.SetDataLen(5);
			m_cobTx.GetData()[0] = 148;
			m_cobTx.GetData()[1] = (byte)m_pJob.MemoryAddress;
			m_cobTx.GetData()[2] = (byte)(m_pJob.MemoryAddress >> 8);
			m_cobTx.GetData()[3] = (byte)(m_pJob.MemoryAddress >> 16);
			m_cobTx.GetData()[4] = (byte)(m_pJob.MemoryAddress >> 24);
			m_qTx.Enqueue(m_cobTx);
			m_cobTx.GetData()[0] = 20;
			// The length sent is MemoryLen, but never more than Memory holds.
			TxFrames(m_pJob.Memory, (m_pJob.MemoryLen <= m_pJob.Memory.Length) ? m_pJob.MemoryLen : m_pJob.Memory.Length);
			JobStop();
		}

		/// <summary>
		/// Reads the server's monitor list into Monitor: the item count (21), then each item by its
		/// index (22). An item arrives as frames with the field in byte 1: name characters from
		/// byte 2 on, the id in byte 2, or the type (bits 0 to 3) in byte 2 and the base in byte 3.
		/// The item's last frame has bit 6 set.
		/// </summary>
		private void RunGetMonitorItemList()
		{
			switch (m_nRunStep)
			{
			case 1:
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.SetDataLen(1);
				m_cobTx.GetData()[0] = 21;
				m_qTx.Enqueue(m_cobTx);
				m_timerRun.SetTime(m_nResponseWaitFactor * 500u);
				m_nRunStep++;
				break;
			case 2:
				if (CheckRxCmd(21))
				{
					// Count in bytes 1 and 2, low byte first. The monitor list is cleared only
					// once a count arrives, so a timeout leaves the old list in place.
					m_nMonitorItemCount = (ushort)(m_cobRx.GetData()[1] | (m_cobRx.GetData()[2] << 8));
					m_nMonitorItemIndex = 0;
					m_Monitor.Clear();
					m_nRunStep++;
				}
				else if (m_timerRun.GetTime() == 0)
				{
					m_pJob.Error |= TclDeviceServicesClientJob.EError.TimeoutRx;
					Abort();
				}
				break;
			case 3:
				// A count of 0 ends the job at once, with an empty list.
				if (m_nMonitorItemIndex >= m_nMonitorItemCount)
				{
					JobStop();
					break;
				}
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.SetDataLen(3);
				m_cobTx.GetData()[0] = 22;
				m_cobTx.GetData()[1] = (byte)m_nMonitorItemIndex;
				m_cobTx.GetData()[2] = (byte)(m_nMonitorItemIndex >> 8);
				m_qTx.Enqueue(m_cobTx);
				m_timerRun.SetTime(m_nResponseWaitFactor * 500u);
				m_pmiTmp = new TclMonitorItem();
				m_strTmp = "";
				m_nRunStep++;
				break;
			case 4:
				if (CheckRxCmd(22))
				{
					if (m_cobRx.GetData()[1] == MonitorItemName)
					{
						for (int i = 2; i < m_cobRx.GetDataLen(); i++)
						{
							m_strTmp += (char)m_cobRx.GetData()[i];
						}
						m_pmiTmp.SetName(m_strTmp);
					}
					if (m_cobRx.GetData()[1] == MonitorItemId)
					{
						m_pmiTmp.SetId(m_cobRx.GetData()[2]);
					}
					if (m_cobRx.GetData()[1] == MonitorItemAddrTypeBase)
					{
						m_pmiTmp.SetType((TclMonitorItem.EType)(m_cobRx.GetData()[2] & 0x0F));
						m_pmiTmp.SetBase((TclMonitorItem.EBase)m_cobRx.GetData()[3]);
					}
					if ((byte)(m_cobRx.GetData()[0] & 0x40) != 0)
					{
						// The item's last frame adds it and goes back to step 3 to ask for the
						// next index.
						m_Monitor.Add(m_pmiTmp);
						m_nMonitorItemIndex++;
						m_nRunStep--;
					}
				}
				else if (m_timerRun.GetTime() == 0)
				{
					m_pJob.Error |= TclDeviceServicesClientJob.EError.TimeoutRx;
					Abort();
				}
				break;
			}
		}

		/// <summary>
		/// Sends the ids of the items marked for watching under 151 (command 23 with bit 7), in
		/// frames of 7 ids, the last with bit 6; with nothing watched, one empty frame still goes
		/// out. No reply is awaited.
		/// </summary>
		private void RunSetMonitorItemWatch()
		{
			m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
			m_cobTx.SetDataLen(7);
			m_cobTx.GetData()[0] = 151;
			int nLeft = 0;
			int nIndex = 0;
			for (int i = 0; i < m_Monitor.GetCount(); i++)
			{
				if (m_Monitor[i].GetWatch())
				{
					byte id = m_Monitor[i].GetId();
					m_anTmp[nLeft] = id;
					nLeft++;
				}
			}
			do
			{
				byte nLen = (nLeft >= 7) ? ((byte)7) : ((byte)nLeft);
				m_cobTx.SetDataLen(nLen + 1);
				byte nI = 0;
				while (nI < nLen)
				{
					m_cobTx.GetData()[nI + 1] = m_anTmp[nIndex];
					nIndex++;
					nI = (byte)(nI + 1);
				}
				nLeft -= nLen;
				if (nLeft == 0)
				{
					m_cobTx.GetData()[0] = (byte)(m_cobTx.GetData()[0] | 0x40u);
				}
				m_qTx.Enqueue(m_cobTx);
				m_cobTx.GetData()[0] = (byte)(m_cobTx.GetData()[0] & 0x7Fu);
			}
			while (nLeft != 0);
			JobStop();
		}

		/// <summary>
		/// Command 24; reply frames are gathered into m_anTmp up to 3000 bytes. Each frame allows
		/// another 1000, and bit 6 moves on to decoding.
		/// </summary>
		private void RunGetMonitorItemWatch()
		{
			switch (m_nRunStep)
			{
			case 1:
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.SetDataLen(1);
				m_cobTx.GetData()[0] = 24;
				m_qTx.Enqueue(m_cobTx);
				m_timerRun.SetTime(1000u);
				m_nRunStep++;
				break;
			case 2:
				if (CheckRxCmd(24))
				{
					m_timerRun.SetTime(1000u);
					if ((byte)(m_cobRx.GetData()[0] & 0x80) != 0)
					{
						m_nTmpLen = 0;
					}
					int nIndex = 1;
					while (nIndex < m_cobRx.GetDataLen())
					{
						if (m_nTmpLen < 3000)
						{
							byte[] data2 = m_cobRx.GetData();
							ref byte reference = ref m_anTmp[(uint)m_nTmpLen];
							reference = data2[nIndex];
							m_nTmpLen++;
						}
						nIndex++;
					}
					if ((byte)(m_cobRx.GetData()[0] & 0x40) != 0)
					{
						m_nRunStep++;
					}
				}
				if (m_timerRun.GetTime() == 0)
				{
					m_pJob.Error |= TclDeviceServicesClientJob.EError.TimeoutRx;
					Abort();
				}
				break;
			case 3:
				// Layout: a 4-byte time stamp, then for each entry an item index and GetSize bytes
				// of value copied into that item. An item of size 4 takes 5 bytes. Decoding stops
				// at a bad size or at an entry that would run past the data.
				if (m_nTmpLen >= 4)
				{
					m_pJob.MonitorTimeStamp = TclTools.ByteArrayToNative<uint>(m_anTmp, 0);
					int nPos = 4;
					while (nPos < m_nTmpLen)
					{
						byte nItem = m_anTmp[nPos];
						nPos++;
						// An index beyond the monitor list ends the job before the exception is
						// raised.
						if (nItem >= m_Monitor.GetCount())
						{
							JobStop();
							TclException.ThrowIndexOutOfRange("TclDeviceServicesClient::RunGetMonitorItemWatch");
							break;
						}
						int size = m_Monitor[nItem].GetSize();
						byte[] valueData = m_Monitor[nItem].GetValueData();
						if (size < 0 || size > valueData.Length || nPos + size > m_nTmpLen)
						{
							break;
						}
						for (int i = 0; i < size; i++)
						{
							valueData[i] = m_anTmp[nPos];
							nPos++;
						}
					}
				}
				JobStop();
				break;
			}
		}

		/// <summary>
		/// Sends an 8-byte value for one item in two frames: 153 (command 25, bit 7) with the id
		/// and bytes 0 to 3, then 89 (bit 6) with bytes 4 to 7. No reply is awaited.
		/// </summary>
		private void RunSetMonitorItemValue()
		{
			m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
			m_cobTx.SetDataLen(6);
			m_cobTx.GetData()[0] = 153;
			m_cobTx.GetData()[1] = m_pJob.MonitorItemId;
			m_cobTx.GetData()[2] = m_pJob.MonitorItemValue[0];
			m_cobTx.GetData()[3] = m_pJob.MonitorItemValue[1];
			m_cobTx.GetData()[4] = m_pJob.MonitorItemValue[2];
			m_cobTx.GetData()[5] = m_pJob.MonitorItemValue[3];
			m_qTx.Enqueue(m_cobTx);
			m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
			m_cobTx.SetDataLen(5);
			m_cobTx.GetData()[0] = 89;
			m_cobTx.GetData()[1] = m_pJob.MonitorItemValue[4];
			m_cobTx.GetData()[2] = m_pJob.MonitorItemValue[5];
			m_cobTx.GetData()[3] = m_pJob.MonitorItemValue[6];
			m_cobTx.GetData()[4] = m_pJob.MonitorItemValue[7];
			m_qTx.Enqueue(m_cobTx);
			JobStop();
		}

		/// <summary>
		/// Command 26, first answer within 3000, then 1000 per frame. The gathered bytes are
		/// records of 5: an item index and a float value, which is added to that item's trace.
		/// </summary>
		private void RunGetMonitorTrace()
		{
			switch (m_nRunStep)
			{
			case 1:
				m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
				m_cobTx.SetDataLen(1);
				m_cobTx.GetData()[0] = 26;
				m_qTx.Enqueue(m_cobTx);
				m_timerRun.SetTime(3000u);
				m_nRunStep++;
				break;
			case 2:
				if (CheckRxCmd(26))
				{
					m_timerRun.SetTime(1000u);
					if ((byte)(m_cobRx.GetData()[0] & 0x80) != 0)
					{
						m_nTmpLen = 0;
					}
					int nIndex = 1;
					while (nIndex < m_cobRx.GetDataLen())
					{
						if (m_nTmpLen < 3000)
						{
							byte[] data2 = m_cobRx.GetData();
							ref byte reference = ref m_anTmp[(uint)m_nTmpLen];
							reference = data2[nIndex];
							m_nTmpLen++;
						}
						nIndex++;
					}
					if ((byte)(m_cobRx.GetData()[0] & 0x40) != 0)
					{
						m_nRunStep++;
					}
				}
				if (m_timerRun.GetTime() == 0)
				{
					m_pJob.Error |= TclDeviceServicesClientJob.EError.TimeoutRx;
					Abort();
				}
				break;
			case 3:
			{
				int nPos = 0;
				// Only whole records are read: 12 bytes give two records, and the 2 left over are
				// ignored; an index beyond the monitor list stops decoding.
				while (nPos + 5 <= m_nTmpLen)
				{
					byte nItem = m_anTmp[nPos];
					if (nItem >= m_Monitor.GetCount())
					{
						break;
					}
					nPos++;
					float value = TclTools.ByteArrayToNative<float>(m_anTmp, nPos);
					nPos += 4;
					m_Monitor.GetTrace(nItem).Enqueue(value);
				}
				JobStop();
				break;
			}
			}
		}

		/// <summary>
		/// Sends the job's TxTime to the server as command 31 in one byte; this client's own
		/// m_nTxTime is left unchanged.
		/// </summary>
		private void RunSetTxTime()
		{
			m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
			m_cobTx.SetDataLen(2);
			m_cobTx.GetData()[0] = 31;
			m_cobTx.GetData()[1] = m_pJob.TxTime;
			m_qTx.Enqueue(m_cobTx);
			JobStop();
		}

		/// <summary>
		/// One frame with command 35; no reply is awaited.
		/// </summary>
		private void RunCloseConnection()
		{
			m_cobTx.SetId((ushort)(m_pJob.Address | 0x500));
			m_cobTx.SetDataLen(1);
			m_cobTx.GetData()[0] = 35;
			m_qTx.Enqueue(m_cobTx);
			JobStop();
		}

		/// <summary>
		/// Advances the current job by one step, called from both polling methods.
		/// </summary>
		private void Run()
		{
			// At step 0 the next job is taken. A job without a ComChannel raises an exception
			// before it is started, since every step method uses the channel.
			if (m_nRunStep == 0)
			{
				if (m_qJob.Count == 0)
				{
					m_pJob = null;
					return;
				}
				m_pJob = m_qJob.Dequeue();
				if (m_pJob.ComChannel == null)
				{
					TclException.ThrowInvalidOperation("TclDeviceServicesClient: ComChannel of current Job not assigned");
				}
				JobStart();
			}
			// The file layer is fetched on every call, so file steps and Abort always use the
			// platform's current one.
			m_pFileIo = TclPlatform.GetPlatform().GetFileIo();
			switch (m_pJob.Command)
			{
			// A scan (one job per address) and a job with no command probe the link quietly, with
			// half the timeout and no error on timeout: Connected and GetServerId tell who answered.
			case TclDeviceServicesClientJob.ECommand.Undefined:
			case TclDeviceServicesClientJob.ECommand.ScanConnection:
				RunCheckConnection(m_nResponseWaitFactor * 250, false);
				break;
			case TclDeviceServicesClientJob.ECommand.CheckConnection:
				RunCheckConnection(m_nResponseWaitFactor * 500, true);
				break;
			case TclDeviceServicesClientJob.ECommand.ApplicationStart:
				RunApplicationStart();
				break;
			case TclDeviceServicesClientJob.ECommand.ApplicationStop:
				RunApplicationStop();
				break;
			case TclDeviceServicesClientJob.ECommand.Reset:
				RunReset();
				break;
			case TclDeviceServicesClientJob.ECommand.EnterBootloader:
				RunEnterBootloader();
				break;
			case TclDeviceServicesClientJob.ECommand.SetBroadcastAddress:
				RunSetBroadcastAddress();
				break;
			case TclDeviceServicesClientJob.ECommand.FileDownload:
				RunFileDownload();
				break;
			case TclDeviceServicesClientJob.ECommand.FileUpload:
				RunFileUpload();
				break;
			case TclDeviceServicesClientJob.ECommand.FileVerify:
				RunFileVerify();
				break;
			case TclDeviceServicesClientJob.ECommand.FileDelete:
				RunFileDelete();
				break;
			case TclDeviceServicesClientJob.ECommand.GetFileList:
				RunGetFileList();
				break;
			case TclDeviceServicesClientJob.ECommand.GetMessage:
				RunGetMessage();
				break;
			case TclDeviceServicesClientJob.ECommand.SetMessage:
				RunSetMessage();
				break;
			case TclDeviceServicesClientJob.ECommand.ClrMessage:
				RunClrMessage();
				break;
			case TclDeviceServicesClientJob.ECommand.GetDateTime:
				RunGetDateTime();
				break;
			case TclDeviceServicesClientJob.ECommand.SetDateTime:
				RunSetDateTime();
				break;
			case TclDeviceServicesClientJob.ECommand.GetHourMeter:
				RunGetHourMeter();
				break;
			case TclDeviceServicesClientJob.ECommand.SetHourMeter:
				RunSetHourMeter();
				break;
			case TclDeviceServicesClientJob.ECommand.GetTemperature:
				RunGetTemperature();
				break;
			case TclDeviceServicesClientJob.ECommand.GetFwId:
				RunGetFwId();
				break;
			case TclDeviceServicesClientJob.ECommand.GetSetting:
				RunGetSetting();
				break;
			case TclDeviceServicesClientJob.ECommand.SetSetting:
				RunSetSetting();
				break;
			case TclDeviceServicesClientJob.ECommand.GetMemory:
				RunGetMemory();
				break;
			case TclDeviceServicesClientJob.ECommand.SetMemory:
				RunSetMemory();
				break;
			case TclDeviceServicesClientJob.ECommand.GetMonitorItemList:
				RunGetMonitorItemList();
				break;
			case TclDeviceServicesClientJob.ECommand.SetMonitorItemWatch:
				RunSetMonitorItemWatch();
				break;
			case TclDeviceServicesClientJob.ECommand.GetMonitorItemWatch:
				RunGetMonitorItemWatch();
				break;
			case TclDeviceServicesClientJob.ECommand.SetMonitorItemValue:
				RunSetMonitorItemValue();
				break;
			case TclDeviceServicesClientJob.ECommand.GetMonitorTrace:
				RunGetMonitorTrace();
				break;
			case TclDeviceServicesClientJob.ECommand.SetTxTime:
				RunSetTxTime();
				break;
			case TclDeviceServicesClientJob.ECommand.CloseConnection:
				RunCloseConnection();
				break;
			}
		}

		/// <summary>
		/// Disposes the base first, then the monitor, then the job queue; each later dispose sits
		/// in a finally, so it still runs if an earlier one throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				try
				{
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						try
						{
							((IDisposable)m_Monitor).Dispose();
						}
						finally
						{
							((IDisposable)m_qJob).Dispose();
						}
					}
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Sets the buffer sizes the instance constructor allocates; the runtime runs it before the
		/// first instance is built.
		/// </summary>
		static TclDeviceServicesClient()
		{
			SIZE_TMP = 3000;
			SIZE_FILE_BLOCK = 200000;
		}
	}
}
