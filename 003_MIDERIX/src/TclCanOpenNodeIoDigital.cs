/*
 * Maps up to 64 digital input and 64 digital output channels of a CANopen node onto bit-packed
 * byte buffers, one bit per channel, exchanged through PDO 1. Callers bind channels to
 * TclValue<bool> objects with AssignDi and AssignDo. RdInputs copies input bits into the bound
 * values. WrOutputs packs bound values into the output buffer when this node is master, and
 * otherwise copies buffer bits back into the values. Run advances a step sequence and, once
 * operational, calls UpdateIo each cycle to receive inputs and send changed or periodically
 * repeated outputs.
 */
namespace MIDERIX
{
    using ESA0022;
    using System;
    using System.Runtime.InteropServices;

    public class TclCanOpenNodeIoDigital : TclCanOpenNode
    {
        public static int MAX_DI;
        private static int MAX_DIBYTES;
        public static int MAX_DO;
        private static int MAX_DOBYTES;
        /// <summary>
        /// Current step of Run's sequence, 0 to 3; Reset sets it back to 0 so the sequence starts
        /// again.
        /// </summary>
        private int m_nStepRun;
        /// <summary>
        /// Cleared when an input is assigned or when Reset runs with inputs assigned, and set again
        /// once RdPdo returns nonzero; IsReady requires it.
        /// </summary>
        private bool m_bInputsValidDi;
        private TclValue<bool>[] m_aDi;
        private byte[] m_anDi;
        /// <summary>
        /// Highest assigned input index, or -1 when none; the read loops and the PDO read stop or
        /// skip based on it.
        /// </summary>
        private int m_nMaxChannelDi;
        private TclValue<bool>[] m_aDo;
        private byte[] m_anDo;
        /// <summary>
        /// Copy of the output bytes as last seen by UpdateIo, compared with m_anDo to detect
        /// changes.
        /// </summary>
        private byte[] m_anDoOld;
        private int m_nMaxChannelDo;
        private readonly TclTimer m_timerWrDo;
        /// <summary>
        /// When greater than zero, replaces the byte count UpdateIo computes for WrPdo.
        /// </summary>
        private int m_nDoByteCnt;

        public TclCanOpenNodeIoDigital()
        {
            // If any allocation below throws, the finally block disposes the base object before
            // the exception propagates.
            bool bConstructed = false;
        
            this.m_timerWrDo = new TclTimer();
            try
            {
                this.m_nStepRun = 0;
                this.m_aDi = new TclValue<bool>[MAX_DI];
                this.m_anDi = new byte[MAX_DIBYTES];
                this.m_aDo = new TclValue<bool>[MAX_DO];
                this.m_anDo = new byte[MAX_DOBYTES];
                this.m_anDoOld = new byte[MAX_DOBYTES];
                this.UnAssignIo();
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                {
                    base.Dispose(true);
                }
            }
        }

        public override ushort GetDeviceId()
        {
            return 0x2714;
        }

        /// <summary>
        /// Searches every input slot first, so a value bound to several channels is cleared from
        /// all of them, and searches outputs only when no input matched. The maximum index is then
        /// rebuilt by scanning for the highest non-null slot; e.g. with channels 3 and 10 bound,
        /// removing 10 leaves 3, and removing both leaves -1.
        /// </summary>
        public void UnAssignIo(TclValueBase pValue)
        {
            bool found = false;
            int index = 0;
            do
            {
                if (pValue == this.m_aDi[index])
                {
                    this.m_aDi[index] = null;
                    found = true;
                }
                index += 1;
            }
            while (index < MAX_DI);
            if (found)
            {
                this.m_nMaxChannelDi = -1;
                int channel = 0;
                do
                {
                    if (this.m_aDi[channel] != null)
                    {
                        this.m_nMaxChannelDi = channel;
                    }
                    channel += 1;
                }
                while (channel < MAX_DI);
            }
            else
            {
                index = 0;
                do
                {
                    if (pValue == this.m_aDo[index])
                    {
                        this.m_aDo[index] = null;
                        found = true;
                    }
                    index += 1;
                }
                while (index < MAX_DO);
                if (found)
                {
                    this.m_nMaxChannelDo = -1;
                    int channel = 0;
                    do
                    {
                        if (this.m_aDo[channel] != null)
                        {
                            this.m_nMaxChannelDo = channel;
                        }
                        channel += 1;
                    }
                    while (channel < MAX_DO);
                }
            }
        }

        public override void UnAssignIo()
        {
            int channel = 0;
            do
            {
                this.m_aDi[channel] = null;
                channel += 1;
            }
            while (channel < MAX_DI);
            this.m_nMaxChannelDi = -1;
            // With no inputs bound there is nothing to receive, so readiness does not wait for a
            // PDO.
            this.m_bInputsValidDi = true;
            int index = 0;
            do
            {
                this.m_aDo[index] = null;
                index += 1;
            }
            while (index < MAX_DO);
            this.m_nMaxChannelDo = -1;
        }

        public void AssignDi(int nChannel, TclValue<bool> pValue)
        {
            // Valid channels are 0 to 63; anything else throws through TclException.
            if ((nChannel >= 0) && (nChannel <= (MAX_DI - 1)))
            {
                this.m_aDi[nChannel] = pValue;
                pValue.SetTag(this);
                if (nChannel > this.m_nMaxChannelDi)
                {
                    this.m_nMaxChannelDi = nChannel;
                }
                // A newly bound input makes the node not ready until fresh input data arrives.
                this.m_bInputsValidDi = false;
            }
            else
            {
                TclException.ThrowArgumentOutOfRange("TclCanOpenNodeIoDigital::AssignDi");
            }
            // Keeps this object reachable until the method ends.
            GC.KeepAlive(this);
        }

        public void AssignDo(int nChannel, TclValue<bool> pValue)
        {
            if ((nChannel >= 0) && (nChannel <= (MAX_DO - 1)))
            {
                this.m_aDo[nChannel] = pValue;
                pValue.SetTag(this);
                if (nChannel > this.m_nMaxChannelDo)
                {
                    this.m_nMaxChannelDo = nChannel;
                }
            }
            else
            {
                TclException.ThrowArgumentOutOfRange("TclCanOpenNodeIoDigital::AssignDo");
            }
            GC.KeepAlive(this);
        }

        public int GetMaxUsedDi() => 
            this.m_nMaxChannelDi;

        public int GetMaxUsedDo() => 
            this.m_nMaxChannelDo;

        public override bool IsReady() => 
            (this.m_bOperational && this.m_bInputsValidDi);

        public override void RdInputs(TclValueBase pInput)
        {
            // The local copy only guards the loop; the loop bound re-reads the field.
            int maxChannel = this.m_nMaxChannelDi;
            if (maxChannel >= 0)
            {
                int channel = 0;
                do
                {
                    TclValue<bool> value = this.m_aDi[channel];
                    if (value != null)
                    {
                        // Channel to bit mapping: channel 13 gives byte 13 / 8 = 1 and bit 13 - 8
                        // = 5.
                        int index = channel / 8;
                        if ((this.m_anDi[index] & (1 << (channel - (index << 3)))) != 0)
                        {
                            value.SetValue(true);
                        }
                        else
                        {
                            value.SetValue(false);
                        }
                    }
                    channel += 1;
                }
                while (channel <= this.m_nMaxChannelDi);
            }
            GC.KeepAlive(this);
        }

        public override void RdInputs()
        {
            this.RdInputs(null);
        }

        public override void WrOutputs(TclValueBase pOutput)
        {
            int maxChannel = this.m_nMaxChannelDo;
            if (maxChannel >= 0)
            {
                int channel = 0;
                do
                {
                    TclValue<bool> value = this.m_aDo[channel];
                    if (value != null)
                    {
                        int index = channel / 8;
                        int bit = channel - (index << 3);
                        // A master owns the outputs and packs each bound value into its bit. A
                        // non-master mirrors the buffer, which UpdateIo fills from RdPdoWrMaster,
                        // into the bound values.
                        if (this.m_bMaster)
                        {
                            if (value.GetValue())
                            {
                                this.m_anDo[index] = (byte) (this.m_anDo[index] | (1 << bit));
                            }
                            else
                            {
                                this.m_anDo[index] = (byte) (this.m_anDo[index] & ~(1 << bit));
                            }
                        }
                        else if ((this.m_anDo[index] & (1 << bit)) != 0)
                        {
                            value.SetValue(true);
                        }
                        else
                        {
                            value.SetValue(false);
                        }
                    }
                    channel += 1;
                }
                while (channel <= this.m_nMaxChannelDo);
            }
            GC.KeepAlive(this);
        }

        public override void WrOutputs()
        {
            this.WrOutputs(null);
        }

        public override void Reset([MarshalAs(UnmanagedType.U1)] bool bHardware)
        {
            base.Reset(bHardware);
            // Resets the step so Run goes through pre-operational and operational again before any
            // I/O.
            this.m_nStepRun = 0;
            int index = 0;
            do
            {
                // Clearing both buffers keeps them equal, so no change is detected until a new
                // value is packed.
                this.m_anDo[index] = 0;
                this.m_anDoOld[index] = 0;
                index += 1;
            }
            while (index < MAX_DOBYTES);
            if (this.m_nMaxChannelDi >= 0)
            {
                // Inputs bound before the reset must be received again before IsReady is true.
                this.m_bInputsValidDi = false;
            }
        }

        public void SetDoByteCnt(int nDoByteCnt)
        {
            this.m_nDoByteCnt = nDoByteCnt;
        }

        private void UpdateIo()
        {
            // Only a nonzero result from RdPdo sets the flag; a failed read leaves the previous
            // state.
            if ((this.m_nMaxChannelDi >= 0) && (this.RdPdo(1, this.m_anDi) != 0))
            {
                this.m_bInputsValidDi = true;
            }
            int maxChannel = this.m_nMaxChannelDo;
            if (maxChannel >= 0)
            {
                // A non-master reads the output image from PDO 1 and returns before any write.
                if (!this.m_bMaster)
                {
                    this.RdPdoWrMaster(1, this.m_anDo);
                    return;
                }
                // Bytes covering channels 0 to maxChannel are rounded up; e.g. maxChannel 9 gives
                // 10 channels, 10 / 8 = 1, remainder 2, so 2 bytes.
                int byteCount = (maxChannel + 1) / 8;
                if (((maxChannel + 1) % 8) > 0)
                {
                    byteCount++;
                }
                bool changed = false;
                int index = 0;
                while (index < byteCount)
                {
                    // Each changed byte is copied to the old image and reloads the timer, which
                    // delays the periodic repeat.
                    if (this.m_anDo[index] != this.m_anDoOld[index])
                    {
                        this.m_anDoOld[index] = this.m_anDo[index];
                        changed = true;
                        this.m_timerWrDo.SetTime(0xbb8);
                    }
                    index++;
                }
                // Output is sent when the timer reports zero, in which case the timer is reloaded,
                // or when any byte changed. Otherwise nothing is sent this cycle.
                if (this.m_timerWrDo.GetTime() == 0)
                {
                    this.m_timerWrDo.SetTime(0xbb8);
                }
                else if (!changed)
                {
                    return;
                }
                int doByteCnt = this.m_nDoByteCnt;
                if (doByteCnt > 0)
                {
                    this.WrPdo(1, this.m_anDo, doByteCnt);
                }
                else
                {
                    this.WrPdo(1, this.m_anDo, byteCount);
                }
            }
        }

        public override void Run([MarshalAs(UnmanagedType.U1)] bool bRun)
        {
            base.Run(bRun);
            if (bRun)
            {
                // Steps: 0 waits for pre-operational, 1 starts the node, 2 waits for operational,
                // and 3 exchanges I/O every call.
                switch (this.m_nStepRun)
                {
                    case 0:
                        if (this.m_bPreOperational)
                        {
                            this.m_nStepRun = 1;
                        }
                        break;

                    case 1:
                        // Only a master calls WrStart; a non-master goes straight to waiting for
                        // operational. Both paths lead to step 2.
                        if (!this.m_bMaster)
                        {
                            this.m_nStepRun = 2;
                            break;
                        }
                        this.WrStart();
                        this.m_nStepRun++;
                        break;

                    case 2:
                        if (this.m_bOperational)
                        {
                            this.m_nStepRun = 3;
                        }
                        break;

                    case 3:
                        this.UpdateIo();
                        break;

                    default:
                        // Any unexpected step value restarts the sequence.
                        this.m_nStepRun = 0;
                        break;
                }
            }
        }

        static TclCanOpenNodeIoDigital()
        {
            // 64 channels per direction need 64 / 8 = 8 bytes per buffer.
            MAX_DOBYTES = 8;
            MAX_DO = 0x40;
            MAX_DIBYTES = 8;
            MAX_DI = 0x40;
        }
    }
}
