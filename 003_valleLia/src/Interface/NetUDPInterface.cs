/*
 * Sends a command to the UMSR50v2 as one UDP datagram and returns the first datagram received
 * back. ExecCommand makes callers wait their turn on the inherited lockob. It frames the command
 * with a four-byte, self-counting length prefix via AppendTwoByteArrays. Each call opens a fresh
 * UdpClient with send and receive timeouts and closes it in finally before releasing the lock. The
 * constructor sets the inherited maximal_senddata_size to 1000.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using valleLia.Log;

namespace valleLia.Interface
{
    /// <summary>
    /// TCPIP Verbindung mit dem Baustein UMSR50v2 über das Protokoll UDP. Dieses Protoke kann Stream von ein Befehl verarebiten 
    /// </summary>
    public class NetUDPInterface : UMSRInterface
    {
        public override string ToString()
        {
            return Titel + "  UDP  " + IPAdresse;
        }
        public override string ConText
        {
            get
            {
                return "UDP" + IPAdresse;
            }
        }
        /// <summary>
        /// IPAdresse der UMSR50v2
        /// </summary>
        public string IPAdresse { get; set; }

        /// <summary>
        /// Port der UMSR50v2; die Umgebungsvariable CL_DEVICE_UDP setzt einen anderen (z. B. für den Geräte-Stand-in)
        /// </summary>
        public int tcpport = int.TryParse(Environment.GetEnvironmentVariable("CL_DEVICE_UDP"), out var port) ? port : 216; //UDPPort

        /// <summary>
        /// Same packing as the TCP class: the first octet goes in the lowest byte, and unparseable
        /// input gives 0.
        /// </summary>
        public static uint IPToULong(string ipAddress)
        {
            System.Net.IPAddress addr;
            if (System.Net.IPAddress.TryParse(ipAddress, out addr))
                return ((UInt32)addr.GetAddressBytes()[3] << 24) | ((UInt32)addr.GetAddressBytes()[2] << 16)|((UInt32)addr.GetAddressBytes()[1] << 8) | (UInt32)addr.GetAddressBytes()[0];
            return 0;
        }

        public static string LongToIP(long ipAddress)
        {
            System.Net.IPAddress addr;

            if (System.Net.IPAddress.TryParse(ipAddress.ToString(), out addr))
            {
                try
                {
                    return new System.Net.IPAddress(BitConverter.ToInt32(addr.GetAddressBytes(), 0)).ToString();
                }
                catch (Exception err)
                {
                    return err.Message;
                }
            }
            else
                return string.Empty;
        }
        public UInt32 Uint32IPAdrr
        {
            get
            {
                return IPToULong(IPAdresse);
            }
        }

        /// <summary>
        /// Copies all of arrayA, then the first countB bytes of arrayB directly behind it.
        /// </summary>
        public static Byte[] AppendTwoByteArrays(byte[] arrayA, byte[] arrayB, int countB)
        {
            Byte[] TempArray = new Byte[arrayA.Length + countB];
            Buffer.BlockCopy(arrayA, 0, TempArray, 0, arrayA.Length);
            Buffer.BlockCopy(arrayB, 0, TempArray, arrayA.Length, countB);
            return TempArray;
        }

        public NetUDPInterface()
        {
            // The inherited size limit is set to 1000 for this transport; NetInterface does not
            // set it.
            maximal_senddata_size = 1000;
        }
        /// <summary>
        /// Abschicken der Befehlsbyte.
        /// </summary>
        public override byte[] ExecCommand(byte[] rb, UInt32 len=0)
        {
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            // Waits up to 1500 ms for the lock. A timeout logs the command bytes in hex and
            // returns null without touching any socket.
            if (!System.Threading.Monitor.TryEnter(lockob,1500))
            {
                sw.Stop();
                Logging.getInstance().LogError("Try Enter= False;  Com: " + BitConverter.ToString(rb));
                return null;
            }
            UdpClient udpClientB = null;
            try
            {
               
                IsConnected = true;
                sw.Start();
                byte[] sendbytes;
                // The prefix value is rb.Length + 4, for example 10 for 6 command bytes, written
                // in BitConverter's host byte order.
                sendbytes = BitConverter.GetBytes((uint)(rb.Length + 4));
                byte[] send = AppendTwoByteArrays(sendbytes, rb, rb.Length);

                // A new client is created for each call. The nested initializer sets 3000 ms
                // timeouts on its underlying socket, so a lost reply cannot block indefinitely
                // while the lock is held.
                udpClientB = new UdpClient
                {
                    
                    Client =
                {
                 ReceiveTimeout=3000,
                  SendTimeout=3000      
                }
                };

                // IPAddress.Parse throws on a malformed IPAdresse, and that exception lands in the
                // catch below.
                System.Net.IPEndPoint udpEndPoint = new System.Net.IPEndPoint(IPAddress.Parse(IPAdresse), tcpport);
                udpClientB.Send(send, send.Length, udpEndPoint);
                // Receive returns a single datagram and overwrites udpEndPoint with the sender's
                // endpoint. If nothing arrives within 3000 ms it throws a SocketException, which
                // is logged and turned into null.
                byte[] receive_bytes=udpClientB.Receive(ref udpEndPoint);
                sw.Stop();
                return receive_bytes;
            }
            catch (Exception err)
            {
                Logging.getInstance().LogError(string.Format("\tCommand: {0}  {1,-50} \t Error:   {2}  ", IPAdresse, "", err.ToString()));
                IsConnected = false;
                return null;
            }
            finally
            {
                // The client is closed before the lock is released, and only if it was created.
                if (udpClientB != null)
                    udpClientB.Close();
                System.Threading.Monitor.Exit(lockob);
            }
        }
    }
}
