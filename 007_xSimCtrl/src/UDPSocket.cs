/*
 * Server binds a UDP socket to the parsed endpoint and starts a background thread that receives
 * datagrams one after another. Each datagram is copied out of the shared receive buffer and given
 * to the Received handlers on that thread. Any non-empty Reply they set goes back to the
 * datagram's source. Close closes the socket, which ends the receive loop through one of the two
 * caught exceptions.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using valleLia.Log;

namespace valleLia.WIN.InitLib
{
    public class UDPSocketEventArgs : EventArgs
    {
        public UDPSocketEventArgs(byte[] datagram)
        {
            Datagram = datagram;
        }

        public byte[] Datagram { get; }

        /// <summary>
        /// Die Antwort des Handlers; sie geht als ein Datagramm an den Absender zurück.
        /// </summary>
        public byte[] Reply { get; set; }
    }

    /// <summary>
    /// UDP-Server auf ip:port. Er meldet jedes Datagramm mit Received und schickt die Antwort
    /// (Reply) als ein Datagramm ohne Längenpräfix an den Absender zurück, wie NetUDPInterface sie
    /// liest.
    /// </summary>
    public class UDPSocket
    {
        public delegate void UDPSocketEventDlgt(object sender, UDPSocketEventArgs e);

        public event UDPSocketEventDlgt Received;

        private Socket socket;

        public void Server(string ipaddr, int port)
        {
            IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(ipaddr), port);
            socket = new Socket(endPoint.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
            socket.Bind(endPoint);
            new Thread(ReceiveDatagrams) { IsBackground = true }.Start(socket);
        }

        public void Close()
        {
            if (socket != null) socket.Close();
            socket = null;
        }

        private void ReceiveDatagrams(object state)
        {
            Socket udpSocket = (Socket)state;
            byte[] buffer = new byte[10000];
            // ReceiveFrom overwrites sender with each datagram's source, and the log line and the
            // reply then use it.
            EndPoint sender = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                while (true)
                {
                    int cnt = udpSocket.ReceiveFrom(buffer, ref sender);
                    Logging.Log("UDP " + sender + ": " + BitConverter.ToString(buffer, 0, cnt));
                    // The copy is needed because the next ReceiveFrom reuses buffer, while a
                    // handler may keep the datagram.
                    byte[] datagram = new byte[cnt];
                    Buffer.BlockCopy(buffer, 0, datagram, 0, cnt);
                    UDPSocketEventArgs e = new UDPSocketEventArgs(datagram);
                    try
                    {
                        if (Received != null) Received(this, e);
                    }
                    catch (Exception err)
                    {
                        Logging.getInstance().LogError("UDPSocket " + sender + ": " + err.Message);
                    }
                    // A handler exception still reaches this line, so a Reply set before the throw
                    // is still sent.
                    if (e.Reply != null && e.Reply.Length > 0) udpSocket.SendTo(e.Reply, sender);
                }
            }
            catch (ObjectDisposedException)
            {
                // Close
            }
            catch (SocketException)
            {
                // Close
            }
        }
    }
}
