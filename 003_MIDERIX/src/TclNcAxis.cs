using System.Runtime.InteropServices;

namespace MIDERIX
{
	// grundkode für die nc-Achse, bissl abstrakt, weil je nach Implementierung
	// (wir haben einen realen Antrieb oder Abtrieb), etwas anders benötigt wird 

	public class TclNcAxis
	{
		/// <summary>
		/// Never assigned here, so it stays 0 unless a derived class sets it.
		/// </summary>
		protected uint m_nVMax;
		protected int m_nAMax;
		protected bool m_bRotative;

        public TclNcAxis()
		{
			m_nAMax = 100;
		}

		public virtual int GetPos()
		{
			return 0;
		}

		public virtual uint GetVMax()
		{
			return m_nVMax;
		}

		public virtual int GetAMax()
		{
			return m_nAMax;
		}

        [return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsRotative()
		{
			return m_bRotative;
		}
	}
}
