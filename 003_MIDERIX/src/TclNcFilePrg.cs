using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
	/// <summary>
	/// Sequential reader over a compiled program file made of fixed MachineJob.SIZE records.
	/// </summary>
	public class TclNcFilePrg
	{
		public static int AX_MIN = 0, AX_MAX = 9;
		public static int INVALID_POS = int.MaxValue;

		private TclFileIo m_pFileIo;
		private bool m_bOpen;
		private readonly TclFileHandle m_File = new TclFileHandle();
		private uint m_nLineNbr;
		private byte[] m_anJob;

		public TclNcFilePrg()
		{
			m_pFileIo = null;
			// 44 bytes leaves room beyond the 34-byte record and covers FromByteArray's fixed
			// offsets up to byte 33.
			m_anJob = new byte[44];
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Open()
		{
			m_pFileIo = TclPlatform.GetPlatform().GetFileIo();
			// Closes any file left open from an earlier Open before reopening, so a handle is not
			// leaked.
			Close();
			if (!m_pFileIo.Open(m_File, TclTools.WStringToString(TclNcKernel.GetKernel().GetFileNamePrg()),
				TclFileIo.EFileOpenMode.OpenRead))
			{
                GC.KeepAlive(this);
                return false;
			}
			m_bOpen = true;
			m_nLineNbr = 0;
			return true;
		}

		public void Close()
		{
			if (m_bOpen)
			{
				m_pFileIo.Close(m_File);
			}
			m_bOpen = false;
		}

		/// <summary>
		/// Line numbers are 1-based: line n starts at byte (n-1)*34, e.g. line 3 at 68.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GoTo(uint nLineNbr)
		{
			if (!m_bOpen)
				return false;

			// eigentlich ist nLineNbr kleiner als die Zeile, auf die man will, da die Angabe im Programm direkt
			// aus einem Satz stammt. Der Start ist aber die Zeile 1 -> die gew. Zeilenangabe ist 1-basiert

			if (nLineNbr == 0)
				return false;

			// Set to n-1, so the next GetJobW labels the record read there n.
			m_nLineNbr = nLineNbr - 1;

			bool bRc = m_pFileIo.SetPosition(m_File,
				((int)nLineNbr * (int)MachineJob.SIZE) - (int)MachineJob.SIZE,
				TclFileIo.EFileSetPositionMode.FromBegin);

            GC.KeepAlive(this);
            return bRc;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetJobW(MachineJob pJob)
		{
			if (!m_bOpen)
				return false;

			// A short read at the end of the file yields false and leaves pJob unchanged.
			if (m_pFileIo.Read(m_File, m_anJob, MachineJob.SIZE) < MachineJob.SIZE)
			{
                GC.KeepAlive(this);
                return false;
			}

			pJob.FromByteArray(m_anJob);
			pJob.nLineNbr = ++m_nLineNbr;

			return true;
		}

		// liefert die Dateigröße in Sätzen
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetInfo(ref uint rFileSize, ref uint rLineCnt)
		{
			uint nFileSize;
			bool bBoeOnTheFly = false; // Datei on-the-fly geöffnet

			if (!m_bOpen)
			{
				if (!Open())
					return false;
				bBoeOnTheFly = true;
			}

			nFileSize = m_pFileIo.GetSize(m_File);
			rFileSize = nFileSize;
			// Integer division: a trailing partial record is not counted, e.g. 100 bytes gives 2
			// lines.
			rLineCnt = nFileSize/ MachineJob.SIZE;

			// Only a file opened here is closed again; a file that was already open stays open.
			if (bBoeOnTheFly)
			{
				Close();
			}

			return true;
		}
	}
}
