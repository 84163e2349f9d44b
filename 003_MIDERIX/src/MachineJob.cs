/*
 * Holds one NC program record (a job) and converts it to and from the fixed 34-byte binary block
 * that TclNcFilePrg reads from the program file. TclNcPosition carries ten axis values plus
 * absolute and workpiece flags, and int.MaxValue marks an axis with no value. MachineJob embeds
 * one TclNcPosition as its read-only Pos. ToByteArray first folds several bool flags into
 * nControl, then writes command, control, feed, axes 0-3 and one shared 4-byte slot whose meaning
 * the CTRL_POSMAX_IS_* bits select. FromByteArray reads the same offsets and rebuilds the bools
 * from nControl.
 */
using System;

namespace MIDERIX
{
	/// <summary>
	/// Positions are plain ints indexed 0 to 9, and an entry equal to int.MaxValue (INVALID_POS)
	/// means that axis carries no value.
	/// </summary>
	public class TclNcPosition
	{
		public static int AX_MIN = 0, AX_MAX = 9;
		public static int INVALID_POS = int.MaxValue;

		/// <summary>
		/// Only indices 0-4 travel through MachineJob's binary record; FromByteArray leaves indices
		/// 5-9 as they were.
		/// </summary>
		public int[] anPos = new int[10];
		public bool bAbs;
		public bool IsWorkpiece;

		/// <summary>
		/// There is no range check beyond the array's own, so an id outside 0-9 throws
		/// IndexOutOfRangeException.
		/// </summary>
		public int this[int nId]
		{
			get { return this.anPos[nId]; }
			set { this.anPos[nId] = value; }
		}

		// konstructor
		public TclNcPosition()
		{
			bAbs = true;
			IsWorkpiece = false;
			this.Reset();
		}
		/// <summary>
		/// Marks every axis invalid but leaves bAbs and IsWorkpiece unchanged, which is why the
		/// constructor sets those itself.
		/// </summary>
		public void Reset()
		{
			for (int n = 0; n <= TclNcPosition.AX_MAX; n++)
			{
				this.anPos[n] = int.MaxValue;
			}
		}

		/// <summary>
		/// Copies the values into this instance's own array rather than taking pOther's, so the two
		/// positions stay independent afterwards.
		/// </summary>
		public void CopyFrom(
            TclNcPosition pOther)
		{
			for (int n = 0; n <= AX_MAX; n++)
				anPos[n] = pOther.anPos[n];
			bAbs = pOther.bAbs;
			IsWorkpiece = pOther.IsWorkpiece;
		}
	}

	public class MachineJob
	{
		public static int AX_MIN = 0, AX_MAX = 9;	// allgemein gültige max. Achsenzahl
		public static int INVALID_POS = int.MaxValue;
		public static uint SIZE = 34;	// Größe jeden Satzes in der Binärdatei
									// wird in der Datei als Blockgrößenvorgabe verwendet. Kann auch größer sein (z.Z. auch 42 möglich).
									// Jeder Satz aber muß in den ersten 34 Bytes der entsprechenden Blockposition enthalten sein


		public string strCode;		// nested between 34-byte block, to be serialized in GUI only


		// fundamental used for decoding control flow words
		public static ushort CTRL_POS_ABS = 0x0001,		// position values envolved
							CTRL_POS_WKS = 0x0002,
							CTRL_V_MAX = 0x0004,
							CTRL_POSMAX_IS_DELAYTIME = 0x0008,
							CTRL_POSMAX_IS_KHLP = 0x0010,	// value of posmax_index belongs to the task control memory
							CTRL_POSMAX_IS_SPLN = 0x0020,	// value of posmax_index belongs to the task control memory
							CTRL_POSMAX_IS_TOOL = 0x0040,	// value of posmax_index belongs to the global control memory
							CTRL_POSMAX_IS_STOPINFO = 0x80,	// value of posmax_index belongs to the task control memory
							CTRL_LIMIT_CHECK = 0x0100,		// use hardware limit sensors (position and timebase limits (???)
							CTRL_LIMIT_ERROR = 0x0200,		// if limit reached, we generate a trap
							CTRL_POSMAX_IS_BLANK = 0x0400,	// value of posmax_index belongs to the task control memory
							CTRL_POSMAX_IS_CLNCMD = 0x0800;	// value of posmax_index belongs to the task control memory

		/// <summary>
		/// Each command is a single bit, so several can be ORed into nCommand; all of them fit in
		/// the low 22 bits of the 64-bit field.
		/// </summary>
		public static ulong CMD_MOVE = 0x000000000001, 
					CMD_POS_G28 = 0x000000000002,
					CMD_STOP = 0x000000000004,
					CMD_DELAY = 0x000000000008,
					CMD_PRG_END = 0x000000000010,
					CMD_TOOL_CHG = 0x000000000020,
					CMD_SPL_N = 0x000000000040, CMD_SPL_ON = 0x000000000080,
					CMD_SPL_OFF = 0x000000000100,
					CMD_SPZ_ON = 0x000000000200,
					CMD_SPZ_OFF = 0x000000000400,
					CMD_ABS_ON = 0x000000000800, CMD_ABS_OFF = 0x000000001000,
					CMD_KHL_ON = 0x000000002000,
					CMD_KHL_OFF = 0x000000004000,
					CMD_SLF_ON = 0x000000008000,
					CMD_SLF_OFF = 0x000000010000,
					CMD_KHL_P = 0x000000020000,
					CMD_KHL_P_FROM_NC = 0x000000040000,
					CMD_BLANK_CHG = 0x000000080000,
					CMD_CLEANING = 0x000000100000, CMD_USER = 0x000000200000;


					// options for clncmd
		public static uint CLNCMD_MODE_WET = 0, CLNCMD_MODE_DRY = 1,
					CLNCMD_SPL_ON = 2, CLNCMD_SPL_OFF = 3,
					CLNCMD_TOP_ON = 4, CLNCMD_TOP_OFF = 5,
					CLNCMD_BTM_ON = 6, CLNCMD_BTM_OFF = 7;


		/// <summary>
		/// This is not part of the 34-byte record; TclNcFilePrg.GetJobW sets it after FromByteArray
		/// from its own 1-based counter.
		/// </summary>
		public uint nLineNbr;

		// command block
		public ulong nCommand;		// Aktionen
		/// <summary>
		/// ToByteArray rewrites bits 0, 1, 2, 8 and 9 from Pos.bAbs, Pos.IsWorkpiece, bVMax,
		/// bCheckLimit and bErrorOnLimit. The CTRL_POSMAX_IS_* bits stay as the caller set them and
		/// decide what bytes 28-31 hold.
		/// </summary>
		public ushort nControl;	// verschiedene Flag-Gruppen
		public ushort nVFeed;

		/// <summary>
		/// This is a readonly reference: Position and GetPosition return this same object, so edits
		/// made through them change the job directly, and CopyFrom copies into it instead of
		/// replacing it.
		/// </summary>
		public readonly TclNcPosition Pos = new TclNcPosition();	// this is about positions and postion control

		public TclNcPosition Position
		{
			get { return Pos; }
		}

		public uint nDelayTime;
		public int SplineN; // anstatt Reserve: Spindeldrehzahl 
		public uint nTool;
		public uint nBlank;
		public int KhlP;
		public uint nStopInfo;
		public uint nClnCmd;

		// Steuer-Flags, sind nicht in der Datenstruktur enthalten
		public bool bCheckLimit;
		/// <summary>
		/// ToByteArray writes these bools into nControl bits and FromByteArray reads them back;
		/// bReGetToolLen, bPosTransform and bUksDisable have no place in the record.
		/// </summary>
		public bool bErrorOnLimit;
		public bool bVMax;
		public bool bReGetToolLen;
		public bool bPosTransform;
        public bool bUksDisable;


        /// <summary>
        /// These are stored raw as the record's last two bytes, at offsets 32 and 33.
        /// </summary>
        public byte nPhiPrev, PhiRelative;

		public MachineJob()
		{
			this.Reset();
		}

		public TclNcPosition GetPosition()
		{
			return Pos;
		}
        
		/// <summary>
		/// Defaults are feed 1, with limit checking, limit error and max velocity switched on, and
		/// every axis invalid; the Pos object is kept and reset in place.
		/// </summary>
		public void Reset()
		{
			// erstm. Pos. auf inval.
			this.strCode = "";
			this.nLineNbr = 0;

			this.nControl = 0;
			this.nCommand = 0;
			this.nVFeed = 1;
			this.SplineN = 0;
			this.KhlP = 0;
			this.nStopInfo = 0;
			this.nClnCmd = 0;
			this.nDelayTime = 0;
			this.nTool = 0;
			this.nBlank = 0;
			this.nPhiPrev = 0;
			this.PhiRelative = 0;

			this.bCheckLimit = true;
			this.bErrorOnLimit = true;
			this.bVMax = true;
			this.bReGetToolLen = false;
			this.bPosTransform = false;

			this.Pos.Reset();
		}

        /// <summary>
        /// Copies field by field, including strCode and nLineNbr, which the binary record does not
        /// carry, and deep-copies Pos through TclNcPosition.CopyFrom.
        /// </summary>
        public void CopyFrom(
            MachineJob pOther)
        {
            this.strCode = pOther.strCode;
            this.nLineNbr = pOther.nLineNbr;

            this.nControl = pOther.nControl;
            this.nCommand = pOther.nCommand;

            this.bCheckLimit = pOther.bCheckLimit;
            this.bErrorOnLimit = pOther.bErrorOnLimit;
            this.bVMax = pOther.bVMax;
            this.bReGetToolLen = pOther.bReGetToolLen;
            this.bPosTransform = pOther.bPosTransform;
            this.bUksDisable = pOther.bUksDisable;

            this.nVFeed = pOther.nVFeed;
            this.SplineN = pOther.SplineN;
            this.KhlP = pOther.KhlP;
            this.nTool = pOther.nTool;
            this.nBlank = pOther.nBlank;
            this.nDelayTime = pOther.nDelayTime;
            this.nStopInfo = pOther.nStopInfo;
            this.nClnCmd = pOther.nClnCmd;
            this.nPhiPrev = pOther.nPhiPrev;
            this.PhiRelative = pOther.PhiRelative;

            this.Pos.CopyFrom(pOther.Pos);
        }

        // statt C++ Pointerarithmetik: explizite serialisierung
        // neuer FileFormat!
        // seit v9-imp-beta-010
        public void ToByteArray(
			byte[] anByteArray)
		{
			// The flag bits are synced from the bools before writing, so both the written nControl
			// and this job's own nControl match the current bools.
			if (Pos.bAbs)
				nControl |= (ushort)CTRL_POS_ABS;
			else
				nControl &= (ushort)~CTRL_POS_ABS;

			if (Pos.IsWorkpiece)
				nControl |= (ushort)CTRL_POS_WKS;
			else
				nControl &= (ushort)~CTRL_POS_WKS;

			if (bVMax)
				nControl |= (ushort)CTRL_V_MAX;
			else
				nControl &= (ushort)~CTRL_V_MAX;

			if (bCheckLimit)
				nControl |= (ushort)CTRL_LIMIT_CHECK;
			else
				nControl &= (ushort)~CTRL_LIMIT_CHECK;

			if (bErrorOnLimit)
				nControl |= (ushort)CTRL_LIMIT_ERROR;
			else
				nControl &= (ushort)~CTRL_LIMIT_ERROR;

			// This is the running write offset. It reaches 8 after nCommand, 10 after nControl, 12
			// after nVFeed, 28 after axes 0-3 and 32 after the shared slot. The array must hold at
			// least 34 bytes.
			int nByte = 0;

			// nCommand
			byte[] anNCommand = BitConverter.GetBytes(nCommand);
			for (int i = 0; i < anNCommand.Length; i++)
			{
				anByteArray[nByte++] = anNCommand[i];
			}

			// nControl
			byte[] anNControl = BitConverter.GetBytes(nControl);
			for (int i = 0; i < anNControl.Length; i++)
			{
				anByteArray[nByte++] = anNControl[i];
			}

			// nVFeed
			byte[] anVFeed = BitConverter.GetBytes(nVFeed);
			for (int i = 0; i < anVFeed.Length; i++)
			{
				anByteArray[nByte++] = anVFeed[i];
			}

			// anPos[0] x
			byte[] anPosX = BitConverter.GetBytes(Pos.anPos[0]);
			for (int i = 0; i < anPosX.Length; i++)
			{
				anByteArray[nByte++] = anPosX[i];
			}

			// anPos[1] z
			byte[] anPosZ = BitConverter.GetBytes(Pos.anPos[1]);
			for (int i = 0; i < anPosZ.Length; i++)
			{
				anByteArray[nByte++] = anPosZ[i];
			}

			// anPos[2] y
			byte[] anPosY = BitConverter.GetBytes(Pos.anPos[2]);
			for (int i = 0; i < anPosY.Length; i++)
			{
				anByteArray[nByte++] = anPosY[i];
			}

			// anPos[3] I
			byte[] anPos4 = BitConverter.GetBytes(Pos.anPos[3]);
			for (int i = 0; i < anPos4.Length; i++)
			{
				anByteArray[nByte++] = anPos4[i];
			}

			// Bytes 28-31 form one shared slot. The first CTRL_POSMAX_IS_* bit found set, in this
			// order, picks the field written there, and axis 4 goes there only when none of them
			// is set. For example, with both the DELAYTIME and TOOL bits set, nDelayTime is
			// written and nTool is dropped.
			if ((nControl & CTRL_POSMAX_IS_DELAYTIME) != 0)
			{
				byte[] anDelayTime = BitConverter.GetBytes(this.nDelayTime);
				for (int i = 0; i < anDelayTime.Length; i++)
				{
					anByteArray[nByte++] = anDelayTime[i];
				}
			}
			else if ((nControl & CTRL_POSMAX_IS_SPLN) != 0)
			{
				byte[] anSplN = BitConverter.GetBytes(this.SplineN);
				for (int i = 0; i < anSplN.Length; i++)
				{
					anByteArray[nByte++] = anSplN[i];
				}
			}
			else if ((nControl & CTRL_POSMAX_IS_KHLP) != 0)
			{
				byte[] anKhlP = BitConverter.GetBytes(this.KhlP);
				for (int i = 0; i < anKhlP.Length; i++)
				{
					anByteArray[nByte++] = anKhlP[i];
				}
			}
			else if ((nControl & CTRL_POSMAX_IS_TOOL) != 0)
			{
				byte[] anTool = BitConverter.GetBytes(this.nTool);
				for (int i = 0; i < anTool.Length; i++)
				{
					anByteArray[nByte++] = anTool[i];
				}
			}
			else if ((nControl & CTRL_POSMAX_IS_BLANK) != 0)
			{
				byte[] anBlank = BitConverter.GetBytes(this.nBlank);
				for (int i = 0; i < anBlank.Length; i++)
				{
					anByteArray[nByte++] = anBlank[i];
				}
			}
			else if ((nControl & CTRL_POSMAX_IS_STOPINFO) != 0)
			{
				byte[] anStopInfo = BitConverter.GetBytes(this.nStopInfo);
				for (int i = 0; i < anStopInfo.Length; i++)
				{
					anByteArray[nByte++] = anStopInfo[i];
				}
			}
			else if ((nControl & CTRL_POSMAX_IS_CLNCMD) != 0)
			{
				byte[] anClnCmd = BitConverter.GetBytes(this.nClnCmd);
				for (int i = 0; i < anClnCmd.Length; i++)
				{
					anByteArray[nByte++] = anClnCmd[i];
				}
			}
			else
			{
				byte[] anPos5 = BitConverter.GetBytes(Pos.anPos[4]);
				for (int i = 0; i < anPos5.Length; i++)
				{
					anByteArray[nByte++] = anPos5[i];
				}
			}

			// These use fixed offsets rather than nByte; each branch above adds exactly 4 bytes,
			// so nByte is 32 here anyway.
			anByteArray[32] = this.nPhiPrev;
			anByteArray[33] = this.PhiRelative;
		}

		/// <summary>
		/// Expects the same layout and at least 34 bytes; nLineNbr and the bools that have no bit
		/// in nControl keep their old values.
		/// </summary>
		public void FromByteArray(
			byte[] anByteArray)
		{
			this.nCommand = BitConverter.ToUInt32(anByteArray, 0);
			// The offsets follow the writer: control at 8, feed at 10, then axes 0-3 at 12, 16, 20
			// and 24.
			this.nControl = BitConverter.ToUInt16(anByteArray, 8);
			this.nVFeed = BitConverter.ToUInt16(anByteArray, 10);
			this.Pos.anPos[0] = BitConverter.ToInt32(anByteArray, 12);
			this.Pos.anPos[1] = BitConverter.ToInt32(anByteArray, 16);
			this.Pos.anPos[2] = BitConverter.ToInt32(anByteArray, 20);
			this.Pos.anPos[3] = BitConverter.ToInt32(anByteArray, 24);
			this.nPhiPrev = anByteArray[32];
			this.PhiRelative = anByteArray[33];

			// Uses the same precedence as ToByteArray, so the slot value returns to the field it
			// came from. Axis 4 is then set to int.MaxValue so that value is not taken for a
			// position.
			if ((nControl & CTRL_POSMAX_IS_DELAYTIME) != 0)
			{
				this.nDelayTime = BitConverter.ToUInt32(anByteArray, 28);
				this.Pos.anPos[4] = int.MaxValue;
			}
			else if ((nControl & CTRL_POSMAX_IS_SPLN) != 0)
			{
				this.SplineN = BitConverter.ToInt32(anByteArray, 28);
				this.Pos.anPos[4] = int.MaxValue;
			}
			else if ((nControl & CTRL_POSMAX_IS_KHLP) != 0)
			{
				this.KhlP = BitConverter.ToInt32(anByteArray, 28);
				this.Pos.anPos[4] = int.MaxValue;
			}
			else if ((nControl & CTRL_POSMAX_IS_TOOL) != 0)
			{
				this.nTool = BitConverter.ToUInt32(anByteArray, 28);
				this.Pos.anPos[4] = int.MaxValue;
			}
			else if ((nControl & CTRL_POSMAX_IS_BLANK) != 0)
			{
				this.nBlank = BitConverter.ToUInt32(anByteArray, 28);
				this.Pos.anPos[4] = int.MaxValue;
			}
			else if ((nControl & CTRL_POSMAX_IS_STOPINFO) != 0)
			{
				this.nStopInfo = BitConverter.ToUInt32(anByteArray, 28);
				this.Pos.anPos[4] = int.MaxValue;
			}
			else if ((nControl & CTRL_POSMAX_IS_CLNCMD) != 0)
			{
				this.nClnCmd = BitConverter.ToUInt32(anByteArray, 28);
				this.Pos.anPos[4] = int.MaxValue;
			}
			else
			{
				this.Pos.anPos[4] = BitConverter.ToInt32(anByteArray, 28);
			}

			// restliche nControl-Flags
			this.Pos.bAbs = ((nControl & CTRL_POS_ABS) != 0);
			this.Pos.IsWorkpiece = ((nControl & CTRL_POS_WKS) != 0);
			this.bVMax = ((nControl & CTRL_V_MAX) != 0);
			this.bCheckLimit = ((nControl & CTRL_LIMIT_CHECK) != 0);
			this.bErrorOnLimit = ((nControl & CTRL_LIMIT_ERROR) != 0);

			// strCode is not stored in the record, so it is cleared.
			this.strCode = "";
		}
	}
}
