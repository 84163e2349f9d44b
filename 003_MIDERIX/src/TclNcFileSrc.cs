/*
 * Two WinForms UserControl types serve as plain data holders for an NC source file. TclNcFileSrc
 * keeps the file's names, two info strings, a line range and a list of TclNcSection entries, and
 * each TclNcSection keeps a name with its own line range. Every property forwards to a Get/Set
 * method pair that stores the value as given, with no checks.
 */
using System.Windows.Forms;

namespace MIDERIX
{
	// abgeleitet von einem PM-Satz -> an Infos steht hier alles zur Verfügung, was aus dem PM-Satz heraus ableitbar ist
	// (Kontur- und Stopp-Sections etc.)
	// Zeilenstart-/ende beziehen sich in Blöcke oder Sätze??? Was ist z.B. mit Wiederholoteilabschnitten? -> Def.: blockweise
	public class TclNcSection: UserControl
	{
		protected string m_strName;
		protected uint m_nLineStart;
		protected uint m_nLineEnd;

        /// <summary>
        /// bSucceeded becomes true only after every field is set. If an assignment throws, finally
        /// calls Dispose(true) before the exception leaves the constructor, so the half-built
        /// control is disposed.
        /// </summary>
        public TclNcSection()
		{
			bool	bSucceeded = false;

			try
			{
				m_strName = "";
				m_nLineStart = 0;
				m_nLineEnd = 0;

				bSucceeded = true;
			}
			finally
			{
				if (!bSucceeded)
				{
					Dispose(true);
				}
			}
		}

		public string Name
		{
			get { return GetName(); }
			set { SetName(value); }
		}

		public string GetName()
		{
			return m_strName;
		}

		public void SetName(string strName)
		{
			m_strName = strName;
		}

		public uint LineStart
		{
			get { return GetLineStart(); }
			set { SetLineStart(value); }
		}

		public uint GetLineStart()
		{
			return m_nLineStart;
		}

		public void SetLineStart(uint nLineStart)
		{
			m_nLineStart = nLineStart;
		}

		public uint LineEnd
		{
			get { return GetLineEnd(); }
			set { SetLineEnd(value); }
		}

		public uint GetLineEnd()
		{
			return m_nLineEnd;
		}

		public void SetLineEnd(uint nLineEnd)
		{
			m_nLineEnd = nLineEnd;
		}
	}

    public class TclNcFileSrc: UserControl
	{
		protected string m_strFileName;
		protected string m_strDisplayName;
		protected string m_strInfo1;
		protected string m_strInfo2;
		protected uint m_nLineStart;
		protected uint m_nLineEnd;
		protected readonly TclList<TclNcSection> m_listSections; // Infos zu Sections, sofern es welche gibt

        /// <summary>
        /// Sets only the file name and the section list. Display name and both info strings stay
        /// null and the line range stays 0, while the parameterless constructor uses empty strings
        /// instead.
        /// </summary>
        public TclNcFileSrc(string strFileName)
		{
			// The list is created outside the guarded block, so it already exists if Dispose runs.
			m_listSections = new TclList<TclNcSection>();
			
			bool	bSucceeded = false;
			
			try
			{
				m_strFileName = strFileName;

				bSucceeded = true;
			}
			finally
			{
				if (!bSucceeded)
				{
					Dispose(true);
				}
			}
		}

		public TclNcFileSrc()
		{
			m_listSections = new TclList<TclNcSection>();
			
			bool	bSucceeded = false;
			
			try
			{
				m_strFileName = "";
				m_strDisplayName = "";
				m_strInfo1 = "";
				m_strInfo2 = "";
				m_nLineStart = 0;
				m_nLineEnd = 0;

				bSucceeded = true;
			}
			finally
			{
				if (!bSucceeded)
				{
					Dispose(true);
				}
			}
		}

		public string FileName
		{
			get { return GetFileName(); }
			set { SetFileName(value); }
		}

		public string GetFileName()
		{
			return m_strFileName;
		}

		public void SetFileName(string strFileName)
		{
			m_strFileName = strFileName;
		}

		public string DisplayName
		{
			get { return GetDisplayName(); }
			set { SetDisplayName(value); }
		}

		public string GetDisplayName()
		{
			return m_strDisplayName;
		}

		public void SetDisplayName(string strDisplayName)
		{
			m_strDisplayName = strDisplayName;
		}

		public string Info1
		{
			get { return GetInfo1(); }
			set { SetInfo1(value); }
		}

		public string GetInfo1()
		{
			return m_strInfo1;
		}

		public void SetInfo1(string strInfo)
		{
			m_strInfo1 = strInfo;
		}

		public string Info2
		{
			get { return GetInfo2(); }
			set { SetInfo2(value); }
		}

		public string GetInfo2()
		{
			return m_strInfo2;
		}

		public void SetInfo2(string strInfo)
		{
			m_strInfo2 = strInfo;
		}

		public uint LineStart
		{
			get { return GetLineStart(); }
			set { SetLineStart(value); }
		}

		public uint GetLineStart()
		{
			return m_nLineStart;
		}

		public void SetLineStart(uint nLineStart)
		{
			m_nLineStart = nLineStart;
		}

		public uint LineEnd
		{
			get { return GetLineEnd(); }
			set { SetLineEnd(value); }
		}

		public uint GetLineEnd()
		{
			return m_nLineEnd;
		}

		public void SetLineEnd(uint nLineEnd)
		{
			m_nLineEnd = nLineEnd;
		}
		
		public TclList<TclNcSection> Sections
		{
			get { return GetSections(); }
		}
		
		/// <summary>
		/// Returns the live list, not a copy: callers add and remove sections through it, but the
		/// field itself cannot be replaced.
		/// </summary>
		public TclList<TclNcSection> GetSections()
		{
			return m_listSections;
		}
	}
}
