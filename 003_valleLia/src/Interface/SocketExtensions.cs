/*
 * Adds a Socket.Connect overload that waits at most the given timeout for an asynchronous connect,
 * closing the socket if it has not finished.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace valleLia.Interface
{
    public static class SocketExtensions
    {

        public static void Connect(this Socket socket, IPEndPoint endpoint, TimeSpan timeout)
        {
            var result = socket.BeginConnect(endpoint, null, null);

            if (result.AsyncWaitHandle.WaitOne(timeout, true))
            {
                // EndConnect throws if the connect attempt failed.
                socket.EndConnect(result);
            }
            else
            {
                socket.Close();
                socket.Dispose();
            }
        }


    }
}
