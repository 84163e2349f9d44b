/*
 * Wraps two native USB drivers, a TclUsbIo and a TclUsbHid instance reached through unmanaged
 * pointers, behind the TclComDevice interface. Open tries TclUsbIo first and falls back to HID.
 * m_bHid records which one succeeded, and later transmit, receive and buffer queries go to that
 * same handle. Caller arrays are pinned with fixed and passed as raw pointers to the native Rx and
 * Tx calls. Dispose releases the native objects: the disposing path closes and deletes both and
 * clears the pointers, while the finalizing path closes and deletes them without clearing.
 * GC.KeepAlive after native calls keeps the instance, and so its pointers, reachable until each
 * call returns.
 */
using System;
using FENDEVEX;
using static MIDERIX.Module1;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MIDERIX
{
    /* ********************************************************************************************* */
    // Com-device for USB. 
    // Public:
    // TclComDeviceUsbPc
    // IsAvailable, Open, Close, IsTxBufferEmpty, GetRxCntAvailable, GetTxCntRemaining
    // RxUsb, TxUsb
    // GetTestVar, GetTestVarRx, GetTestVarTx
    //
    // Attention:
    // manage the open and close of the COM port !
    /* ********************************************************************************************* */
    public class TclComDeviceUsbPc : TclComDevice, IDisposable
    {
        /// <summary>
        /// Native objects are allocated in the constructor and freed only in OnDispose or
        /// OnFinalize; opening and closing the device does not reallocate them.
        /// </summary>
        private unsafe TclUsbIo* m_pUsbIo;
        private unsafe TclUsbHid* m_pUsbHid;
        /// <summary>
        /// Set by the last successful Open and not reset by Close, so dispatch keeps following the
        /// last connected driver.
        /// </summary>
        private Boolean m_bHid = false;                // True if connected to hid device

        /// <summary>
        /// Scratch buffer for the single-byte RxUsb; only its first byte is used.
        /// </summary>
        private byte[] m_anTmp;

        private int m_nAddr = 0;
		
        /******************************************************************************/
        // Public members.
        /******************************************************************************/

        // Constructor
        public unsafe TclComDeviceUsbPc()
        {
            // Both native objects are created up front, so IsAvailable and Open can use either one
            // without a separate allocation step.
            m_pUsbIo = (TclUsbIo*)new_TclUsbIo();
            m_pUsbHid = (TclUsbHid*)new_TclUsbHid();

            m_anTmp = new byte[10];

        }

        // Destructor
        private unsafe void OnDispose()
        {
            // Both pointers being null means the objects were already released, so a repeated
            // Dispose does nothing.
            if ((m_pUsbIo == null) && (m_pUsbHid == null))
            {
                return;
            }
            // Important: release com port
            Close();
            if (m_pUsbIo != null)
            {
                // Each pointer is set to null after deletion, which the check at the top relies
                // on.
                TclUsbIo.delete_TclUsbIo(m_pUsbIo);
                m_pUsbIo = null;
            }
            if (m_pUsbHid != null)
            {
                TclUsbHid.delete_TclUsbHid(m_pUsbHid);
                m_pUsbHid = null;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reached through Dispose(false). It closes and deletes the native objects but leaves the
        /// pointers as they are.
        /// </summary>
        private unsafe void OnFinalize()
        {
            // Important: release com port
            Close();
            if (m_pUsbIo != null)
            {
                TclUsbIo.delete_TclUsbIo(m_pUsbIo);
            }
            if (m_pUsbHid != null)
            {
                TclUsbHid.delete_TclUsbHid(m_pUsbHid);
            }
            GC.KeepAlive(this);
        }
        /* ******************************************************************** */
        // Check if a device is available.
        /* ******************************************************************** */
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe Boolean IsAvailable(int nAddr)
        {
            // HID is checked before TclUsbIo, and either one answering is enough for true.
            if ((TclUsbHid.DeviceIsAvailable(m_pUsbHid, nAddr) != false))
            {
                GC.KeepAlive(this);
                return true;
            }
            if ((TclUsbIo.DeviceIsAvailable(m_pUsbIo, nAddr) != false))
            {
                GC.KeepAlive(this);
                return true;
            }
            else
            {
                GC.KeepAlive(this);
                return false;
            }
        }

        /* ******************************************************************** */
        // Public functions.
        /* ******************************************************************** */

        /* ******************************************************************** */
        // Open the USB com port with device number.
        /* ******************************************************************** */
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe Boolean Open(int nAddr, [MarshalAs(UnmanagedType.U1)] Boolean bSetError)
        {
            // The same address with a live link returns true without touching either handle.
            if (((nAddr == m_nAddr) && (m_bConnected != false)))
            {
                return true;
            }
            m_nAddr = nAddr;
            // Both handles are closed before any attempt, so a previous link on either driver ends
            // here.
            TclUsbIo.Close(m_pUsbIo);
            TclUsbHid.Close(m_pUsbHid);
            // A zero address leaves both drivers closed and the device disconnected, and returns
            // false with no error set.
            if ((nAddr == 0))
            {
                m_bConnected = false;
                GC.KeepAlive(this);
                return false;
            }
            if ((TclUsbIo.Open(m_pUsbIo, nAddr) != false))
            {
                // 4294967287U equals ~8U, so the AND clears the bit with value 8, the value
                // SetError receives when opening fails, and keeps all other error bits.
                m_nError = (m_nError & 4294967287U);
                m_bConnected = true;
                m_bHid = false;
                return true;
            }
            // Reached only when the TclUsbIo open fails; success here switches all later dispatch
            // to HID.
            if ((TclUsbHid.Open(m_pUsbHid, nAddr, false) != false))
            {
                m_nError = (m_nError & 4294967287U);
                m_bConnected = true;
                m_bHid = true;
                return true;
            }
            // Error value 8 is set only when bSetError is true; the result is false either way.
            if ((bSetError != false))
            {
                SetError(8U);
            }
            m_bConnected = false;
            return false;
        }

        /* ******************************************************************** */
        // Close USB com port.
        /* ******************************************************************** */
        public override unsafe void Close()
        {
            TclUsbIo.Close(m_pUsbIo);
            TclUsbHid.Close(m_pUsbHid);
            // The same mask clears the bit with value 8, and m_bDirectRxActive from the base class
            // is turned off too.
            m_nError = (m_nError & 4294967287U);
            m_bConnected = false;
            m_bDirectRxActive = false;
        }

        /* ******************************************************************** */
        // Check, if the tx buffer is empty.
        /* ******************************************************************** */
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe override Boolean IsTxBufferEmpty()
        {
            Boolean IsTxBufferEmpty;
            // Answered by the driver that Open last connected, as recorded in m_bHid.
            if ((m_bHid != false))
            {
                IsTxBufferEmpty = TclUsbHid.IsTxBufferEmpty(m_pUsbHid);
                GC.KeepAlive(this);
                return IsTxBufferEmpty;
            }
            else
            {
                IsTxBufferEmpty = TclUsbIo.IsTxBufferEmpty(m_pUsbIo);
                GC.KeepAlive(this);
                return IsTxBufferEmpty;
            }
        }

        /* ******************************************************************** */
        // Return the number of characters in the rx-buffer.
        /* ******************************************************************** */
        public unsafe override int GetRxCntAvailable()
        {
            int nRxCntAvail;
            if ((m_bHid != false))
            {
                nRxCntAvail = TclUsbHid.GetRxCntAvailable(m_pUsbHid);
                GC.KeepAlive(this);
                return nRxCntAvail;
            }
            else
            {
                nRxCntAvail = TclUsbIo.GetRxCntAvailable(m_pUsbIo);
                GC.KeepAlive(this);
                return nRxCntAvail;
            }
        }

        /* ******************************************************************** */
        // Return the remaining space of the tx-buffer.
        /* ******************************************************************** */
        public unsafe override int GetTxCntRemaining()
        {
            int nTxCntRemaining;
            if ((m_bHid != false))
            {
                nTxCntRemaining = TclUsbHid.GetTxCntRemaining(m_pUsbHid);
                GC.KeepAlive(this);
                return nTxCntRemaining;
            }
            else
            {
                nTxCntRemaining = TclUsbIo.GetTxCntRemaining(m_pUsbIo);
                GC.KeepAlive(this);
                return nTxCntRemaining;
            }
        }

        /* ******************************************************************** */
        // Receive a data block
        // Return: Number of received bytes
        /* ******************************************************************** */
        public unsafe override int RxUsb(byte[] anData, int nDataLenMax)
        {
            int nDataLen;
            // A closed device or a zero maximum returns 0 before any native call.
            if ((m_bConnected == false) || (nDataLenMax == 0))
            {
                return 0;
            }
            // Reads from whichever handle Open connected.
            fixed (byte* pData = anData)
            {
                // Pinning keeps the pointer valid for the whole native call; anData must hold at
                // least nDataLenMax bytes.
                if ((m_bHid != false))
                {
                    nDataLen = TclUsbHid.Rx(m_pUsbHid, pData, nDataLenMax);
                }
                else
                {
                    nDataLen = TclUsbIo.Rx(m_pUsbIo, pData, nDataLenMax);
                }
            }
            GC.KeepAlive(this);
            return nDataLen;
        }

        /* ******************************************************************** */
        // Receive a byte
        /* ******************************************************************** */
        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean RxUsb(ref byte rData)
        {
            // Asks for one byte into m_anTmp; a result of 0 covers both a closed device and no
            // waiting data.
            if ((RxUsb(m_anTmp, 1) == 0))
            {
                return false;
            }
            rData = m_anTmp[0];
            return true;
        }

        /* ******************************************************************** */
        // Transmit a data block
        /* ******************************************************************** */
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe override Boolean TxUsb(byte[] anData, int nDataLen)
        {
            Boolean bResult;
            if ((m_bConnected == false))
            {
                return false;
            }
            // A zero length succeeds without a native call once the device is connected.
            if ((nDataLen == 0))
            {
                return true;
            }
            fixed (byte* pData = anData)
            {
                // The native Tx result is returned unchanged to the caller.
                if ((m_bHid != false))
                {
                    bResult = TclUsbHid.Tx(m_pUsbHid, pData, nDataLen);
                }
                else
                {
                    bResult = TclUsbIo.Tx(m_pUsbIo, pData, nDataLen);
                }
            }
            GC.KeepAlive(this);
            return bResult;
        }

        /* ******************************************************************** */
        // Set protocol properties
        /* ******************************************************************** */
        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean SetPropertiesUsb(
            int nAddr, 
            [MarshalAs(UnmanagedType.U1)] Boolean bBusPowered, 
            int nCurrentConsumption 
        )
        {
            // Passes bSetError as false, so a failed open shows only in the return value; a zero
            // nAddr closes both handles.
            return Open(nAddr, false);
        }

        /* ******************************************************************** */
        // Retrieve variable (for test only).
        /* ******************************************************************** */
        public unsafe override int GetTestVar(int nNbr)
        {
            int nVar;
            if ((m_bHid != false))
            {
                nVar = TclUsbHid.GetTestVar(m_pUsbHid, nNbr);
                GC.KeepAlive(this);
                return nVar;
            }
            else
            {
                nVar = TclUsbIo.GetTestVar(m_pUsbIo, nNbr);
                GC.KeepAlive(this);
                return nVar;
            }
        }
        
        /* ******************************************************************** */
        public unsafe override int GetTestVarRx()
        {
            int RetVal;
            // Reads from the TclUsbIo handle whatever m_bHid says.
            RetVal = TclUsbIo.GetTestVarRx(m_pUsbIo);
            GC.KeepAlive(this);
            return RetVal;
        }

        /* ******************************************************************** */
        public unsafe override int GetTestVarTx()
        {
            int RetVal;
            // Like GetTestVarRx, this uses the TclUsbIo handle only.
            RetVal = TclUsbIo.GetTestVarTx(m_pUsbIo);
            GC.KeepAlive(this);
            return RetVal;
        }

        /* ******************************************************************** */
        // IDISPOSABLE
        /* ******************************************************************** */
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean bDisposing)
        {
            // True, passed by the public Dispose, routes to OnDispose; false routes to OnFinalize.
            if (bDisposing != false)
            {
                OnDispose();
            }
            else
            {
                OnFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // After Dispose(true) has released the native objects, SuppressFinalize tells the
            // runtime not to finalize this object.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

    }
}
