/*
 * Holds an ordered list of CANopen nodes and passes each operation on to them in list order.
 * Received frames and transmit requests go to one node after another until a node claims them. Run
 * drives every node, then sends a pending sync requested by WrSync once every node's transmit
 * buffer is empty. Settings are saved as a node count plus one section per node under keys
 * "Node<i>.", and reading rebuilds the list, choosing each node's class by its stored DeviceId.
 */
namespace MIDERIX;

using System.Runtime.InteropServices;

public partial class TclCanOpenNet : TclObject
{
    /// <summary>
    /// Set by WrSync and cleared by Run only after the sync has gone out through the first node, so
    /// a request stays pending across Run calls until all transmit buffers are empty.
    /// </summary>
    private bool m_bWrSync;
    /// <summary>
    /// Returns the live list, the same object GetNodes returns, so changes made by callers affect
    /// the net directly.
    /// </summary>
    public TclList<TclCanOpenNode> Nodes => m_listNodes;
    private readonly TclList<TclCanOpenNode> m_listNodes = new();

    public TclCanOpenNet()
    {
        m_bWrSync = false;
    }

    public TclList<TclCanOpenNode> GetNodes()
    {
        return m_listNodes;
    }

    /// <summary>
    /// Passes the reset to each node in list order; an empty list does nothing.
    /// </summary>
    public void Reset([MarshalAs(UnmanagedType.U1)] bool bHardware)
    {
        if (m_listNodes.GetCount() != 0)
        {
            int i = 0;
            if (0 < m_listNodes.GetCount())
            {
                do
                {
                    m_listNodes[i].Reset(bHardware);
                    i = i + 1;
                } while (i < m_listNodes.GetCount());
            }
        }
    }


    public override void ClearError()
    {
        if (m_listNodes.GetCount() != 0)
        {
            int i = 0;
            if (0 < m_listNodes.GetCount())
            {
                do
                {
                    m_listNodes[i].ClearError();
                    i = i + 1;
                } while (i < m_listNodes.GetCount());
            }
        }
    }

    /// <summary>
    /// Only records the request, and only when nodes exist, so Run never has to send through index
    /// 0 of an empty list.
    /// </summary>
    public void WrSync()
    {
        if (m_listNodes.GetCount() != 0)
        {
            m_bWrSync = true;
        }
    }


    /// <summary>
    /// The first node whose own ProcessCanRxObject returns true consumes the frame and later nodes
    /// are not asked; returns false on an empty list or when no node claims it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool ProcessCanRxObject(TclCanObject pCob)
    {
        if (m_listNodes.GetCount() == 0)
        {
            return false;
        }
        int i = 0;
        if (0 < m_listNodes.GetCount())
        {
            do
            {
                if (m_listNodes[i].ProcessCanRxObject(pCob))
                {
                    return true;
                }
                i = i + 1;
            } while (i < m_listNodes.GetCount());
        }
        return false;
    }

    /// <summary>
    /// Earlier nodes take priority: the first node that fills pCob ends the search, so at most one
    /// object is produced per call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetCanTxObject(TclCanObject pCob)
    {
        if (m_listNodes.GetCount() == 0)
        {
            return false;
        }
        int i = 0;
        if (0 < m_listNodes.GetCount())
        {
            do
            {
                if (m_listNodes[i].GetCanTxObject(pCob))
                {
                    return true;
                }
                i = i + 1;
            } while (i < m_listNodes.GetCount());
        }
        return false;
    }

    /// <summary>
    /// Every node runs first; the pending sync is checked only afterwards, so it sees the transmit
    /// buffers as they stand after this cycle's work.
    /// </summary>
    public void Run([MarshalAs(UnmanagedType.U1)] bool bRun)
    {
        if (m_listNodes.GetCount() != 0)
        {
            int i;
            int i0 = 0;
            if (0 < m_listNodes.GetCount())
            {
                do
                {
                    m_listNodes[i0].Run(bRun);
                    i0 = i0 + 1;
                } while (i0 < m_listNodes.GetCount());
            }
            // Any node with data still queued returns early and leaves m_bWrSync set, so the sync
            // is retried on the next Run instead of overtaking queued frames.
            if (m_bWrSync)
            {
                i = 0;
                if (0 < m_listNodes.GetCount())
                {
                    do
                    {
                        if (!m_listNodes[i].IsTxBufferEmpty())
                        {
                            return;
                        }
                        i = i + 1;
                    } while (i < m_listNodes.GetCount());
                }
                // The count check at the top guarantees index 0 exists; the sync goes out through
                // the first node alone.
                m_listNodes[0].WrSync();
                m_bWrSync = false;
            }
        }
    }


    /// <summary>
    /// Key prefix of node i in the settings file, e.g. "Node0.".
    /// </summary>
    private static string GetNodeString(int i)
    {
        return "Node" + i + ".";
    }

    /// <summary>
    /// Writes the count first so ReadFromFile knows how many sections to read; with two nodes and
    /// prefix "Net." the keys are "Net.NodesCnt" = 2, then sections "Net.Node0." and "Net.Node1.".
    /// </summary>
    public override void WriteToFile(TclFileHandle File, string strPrefix)
    {
        base.WriteToFile(File, strPrefix);
        TclPlatform.GetPlatform().GetFileIo().Write<int>(File, strPrefix + "NodesCnt", m_listNodes.Count);
        int i = 0;
        if (0 < m_listNodes.Count)
        {
            do
            {
                m_listNodes[i].WriteToFile(File, strPrefix + GetNodeString(i));
                i = i + 1;
            } while (i < m_listNodes.Count);
        }
    }

    /// <summary>
    /// Clears the list before reading; a missing count reads as 0 and leaves the list empty.
    /// </summary>
    public override void ReadFromFile(TclFileHandle File, string strPrefix)
    {
        base.ReadFromFile(File, strPrefix);
        string sz;
        ushort uDeviceId;
        int i;
        TclCanOpenNodeDriveLinMot pNodeDrive;
        TclCanOpenNodeDriveServostar300 pNodeServo300;
        TclCanOpenNodeIoBeckhoff pNodeIoBeckhoff;
        TclCanOpenNode pNode;
        int nNodesCnt;
        TclFileIo pFileIo = TclPlatform.GetPlatform().GetFileIo();
        nNodesCnt = 0;
        pFileIo.Read<int>(File, strPrefix + "NodesCnt", ref nNodesCnt, 0);
        m_listNodes.Clear();
        i = 0;
        if (0 < nNodesCnt)
        {
            do
            {
                sz = GetNodeString(i);
                uDeviceId = 0;
                pFileIo.Read<ushort>(File, strPrefix + sz + "DeviceId", ref uDeviceId, 0);
                // Each DeviceId value creates one node class, and 10003 matches
                // TclCanOpenNodeDriveLinMot.GetDeviceId; an id matching none of the five values
                // adds nothing, so the list can end up shorter than nNodesCnt and later nodes move
                // to lower indices.
                if (uDeviceId == 10000)
                {
                    pNode = new TclCanOpenNode();
                    pNode.ReadFromFile(File, strPrefix + sz);
                    m_listNodes.Add(pNode);
                }
                if (uDeviceId == 10001)
                {
                    pNodeIoBeckhoff = new TclCanOpenNodeIoBeckhoff();
                    pNodeIoBeckhoff.ReadFromFile(File, strPrefix + sz);
                    m_listNodes.Add(pNodeIoBeckhoff);
                }
                if (uDeviceId == 10002)
                {
                    pNodeServo300 = new TclCanOpenNodeDriveServostar300();
                    pNodeServo300.ReadFromFile(File, strPrefix + sz);
                    m_listNodes.Add(pNodeServo300);
                }
                if (uDeviceId == 10003)
                {
                    pNodeDrive = new TclCanOpenNodeDriveLinMot();
                    pNodeDrive.ReadFromFile(File, strPrefix + sz);
                    m_listNodes.Add(pNodeDrive);
                }
                if (uDeviceId == 10004)
                {
                    pNode = new TclCanOpenNodeIoDigital();
                    pNode.ReadFromFile(File, strPrefix + sz);
                    m_listNodes.Add(pNode);
                }
                i = i + 1;
            } while (i < nNodesCnt);
        }
    }
}
