// Stand-in for the CAN/Ethernet gateway that TclComDeviceEthPc connects to (TCP, port 10000).
// It listens on 127.0.0.1 only and forwards each whole CAN object, framed as the Ethernet channel
// frames it (TclCanObject.ToByteArray: 2-byte little-endian header id<<5 | rtr<<4 | len, then len
// data bytes), from one connected client to all the others, never back to the sender.
//
// Usage: mono CanGateway.exe [port]   (default 10000; 0 picks a free port)
// Prints "listening on 127.0.0.1:<port>" once it accepts connections.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace CanGateway
{
    public static class Program
    {
        private static readonly List<NetworkStream> s_listClients = new List<NetworkStream>();

        public static int Main(string[] astrArgs)
        {
            int nPort = astrArgs.Length > 0 ? int.Parse(astrArgs[0]) : 10000;
            TcpListener pListener = new TcpListener(IPAddress.Loopback, nPort);
            pListener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)pListener.LocalEndpoint).Port);
            Console.Out.Flush();

            while (true)
            {
                TcpClient pClient = pListener.AcceptTcpClient();
                pClient.NoDelay = true;
                NetworkStream pStream = pClient.GetStream();
                lock (s_listClients)
                    s_listClients.Add(pStream);
                Thread pThread = new Thread(() => Serve(pClient, pStream));
                pThread.IsBackground = true;
                pThread.Start();
            }
        }

        // Reads whole CAN objects from one client and hands each to the other clients.
        private static void Serve(TcpClient pClient, NetworkStream pStream)
        {
            byte[] anFrame = new byte[2 + 15];
            try
            {
                while (ReadAll(pStream, anFrame, 0, 2))
                {
                    // The length sits in bits 0-3 of the low header byte.
                    int nLen = anFrame[0] & 0x0F;
                    if (!ReadAll(pStream, anFrame, 2, nLen))
                        break;
                    Forward(pStream, anFrame, 2 + nLen);
                }
            }
            catch (IOException)
            {
            }
            lock (s_listClients)
                s_listClients.Remove(pStream);
            pClient.Close();
        }

        private static void Forward(NetworkStream pSender, byte[] anFrame, int nLen)
        {
            lock (s_listClients)
            {
                foreach (NetworkStream pStream in s_listClients.ToArray())
                {
                    if (pStream == pSender)
                        continue;
                    try
                    {
                        pStream.Write(anFrame, 0, nLen);
                    }
                    catch (IOException)
                    {
                        s_listClients.Remove(pStream);
                    }
                    catch (ObjectDisposedException)
                    {
                        s_listClients.Remove(pStream);
                    }
                }
            }
        }

        private static bool ReadAll(NetworkStream pStream, byte[] anData, int nOffset, int nCount)
        {
            while (nCount > 0)
            {
                int nRead = pStream.Read(anData, nOffset, nCount);
                if (nRead <= 0)
                    return false;
                nOffset += nRead;
                nCount -= nRead;
            }
            return true;
        }
    }
}
