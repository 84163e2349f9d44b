using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MIDERIX;

namespace EST1275
{
	public partial class EST1275H2C : TclDataTransferObject
	{
		static EST1275H2C()
		{
			LEN_BOOL = 16;
			ID = 1;
		}

		private void ReleaseManagedResources()
		{
		}

		/// <summary>
		/// Lets corrupted-state exceptions such as access violations reach this method's finally
		/// block, so base cleanup still runs.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
				}
				finally
				{
					// Runs even if releasing managed resources throws, so the base class always
					// gets to clean up.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
