using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using valleLia.Log;
using System.Diagnostics;

namespace valleLia.Interface
{
    /// <summary>
    /// Static helpers for one request per TCP connection; the counters and last-exception field are
    /// static and unsynchronised, shared by every caller and thread.
    /// </summary>
    public class GetSocket
    {
        /// <summary>
        /// Incremented once per failed connect attempt, so one call that never connects adds 4.
        /// </summary>
        public static int conected_error_count=0;
        public static int rw_error_count=0;
        public static int totalcount = 0;
        /// <summary>
        /// Milliseconds slept after closing a socket in the byte-array send and in the receive-only
        /// read.
        /// </summary>
        public static int wt = 3;    // sind anders nicht zu erreichen die 2000 mal s. testabaeufe
        private static Exception threadException = null;

        /// <summary>
        /// Tries up to four connects with timeouts of 2000, 40, 100 and 600 ms, creating a fresh
        /// socket each retry because a failed Connect closes the old one. Throws after the fourth
        /// failure and never returns null.
        /// </summary>
        public static Socket ConnectSocket(string server, int port)
        {
            totalcount++;
            Socket s = null;
            IPEndPoint hostEndPoint = new IPEndPoint(IPAddress.Parse(server), port);
            int count = 0;

            // "0 sind 3+1 versuche, 1:3+1,2:12+1,3:30+1"
            s = new Socket(hostEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            s.ReceiveTimeout = 3000;
            s.SendTimeout = 3000;
            // gemäß     $ sudo sysctl -w net.ipv4.tcp_syn_retries=3
            // tcp_syn_retries 
            //     The maximum number of times initial SYNs for an active TCP connection attempt will be retransmitted. 
            //     Should not be higher than 255. This is only the timeout for an active connection, it is independent of tcp_retries2.

            // das reicht aber nicht, wenn der port vom befehl noch belegt ist
            int conecttimeout_ms = 2000;   // scheinbar ist 3000 zu lang wahrscheinlich retransmit=13 ( siehe tcp_synack_retries)

            // Exits only by returning a connected socket or by the throw below.
            while (!s.Connected)
            {
                count++;   // dim branoTro gibt socket connection reset, nachdem die letzte Message gesendet wuerde error:104 oder error:250. s. wireshark

                try
                {
                    // A timeout does not throw here, so the check after the call decides success;
                    // other connect errors are swallowed on purpose.
                    s.Connect(hostEndPoint, TimeSpan.FromMilliseconds(conecttimeout_ms));
                }
                catch (Exception)
                {
                }

                if (s.Connected)
                {
                    return s;
                }
                Thread.Sleep(1); // Error socked SocketError.ConnectionReset unclear why.
                conected_error_count++;
                // Four failed attempts in total: the first plus three retries.
                if (count > 3)
                {
                    throw new Exception("keine Verbindung nach 4 Verbindungsversuchen");
                }
                {
                    // starte connect wohl von vorne   
                    switch (count)
                    {
                        case 1: conecttimeout_ms = 40; break;  // das dauert nur ca 23 ms!!
                        case 2: conecttimeout_ms = 100; break; // das dauert nur ca 23 ms!!
                        case 3: conecttimeout_ms = 600; break;
                        // Never reached, since count 4 has already thrown above.
                        case 4: conecttimeout_ms = 600; break;
                     }
                    s = new Socket(hostEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    // Retry sockets get 1000 ms send and receive timeouts instead of the 3000 ms
                    // of the first socket.
                    s.ReceiveTimeout = 1000;
                    s.SendTimeout = 1000;
                }
            }
            return s;
        }
     
        /// <summary>
        /// Wraps the request as "-" + request + NUL + "_" in UTF-8 and reads until the peer closes.
        /// Makes at most 3 attempts and returns "" when all fail, keeping the last error in
        /// threadException.
        /// </summary>
        public static string SocketSendReceive(string server, int port, string request, bool utf8)
        {
            int bytes;
            string response = "";
            int rwcount = 0;

            byte[] bSent= Encoding.UTF8.GetBytes("-" + request + '\0' + "_");
            byte[] rData = new byte[1024];

            while(   ++rwcount <= 3)
            {
                response = "";
                Decoder utf8Decoder = Encoding.UTF8.GetDecoder();
                char[] cData = new char[Encoding.UTF8.GetMaxCharCount(rData.Length)];
                try
                {
                    using (Socket s = ConnectSocket(server, port))
                    {
                        try
                        {
                            // maximale Nachrichtenlänge 32000-1000
                            s.Send(bSent, bSent.Length, 0);
                            do
                            {
                                // A return of 0 means the peer closed its side, which ends the
                                // reply; a receive timeout throws and counts as a read/write
                                // error.
                                bytes = s.Receive(rData, rData.Length, 0);
                                // 5 zeiten mit wt==0 und abbruch mit "255" ? sind 100% sind schlecht
                                // mit welcher abbruchbedingung.. mit write abfragen??  3 is 100% ?? schlecht?
                                // umsr mit "ASCII" 3 ist 100% und ohne 7,8 ist 100% am besten, dann 5,6 ist 100%
                                // mit "UTF8" für hexa wt=3 ist 100 % eben, am besten 4 und mit 7,8 ist 100%
                                if (utf8)
                                {
                                    // The decoder keeps state, so a multi-byte UTF-8
                                    // character split across two reads decodes correctly.
                                    int chars = utf8Decoder.GetChars(rData, 0, bytes, cData, 0, bytes == 0);
                                    response += new string(cData, 0, chars);
                                }
                                else
                                {
                                    response += System.Text.Encoding.ASCII.GetString(rData, 0, bytes);
                                }
                            }
                            while (bytes > 0);
                            return response;
                        }
                        catch (Exception ex)
                        {
                            rw_error_count++;
                            if (rwcount == 3) { threadException = ex;}
                        }
                        finally
                        {
                           s.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Also catches connect failures from ConnectSocket; only the third failure
                    // gives up.
                    if(rwcount==3) { threadException = ex; return ""; }
                    Thread.Sleep(50);
                }
            }
            return "";
        }

        /// <summary>
        /// Same as SocketSendReceive, but sends the bytes unchanged and sleeps wt ms after every
        /// close.
        /// </summary>
        public static string SocketSendByteArrayReceive(string server, int port, byte[] bytesSent, bool utf8)
        {
            int bytes;
            int rwcount = 0;
            byte[] rData = new byte[1024];

            while (++rwcount <= 3)
            { 
                try
                {
                    using (Socket s = ConnectSocket(server, port))
                    {
                        string response = "";
                        Decoder utf8Decoder = Encoding.UTF8.GetDecoder();
                        char[] cData = new char[Encoding.UTF8.GetMaxCharCount(rData.Length)];
                        try
                        {
                            // maximale Nachrichtenlänge 32000-1000
                            s.Send(bytesSent, bytesSent.Length, 0);
                            do
                            {
                                bytes = s.Receive(rData, rData.Length, 0);
                                // 5 zeiten mit wt==0 und abbruch mit "255" ? sind 100% sind schlecht
                                // mit welcher abbruchbedingung.. mit write abfragen??  3 is 100% ?? schlecht?
                                // umsr mit "ASCII" 3 ist 100% und ohne 7,8 ist 100% am besten, dann 5,6 ist 100%
                                // mit "UTF8" für hexa wt=3 ist 100 % eben, am besten 4 und mit 7,8 ist 100%
                                if (utf8)
                                {
                                    int chars = utf8Decoder.GetChars(rData, 0, bytes, cData, 0, bytes == 0);
                                    response += new string(cData, 0, chars);
                                }
                                else
                                {
                                    response += System.Text.Encoding.ASCII.GetString(rData, 0, bytes);
                                }
                            }
                            while (bytes > 0);

                            return response;
                        }
                        catch (Exception ex)
                        {
                            rw_error_count++;
                            // The rethrow is caught by the outer handler, which stores it and
                            // returns "", so callers never see it.
                            if (rwcount == 3) { throw ex; }
                        }
                        finally
                        {
                            s.Close();
                            Thread.Sleep(wt); // das letzte send wird sonst ulangesame abgeschickt.
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (rwcount == 3) { threadException = ex; return ""; }
                    Thread.Sleep(50);
                }
            }

            return "";
        }

        /// <summary>
        /// Connects and only reads until the peer closes, with no request sent. It makes one
        /// attempt only, because rwcount stays 0, so threadException is never set here.
        /// </summary>
        public static string SocketReceive(string server, int port, bool utf8)
        {
            int bytes;
            string response = "";
            int rwcount = 0;

            byte[] rData = new byte[1024];
            Decoder utf8Decoder = Encoding.UTF8.GetDecoder();
            char[] cData = new char[Encoding.UTF8.GetMaxCharCount(rData.Length)];

            try
            {
                using (Socket s = ConnectSocket(server, port))
                {
                    try
                    {
                        do
                        {
                            bytes = s.Receive(rData, rData.Length, 0);
                            if (utf8)
                            {
                                int chars = utf8Decoder.GetChars(rData, 0, bytes, cData, 0, bytes == 0);
                                response += new string(cData, 0, chars);
                            }
                            else
                            {
                                response += System.Text.Encoding.ASCII.GetString(rData, 0, bytes);
                            }
                        }
                        while (bytes > 0);

                        return response;
                    }
                    catch (Exception ex)
                    {
                        rw_error_count++;
                        if (rwcount == 3) { threadException = ex; }
                    }
                    finally
                    {
                        // Shutdown before Close makes the connection end cleanly in both
                        // directions.
                        s.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                        s.Close();
                        Thread.Sleep(wt); // das letzte send wird sonst ulangesame abgeschickt.
                    }
                }
            }
            catch (Exception ex)
            {
                if (rwcount == 3) { threadException = ex; return ""; }
                Thread.Sleep(100);
            }
            return "";
        }


/// <summary>
/// Sendet Nachricht , wartet auf reply reclen erst wird gelsen und erst ein wend nur einen reciv hat. 
/// </summary>
/// <param name="server"></param>
/// <param name="port"></param>
/// <param name="bytesSent"></param>
/// <param name="reclen"></param>
/// <returns></returns>
        public static byte[] SocketSendReceiveByteArray(string server, int port, byte[] bytesSent, uint reclen=0)
        {
            int rw_run = 0;

            // rw_run is always 1 here, so the rethrow below never runs and a connect failure is
            // logged and returns null.
            rw_run++;

            try
            {
                var watch = new Stopwatch();
                watch.Start();

                using (Socket s = ConnectSocket(server, port))
                {
                    if (s == null)
                    {
                        return null;
                    }
                    
                    try
                    {
                        // maximale Nachrichtenlänge 32000-1000
                        s.Send(bytesSent, bytesSent.Length, 0);

                        // wartet weil sonst reclen ab der length genommen wird ANDOIRD
                        Thread.Sleep(1);
                  
                        // first call for the length
                        int bytesReceived = 0;
                        var bufferlength = new byte[2];
                        int size = 2;

                        int bufReceived = 0;

                        // Receive can return fewer than 2 bytes, so the read loops until both
                        // length bytes arrive. The 5000 ms limit is measured from the start of the
                        // call, including the connect time.
                        do
                        {
                            bufReceived = s.Receive (bufferlength, bytesReceived, size, SocketFlags.None);
                            bytesReceived += bufReceived;
                            size -= bufReceived;
                            if (watch.ElapsedMilliseconds > 5000) throw new Exception("read timeout size");
                        }
                        while (bytesReceived < 2);


                        // Byte order depends on the host, which is little-endian on common
                        // platforms: bytes 0x10 0x00 give 16.
                        reclen = BitConverter.ToUInt16(bufferlength, 0);

                        // reclen is unsigned, so this only catches a length of 0.
                        if (reclen <= 0)
                        {
                            throw new Exception("Error 56");
                        }

                        byte[] bufferdata = new byte[reclen];

                        bytesReceived = 0;
                        size = (int)reclen;

                        bufReceived = 0;

                        // Fills exactly reclen bytes. Any bytes the peer sends after that stay
                        // unread and are dropped when the socket closes.
                        do
                        {
                              bufReceived = s.Receive(bufferdata, bytesReceived, size, SocketFlags.None);
                              bytesReceived += bufReceived;
                              size -= bufReceived;
                              if (watch.ElapsedMilliseconds > 5000) throw new Exception("read timeout ReadFile"); 
                        }
                        while (size>0);

                        return bufferdata;          
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        s.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                        s.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.getInstance().LogError(string.Format("RW File fail {0} ", rw_run)); 
                if (rw_run == 3)
                { 
                    throw ex;
                }
                Thread.Sleep(100);
            }

            return null;
        }

        /// <summary>
        /// Returns all of arrayA followed by the first countB bytes of arrayB; countB must not
        /// exceed arrayB.Length.
        /// </summary>
        public static byte[] AppendTwoByteArrays(byte[] arrayA, byte[] arrayB, int countB)
        {
                    byte[] result = new byte[arrayA.Length + countB];
                    Buffer.BlockCopy(arrayA, 0, result, 0, arrayA.Length);
                    Buffer.BlockCopy(arrayB, 0, result, arrayA.Length, countB);
                    return result;
        }

    }
}
