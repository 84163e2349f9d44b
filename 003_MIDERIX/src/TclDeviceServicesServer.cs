/*
 * Serves the device side of a command protocol carried in CAN frames. ProcessCanRxObject takes
 * frames whose id masked with 0x780 equals 0x500, and RunAtRx dispatches each one by the low 6
 * bits of data byte 0, where bit 7 marks the first frame of a sequence and bit 6 the last. The
 * handlers read or write files, settings, the clock, the hour meter, memory, monitor traces and a
 * byte message stream. Answers are built in m_cobTx with the id own address | 0x480 and queued in
 * m_qTx, and GetCanTxObject hands them out one per call, paced by TxTime. GetCanTxObject also
 * steps the piecewise file checksum and, like Run, drives the transfer timeouts, the expiry of the
 * group address and the fast-write poll. Multi-frame commands keep their state in fields between
 * frames, so their frames must arrive in order.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using ESA0022;


namespace MIDERIX
{
    public partial class       TclDeviceServicesServer : TclDeviceServices
    {
        /// <summary>
        /// A request the host must carry out. RunAtRx sets it for commands 0x01 (Reset), 0x02
        /// (ApplicationStop), 0x03 (ApplicationStart) and 0x23 (CloseConnection), and GetRequest
        /// takes it. Only one is held, so a second such command that arrives before the host polls
        /// replaces the first.
        /// </summary>
        public enum               ERequest
        {
            None,
            Reset,
            ApplicationStart,
            ApplicationStop,
            CloseConnection,
        }

        /// <summary>
        /// Message bytes from the client (command 0x11), kept in arrival order until the host takes
        /// them with RxMessage.
        /// </summary>
        protected readonly        ByteQueue3             m_qMsgRx;

        /// <summary>
        /// Message bytes from the host (TxMessage) that wait for the client to fetch them with
        /// command 0x10; command 0x0F empties it.
        /// </summary>
        protected readonly        LargeByteQueue         m_qMsgTx;

        /// <summary>
        /// Step of the checksum run: 0 idle, 1 reading one piece per call, 2 answer due.
        /// </summary>
        private int               m_nRunStepCheckSum   = 0;
        /// <summary>
        /// Running sum of the piece CRCs; it is reset whenever a run starts.
        /// </summary>
        private UInt32            m_nCheckSum          = 0;
        /// <summary>
        /// Runs for 1500 after most accepted commands; IsServiceBusy reports whether it is still
        /// running.
        /// </summary>
        private readonly TclTimer m_timerServiceBusy   = new TclTimer();
        /// <summary>
        /// Every accepted command restarts it at 5000; when it runs out, RunAtTx sets
        /// m_nAddrBroadcast back to 0.
        /// </summary>
        private readonly TclTimer m_timerResetBroadcastAddress = new TclTimer();
        /// <summary>
        /// Paces GetCanTxObject: no frame is handed out while this timer runs.
        /// </summary>
        private readonly TclTimer m_timerGetCanTxObject = new TclTimer();
        /// <summary>
        /// Pacing interval, in the same units as the timers; set by the property, by SetTxTime or
        /// by command 0x1F.
        /// </summary>
        private UInt32            m_nTxTime            = 0;
        /// <summary>
        /// Own address, 0 to 0x7F. It is matched against the low 7 bits of received ids and ORed
        /// into every reply id.
        /// </summary>
        private Byte              m_nAddr              = 0;
        /// <summary>
        /// Group address from command 0x12, with 0 meaning none. While one is set, frames addressed
        /// to it are accepted as well, and write acknowledgements come only from the device whose
        /// own address equals it.
        /// </summary>
        private Byte              m_nAddrBroadcast     = 0;
        private ERequest          m_eRequest           = ERequest.None;

        /// <summary>
        /// Scratch date and time shared by the RTC get and set, the file date and time set and the
        /// file info answer. For commands 0x08 and 0x38 it carries the date from the first frame to
        /// the last.
        /// </summary>
        private readonly TclDateTime m_dtTmp           = new TclDateTime();

        /// <summary>
        /// Byte count for the memory commands; for 0x14 it counts the bytes collected so far into
        /// m_anTmp.
        /// </summary>
        private int               m_nMemoryLen         = 0;
        private UInt32            m_nMemoryAddr        = 0;
        /// <summary>
        /// Monitor items whose watch flags command 0x17 sets and whose traces command 0x1A drains.
        /// </summary>
        private readonly TclMonitor m_Monitor          = new TclMonitor();
        private Byte              m_nMonitorId         = 0;

        /// <summary>
        /// The WLAN network name and password are built one character per command 6 frame. They
        /// reach the platform only when ESAll is saved, and the two flags below mark which of them
        /// is pending.
        /// </summary>
        private String            m_strWlanNetName     = "";
        private String            m_strWlanNetPassword = "";
        private Boolean           m_bSaveWlanNetName   = false;
        private Boolean           m_bSaveWlanNetPassword = false;

        /// <summary>
        /// Reported to the client in byte 6 of the answer to the connection probe.
        /// </summary>
        private Boolean           m_bAppRunning        = false;

        /// <summary>
        /// Name built from command 0x30 frames; every later file command uses it.
        /// </summary>
        private String            m_strFileName        = "";
        /// <summary>
        /// A single handle serves reading, writing and the checksum run.
        /// </summary>
        private readonly TclFileHandle              m_File    = new TclFileHandle();
        /// <summary>
        /// Fetched from the platform at the start of every received frame. The transmit-side code
        /// (timeouts, checksum) touches it only after a received frame has set a flag or started a
        /// run, so it is set by then.
        /// </summary>
        private TclFileIo         m_pFileIo            = null;
        /// <summary>
        /// Each read or write frame restarts it at m_nFileIoTimeout; when it runs out, RunAtTx ends
        /// the transfer.
        /// </summary>
        private readonly TclTimer m_timerFileIoActive  = new TclTimer();
        private UInt32            m_nFileIoTimeout     = 0;
        /// <summary>
        /// While a read is active, GetCanTxObject applies no pacing, so the read data goes out at
        /// full rate.
        /// </summary>
        private Boolean           m_bFileReadActive    = false;
        private Boolean           m_bFileWriteActive   = false;
        /// <summary>
        /// Set once command 0x1E has armed direct reception; cleared when RunFileWriteFast takes
        /// the completed block.
        /// </summary>
        private Boolean           m_bFileWriteFastActive = false;
        /// <summary>
        /// Number of compressed bytes collected for the current block in m_anFileBlockCompressed.
        /// </summary>
        private Int32             m_nFileBlockLenCompressed = 0;
        /// <summary>
        /// Decompressed bytes in m_anFileBuffer that wait for command 0x3B to write them to the
        /// file; the count must stay below 101000.
        /// </summary>
        private Int32             m_nFileBufferCnt     = 0;
        /// <summary>
        /// Static, so all instances see it: true only while RunFileWriteToMedia is inside the file
        /// write.
        /// </summary>
        public static Boolean     m_bWriteToMediaActive = false;

        /// <summary>
        /// File entries collected at command 0x20 and sent one per command 0x21.
        /// </summary>
        private readonly TclFileInfoQueue m_qFileList   = new TclFileInfoQueue();

        /// <summary>
        /// Optional. Without it the fast write is not offered (command 0x1D reports 0) and command
        /// 0x1E arms nothing.
        /// </summary>
        private TclComDevice      m_pComDevice         = null;

        /// <summary>
        /// These sizes match the literal array sizes below. SIZE_FILE_BUFFER is what command 0x1D
        /// reports to the client, while the overrun checks use the literal 101000, so a change to
        /// the buffer size has to touch all three places.
        /// </summary>
        private static Int32      SIZE_TMP             = 3000;
        /// <summary>
        /// One block: decompressed data for writes, raw data for reads and the pieces of the
        /// checksum run.
        /// </summary>
        private Byte[]            m_anFileBlock        = new Byte[100000];
        /// <summary>
        /// Compressed form of a block. It is also the target of direct reception in the fast write,
        /// which is given its 100000-byte capacity.
        /// </summary>
        private Byte[]            m_anFileBlockCompressed = new Byte[100000];
        private static Int32      SIZE_FILE_BUFFER     = 101000;
        private Byte[]            m_anFileBuffer       = new Byte[101000];
        private static Int32      SIZE_FILE_BLOCK      = 100000;
        private Byte[]            m_anTmp              = new Byte[3000];

        /// <summary>
        /// Setting ids as the client sends them in byte 1 of commands 5 and 6; the values are
        /// TclDeviceServices.SettingSave to SettingWlanNetPassword.
        /// </summary>
        public enum               SelSetting
        {
            ESAll                  = 0,     // save all settings
            ESAddress              = 1,
            ESAutoStart            = 2,
            ESCanBitrate1          = 3,
            ESCanBitrate2          = 4,
            ESDisplayContrast      = 5,
            ESDeviceName           = 6,     // 4 ASCII characters
            ESTcpIpUseDhcp         = 7,
            ESTcpIpAddr            = 8,
            ESTcpIpAddrGateway     = 9,
            ESTcpIpSubNetMask      = 10,
            ESNameUnicode          = 11,
            ESWlanUse              = 12,
            ESWlanTcpIpUseDhcp     = 13,
            ESWlanTcpIpAddr        = 14,
            ESWlanTcpIpAddrGateway = 15,
            ESWlanTcpIpSubNetMask  = 16,
            ESWlanNetEncryption    = 17,
            ESWlanNetName          = 18,
            ESWlanNetPassword      = 19,
        }

        public TclDeviceServicesServer()
        {
            m_qMsgRx = new ByteQueue3();
            m_qMsgTx = new LargeByteQueue();
            // An open transfer is given up after this time without a frame for it; it must outlast
            // the client's longest wait for an answer (7000 ms with ResponseWaitFactor 1).
            m_nFileIoTimeout = 10000;
        }

        /// <summary>
        /// Same check as SetAddress: only 7 id bits carry the address, so a value such as 0x80
        /// throws.
        /// </summary>
        public Byte               Address { 
            get {
                return m_nAddr;
            }
            set {
                if (value > 0x7F)
                {
                    TclException.ThrowArgumentOutOfRange("TclDeviceServices::SetAddress");
                }
                
                m_nAddr = value;
            }
        }
        public UInt32             TxTime          { get { return m_nTxTime; }
                                     set { m_nTxTime = value; } }
        public UInt32             FileIoTimeout   { get { return m_nFileIoTimeout; }
                                     set { m_nFileIoTimeout = value; } }
        public Boolean            AppRunning      { 
            [return: MarshalAs(UnmanagedType.U1)]
                                     get { return m_bAppRunning; }
            [param: MarshalAs(UnmanagedType.U1)] 
                                     set { m_bAppRunning = value; } }
        public TclMonitor         Monitor         { get { return m_Monitor; } }
        public TclComDevice       ComDevice       { get { return m_pComDevice; }
                                     set { m_pComDevice = value; } }

        public Byte               GetAddress()
        {
            return m_nAddr;
        }

        /// <summary>
        /// Same range rule as the Address setter; the value is used unshifted in the reply ids and
        /// in CheckRxCmd.
        /// </summary>
        public void  SetAddress(Byte nAddr)
        {
            if (nAddr > 0x7F)
            {
                TclException.ThrowArgumentOutOfRange("TclDeviceServices::SetAddress");
            }
            
            m_nAddr = nAddr;
        }

        public UInt32          GetTxTime()
        {
            return m_nTxTime;
        }

        public void  SetTxTime(UInt32 nTxTime)
        {
            m_nTxTime = nTxTime;
        }

        public UInt32          GetFileIoTimeout()
        {
            return m_nFileIoTimeout;
        }

        public void  SetFileIoTimeout(UInt32 nFileIoTimeout)
        {
            m_nFileIoTimeout = nFileIoTimeout;
        }

        public TclMonitor      GetMonitor()
        {
            return m_Monitor;
        }

        public void            SetComDevice(TclComDevice pComDevice)
        {
            m_pComDevice = pComDevice;
        }

        public TclComDevice    GetComDevice()
        {
            return m_pComDevice;
        }

        /// <summary>
        /// Accepts frames whose id masked with 0x780 is 0x500, that is ids 0x500 to 0x57F; the low
        /// 7 bits carry the target address that CheckRxCmd tests later. Returns true when the frame
        /// was taken, whether or not a command matched.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean  ProcessCanRxObject(TclCanObject pCanObject)
        {
            if ((pCanObject.GetId() & 1920u) == 1280)
            {
                // The handlers read only m_cobRx, so the frame is copied there before dispatch.
                m_cobRx.CopyFrom(pCanObject);

                RunAtRx();

                // Leaves m_cobRx empty between frames; CheckRxCmd needs at least one data byte to
                // match anything.
                m_cobRx.SetDataLen(0);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The host calls this to fetch the next frame to send. The checksum step and RunAtTx run
        /// on every call, before the pacing test, so timeouts and the checksum keep progressing
        /// while pacing holds frames back.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean  GetCanTxObject(TclCanObject pCanObject)
        {
            RunFileGetCheckSum(false);

            RunAtTx();

            if (m_timerGetCanTxObject.GetTime() != 0)
            {
                return false;
            }
            
            // The timer restarts even when no frame is queued, so a reply queued just afterwards
            // may wait up to one TxTime. Example: with TxTime 10 and an empty queue at this call,
            // the next frame can be taken only once the timer is back at 0.
            m_timerGetCanTxObject.SetTime(m_nTxTime);
            // During a file read the timer stays at 0, so every call can take a frame.
            if (m_bFileReadActive)
            {
                m_timerGetCanTxObject.SetTime(0);
            }

            if (m_qTx.GetCount() == 0)
            {
                return false;
            }

            // One frame per call; the caller has to call again to drain the queue.
            pCanObject.CopyFrom(m_qTx.Dequeue());
            return true;
        }

        /// <summary>
        /// Tests the frame in m_cobRx for one command. The low 7 id bits must be the own or the
        /// group address, byte 0 must exist, and its low 6 bits must equal nCmd; bits 7 and 6 are
        /// the first and last flags. Example: byte 0 = 0xF5 matches 0x35 as a frame that is both
        /// first and last. A frame that does not match has no side effects.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        Boolean  CheckRxCmd(byte nCmd)
        {
            if (((m_cobRx.GetId() & 0x7F) == m_nAddr) || ((m_cobRx.GetId() & 0x7F) == m_nAddrBroadcast))
            {
                if ((m_cobRx.GetDataLen() >= 1) &&
                    ((Byte)(m_cobRx.GetData()[0] & 0x3F) == nCmd))                
                {
                    // Any accepted command keeps the group address alive for 5000 more.
                    m_timerResetBroadcastAddress.SetTime(5000);
                    switch (nCmd)
                    {
                        // The message and trace commands (0x10, 0x11, 0x0F, 0x18, 0x1A) leave the
                        // busy timer alone; every other command marks the service busy for 1500.
                        case 0x10:
                        case 0x11:
                        case 0x0F:
                        case 0x18:
                        case 0x1A: break;
                        default: m_timerServiceBusy.SetTime(1500); break;
                    }

                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// True for 1500 after the last accepted command outside the message and trace group.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean          IsServiceBusy()
        {
            if (m_timerServiceBusy.GetTime() == 0)
            {
                return false;
            }
            
            return true;
        }
                                     
        /// <summary>
        /// Returns the pending request once and clears it, so each request is seen by exactly one
        /// call; returns None when nothing is pending.
        /// </summary>
        public ERequest         GetRequest()
        {
            ERequest eRequest = m_eRequest;
            
            m_eRequest = ERequest.None;
            
            return eRequest;
        }

        /// <summary>
        /// Takes one byte of the client's message stream; when none is queued it returns false and
        /// leaves rData unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean          RxMessage(ref Byte rData)
        {
            if (m_qMsgRx.GetCount() == 0)
            {
                return false;
            }
            rData = m_qMsgRx.Dequeue();
            return true;
        }

        public Int32            GetMessageBufferCountFree()
        {
            return m_qMsgTx.GetCountFree();
        }

        /// <summary>
        /// Bytes queued here leave only when the client sends command 0x10, at most 700 per
        /// request.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean          TxMessage(Byte nData)
        {
            return m_qMsgTx.Enqueue(nData);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean          GetAppRunning()
        {
            return m_bAppRunning;
        }

        public void             SetAppRunning([MarshalAs(UnmanagedType.U1)] Boolean bAppRunning)
        {
            m_bAppRunning = bAppRunning;
        }

        /// <summary>
        /// Answers the client's probe: the platform id, the first 4 characters of the device name
        /// (0 where the name is shorter) and whether the application runs.
        /// </summary>
        private void  RunCheckConnection()
        {
            // Byte 0 is the bare command 0x00, with neither the first nor the last flag.
            m_cobTx.SetId((UInt32)(m_nAddr | 0x480));
            m_cobTx.SetDataLen(7);
            m_cobTx.GetData()[0] = 0x00;
            m_cobTx.GetData()[1] = (Byte)TclPlatform.GetPlatform().GetId();

            String strName = TclPlatform.GetPlatform().GetName().Value;
            if (strName == null)
            {
                strName = "";
            }
            for (int i = 0; i < 4; i++)
            {
                // Characters are cut to their low byte. A name of 2 characters gives two bytes
                // followed by two zeros, and a null name gives four zeros.
                m_cobTx.GetData()[i + 2] = (i < strName.Length) ? (Byte)strName[i] : (Byte)0;
            }

            m_cobTx.GetData()[6] = (Byte)(m_bAppRunning ? 1 : 0);
            m_qTx.Enqueue(m_cobTx);
        }

        /// <summary>
        /// Queues size, date, time and attributes as one frame each, field id in byte 1, each
        /// value low byte first; the attributes frame is the last (bit 6). The first frame keeps
        /// the command byte already in m_cobTx, later ones have bit 7 cleared.
        /// </summary>
        private void  TxFileInfo(UInt32 nSize, TclDateTime pDateTime, Byte nAttributes)
        {
            m_cobTx.SetDataLen(6);
            m_cobTx.GetData()[1] = FileInfoSize;
            m_cobTx.GetData()[2] = (Byte)(nSize);
            m_cobTx.GetData()[3] = (Byte)(nSize >> 8);
            m_cobTx.GetData()[4] = (Byte)(nSize >> 16);
            m_cobTx.GetData()[5] = (Byte)(nSize >> 24);
            m_qTx.Enqueue(m_cobTx);
            // Cleared after the first frame, so the client sees only one start of the sequence.
            m_cobTx.GetData()[0] &= 0x7F;

            // Length 8 also stays in force for the time frame below.
            m_cobTx.SetDataLen(8);
            m_cobTx.GetData()[1] = FileInfoDate;
            m_cobTx.GetData()[2] = (Byte)(pDateTime.GetYear());
            m_cobTx.GetData()[3] = (Byte)(pDateTime.GetYear() >> 8);
            m_cobTx.GetData()[4] = (Byte)(pDateTime.GetMonth());
            m_cobTx.GetData()[5] = (Byte)(pDateTime.GetMonth() >> 8);
            m_cobTx.GetData()[6] = (Byte)(pDateTime.GetDay());
            m_cobTx.GetData()[7] = (Byte)(pDateTime.GetDay() >> 8);
            m_qTx.Enqueue(m_cobTx);

            m_cobTx.GetData()[1] = FileInfoTime;
            m_cobTx.GetData()[2] = (Byte)(pDateTime.GetHour());
            m_cobTx.GetData()[3] = (Byte)(pDateTime.GetHour() >> 8);
            m_cobTx.GetData()[4] = (Byte)(pDateTime.GetMinute());
            m_cobTx.GetData()[5] = (Byte)(pDateTime.GetMinute() >> 8);
            m_cobTx.GetData()[6] = (Byte)(pDateTime.GetSecond());
            m_cobTx.GetData()[7] = (Byte)(pDateTime.GetSecond() >> 8);
            m_qTx.Enqueue(m_cobTx);

            m_cobTx.SetDataLen(3);
            // Bit 6 marks the attributes frame as the last frame of the entry.
            m_cobTx.GetData()[0] |= 0x40;
            m_cobTx.GetData()[1] = FileInfoAttributes;
            m_cobTx.GetData()[2] = nAttributes;
            m_qTx.Enqueue(m_cobTx);
        }

        /// <summary>
        /// Sends the next entry of the list taken at command 0x20: the name in frames of up to 6
        /// characters (the first with bit 7), then size, date, time and attributes. With no entry
        /// left one frame with field FileInfoReady and bit 6 ends the list.
        /// </summary>
        private void  RunGetFileInfoNext()
        {
            m_cobTx.SetId((UInt32)(m_nAddr | 0x480));

            TclFileInfo fi = m_qFileList.Dequeue();
            if (fi == null)
            {
                // 0xE1 is command 0x21 with both the first (0x80) and the last (0x40) flag, so the
                // whole answer is this one frame.
                m_cobTx.SetDataLen(2);
                m_cobTx.GetData()[0] = 0xE1;
                m_cobTx.GetData()[1] = FileInfoReady;
                m_qTx.Enqueue(m_cobTx);
                return;
            }

            String strName = fi.GetName();
            Int32 nLen = strName.Length;
            Int32 nPos = 0;
            // 0xA1 is command 0x21 with the first flag. Bit 6 is set only by TxFileInfo, on the
            // attributes frame, so name, size, date, time and attributes form one sequence.
            m_cobTx.GetData()[0] = 0xA1;
            m_cobTx.GetData()[1] = FileInfoName;
            // The do-while sends at least one frame, so an empty name gives a frame that holds
            // just the field id. Example: an 8-character name goes out as 6 characters, then 2.
            do
            {
                Int32 nLoop = (nLen >= 6) ? 6 : nLen;
                m_cobTx.SetDataLen((Byte)(nLoop + 2));
                for (Int32 i = 0; i < nLoop; i++)
                {
                    // Each character is cut to its low byte.
                    m_cobTx.GetData()[i + 2] = (Byte)strName[nPos];
                    nPos++;
                }
                nLen -= nLoop;
                m_qTx.Enqueue(m_cobTx);
                m_cobTx.GetData()[0] &= 0x7F;
            }
            while (nLen != 0);

            TxFileInfo(fi.GetSize(), fi.GetDateTime(), (Byte)fi.GetAttributes());
        }

        /// <summary>
        /// Size, date, time and attributes of the named file. A file that is not there gets no
        /// answer; the client's wait for it ends the job.
        /// </summary>
        private void  RunFileGetFileInfo()
        {
            if (!m_pFileIo.GetDateTime(m_strFileName, m_dtTmp))
            {
                return;
            }

            // Starts at 0, which is what is sent if GetAttributes leaves it unchanged.
            TclFileIo.EAttributes eAttributes = (TclFileIo.EAttributes)0;
            m_pFileIo.GetAttributes(m_strFileName, ref eAttributes);

            m_cobTx.SetId((UInt32)(m_nAddr | 0x480));
            // 0xB7 is command 0x37 with the first flag; TxFileInfo adds the last flag to the
            // attributes frame.
            m_cobTx.GetData()[0] = 0xB7;
            TxFileInfo(m_pFileIo.GetSize(m_strFileName), m_dtTmp, (Byte)eAttributes);
        }

        /// <summary>
        /// Checksum of the named file as the client computes it: the sum of the CRC-16 of each
        /// 1000-byte piece. Started by command 0x3A, it reads one piece per call (every
        /// GetCanTxObject), so a long file does not hold up the frames. A file that cannot be
        /// opened gives 0, as on the client.
        /// </summary>
        private void  RunFileGetCheckSum(Boolean bStart)
        {
            // A start only opens the file and arms the run; no piece is read in this call. If the
            // open fails, the run goes straight to the answer step with sum 0.
            if (bStart)
            {
                m_nCheckSum = 0;
                m_nRunStepCheckSum = 1;
                if (!m_pFileIo.Open(m_File, m_strFileName, TclFileIo.EFileOpenMode.OpenRead))
                {
                    m_nRunStepCheckSum = 2;
                }
                return;
            }

            switch (m_nRunStepCheckSum)
            {
                // Step 1 reads one 1000-byte piece per call. Example: a 2500-byte file takes reads
                // of 1000, 1000 and 500, a fourth read returns 0 and closes the file, and the next
                // call sends the sum, five calls in all.
                case 1:
                {
                    UInt32 nCnt = m_pFileIo.Read(m_File, m_anFileBlock, 1000);
                    if (nCnt != 0)
                    {
                        m_nCheckSum += TclTools.GetCrc16(m_anFileBlock, 0, (Int32)nCnt);
                        break;
                    }
                    m_pFileIo.Close(m_File);
                    m_nRunStepCheckSum = 2;
                    break;
                }
                // Step 2 sends 0x3A without flags, with the sum low byte first, and returns the
                // run to idle.
                case 2:
                {
                    m_cobTx.SetId((UInt32)(m_nAddr | 0x480));
                    m_cobTx.SetDataLen(5);
                    m_cobTx.GetData()[0] = 0x3A;
                    m_cobTx.GetData()[1] = (Byte)(m_nCheckSum);
                    m_cobTx.GetData()[2] = (Byte)(m_nCheckSum >> 8);
                    m_cobTx.GetData()[3] = (Byte)(m_nCheckSum >> 16);
                    m_cobTx.GetData()[4] = (Byte)(m_nCheckSum >> 24);
                    m_qTx.Enqueue(m_cobTx);
                    m_nRunStepCheckSum = 0;
                    break;
                }
                default: break;
            }
        }

        /// <summary>
        /// Answers command 5 with the setting asked for in byte 1 (byte 2 is the index, as for
        /// command 6): the id again in byte 1, the value low byte first in bytes 2 to 5. The device
        /// name gives its first 4 characters, the WLAN name the character at the index (0 past its
        /// end); save and the WLAN password give 0.
        /// </summary>
        private void  RunGetSetting()
        {
            // Byte 2 serves as the index for ESNameUnicode (0 to 63, otherwise the value is 0) and
            // for ESWlanNetName.
            Byte nSetting = m_cobRx.GetData()[1];
            Byte nNameIndex = m_cobRx.GetData()[2];
            TclPlatform pPlatform = TclPlatform.GetPlatform();

            // Ids without a case here, unknown ones included, answer 0.
            Int32 iValue = 0;
            switch (nSetting)
            {
                case (Byte)SelSetting.ESAddress:         iValue = pPlatform.GetAddress().Value; break;
                case (Byte)SelSetting.ESAutoStart:       iValue = pPlatform.GetAutoStart().Value ? 1 : 0; break;
                case (Byte)SelSetting.ESCanBitrate1:     iValue = (Int32)pPlatform.GetBitrateCan1().Value; break;
                case (Byte)SelSetting.ESCanBitrate2:     iValue = (Int32)pPlatform.GetBitrateCan2().Value; break;
                case (Byte)SelSetting.ESDisplayContrast: iValue = pPlatform.GetDisplayContrast().Value; break;
                case (Byte)SelSetting.ESDeviceName:
                {
                    String strName = pPlatform.GetName().Value;
                    for (int i = 0; (strName != null) && (i < 4) && (i < strName.Length); i++)
                    {
                        // Packs character i into byte i. Example: the name "AB" gives 0x00004241.
                        iValue |= ((Int32)(Byte)strName[i]) << (8 * i);
                    }
                    break;
                }
                case (Byte)SelSetting.ESTcpIpUseDhcp:         iValue = pPlatform.GetTcpIpUseDhcp().Value ? 1 : 0; break;
                case (Byte)SelSetting.ESTcpIpAddr:            iValue = (Int32)pPlatform.GetTcpIpAddr().Value; break;
                case (Byte)SelSetting.ESTcpIpAddrGateway:     iValue = (Int32)pPlatform.GetTcpIpAddrGateway().Value; break;
                case (Byte)SelSetting.ESTcpIpSubNetMask:      iValue = (Int32)pPlatform.GetTcpIpSubNetMask().Value; break;
                case (Byte)SelSetting.ESNameUnicode:
                {
                    if (nNameIndex < 64)
                    {
                        iValue = pPlatform.GetNameUnicode(nNameIndex).Value;
                    }
                    break;
                }
                case (Byte)SelSetting.ESWlanUse:              iValue = pPlatform.GetWlanUse().Value ? 1 : 0; break;
                case (Byte)SelSetting.ESWlanTcpIpUseDhcp:     iValue = pPlatform.GetWlanTcpIpUseDhcp().Value ? 1 : 0; break;
                case (Byte)SelSetting.ESWlanTcpIpAddr:        iValue = (Int32)pPlatform.GetWlanTcpIpAddr().Value; break;
                case (Byte)SelSetting.ESWlanTcpIpAddrGateway: iValue = (Int32)pPlatform.GetWlanTcpIpAddrGateway().Value; break;
                case (Byte)SelSetting.ESWlanTcpIpSubNetMask:  iValue = (Int32)pPlatform.GetWlanTcpIpSubNetMask().Value; break;
                case (Byte)SelSetting.ESWlanNetEncryption:    iValue = pPlatform.GetWlanNetEncryption().Value; break;
                case (Byte)SelSetting.ESWlanNetName:
                {
                    String strName = pPlatform.GetWlanNetName().Value;
                    if ((strName != null) && (nNameIndex < strName.Length))
                    {
                        // One UTF-16 code unit, so only bytes 2 and 3 can be nonzero.
                        iValue = strName[nNameIndex];
                    }
                    break;
                }
                default: break;
            }

            m_cobTx.SetId((UInt32)(m_nAddr | 0x480));
            m_cobTx.SetDataLen(6);
            m_cobTx.GetData()[0] = 0x05;
            m_cobTx.GetData()[1] = nSetting;
            m_cobTx.GetData()[2] = (Byte)(iValue);
            m_cobTx.GetData()[3] = (Byte)(iValue >> 8);
            m_cobTx.GetData()[4] = (Byte)(iValue >> 16);
            m_cobTx.GetData()[5] = (Byte)(iValue >> 24);
            m_qTx.Enqueue(m_cobTx);
        }

        /// <summary>
        /// Sends up to 700 queued bytes, which is 100 frames of 7; any bytes beyond that stay for
        /// the next command 0x10.
        /// </summary>
        private void  RunGetMessage()
        {
            UInt32 nLen = (UInt32)m_qMsgTx.GetCount();
            if (nLen > 700) nLen = 700;

            m_cobTx.SetId((UInt32)(m_nAddr | 0x480));
            // 0x90 is command 0x10 with the first flag.
            m_cobTx.GetData()[0] = 0x90;
            // At least one frame goes out: with an empty queue it carries no data and both flags
            // (0xD0). Example: 20 bytes give frames of 7, 7 and 6, the last with bit 6.
            do
            {
                Byte nLoop = 0;
                if (nLen >= 7)
                {
                    nLoop = 7;  
                }
                else
                {
                    nLoop = (Byte)(nLen);
                }

                m_cobTx.SetDataLen((Byte)(nLoop+1));
                for (Byte n = 0; n < nLoop; n++)
                {
                    m_cobTx.GetData()[n+1] = m_qMsgTx.Dequeue();
                }

                nLen -= nLoop;
                if (nLen == 0)
                {
                    m_cobTx.GetData()[0] |= 0x40;
                }
                
                m_qTx.Enqueue(m_cobTx);
                
                // Only the first frame keeps bit 7.
                m_cobTx.GetData()[0] &= 0x7F;
            }
            while (nLen != 0);
        }
        
        /// <summary>
        /// Every data byte after byte 0 goes into the message queue. The first and last flags are
        /// not examined, so frames are simply appended.
        /// </summary>
        private void  RunSetMessage()
        {
            for (int i = 1; i < m_cobRx.GetDataLen(); i++)
            {
                m_qMsgRx.Enqueue(m_cobRx.GetData()[i]);
            }
        }

        /// <summary>
        /// A frame with bit 7 starts a new name; without it the characters are appended to the
        /// current name. Example: a 9-character name arrives as 7 characters, then 2.
        /// </summary>
        private void  RunFileName()
        {
            if ((m_cobRx.GetData()[0] & 0x80) != 0)
            {
                m_strFileName = "";
            }

            for (int i = 1; i < m_cobRx.GetDataLen(); i++)
            {
                // Each byte becomes one character with a code from 0 to 255.
                m_strFileName += (char)m_cobRx.GetData()[i];
            }
        }

        /// <summary>
        /// Bytes 1 to 4 form a 32-bit value, low byte first. It is passed as Read's third argument,
        /// the same argument through which the checksum run asks for 1000-byte pieces.
        /// </summary>
        private void  RunFileRead()
        {
            UInt32 uiFilePos = 0;
            uiFilePos |= (UInt32)m_cobRx.GetData()[1];
            uiFilePos |= ((UInt32)m_cobRx.GetData()[2]) << 8;
            uiFilePos |= ((UInt32)m_cobRx.GetData()[3]) << 16;
            uiFilePos |= ((UInt32)m_cobRx.GetData()[4]) << 24;

            UInt32 nCnt = m_pFileIo.Read(m_File, m_anFileBlock, uiFilePos);
            
            UInt32 nPos = 0;

            m_cobTx.SetId((UInt32)(m_nAddr | 0x480));
            // When nothing was read, a single frame 0x74 (command 0x34 with the last flag and no
            // data) tells the client the file is done.
            if (nCnt == 0)
            {
                m_cobTx.SetDataLen(1);
                m_cobTx.GetData()[0] = 0x74;
                m_qTx.Enqueue(m_cobTx);
            }
            else
            {
                // The data goes out compressed, in 7-byte pieces: the first frame is 0xB4 and the
                // last carries bit 6. Example: 17 compressed bytes give frames of 7, 7 and 3 bytes
                // whose byte 0 is 0xB4, 0x34 and 0x74.
                m_cobTx.GetData()[0] = 0xB4;

                UInt16 usLen = (UInt16)TclTools.Compress(m_anFileBlockCompressed, m_anFileBlock, (Int32)nCnt);            
                do
                {
                    UInt16 usLoop = 0;
                    if (usLen < 7)
                    {
                        usLoop = usLen;
                    }
                    else
                    {
                        usLoop = 7;
                    }
                    
                    m_cobTx.SetDataLen((Byte)(usLoop+1));
                    usLen -= usLoop;
                    
                    for (UInt16 i = 0; i < usLoop; i++)
                    {
                        m_cobTx.GetData()[i+1] = m_anFileBlockCompressed[nPos];
                        nPos++;
                    }
                    
                    if (usLen == 0)
                    {
                        m_cobTx.GetData()[0] |= 0x40;
                    }
                    
                    m_qTx.Enqueue(m_cobTx);
                    
                    m_cobTx.GetData()[0] &= 0x7F;
                }
                while (usLen != 0);
            }

            // Set even after a zero read, so the file stays open until command 0x33 arrives or the
            // read timeout fires.
            m_bFileReadActive = true;
            m_timerFileIoActive.SetTime(m_nFileIoTimeout);
        }

        /// <summary>
        /// Command 0x35 frames carry one compressed block in pieces: bit 7 starts the block, and
        /// bit 6 ends it and triggers decompression. Only the completed block is acknowledged, not
        /// each frame.
        /// </summary>
        private void  RunFileWrite()
        {
            if ((m_cobRx.GetData()[0] & 0x80) != 0)
            {
                m_nFileBlockLenCompressed = 0;
            }

            for (int iData = 1; iData < m_cobRx.GetDataLen(); iData++)
            {
                // Bytes past 100000 are dropped one at a time, each raising error 16 and adding a
                // log line.
                if (m_nFileBlockLenCompressed < 100000)
                {
                    m_anFileBlockCompressed[m_nFileBlockLenCompressed] = m_cobRx.GetData()[iData];
                    m_nFileBlockLenCompressed++;
                }
                else
                {
                    SetError(16);

                    TclLog.AddMessage("SwBufOverrunRx at TclDeviceServicesServer::RunFileWrite[1]\n");
                }
            }

            if ((m_cobRx.GetData()[0] & 0x40) != 0)
            {
                int nLen = TclTools.Decompress(m_anFileBlock, m_anFileBlockCompressed, m_nFileBlockLenCompressed);
                // The buffer must stay below 101000 bytes. Example: with 100000 bytes held, a
                // block that decompresses to 1000 bytes gives 101000, so it is dropped with error
                // 16; the acknowledgement below still goes out.
                if (((m_nFileBufferCnt) + nLen) >= 101000)
                {
                    SetError(16);

                    TclLog.AddMessage("SwBufOverrunRx at TclDeviceServicesServer::RunFileWrite[2]\n");
                }
                else
                {
                    for (int i = 0; i < nLen; i++)
                    {
                        m_anFileBuffer[m_nFileBufferCnt] = m_anFileBlock[i];
                        m_nFileBufferCnt++;
                    }
                }

                // While a group address is active, only the device whose own address equals it
                // acknowledges, so a group write gets one answer. Example: group 5 and devices 5,
                // 6 and 7: only device 5 answers.
                Byte nAddrBroadcast = m_nAddrBroadcast;
                if (nAddrBroadcast == 0 || m_nAddr == nAddrBroadcast)
                {
                    m_cobTx.SetId((UInt32)(m_nAddr | 0x480));
                    m_cobTx.SetDataLen(1);
                    m_cobTx.GetData()[0] = 0x35;
                                    
                    m_qTx.Enqueue(m_cobTx);
                }
            }

            // Every frame, not only the last one, restarts the write timeout.
            m_bFileWriteActive = true;
            m_timerFileIoActive.SetTime(m_nFileIoTimeout);
        }

        /// <summary>
        /// Polled from RunAtTx. Once the direct reception armed by command 0x1E is complete, the
        /// received bytes are handled like a finished command 0x35 block: they are decompressed,
        /// appended to m_anFileBuffer and acknowledged with 0x35.
        /// </summary>
        private void  RunFileWriteFast()
        {
            if (!m_bFileWriteFastActive)
            {
                return;
            }

            if (!m_pComDevice.IsDirectRxCompleted())
            {
                return;
            }
            m_bFileWriteFastActive = false;

            // Command 0x1E set m_nFileBlockLenCompressed to 0, so this sum is the received count.
            int nLenBuffer = m_nFileBlockLenCompressed + (int)m_pComDevice.GetDirectRxCntReceived();
            m_nFileBlockLenCompressed = nLenBuffer;

            int nLen = TclTools.Decompress(m_anFileBlock, m_anFileBlockCompressed, nLenBuffer);
            if ((m_nFileBufferCnt + nLen) >= 101000)
            {
                SetError(16);

                TclLog.AddMessage("SwBufOverrunRx at TclDeviceServicesServer::RunFileWriteFast\n");
            }
            else
            {
                for (int i = 0; i < nLen; i++)
                {
                    m_anFileBuffer[m_nFileBufferCnt] = m_anFileBlock[i];
                    m_nFileBufferCnt++;
                }
            }

            Byte nAddrBroadcast = m_nAddrBroadcast;
            if (nAddrBroadcast == 0 || m_nAddr == nAddrBroadcast)
            {
                m_cobTx.SetId((UInt32)(m_nAddr | 0x480));
                m_cobTx.SetDataLen(1);
                m_cobTx.GetData()[0] = 0x35;
                                
                m_qTx.Enqueue(m_cobTx);
            }

            m_bFileWriteActive = true;
            m_timerFileIoActive.SetTime(m_nFileIoTimeout);
        }

        /// <summary>
        /// Writes all buffered bytes to the open file and empties the buffer whatever the write
        /// returns. Bytes never flushed this way are not written: command 0x33 closes without them,
        /// and the next 0x32 discards them.
        /// </summary>
        private void  RunFileWriteToMedia()
        {
            m_bWriteToMediaActive = true;
            m_pFileIo.Write(m_File, m_anFileBuffer, (UInt32)(m_nFileBufferCnt));
            m_bWriteToMediaActive = false;

            m_nFileBufferCnt = 0;
        }

        /// <summary>
        /// The frame with bit 7 stores the date in m_dtTmp. The frame with bit 6 stores the time
        /// and then sets the date and time on the file named by m_strFileName. Commands 0x07 and
        /// 0x37 also pass m_dtTmp to date getters, so they should not come between the two frames.
        /// </summary>
        private void  RunFileSetDateTime()
        {
            if ((m_cobRx.GetData()[0] & 0x80) != 0)
            {
                m_dtTmp.SetYear((UInt16)((m_cobRx.GetData()[2] << 8) | m_cobRx.GetData()[1]));
                m_dtTmp.SetMonth((UInt16)((m_cobRx.GetData()[4] << 16) | m_cobRx.GetData()[3]));
                m_dtTmp.SetDay((UInt16)((m_cobRx.GetData()[6] << 24) | m_cobRx.GetData()[5]));
            }

            if ((m_cobRx.GetData()[0] & 0x40) != 0)
            {
                m_dtTmp.SetHour((UInt16)((m_cobRx.GetData()[2] << 8) | m_cobRx.GetData()[1]));
                m_dtTmp.SetMinute((UInt16)((m_cobRx.GetData()[4] << 16) | m_cobRx.GetData()[3]));
                m_dtTmp.SetSecond((UInt16)((m_cobRx.GetData()[6] << 24) | m_cobRx.GetData()[5]));

                m_pFileIo.SetDateTime(m_strFileName, m_dtTmp);
            }
        }

        /// <summary>
        /// Sends two frames: 0x87 (command 0x07 with the first flag) with year, month and day, then
        /// 0x47 (last flag) with hour, minute and second. Each value is 16 bits, low byte first,
        /// and length 7 holds for both frames.
        /// </summary>
        private void  RunGetDateTime()
        {
            m_cobTx.SetId((UInt32)(m_nAddr | 0x480));
            m_cobTx.SetDataLen(7);
            
            TclPlatform.GetPlatform().GetRtc().GetDateTime(m_dtTmp);

            m_cobTx.GetData()[0] = 0x87;
            m_cobTx.GetData()[1] = (Byte)(m_dtTmp.GetYear());
            m_cobTx.GetData()[2] = (Byte)(m_dtTmp.GetYear() >> 8);
            m_cobTx.GetData()[3] = (Byte)(m_dtTmp.GetMonth());
            m_cobTx.GetData()[4] = (Byte)(m_dtTmp.GetMonth() >> 8);
            m_cobTx.GetData()[5] = (Byte)(m_dtTmp.GetDay());
            m_cobTx.GetData()[6] = (Byte)(m_dtTmp.GetDay() >> 8);
            m_qTx.Enqueue(m_cobTx);

            m_cobTx.GetData()[0] = 0x47;
            m_cobTx.GetData()[1] = (Byte)(m_dtTmp.GetHour());
            m_cobTx.GetData()[2] = (Byte)(m_dtTmp.GetHour() >> 8);
            m_cobTx.GetData()[3] = (Byte)(m_dtTmp.GetMinute());
            m_cobTx.GetData()[4] = (Byte)(m_dtTmp.GetMinute() >> 8);
            m_cobTx.GetData()[5] = (Byte)(m_dtTmp.GetSecond());
            m_cobTx.GetData()[6] = (Byte)(m_dtTmp.GetSecond() >> 8);
            m_qTx.Enqueue(m_cobTx);
        }
        
        /// <summary>
        /// Same two-frame layout as the file date and time; the clock is set only when the time
        /// frame arrives.
        /// </summary>
        private void  RunSetDateTime()
        {
            if ((m_cobRx.GetData()[0] & 0x80) != 0)
            {
                m_dtTmp.SetYear((UInt16)((m_cobRx.GetData()[2] << 8) | m_cobRx.GetData()[1]));
                m_dtTmp.SetMonth((UInt16)((m_cobRx.GetData()[4] << 16) | m_cobRx.GetData()[3]));
                m_dtTmp.SetDay((UInt16)((m_cobRx.GetData()[6] << 24) | m_cobRx.GetData()[5]));
            }

            if ((m_cobRx.GetData()[0] & 0x40) != 0)
            {
                m_dtTmp.SetHour((UInt16)((m_cobRx.GetData()[2] << 8) | m_cobRx.GetData()[1]));
                m_dtTmp.SetMinute((UInt16)((m_cobRx.GetData()[4] << 16) | m_cobRx.GetData()[3]));
                m_dtTmp.SetSecond((UInt16)((m_cobRx.GetData()[6] << 24) | m_cobRx.GetData()[5]));

                TclPlatform.GetPlatform().GetRtc().SetDateTime(m_dtTmp);
            }
        }

        /// <summary>
        /// Single frame 0x09: hours as 32 bits low byte first, then minutes, then seconds; all zero
        /// when the platform has no hour meter.
        /// </summary>
        private void  RunGetHourMeter()
        {
            m_cobTx.SetId((UInt32)(m_nAddr | 0x480));
            m_cobTx.SetDataLen(7);
            m_cobTx.GetData()[0] = 0x09;

            UInt32 nHours = 0;
            Byte nMinutes = 0;
            Byte nSeconds = 0;

            TclHourMeter pHourMeter = TclPlatform.GetPlatform().GetHourMeter();
            if (pHourMeter != null)
            {
                nHours = pHourMeter.GetHours();
                nMinutes = pHourMeter.GetMinutes();
                nSeconds = pHourMeter.GetSeconds();
            }

            m_cobTx.GetData()[1] = (Byte)(nHours);
            m_cobTx.GetData()[2] = (Byte)(nHours >> 8);
            m_cobTx.GetData()[3] = (Byte)(nHours >> 16);
            m_cobTx.GetData()[4] = (Byte)(nHours >> 24);
            m_cobTx.GetData()[5] = nMinutes;
            m_cobTx.GetData()[6] = nSeconds;
            m_qTx.Enqueue(m_cobTx);
        }

        /// <summary>
        /// Same layout as the answer to 0x09, and the values are saved at once. There is no reply,
        /// and without an hour meter the frame is ignored.
        /// </summary>
        private void  RunSetHourMeter()
        {
            UInt32 Hours = m_cobRx.GetData()[1];
            Hours |= ((UInt32)m_cobRx.GetData()[2]) << 8;
            Hours |= ((UInt32)m_cobRx.GetData()[3]) << 16;
            Hours |= ((UInt32)m_cobRx.GetData()[4]) << 24;

            TclHourMeter pHourMeter = TclPlatform.GetPlatform().GetHourMeter();
            if (pHourMeter != null)
            {
                pHourMeter.SetHours(Hours);
                pHourMeter.SetMinutes(m_cobRx.GetData()[5]);
                pHourMeter.SetSeconds(m_cobRx.GetData()[6]);

                pHourMeter.Save();
            }
        }
        
        /// <summary>
        /// Signed 16-bit value, low byte first. Example: -5 is sent as 0xFB 0xFF.
        /// </summary>
        private void  RunGetTemperature()
        {
            m_cobTx.SetId((UInt32)(m_nAddr | 0x480));
            m_cobTx.SetDataLen(3);
            m_cobTx.GetData()[0] = 0x0B;

            Int16 sTemperature = TclPlatform.GetPlatform().GetTemperature();
            m_cobTx.GetData()[1] = (Byte)(sTemperature);
            m_cobTx.GetData()[2] = (Byte)(sTemperature >> 8);
            m_qTx.Enqueue(m_cobTx);
        }

        /// <summary>
        /// nS1274 selects the answer: 6 for command 0x0C, 7 for 0x0D, anything else (0 from 0x0E)
        /// for 0x0E. Commands 0x0C and 0x0D answer the fixed id 0x4F8 with version 2 or 3. Command
        /// 0x0E answers the platform firmware's id and version, or zeros when there is no firmware.
        /// </summary>
        private void  RunGetFwId(Int32 nS1274)
        {
            m_cobTx.SetId((UInt32)(m_nAddr | 0x480));
            m_cobTx.SetDataLen(5);
            if (nS1274 == 6)
            {
                m_cobTx.GetData()[0] = 0x0C;
            }
            else if (nS1274 == 7)
            {
                m_cobTx.GetData()[0] = 0x0D;
            }
            else
            {
                m_cobTx.GetData()[0] = 0x0E;
            }
            
            UInt16 usId = 0;
            UInt16 usVer = 0;

            if (TclPlatform.GetPlatform().GetFirmware() != null)
            {
                usId = TclPlatform.GetPlatform().GetFirmware().GetId();
                usVer = TclPlatform.GetPlatform().GetFirmware().GetVer();
            }

            // The fixed values replace whatever was read above.
            if (nS1274 == 6)
            {
                usId = 0x4F8;
                usVer = 2;
            }
            else if (nS1274 == 7)
            {
                usId = 0x4F8;
                usVer = 3;
            }

            m_cobTx.GetData()[1] = (Byte)(usId);
            m_cobTx.GetData()[2] = (Byte)(usId >> 8);
            m_cobTx.GetData()[3] = (Byte)(usVer);
            m_cobTx.GetData()[4] = (Byte)(usVer >> 8);
            m_qTx.Enqueue(m_cobTx);
        }

        /// <summary>
        /// Sends two frames. The first, 0x9D (first flag), has byte 1 set when the com device
        /// supports direct reception and carries its receive buffer size in bytes 2 to 5. The
        /// second, 0x5D (last flag), carries the file buffer size. Without a com device, byte 1 and
        /// the receive size are both 0.
        /// </summary>
        private void  RunGetFileWriteInfo()
        {
            m_cobTx.SetId((UInt32)(m_nAddr | 0x480));
            m_cobTx.SetDataLen(8);
            m_cobTx.GetData()[0] = 0x9D;
            
            if (m_pComDevice != null)
            {
                if (m_pComDevice.IsDirectRxSupported())
                {
                    m_cobTx.GetData()[1] = 1;
                }
                else
                {
                    m_cobTx.GetData()[1] = 0;
                }
            }
            else
            {
                m_cobTx.GetData()[1] = 0;
            }
            UInt32 uiSize = (m_pComDevice != null) ? (UInt32)m_pComDevice.GetRxBufferSize() : 0;
            m_cobTx.GetData()[2] = (Byte)(uiSize);
            m_cobTx.GetData()[3] = (Byte)(uiSize >> 8);
            m_cobTx.GetData()[4] = (Byte)(uiSize >> 16);
            m_cobTx.GetData()[5] = (Byte)(uiSize >> 24);
            m_cobTx.GetData()[6] = 0;
            m_cobTx.GetData()[7] = 0;
            m_qTx.Enqueue(m_cobTx);

            m_cobTx.GetData()[0] = 0x5D;
            m_cobTx.GetData()[1] = 0;
            // 101000 goes out as 0x88 0x8A 0x01 0x00.
            m_cobTx.GetData()[2] = (Byte)(SIZE_FILE_BUFFER);
            m_cobTx.GetData()[3] = (Byte)(SIZE_FILE_BUFFER >> 8);
            m_cobTx.GetData()[4] = (Byte)(SIZE_FILE_BUFFER >> 16);
            m_cobTx.GetData()[5] = (Byte)(SIZE_FILE_BUFFER >> 24);
            m_cobTx.GetData()[6] = 0;
            m_cobTx.GetData()[7] = 0;
            m_qTx.Enqueue(m_cobTx);
        }

        /// <summary>
        /// Bytes 1 to 4 give the length the client will send directly, low byte first. The com
        /// device receives it into m_anFileBlockCompressed and is given its capacity of 100000. The
        /// acknowledgement 0x1E goes out even without a com device; then nothing is armed and
        /// RunFileWriteFast never runs.
        /// </summary>
        private void  RunSetFileWriteFastSize()
        {
            UInt32 nLen = m_cobRx.GetData()[1];
            nLen |= ((UInt32)m_cobRx.GetData()[2]) << 8;
            nLen |= ((UInt32)m_cobRx.GetData()[3]) << 16;
            nLen |= ((UInt32)m_cobRx.GetData()[4]) << 24;

            if (m_pComDevice != null)
            {
                m_pComDevice.SetDirectRx(m_anFileBlockCompressed, 100000, nLen);
                m_bFileWriteFastActive = true;
            }
            m_nFileBlockLenCompressed = 0;

            m_cobTx.SetId((UInt32)(m_nAddr | 0x480));
            m_cobTx.SetDataLen(1);
            m_cobTx.GetData()[0] = 0x1E;
            
            m_qTx.Enqueue(m_cobTx);
        }

        /// <summary>
        /// Byte 1 selects the setting. Most values go into the platform's setting objects at once
        /// but reach the settings file only with ESAll. ESAddress changes the platform setting, not
        /// this server's m_nAddr.
        /// </summary>
        private void  RunSetSetting()
        {
            // The device name is the one setting without a 32-bit value: bytes 2 to 5 are its four
            // characters, so the name set here always has four characters.
            if (m_cobRx.GetData()[1] == (Byte)SelSetting.ESDeviceName)
            {
                String strDeviceName = "";

                strDeviceName += (char)m_cobRx.GetData()[2];
                strDeviceName += (char)m_cobRx.GetData()[3];
                strDeviceName += (char)m_cobRx.GetData()[4];
                strDeviceName += (char)m_cobRx.GetData()[5];
                
                TclPlatform.GetPlatform().GetName().Value = strDeviceName;

                return;
            }

            // Byte 6 is the character index for ESNameUnicode and the WLAN strings; bytes 2 to 5
            // hold the value, low byte first.
            Byte nNameIndex = m_cobRx.GetData()[6];

            Int32 iValue = 0;

            iValue = m_cobRx.GetData()[2];
            iValue |= ((Int32)m_cobRx.GetData()[3]) << 8;
            iValue |= ((Int32)m_cobRx.GetData()[4]) << 16;
            iValue |= ((Int32)m_cobRx.GetData()[5]) << 24;

            switch (m_cobRx.GetData()[1])
            {
                case (Byte)SelSetting.ESAll:
                {
                    // The WLAN name and password collected by earlier frames are handed to the
                    // platform before the file is written.
                    if (m_bSaveWlanNetName)
                    {
                        TclPlatform.GetPlatform().GetWlanNetName().SetValue(m_strWlanNetName);
                        m_bSaveWlanNetName = false;
                    }
                    if (m_bSaveWlanNetPassword)
                    {
                        TclPlatform.GetPlatform().GetWlanNetPassword().SetValue(m_strWlanNetPassword);
                        m_bSaveWlanNetPassword = false;
                    }

                    TclPlatform.GetPlatform().WriteSettingsToFile();

                    break;
                }
                case (Byte)SelSetting.ESAddress:
                {
                    TclPlatform.GetPlatform().GetAddress().Value = (Byte)iValue;
                    break;
                }
                case (Byte)SelSetting.ESAutoStart:
                {
                    // Any nonzero value counts as true.
                    if (iValue == 0)
                    {
                        TclPlatform.GetPlatform().GetAutoStart().Value = false;
                    }
                    else
                    {
                        TclPlatform.GetPlatform().GetAutoStart().Value = true;
                    }

                    break;
                }
                case (Byte)SelSetting.ESCanBitrate1:
                {
                    TclPlatform.GetPlatform().GetBitrateCan1().Value = (UInt32)iValue;
                    break;
                }
                case (Byte)SelSetting.ESCanBitrate2:
                {
                    TclPlatform.GetPlatform().GetBitrateCan2().Value = (UInt32)iValue;
                    break;
                }
                case (Byte)SelSetting.ESDisplayContrast:
                {
                    TclPlatform.GetPlatform().GetDisplayContrast().Value = (Byte)iValue;

                    break;
                }
                case (Byte)SelSetting.ESDeviceName:
                {
                    break;
                }
                case (Byte)SelSetting.ESTcpIpUseDhcp:
                {
                    Byte nVal;
                    if (iValue == 0) nVal = 0; else nVal = 1;
                    TclPlatform.GetPlatform().GetTcpIpUseDhcp().Value = (nVal != 0);
                    break;
                }
                case (Byte)SelSetting.ESTcpIpAddr:
                {
                    TclPlatform.GetPlatform().GetTcpIpAddr().Value = (UInt32)(iValue);
                    break;
                }
                case (Byte)SelSetting.ESTcpIpAddrGateway:
                {
                    TclPlatform.GetPlatform().GetTcpIpAddrGateway().Value = (UInt32)(iValue);
                    break;
                }
                case (Byte)SelSetting.ESTcpIpSubNetMask:
                {
                    TclPlatform.GetPlatform().GetTcpIpSubNetMask().Value = (UInt32)(iValue);
                    break;
                }
                case (Byte)SelSetting.ESNameUnicode:
                {
                    // Indexes of 64 and above are ignored.
                    if (nNameIndex < 64)
                    {
                        TclPlatform.GetPlatform().GetNameUnicode(nNameIndex).Value = (UInt16)(iValue);
                    }
                    break;
                }

                //*** Wlan ***
                case (Byte)SelSetting.ESWlanUse:
                {
                    Byte nVal;
                    if (iValue == 0) nVal = 0; else nVal = 1;
                    TclPlatform.GetPlatform().GetWlanUse().Value = (nVal != 0);
                    break;
                }
                case (Byte)SelSetting.ESWlanTcpIpUseDhcp:
                {
                    Byte nVal;
                    if (iValue == 0) nVal = 0; else nVal = 1;
                    TclPlatform.GetPlatform().GetWlanTcpIpUseDhcp().Value = (nVal != 0);

                    break;
                }
                case (Byte)SelSetting.ESWlanTcpIpAddr:
                {
                    TclPlatform.GetPlatform().GetWlanTcpIpAddr().Value = (UInt32)(iValue);
                    break;
                }
                case (Byte)SelSetting.ESWlanTcpIpAddrGateway:
                {
                    TclPlatform.GetPlatform().GetWlanTcpIpAddrGateway().Value = (UInt32)(iValue);
                    break;
                }
                case (Byte)SelSetting.ESWlanTcpIpSubNetMask:
                {
                    TclPlatform.GetPlatform().GetWlanTcpIpSubNetMask().Value = (UInt32)(iValue);
                    break;
                }
                case (Byte)SelSetting.ESWlanNetEncryption:
                {
                    TclPlatform.GetPlatform().GetWlanNetEncryption().Value = (Byte)(iValue);
                    break;
                }
                case (Byte)SelSetting.ESWlanNetName:
                {
                    // Index 0 starts a new name. Each nonzero value appends one character in
                    // arrival order; the index itself is used only for the test against 0.
                    // Example: "NET" is sent as index 0 'N', index 1 'E', index 2 'T', then ESAll.
                    // Index 0 with value 0 leaves an empty name pending.
                    if (nNameIndex == 0)
                    {
                        m_strWlanNetName = "";
                        m_bSaveWlanNetName = true;
                    }

                    if (iValue != 0)
                    {
                        m_strWlanNetName += (char)iValue;
                        m_bSaveWlanNetName = true;
                    }

                    break;
                }
                case (Byte)SelSetting.ESWlanNetPassword:
                {
                    // Built the same way; only a frame with a nonzero character marks the password
                    // for saving.
                    if (nNameIndex == 0)
                    {
                        m_strWlanNetPassword = "";
                        m_bSaveWlanNetPassword = false;
                    }

                    if (iValue != 0)
                    {
                        m_strWlanNetPassword += (char)iValue;
                        m_bSaveWlanNetPassword = true;
                    }

                    break;
                }

                default: break;
            }
        }
        
        /// <summary>
        /// Reads from the 32-bit address in bytes 1 to 4, with the byte count in byte 5, into
        /// m_anTmp. Up to 4 bytes fit one frame 0x53 (command 0x13 with the last flag). Longer
        /// reads go out as two frames: m_anTmp[0..3] in 0x13, then m_anTmp[4..7] in 0x53.
        /// </summary>
        private void  RunGetMemory()
        {
            m_nMemoryAddr = 0;
            
            m_nMemoryAddr |= ((UInt32)m_cobRx.GetData()[1]);
            m_nMemoryAddr |= ((UInt32)m_cobRx.GetData()[2]) << 8;
            m_nMemoryAddr |= ((UInt32)m_cobRx.GetData()[3]) << 16;
            m_nMemoryAddr |= ((UInt32)m_cobRx.GetData()[4]) << 24;

            Byte nMemoryLen = (Byte)(m_cobRx.GetData()[5]);

            m_nMemoryLen = nMemoryLen;

            if (nMemoryLen >= 3000)
            {
                m_nMemoryLen = 3000;

                SetError(16);

                TclLog.AddMessage("SwBufOverrunRx at TclDeviceServicesServer::RunGetMemory\n");
            }
            
            TclSystem.RdMemory(m_nMemoryAddr, m_anTmp, m_nMemoryLen);

            m_cobTx.SetId((UInt32)(m_nAddr | 0x480));
            if (m_nMemoryLen <= 4)
            {
                m_cobTx.GetData()[0] = 0x53;
                m_cobTx.SetDataLen((Byte)(m_nMemoryLen+1));
                for (Int32 nPos = 0; nPos < m_nMemoryLen; nPos++)
                {
                    m_cobTx.GetData()[nPos + 1] = m_anTmp[nPos];
                }
                m_qTx.Enqueue(m_cobTx);
            }
            else
            {
                m_cobTx.GetData()[0] = 0x13;
                m_cobTx.SetDataLen(5);
                {
                    for (Int32 i = 0; i < 4; i++)
                    {
                        m_cobTx.GetData()[i + 1] = m_anTmp[i];
                    }
                }
                m_qTx.Enqueue(m_cobTx);

                m_cobTx.GetData()[0] = 0x53;
                m_cobTx.SetDataLen(5);
                UInt32 nRemaining = 4;
                Int32 k = 1;
                do
                {
                    m_cobTx.GetData()[k] = m_anTmp[k + 3];
                    k = k + 1;
                    nRemaining--;

                }
                while (nRemaining > 0);
                
                m_qTx.Enqueue(m_cobTx);
            }
        }
        
        /// <summary>
        /// The frame with bit 7 sets the address from bytes 1 to 4 and empties the collected data.
        /// Later frames append bytes to m_anTmp, and the frame with bit 6 writes them. At most 8
        /// bytes can be collected; a ninth byte throws index out of range.
        /// </summary>
        private void  RunSetMemory()
        {
            if ((m_cobRx.GetData()[0] & 0x80) != 0)
            {
                m_nMemoryLen = (Byte)(m_cobRx.GetData()[1]);
                
                m_nMemoryAddr = 0;
                m_nMemoryAddr |= ((UInt32)m_cobRx.GetData()[1]);
                m_nMemoryAddr |= ((UInt32)m_cobRx.GetData()[2]) << 8;
                m_nMemoryAddr |= ((UInt32)m_cobRx.GetData()[3]) << 16;
                m_nMemoryAddr |= ((UInt32)m_cobRx.GetData()[4]) << 24;
                m_nMemoryLen = 0;
            }
            else
            {
                for (int i = 1; i < m_cobRx.GetDataLen(); i++)
                {
                    Int32 nPos = m_nMemoryLen;
                    m_anTmp[nPos] = m_cobRx.GetData()[i];
                    if (nPos < 8)
                    {
                        m_nMemoryLen = nPos + 1;
                    }
                    else
                    {
                        TclException.ThrowIndexOutOfRange("TclDeviceServicesClient::RunSetMemory");
                    }
                }

                if ((m_cobRx.GetData()[0] & 0x40) != 0)
                {
                    TclSystem.WrMemory(m_nMemoryAddr, m_anTmp, m_nMemoryLen);
                }
            }
        }

        /// <summary>
        /// Item count as 16 bits, low byte first.
        /// </summary>
        private void  RunGetMonitorItemCount()
        {
            m_cobTx.SetId((UInt32)(m_nAddr | 0x480));
            m_cobTx.SetDataLen(3);
            m_cobTx.GetData()[0] = 0x15;

            UInt16 MonitorItemCount = (UInt16)(m_Monitor.GetCount());
            m_cobTx.GetData()[1] = (Byte)(MonitorItemCount);
            m_cobTx.GetData()[2] = (Byte)(MonitorItemCount >> 8);
            m_qTx.Enqueue(m_cobTx);
        }

        private void  RunGetMonitorItem()
        {
        }

        /// <summary>
        /// Bit 7 clears every watch flag first. Each data byte is then a channel index to watch, so
        /// one frame sets up to 7 channels and further frames without bit 7 add more. An index at
        /// or above the item count throws.
        /// </summary>
        private void  RunSetMonitorItemWatch()
        {
            if ((m_cobRx.GetData()[0] & 0x80) != 0)
            {
                for (Int32 i = 0; i < m_Monitor.GetCount(); i++)
                {
                    m_Monitor[i].SetWatch(false);
                }
            }
            
            for (int i = 1; i < m_cobRx.GetDataLen(); i++)
            {
                Int32 nChannel = m_cobRx.GetData()[i];
                if (nChannel >= m_Monitor.GetCount())
                {
                    TclException.ThrowIndexOutOfRange("TclDeviceServicesServer::SetMonitorItemWatch");
                    break;
                }

                m_Monitor[nChannel].SetWatch(true);
            }
        }
        
        private void  RunGetMonitorItemWatch()
        {
        }

        private void  RunSetMonitorItemValue()
        {
        }

        /// <summary>
        /// Drains up to 10 values from each of traces 0, 1 and 2; values beyond that stay for the
        /// next request. Each value takes 5 bytes: the trace index, then the 4 bytes that
        /// NativeToByteArray gives for the float. That uses at most 150 of m_anTmp's 3000 bytes.
        /// </summary>
        private void  RunGetMonitorTrace()
        {
            Int32 mPos = 0;

            UInt16 i = 0;
            do
            {
                Int32 numTraces = m_Monitor.GetTrace(i).GetCount();
                if (numTraces > 0)
                {
                    for (Int32 j = 0; j < numTraces; j++)
                    {
                        m_anTmp[mPos] = (Byte)(i);
                        mPos++;

                        Single fValue = m_Monitor.GetTrace(i).Dequeue();
                        Byte[] anSingle = TclTools.NativeToByteArray<float>(fValue);
                        for (int k = 0; k < 4; k++)
                        {
                            m_anTmp[k + mPos] = anSingle[k];
                        }
                        mPos += 4;
                        if (j + 1 >= 10)
                        {
                            break;
                        }
                    }
                }

                i = (UInt16)(i + 1);
            }
            while (i < 3);

            // Sent in 7-byte pieces under 0x9A (command 0x1A with the first flag), the last with
            // bit 6. Example: trace 0 holding 2 values gives 10 bytes, sent as frames of 7 and 3.
            // With no values, one empty frame 0xDA goes out.
            m_cobTx.SetId((UInt32)(m_nAddr | 0x480));
            m_cobTx.GetData()[0] = 0x9A;
            Int32 n = 0;
            do
            {
                Byte nLoop = 0;
                if (mPos >= 7)
                {
                    nLoop = 7;
                }
                else
                {
                    nLoop = (Byte)(mPos);
                }
                
                m_cobTx.SetDataLen((Byte)(nLoop+1));
                for (Byte k = 0; k < nLoop; k++)
                {
                    m_cobTx.GetData()[k + 1] = m_anTmp[n];
                    n++;
                }

                mPos -= nLoop;
                if (mPos == 0)
                {
                    m_cobTx.GetData()[0] |= 0x40;
                }
                
                m_qTx.Enqueue(m_cobTx);
                
                m_cobTx.GetData()[0] &= 0x7F;
            }
            while (mPos != 0);
        }

        /// <summary>
        /// Only byte 1 is read, so the client can set a pacing of 0 to 255; larger values need the
        /// property or SetTxTime.
        /// </summary>
        private void  RunSetTxTime()
        {
            m_nTxTime = (UInt16)m_cobRx.GetData()[1];
        }


        /// <summary>
        /// Tests the received frame against one command after another. The first match runs its
        /// handler and returns, so each frame runs at most one command, and tests that fail change
        /// nothing. A frame that matches nothing gets no reply.
        /// </summary>
        private void  RunAtRx()
        {
            // Refreshed for every frame, so the file commands always use the platform's current
            // file system object.
            m_pFileIo = TclPlatform.GetPlatform().GetFileIo();
            if (CheckRxCmd(0x35))
            {
                RunFileWrite();
                return;
            }
            
            // 0x18 is accepted without action; as it is on CheckRxCmd's exempt list, it only
            // restarts the group address timer.
            if (CheckRxCmd(0x18))
            {
                return;
            }
            if (CheckRxCmd(0x1A))
            {
                RunGetMonitorTrace();
                return;
            }
            if (CheckRxCmd(0x3B))
            {
                RunFileWriteToMedia();
                return;
            }
            if (CheckRxCmd(0x34))
            {
                RunFileRead();
                return;
            }
            if (CheckRxCmd(0x00))
            {
                RunCheckConnection();
                return;
            }
            // The host picks this request up through GetRequest.
            if (CheckRxCmd(0x23))
            {
                m_eRequest = ERequest.CloseConnection;
                return;
            }
            if (CheckRxCmd(0x10))
            {
                RunGetMessage();
                return;
            }
            if (CheckRxCmd(0x11))
            {
                RunSetMessage();
                return;
            }
            if (CheckRxCmd(0x0F))
            {
                m_qMsgTx.Clear();
                return;
            }
            // 0x16 and 0x19 are accepted without action; besides the group address timer, they
            // start the busy timer.
            if (CheckRxCmd(0x16))
            { 
                return; 
            }
            if (CheckRxCmd(0x19))
            { 
                return;
            }

            if (CheckRxCmd(0x15))
            {
                RunGetMonitorItemCount();
                return;
            }
            if (CheckRxCmd(0x17))
            {
                RunSetMonitorItemWatch();
                return;
            }
            if (CheckRxCmd(0x1F))
            {
                RunSetTxTime();
                return;
            }
            if (CheckRxCmd(0x01))
            {
                m_eRequest = ERequest.Reset;
                return;
            }
            if (CheckRxCmd(0x02))
            {
                m_eRequest = ERequest.ApplicationStop;
                return;
            }
            if (CheckRxCmd(0x03))
            {
                m_eRequest = ERequest.ApplicationStart;
                return;
            }
            // Hands control to the platform's bootloader entry directly, not through GetRequest.
            if (CheckRxCmd(0x04))
            {
                TclPlatform.GetPlatform().EnterBootloader();
                return;
            }
            // Byte 1 becomes the group address. It lasts only while accepted commands keep
            // arriving within 5000 of each other.
            if (CheckRxCmd(0x12))
            {
                m_nAddrBroadcast = m_cobRx.GetData()[1];
                return;
            }
            // Collects the whole listing at once; command 0x21 then sends one entry per request,
            // and 0x22 drops whatever is left.
            if (CheckRxCmd(0x20))
            {
                m_qFileList.Clear();
                TclFileInfo fi = new TclFileInfo();
                m_pFileIo.GetFileInfoStart();
                if (m_pFileIo.GetFileInfoNext(fi))
                {
                    do
                    {
                        m_qFileList.Enqueue(fi);
                    }
                    while (m_pFileIo.GetFileInfoNext(fi));
                }
                m_pFileIo.GetFileInfoStop();

                return;
            }
            if (CheckRxCmd(0x21))
            {
                RunGetFileInfoNext();
                return;
            }
            if (CheckRxCmd(0x22))
            {
                m_qFileList.Clear();
                return;
            }
            if (CheckRxCmd(0x30))
            {
                RunFileName();
                return;
            }
            // Opens for reading; the client then asks for blocks with 0x34.
            if (CheckRxCmd(0x31))
            {
                m_pFileIo.Open(m_File, m_strFileName, TclFileIo.EFileOpenMode.OpenRead);
                return;
            }
            // Starting a write discards any bytes still buffered from before.
            if (CheckRxCmd(0x32))
            {
                m_nFileBufferCnt = 0;
                m_pFileIo.Open(m_File, m_strFileName, TclFileIo.EFileOpenMode.OpenWrite);
                return;
            }
            if (CheckRxCmd(0x37))
            {
                RunFileGetFileInfo();
                return;
            }
            // Closing ends both transfer modes, so neither timeout fires afterwards. Buffered
            // bytes that 0x3B has not yet written stay unwritten.
            if (CheckRxCmd(0x33))
            {
                m_pFileIo.Close(m_File);
                m_bFileWriteActive = false;
                m_bFileReadActive = false;

                return;
            }
            if (CheckRxCmd(0x36))
            {
                m_pFileIo.Delete(m_strFileName);
                return;
            }
            if (CheckRxCmd(0x38))
            {
                RunFileSetDateTime();
                return;
            }
            if (CheckRxCmd(0x39))
            {
                m_pFileIo.SetAttributes(m_strFileName, (TclFileIo.EAttributes)(m_cobRx.GetData()[1]));
                
                return;
            }
            // The sum is worked out over later GetCanTxObject calls and sent when done.
            if (CheckRxCmd(0x3A))
            {
                RunFileGetCheckSum(true);
                return;
            }
            
            if (CheckRxCmd(0x07))
            {
                RunGetDateTime();
                return;
            }
            if (CheckRxCmd(0x08))
            {
                RunSetDateTime();
                return;
            }
            if (CheckRxCmd(0x09))
            {
                RunGetHourMeter();
                return;
            }
            if (CheckRxCmd(0x0A))
            {
                RunSetHourMeter();
                return;
            }
            if (CheckRxCmd(0x0B))
            {
                RunGetTemperature();
                return;
            }
            if (CheckRxCmd(0x0C))
            {
                RunGetFwId(6);
                return;
            }
            if (CheckRxCmd(0x0D))
            {
                RunGetFwId(7);
                return;
            }
            if (CheckRxCmd(0x0E))
            {
                RunGetFwId(0);
                return;
            }
            
            if (CheckRxCmd(0x1D))
            {
                RunGetFileWriteInfo();
                return;
            }
            if (CheckRxCmd(0x1E))
            {
                RunSetFileWriteFastSize();
                return;
            }

            if (CheckRxCmd(0x05))
            {
                RunGetSetting();
                return;
            }
            if (CheckRxCmd(0x06))
            {
                RunSetSetting();
                return;
            }
            if (CheckRxCmd(0x13))
            {
                RunGetMemory();
                return;
            }
            if (CheckRxCmd(0x14))
            {
                RunSetMemory();
                return;
            }
        }

        /// <summary>
        /// Background work run from GetCanTxObject and from Run: the file transfer timeouts, the
        /// expiry of the group address and the fast-write poll.
        /// </summary>
        private void  RunAtTx()
        {
            if (m_bFileWriteActive)
            {
                // A stalled write closes and deletes the partial file, drops the buffered data and
                // disarms direct reception.
                if (m_timerFileIoActive.GetTime() == 0)
                {
                    m_pFileIo.Close(m_File);
                    m_pFileIo.Delete(m_strFileName);
                    m_bFileWriteActive = false;

                    TclLog.AddMessage("File Write Timeout occured - File deleted.\n");

                    m_nFileBufferCnt = 0;

                    if (m_pComDevice != null)
                    {
                        m_pComDevice.SetDirectRx(null, 0, 0);
                    }
                }
            }
            else
            {
                // The read timeout is checked only while no write is active; a stalled read only
                // closes the file.
                if (m_bFileReadActive)
                {
                    if (m_timerFileIoActive.GetTime() == 0)
                    {
                        m_pFileIo.Close(m_File);
                        m_bFileReadActive = false;

                        TclLog.AddMessage("File Read Timeout occured - File closed.\n");
                    }
                }
            }

            if (m_timerResetBroadcastAddress.GetTime() == 0)
            {
                m_nAddrBroadcast = 0;
            }

            RunFileWriteFast();
        }

        /// <summary>
        /// Runs the same background work as GetCanTxObject, without handing out a frame or stepping
        /// the checksum.
        /// </summary>
        public void  Run()
        {
            RunAtTx();
        }

        public void Idle()
        {
        
        }

        /// <summary>
        /// Disposes the base, then the file list, then the monitor. Each step sits in a finally, so
        /// a throw in one still disposes those after it. With A_0 false, only the base's
        /// Dispose(false) is called.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean A_0)
        {
            if (A_0)
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_qFileList).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_Monitor).Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
