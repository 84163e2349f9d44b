/*
 * Named byte codes, each class holding one set of values counted up from zero for the rest of the
 * controller code to compare against or store in byte fields. The classes carry no state or
 * behavior of their own, and code reads a value by class and name, for example OemCompany.IDC.
 * Within each class every value is distinct, except in Pnm, where Max repeats the last code.
 */
using System;

namespace EST1275
{
    /// <summary>
    /// The zero entries (Generic, Undefined, Idle, None) equal the default of a byte, so a byte
    /// field that is never assigned reads as that entry.
    /// </summary>
    public class OemCompany
    {
        public static byte Generic = 0;
        public static byte RalrovoIxbenor = 1;
        public static byte IDC = 2;
        public static byte LanlaZa = 3;
        public static byte Torvetec = 4;
    };

    public class SpindleController
    {
        public static byte Undefined = 0;
        public static byte BMR = 1;
        public static byte WEPOTEC = 2;
        public static byte TE = 3;
        public static byte AG = 4;
    };


    /// <summary>
    /// Codes run without gaps from 0 to 23, so any byte above 23 has no named command here.
    /// </summary>
    public class Cmd
    {
        public static byte Idle = 0;
        public static byte TurnWorkpiece = 1;
        public static byte ParkTool = 2;
        public static byte ParkToolNoTake = 3;
        public static byte ParkToolTurnWorkpiece = 4;
        public static byte ParkToolMovePosBlankholderChange = 5;
        public static byte ParkToolMovePosBlankholderChangeNoTake = 6;
        public static byte ParkToolMovePosCleanWorkspace = 7;
        public static byte MovePosService = 8;
        public static byte MovePosIdle = 9;
        public static byte MovePosPrg = 10;
        public static byte MovePosPlacement = 11;
        public static byte TakeToolMovePosPlacement = 12;
        public static byte SolveSplErrStep1 = 13;
        public static byte SolveSplErrStep2 = 14;
        public static byte Calibration = 15;
        public static byte CleanMachine = 16;
        public static byte CleanSpz = 17;
        public static byte CleanKhl = 18;
        public static byte CleanKhlAbort = 19;
        public static byte CleanMachineAbort = 20;
        public static byte MovePosToolChange = 21;
        public static byte BlankHolderDetect = 22;
        public static byte SplWarmup = 23;
    };

    /// <summary>
    /// RequestTool1 (7) and RemoveBlank (8) are numbered after Applied (6), so a range check such
    /// as state &gt;= Done also matches RequestTool1 through WaitForStart.
    /// </summary>
    public class CalState
    {
        public static byte Idle = 0;
        public static byte Info = 1;
        public static byte RequestToolCal = 2;
        public static byte RequestBlank = 3;
        public static byte Run = 4;
        public static byte Done = 5;
        public static byte Applied = 6;
        public static byte RequestTool1 = 7;
        public static byte RemoveBlank = 8;
        public static byte Busy = 9;
        public static byte WaitForStart = 10;
    };

    public class StopInfo
    {
        public static byte None = 0;
        public static byte CleanWorkspace = 1;
        public static byte CleanSpindle = 2;
        public static byte CleanAxis = 3;
        public static byte CleanBlankHolder = 4;
        public static byte CleanSpz = 5;
        public static byte CleanKhl = 6;
        public static byte Calibration = 7;
    };

    /// <summary>
    /// These fields are static rather than const, so C# won't accept them as switch case labels;
    /// compare them with == instead.
    /// </summary>
    public class SmcCmd
    {
        public static byte Idle = 0;
        public static byte Wr = 1;
        public static byte Rd = 2;
        public static byte Enable = 3;
        public static byte Disable = 4;
        public static byte ClosedLoop = 5;
        public static byte OpenLoop = 6;
    };

    /// <summary>
    /// I0 through I7 name the values 0 to 7, eight positions in all.
    /// </summary>
    public class Index
    {
        public static byte I0 = 0;
        public static byte I1 = 1;
        public static byte I2 = 2;
        public static byte I3 = 3;
        public static byte I4 = 4;
        public static byte I5 = 5;
        public static byte I6 = 6;
        public static byte I7 = 7;
    };

    public class Pnm
    {
        public static byte Tmz = 0;
        public static byte ArmMgz = 1;
        public static byte ArmExp = 2;
        public static byte Door = 3;
        public static byte Barrier = 4;
        /// <summary>
        /// Max equals Barrier, the highest code, so an array indexed by these codes needs Max + 1 =
        /// 5 entries, and a loop over them must include Max.
        /// </summary>
        public static byte Max = 4;

    };

} // namespace
