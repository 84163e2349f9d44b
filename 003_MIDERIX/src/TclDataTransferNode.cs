/*
 * Holds a transfer counter, its previous value, and online and transmit flags. The constructor
 * calls Reset, which zeroes them all.
 */
using System;
using System.Windows.Forms;

namespace MIDERIX
{
    public class TclDataTransferNode : TclObject
    {
        public UInt16 m_nRxTxCnt;

        public UInt16 m_nRxTxCntOld;

        public bool m_bOnline;

        public bool m_bTx;

        public TclDataTransferNode()
        {
            Reset();
        }

        public void Reset()
        {
            m_nRxTxCnt = 0;
            m_nRxTxCntOld = 0;
            this.m_bTx = false;
            this.m_bOnline = false;
        }
    }
}
