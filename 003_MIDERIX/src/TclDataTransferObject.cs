/*
 * Groups typed values into one transfer object that owns two equally sized data buffers, an id,
 * receive and transmit addresses, and four status flags. AddValue binds each value to the main
 * buffer, appends it to the list, then sets it to its default, so list order is the order of
 * adding. CopyFrom later relies on that order to copy values pairwise by index. The public
 * properties only forward to the matching Get and Set methods. Dispose follows the usual disposing
 * pattern with an empty managed cleanup step.
 */
using MIDERIX;
using System;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MIDERIX
{
    [DefaultMember("Item")]
    public class TclDataTransferObject : TclList<TclValueBase>, IDisposable
    {
        /// <summary>
        /// This is the buffer that AddValue binds every added value to.
        /// </summary>
        private TclDataTransferData m_pData;

        /// <summary>
        /// Built with the same length as m_pData. In this class it is only created and handed out
        /// through DataTmp.
        /// </summary>
        private TclDataTransferData m_pDataTmp;

        private byte m_nId;

        private byte m_nRxAddr;

        private byte m_nTxAddr;

        /// <summary>
        /// All four flags start false in the constructor and change only through their setters.
        /// </summary>
        private bool m_bIsTxObject;

        private bool m_bRxReady;

        private bool m_bTxTotal;

        private bool m_bValid;

        public byte Id
        {
            get
            {
                return this.GetId();
            }
        }

        public byte RxAddr
        {
            get
            {
                return this.GetRxAddr();
            }
            set
            {
                this.SetRxAddr(value);
            }
        }

        public byte TxAddr
        {
            get
            {
                return this.GetTxAddr();
            }
            set
            {
                this.SetTxAddr(value);
            }
        }

        public TclDataTransferData Data
        {
            get
            {
                return this.GetData();
            }
        }

        public TclDataTransferData DataTmp
        {
            get
            {
                return this.GetDataTmp();
            }
        }

        public bool IsTxObject
        {
            // MarshalAs U1 marshals these bools as a single byte when they cross into native code.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.GetIsTxObject();
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.SetIsTxObject(value);
            }
        }

        public bool RxReady
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.GetRxReady();
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.SetRxReady(value);
            }
        }

        public bool TxTotal
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.GetTxTotal();
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.SetTxTotal(value);
            }
        }

        public bool Valid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.GetValid();
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.SetValid(value);
            }
        }

        public TclDataTransferObject(byte nId, byte nRxAddr, byte nTxAddr, int nLenBool)
        {
            this.m_nId = nId;
            this.m_nRxAddr = nRxAddr;
            this.m_nTxAddr = nTxAddr;
            this.m_bIsTxObject = false;
            this.m_bRxReady = false;
            this.m_bTxTotal = false;
            this.m_bValid = false;
            // Both buffers receive the same nLenBool, so Data and DataTmp are sized alike.
            this.m_pData = new TclDataTransferData(nLenBool);
            this.m_pDataTmp = new TclDataTransferData(nLenBool);
        }

        private void DisposeManaged()
        {
        }

        public byte GetId()
        {
            return this.m_nId;
        }

        public byte GetRxAddr()
        {
            return this.m_nRxAddr;
        }

        public void SetRxAddr(byte nAddr)
        {
            this.m_nRxAddr = nAddr;
        }

        public byte GetTxAddr()
        {
            return this.m_nTxAddr;
        }

        public void SetTxAddr(byte nAddr)
        {
            this.m_nTxAddr = nAddr;
        }

        public TclDataTransferData GetData()
        {
            return this.m_pData;
        }

        public TclDataTransferData GetDataTmp()
        {
            return this.m_pDataTmp;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetIsTxObject()
        {
            return this.m_bIsTxObject;
        }

        public void SetIsTxObject([MarshalAs(UnmanagedType.U1)] bool bIsTxObject)
        {
            this.m_bIsTxObject = bIsTxObject;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetRxReady()
        {
            return this.m_bRxReady;
        }

        public void SetRxReady([MarshalAs(UnmanagedType.U1)] bool bRxReady)
        {
            this.m_bRxReady = bRxReady;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetTxTotal()
        {
            return this.m_bTxTotal;
        }

        public void SetTxTotal([MarshalAs(UnmanagedType.U1)] bool bTxTotal)
        {
            this.m_bTxTotal = bTxTotal;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetValid()
        {
            return this.m_bValid;
        }

        public void SetValid([MarshalAs(UnmanagedType.U1)] bool bValid)
        {
            this.m_bValid = bValid;
        }

        public void AddValue(TclValueBase pValue)
        {
            // A null value is ignored without error.
            if (pValue != null)
            {
                // Binding comes before Add and SetValueToDefault, so by the time the default is
                // applied the value is already tied to m_pData and sits in the list.
                pValue.AssignData(this.m_pData);
                Add(pValue);
                pValue.SetValueToDefault();
                // Keeps this object reachable up to this point, so it cannot be collected while
                // the calls above are still running.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Creates each element of the array as a new value and adds it in index order.
        /// </summary>
        protected void AddArray<T>(TclValue<T>[] avValue)
        {
            // Every slot is overwritten with a fresh value, so anything the array held before is
            // discarded. A null array throws when Length is read.
            for (int i = 0; i < avValue.Length; i++)
            {
                avValue[i] = new TclValue<T>();
                AddValue(avValue[i]);
            }
        }

        public void CopyFrom(TclDataTransferObject pOther)
        {
            int i = 0;
            // With no values, the loop body never runs and nothing is copied.
            if (0 < GetCount())
            {
                do
                {
                    // Values are paired by position, and only this object's count bounds the loop.
                    // pOther must therefore hold at least as many values as this object, in the
                    // same order.
                    this[i].CopyFrom(pOther[i]);
                    i++;
                }
                while (i < GetCount());
            }
            GC.KeepAlive(this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                // Managed cleanup runs only on the call from Dispose(), never when the flag is
                // false.
                DisposeManaged();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run here, so the runtime need not run a finalizer for this
            // object.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
