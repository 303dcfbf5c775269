using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using valleLia.Log;

namespace valleLia.WIN.InitLib
{
    /// <summary>
    /// UDP-Server auf ip:port. Er nimmt die Datagramme an und protokolliert sie; eine Antwort
    /// schickt er nicht, denn nichts verbindet ihn mit einer Befehlsverarbeitung.
    /// </summary>
    public class UDPSocket
    {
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
            EndPoint sender = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                while (true)
                {
                    int cnt = udpSocket.ReceiveFrom(buffer, ref sender);
                    Logging.Log("UDP " + sender + ": " + BitConverter.ToString(buffer, 0, cnt));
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
