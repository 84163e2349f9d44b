/*
 * Placeholder TCP/IP layer for the PC platform: Init and Run do nothing, and IsLinked always
 * reports a link.
 */
using System;
using System.Runtime.InteropServices;

namespace MIDERIX
{
public class TclTcpIpPc : TclTcpIp
{
   public TclTcpIpPc()
   {
   }

   public override void Init()
   {
   }

   [return: MarshalAs(UnmanagedType.U1)]
   public override Boolean IsLinked()
   {
      return true;
   }

   public override void Run()
   {
   }
}
}
