namespace MIDERIX;

/// <summary>
/// Drive Servostar 300 as a CANopen node. TclCanOpenNet creates it for device id 10002 when it
/// reads a net from file; the node's protocol and settings are those of TclCanOpenNode.
/// </summary>
public class TclCanOpenNodeDriveServostar300 : TclCanOpenNode
{
    public TclCanOpenNodeDriveServostar300()
    {
    }

    public override ushort GetDeviceId()
    {
        return 10002;
    }
}
