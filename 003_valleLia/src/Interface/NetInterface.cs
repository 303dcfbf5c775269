/*
 * Sends a command byte array to the UMSR50v2 over TCP and returns the raw reply. ExecCommand takes
 * the monitor on the inherited lockob so that only one command runs at a time. It prefixes the
 * command with a four-byte length using AppendTwoByteArrays, then hands the frame, address and
 * port to GetSocket. IPToULong converts IPAdresse for Uint32IPAdrr.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using valleLia.Log;

namespace valleLia.Interface
{
    /// <summary>
    /// TCPIP Verbindung mit dem Baustein UMSR50v2
    /// </summary>
    public class NetInterface : UMSRInterface
    {
        public override string ToString()
        {
            return Titel+"    "+IPAdresse;
        }

        public override string ConText
        {
            get
            {
                return "TCP" + IPAdresse;
            }
        }
        /// <summary>
        /// IPAdresse der UMSR50v2
        /// </summary>
        public string IPAdresse { get; set; }

        /// <summary>
        /// Port der UMSR50v2; die Umgebungsvariable CL_DEVICE_TCP setzt einen anderen (z. B. für den Geräte-Stand-in)
        /// </summary>
        public int tcpport = int.TryParse(Environment.GetEnvironmentVariable("CL_DEVICE_TCP"), out var port) ? port : 215;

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
        /// The result holds all of arrayA followed by the first countB bytes of arrayB. A countB
        /// larger than arrayB makes Buffer.BlockCopy throw.
        /// </summary>
        public static Byte[] AppendTwoByteArrays(byte[] arrayA, byte[] arrayB, int countB)
        {
            Byte[] TempArray = new Byte[arrayA.Length + countB];
            Buffer.BlockCopy(arrayA, 0, TempArray, 0, arrayA.Length);
            Buffer.BlockCopy(arrayB, 0, TempArray, arrayA.Length, countB);
            return TempArray;
        }

        /// <summary>
        /// Abschicken der Befehlsbyte.
        /// </summary>
        public override byte[] ExecCommand(byte[] rb, UInt32 len=0)
        {
            System.Diagnostics.Stopwatch sw=new System.Diagnostics.Stopwatch();
            // Waits at most 1500 ms for the shared lock. On timeout it logs the command in hex and
            // returns null, so callers must treat null as failure.
            if (!System.Threading.Monitor.TryEnter(lockob,1500))
            {
                sw.Stop();
                Logging.getInstance().LogError("Try Enter= False;  Com: " + BitConverter.ToString(rb));
                return null;
            }
            try
            {
               
                IsConnected = true;
                sw.Start();
                byte[] sendbytes;
                // The length prefix counts itself, so a 6-byte command gives 10. BitConverter
                // writes it in host byte order, which is 0A 00 00 00 on little-endian machines.
                sendbytes = BitConverter.GetBytes((uint)(rb.Length + 4));
                byte[] send = AppendTwoByteArrays(sendbytes, rb, rb.Length);
                byte[] receive_bytes =null;

                receive_bytes= GetSocket.SocketSendReceiveByteArray(IPAdresse, tcpport, send,len);
                sw.Stop();
                return receive_bytes;
            }
            catch (Exception err)
            {
                Logging.getInstance().LogError(string.Format("\tCommand: {0}  {1,-50} \t Error:   {2}  ", IPAdresse, "", err.ToString()));
                // Any exception, including one from the socket helper, marks the interface as
                // disconnected and returns null instead of propagating.
                IsConnected = false;
                return null;
            }
            finally
            {
                // Runs only after TryEnter succeeded, because the timeout path returns before the
                // try.
                System.Threading.Monitor.Exit(lockob);
            }
        }
    }
}
