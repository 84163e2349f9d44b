using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MIDERIX;

namespace EST1275
{
	[DefaultMember("Item")]
	public class EST1275C2H : TclDataTransferObject
	{
		private void ReleaseManagedResources()  { }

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
					// The base disposal runs in finally, so it still happens even if releasing
					// managed resources throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		static EST1275C2H()
		{
			EST1275C2H.LEN_BOOL = 70;
			// Set once by the static constructor before first use, not per instance.
			EST1275C2H.ID = 4;
		}

		public static byte ID;

		public static int LEN_BOOL;
	}
}
