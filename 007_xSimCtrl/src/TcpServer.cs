/*
 * StartListening opens a TcpListener on the endpoint parsed in the constructor and starts a
 * background thread that accepts sockets one at a time. Each accepted socket goes to the Connected
 * handlers on that same thread, and the next accept waits until they return. The using block then
 * disposes the socket. StopListening stops the listener, which makes the pending AcceptSocket
 * throw and ends the thread.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using valleLia.Log;

namespace valleLia.WIN.InitLib
{
    /// <summary>
    /// Eine vom TcpServer angenommene Verbindung.
    /// </summary>
    public class ConnectionState
    {
        public ConnectionState(Socket connection)
        {
            Connection = connection;
        }

        public Socket Connection { get; }
    }

    public class TcpServerEventArgs : EventArgs
    {
        public TcpServerEventArgs(ConnectionState connectionState)
        {
            ConnectionState = connectionState;
        }

        public ConnectionState ConnectionState { get; }
    }

    /// <summary>
    /// TCP-Server auf ip:port. Nimmt die Verbindungen nacheinander an, meldet jede mit Connected
    /// und schließt sie, wenn der Handler zurückkehrt: ein Befehl je Verbindung, wie GetSocket sie
    /// aufbaut.
    /// </summary>
    public class TcpServer
    {
        public delegate void TcpServerEventDlgt(object sender, TcpServerEventArgs e);

        public event TcpServerEventDlgt Connected;

        private readonly IPEndPoint endPoint;
        private TcpListener listener;

        public TcpServer(string ipaddr, int port)
        {
            // IPAddress.Parse throws a FormatException on a malformed address, so a bad address
            // fails here and not in StartListening.
            endPoint = new IPEndPoint(IPAddress.Parse(ipaddr), port);
        }

        public void StartListening()
        {
            listener = new TcpListener(endPoint);
            listener.Start();
            // The listener goes to the thread as its state, so the thread keeps its own reference
            // after StopListening sets the field to null. IsBackground lets the process exit while
            // AcceptSocket still blocks.
            new Thread(AcceptConnections) { IsBackground = true }.Start(listener);
        }

        public void StopListening()
        {
            if (listener != null) listener.Stop();
            listener = null;
        }

        private void AcceptConnections(object state)
        {
            TcpListener tcpListener = (TcpListener)state;
            while (true)
            {
                Socket connection;
                try
                {
                    connection = tcpListener.AcceptSocket();
                }
                catch (SocketException)
                {
                    // StopListening
                    return;
                }
                using (connection)
                {
                    try
                    {
                        if (Connected != null) Connected(this, new TcpServerEventArgs(new ConnectionState(connection)));
                    }
                    catch (Exception err)
                    {
                        Logging.getInstance().LogError("TcpServer " + endPoint + ": " + err.Message);
                    }
                }
            }
        }
    }
}
