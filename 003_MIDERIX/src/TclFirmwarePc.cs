namespace MIDERIX
{
/// <summary>
/// Firmware stub for the PC; Init does nothing.
/// </summary>
public class TclFirmwarePc
   : TclFirmware
{
//
// Init
// Parameters: -
// Returns: void
//
   public override void Init()
   {
   }
}
}
