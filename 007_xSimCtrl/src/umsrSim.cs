/*
 * Drives a native simulator library from managed code. It loads a .sim image, lists the
 * digital-in, analog-in and digital-out blocks found among its real blocks, runs system_step in a
 * background loop and refreshes the digital outputs on a UI timer. Commands reach the native
 * ExceCommand in two ways. DoCommand hands a buffer to the loop through shared fields and waits
 * for the send1 callback. TCP connections on port 215 and UDP datagrams on port 216 call
 * ExceCommand straight from their handlers, and static callbacks send the reply. InitSimulator
 * must run first, because it passes the file name to the library before system_init and then
 * starts the loop and the timer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using valleLia;
using valleLia.Blocks;
using valleLia.Config;
using valleLia.Log;
using valleLia.WIN.InitLib;
using System.ComponentModel;

namespace xSimCtrl
{
    /// <summary>
    /// Holds the simulator state and raises PropertyChanged for TaskCounter, so a view can bind to
    /// the step counter.
    /// </summary>
    public class umsrSim : INotifyPropertyChanged
    {
        /// <summary>
        /// define a call back function
        /// </summary>
        /// <param name="output"></param>
        /// <param name="len"></param>
        public delegate void SendFunction(IntPtr output, ushort len);
        /// <summary>
        /// The delegate passed to native code is kept in a field so it stays referenced across
        /// calls; comtask creates it on first use.
        /// </summary>
        private SendFunction func;
        /// <summary>
        /// The last accepted TCP connection; tcpsend writes every TCP reply to it, so it is shared
        /// by all connections.
        /// </summary>
        private static Socket tcpsoc;
        private static SendFunction tcpsendfunc;
        /// <summary>
        /// Collects the reply bytes for the datagram currently being handled; OnDatagram resets it
        /// before each command.
        /// </summary>
        private static byte[] udpreply;
        private static SendFunction udpsendfunc;
        [DllImport("xSimDll.dll")]
        public static extern void system_init();
        [DllImport("xSimDll.dll")]
        public static extern void system_step();
        [DllImport("xSimDll.dll")]
        public static extern int system_dllstest();
        [DllImport("xSimDll.dll")]
        public static extern int ExceCommand(SendFunction sendfunc, byte[] functext, ushort len);
        [DllImport("xSimDll.dll")]
        public static extern void SetCONFIGROM_WIN(byte[] data, uint len);
        [DllImport("xSimDll.dll", CharSet = CharSet.Ansi)]
        public static extern void SetCONFIG_WinFileName(string filename);
        [DllImport("xSimDll.dll")]
        public static extern void SetHARDWARECONFIGROM_WIN(byte[] data, uint len);
        [DllImport("xSimDll.dll")]
        public static extern void SetDESIGNERBLOCKROM_WIN(byte[] data, uint len);
        [DllImport("xSimDll.dll")]
        public static extern void SetBLOCKSROM_WIN(byte[] data, uint len);
        [DllImport("xSimDll.dll")]
        public static extern void write_umsr_blocks_config_Win(byte[] buf, uint offset, uint cnt);
        [DllImport("xSimDll.dll")]
        public static extern uint read_umsr_blocks_digistate_Win(uint blocknr);

        public event PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(string prop)
        {
            // The null check avoids raising the event when nothing is subscribed.
            if (this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }


        #region Property
        public umsrConfig conf { get; set; }
        /// <summary>
        /// A relative default, so it is resolved against the process working directory.
        /// </summary>
        public string SimFile { get; set; } = "defaultA.sim";
        public string SimFileName
        {
            get
            {
                return Path.GetFileName(SimFile);
            }
        }

        public List<SimIO> SimIOList = new List<SimIO>();
        public List<SimIO> AnalogList = new List<SimIO>();
        public List<SimIO> DigtalOutList = new List<SimIO>();
        #endregion

        #region Methoden
        /// <summary>
        /// Returns silently if the file is missing, which leaves conf and the lists unchanged.
        /// Entries are appended, not replaced, so a second call adds them again.
        /// </summary>
        public void ReadRealIOConfig()
        {
            // Datei einlesen
            byte[] data;
            if (File.Exists(SimFile))
            {
                data = File.ReadAllBytes(SimFile);
            }
            else return;

            // config block einlesen
            umsrConfig tconf = new umsrConfig(data);
            // Block records follow a 3072-byte area plus 20 bytes per designer block, e.g. 100
            // designer blocks put them at 3072 + 2000 = 5072.
            int blockoffset = 3072 + tconf.Config_Designer_Block_Cnt * 20;
            // Each real or internal block takes 200 bytes, e.g. 20 real + 50 internal = 14000
            // bytes; ArraySegment throws if the file is shorter than that.
            byte[] blockdat = new ArraySegment<byte>(data, blockoffset, (tconf.Config_Real_Block_Cnt + tconf.Config_Intern_Block_Cnt) * 200).ToArray();
            umsrBlockList mblocks = new umsrBlockList(tconf);
            mblocks.Init(blockdat);
            conf = tconf;

            // Only the first Config_Real_Block_Cnt blocks are scanned for I/O; internal blocks are
            // loaded but never listed.
            int cnt = tconf.Config_Real_Block_Cnt;
            for (int c = 0; c < cnt; c++)
            {
                umsrBlock mb = mblocks[c];
                // The three checks are independent, so a block can appear in more than one list.
                // Address = block index × 200 + 60, e.g. block 3 gives 660; the analog input uses
                // +80, giving 680.
                if (mb.BlockCode == UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIN) this.SimIOList.Add(new SimIO() { typ = SimIOType.Din, Id = c, SymbolFile = mb.SymbolFile, Name = mb.NameOrIdText, DigiInState = mb.DigiStateIn, DigiStateAddr = (uint)(c * 200 + 60) });
                if (mb.FunctionCode == UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_ANALOGIN) this.AnalogList.Add(new SimIO() { typ = SimIOType.Ain, Id = c, SymbolFile = mb.SymbolFile, Name = mb.NameOrIdText, AnalogValue = 0, AnalogInAddr = (uint)(c * 200 + 80) });
                if (mb.BlockCode == UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITAL_OUT) this.DigtalOutList.Add(new SimIO() { typ = SimIOType.Dout, Id = c, SymbolFile = mb.SymbolFile, Name = mb.NameOrIdText, DigiInState = mb.DigiStateIn, DigiStateAddr = (uint)(c * 200 + 60) });
            }
        }

        /// <summary>
        /// Builds a 64 KiB ROM image pre-filled with 0xFF from the file's sections. Design data
        /// fills 0–2048, the config block from file offset 2048 is written twice at 2048 and 3072,
        /// blocks from file offset 3072 fill 4096–14336, and 51200 bytes from file offset 13312
        /// fill 14336–65536.
        /// </summary>
        private void SetumsrDeviceConfigorg(string filename)
        {
            byte[] configdat = new byte[2048];
            byte[] blockdat = new byte[102400];

            int designsize = 2048;
            int designstart = 0;
            int configsize = 1024;
            int designend = designstart + designsize;
            int configsize2 = 1024;
            int configend = designend + configsize;
            int blocksize = 10240;
            int blockstart = configend + configsize2;
            int blocksize2 = 51200;
            int blockend = blockstart + blocksize;
            byte[] newcomplete = new byte[65536];
            memset(newcomplete, 0xff);
            if (File.Exists(filename))
            {
                byte[] data = File.ReadAllBytes(filename);
                // hole config daten, um configurationsblock zu erstellen
                Buffer.BlockCopy(data, 0, configdat, 0, configdat.Length);
                // blockdat needs 13312 + 102400 = 115712 bytes in the file, or BlockCopy throws.
                Buffer.BlockCopy(data, 13312, blockdat, 0, blockdat.Length);
                // block den Block für rom erstellen
                Buffer.BlockCopy(data, 0, newcomplete, designstart, designsize);
                Buffer.BlockCopy(data, 2048, newcomplete, designend, configsize);
                Buffer.BlockCopy(data, 2048, newcomplete, configend, configsize2);
                Buffer.BlockCopy(data, 3072, newcomplete, blockstart, blocksize);
                Buffer.BlockCopy(data, 13312, newcomplete, blockend, blocksize2);
            }
            else
            {
                // Without a file, a default config with 100 designer, 20 real and 50 internal
                // blocks is written at offset 0, and blockdat stays all zero.
                umsrConfig config1 = new umsrConfig();
                config1.Config_Designer_Block_Cnt = 100;
                config1.Config_Real_Block_Cnt = 20;
                config1.Config_Intern_Block_Cnt = 50;
                configdat = config1.GetAllConfigBytes();
                Buffer.BlockCopy(configdat, 0, newcomplete, designstart, configdat.Length);
            }
            // setzt die neue Konfiguration
            SetCONFIGROM_WIN(newcomplete, (uint)newcomplete.Length);
            // config block einlesen
            umsrConfig neuconfig = new umsrConfig();
            // The config is parsed from configdat, which is either the first 2048 file bytes or
            // the generated default.
            neuconfig.InitConfig(configdat);
            umsrBlockList mblocks = new umsrBlockList(neuconfig);
            mblocks.Init(blockdat);
            conf = neuconfig;
            int cnt = neuconfig.Config_Real_Block_Cnt;
            for (int c = 0; c < cnt; c++)
            {
                umsrBlock mb = mblocks[c];
                if (mb.BlockCode == UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIN) this.SimIOList.Add(new SimIO() { typ = SimIOType.Din, Id = c, SymbolFile = mb.SymbolFile, Name = mb.NameOrIdText, DigiInState = mb.DigiStateIn, DigiStateAddr = (uint)(c * 200 + 60) });
                if (mb.FunctionCode == UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_ANALOGIN) this.AnalogList.Add(new SimIO() { typ = SimIOType.Ain, Id = c, SymbolFile = mb.SymbolFile, Name = mb.NameOrIdText, AnalogValue = 0, AnalogInAddr = (uint)(c * 200 + 80) });
                if (mb.BlockCode == UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITAL_OUT) this.DigtalOutList.Add(new SimIO() { typ = SimIOType.Dout, Id = c, SymbolFile = mb.SymbolFile, Name = mb.NameOrIdText, DigiInState = mb.DigiStateIn, DigiStateAddr = (uint)(c * 200 + 60) });
            }
        }
        /// <summary>
        /// The order matters: the native side gets the file name, the I/O lists are built,
        /// system_init runs, and only then do the loop and the timer start. A second call throws,
        /// because RunWorkerAsync rejects a worker that is still busy.
        /// </summary>
        public void InitSimulator()
        {
            Logging.Log("SetCONFIG_WinFileName");
            SetCONFIG_WinFileName(SimFile);
            Logging.Log("ReadRealIOConfig");
            ReadRealIOConfig();
            Logging.Log("system_init");
            system_init();

            worker.DoWork += umsr_main_while;
            worker.WorkerSupportsCancellation = true;
            worker.RunWorkerAsync();

            // Ticks on the dispatcher thread every 100 ms to refresh each digital output's state.
            updatesim.Interval = TimeSpan.FromMilliseconds(100);
            updatesim.Tick += Updatesim_Tick;
            updatesim.Start();
            Logging.Log("InitSimulator ok");
        }

        private void Updatesim_Tick(object sender, EventArgs e)
        {
            foreach (SimIO ime in this.DigtalOutList)
            {
                // Checked inside the loop so that a tick already running stops reading outputs
                // once StopSimulator has stopped the timer.
                if (this.updatesim.IsEnabled == false) return;
                ime.ReadDigiStae();
            }
        }

        /// <summary>
        /// Cancellation is cooperative: the loop ends at its next CancellationPending check, and
        /// this method returns without waiting for it.
        /// </summary>
        public void StopSimulator()
        {
            updatesim.Stop();
            stop_umsr_main_while();
            Logging.Log("StopSimulator");
        }
        #endregion

        #region backgroundworker

        private BackgroundWorker worker = new BackgroundWorker();
        private DispatcherTimer updatesim = new DispatcherTimer();
        private int taskcounter = 0;
        /// <summary>
        /// Shared by the loop and the command gate; it is 0 only on the pass after each reset.
        /// </summary>
        private int mainloopcnt = 0;
        private byte[] inBuffer = null;
        private byte[] outBuffer = null;
        /// <summary>
        /// Handshake with DoCommand: DoCommand sets iscommand on the caller thread, and send1
        /// clears it and sets issend1 on the worker thread.
        /// </summary>
        private bool iscommand = false;

        private bool issend1 = false;

        /// <summary>
        /// Raises PropertyChanged on the worker thread, because only umsr_main_while increments it.
        /// </summary>
        public int TaskCounter
        {
            get { return taskcounter; }
            set { taskcounter = value; OnPropertyChanged("TaskCounter"); }
        }

        /// <summary>
        /// we need to spin to get mouse events etc.
        /// </summary>
        private void umsr_main_while(object sender, DoWorkEventArgs e)
        {
            // Toggles between 1 and 2, so TaskCounter rises once for every two steps.
            int cnt = 0;

            while (true)
            {
                // give some time to process messages from command line etc.
                mainloopcnt++;
                // Every 101st pass resets the counter and sleeps 1 ms; that same pass is the only
                // one on which comtask runs.
                if (mainloopcnt > 100)
                {
                    mainloopcnt = 0;
                    Thread.Sleep(1); // returns after a small time quantum has expired
                }

                // while programm canceled?
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    Console.WriteLine("main_while Cancel");
                    return;
                }

                // processing messages until simulation is completed
                cnt++;
                if (cnt > 1)
                {
                    cnt = 0;
                    TaskCounter++;
                }

                // simulation step by step
                system_step();

                // process commands
                if (mainloopcnt == 0) comtask();
            }
        }

        /// <summary>
        /// Copies the native output into outBuffer before setting issend1, so DoCommand never
        /// returns while outBuffer is still unset. Clearing iscommand stops comtask from running
        /// the same command again.
        /// </summary>
        private unsafe void send1(IntPtr output, ushort len)
        {
            byte[] output1 = new byte[len];
            byte* o1 = (byte*)output.ToPointer();
            for (int c = 0; c < len; c++)
            {
                // The array starts zeroed, so adding each byte is a plain copy.
                output1[c] += *o1++;
            }
            outBuffer = new byte[len];
            Buffer.BlockCopy(output1, 0, outBuffer, 0, len);
            issend1 = true;
            iscommand = false;
        }

        /// <summary>
        /// Runs the pending command on every pass that reaches it until send1 clears iscommand; if
        /// the library never calls back, the command runs again on each of those passes.
        /// </summary>
        public void comtask()
        {
            if (func == null) func = send1;

            if (iscommand)
            {
                ExceCommand(func, inBuffer, (ushort)inBuffer.Length);
            }
        }

        /// <summary>
        /// interrupt the simulation
        /// </summary>
        /// <param name="com">command to do</param>
        /// <returns>send bytes</returns>
        public byte[] DoCommand(byte[] com)
        {
            // Times the wait for the reply, which DoCommand limits to 2000 ms.
            Stopwatch st = new Stopwatch();
            st.Start();

            outBuffer = null;
            inBuffer = com;
            iscommand = true;
            // x wait anwer
            issend1 = false;
            // Spins without sleeping until send1 answers. On timeout it throws and leaves
            // iscommand set, so the command is still pending.
            while (issend1 == false)
            {
                if (st.ElapsedMilliseconds > 2000) throw new Exception("TimeOut in Simulator DoCommand");
            }

            // Holds the bytes copied by send1 for this command.
            return outBuffer;
        }

        public void start_umsr_main_while()
        {
            // Starts the loop only when it isn't already running.
            if (!worker.IsBusy) worker.RunWorkerAsync();
        }

        public void stop_umsr_main_while()
        {
            if (worker.IsBusy) worker.CancelAsync();
        }

        #endregion

        #region interrup_umsr_main_while
        /// <summary>
        /// The TCP and UDP listeners; StartServer creates them and StopServer releases them.
        /// </summary>
        TcpServer tcpServer = null;
        UDPSocket s = null;
        #endregion

        #region TCP-Server
        /// <summary>
        /// Opens TCP on port 215 and UDP on port 216 on the same address. If the TCP server already
        /// exists, a message box appears and nothing changes.
        /// </summary>
        public void StartServer(string ipaddr = "127.0.0.1")
        {
            if (tcpServer != null)
            {
                System.Windows.MessageBox.Show("Der Server ist bereits gestartet!");
                return;
            }

            tcpServer = new TcpServer(ipaddr, 215);
            tcpServer.Connected += new TcpServer.TcpServerEventDlgt(OnConnected);
            tcpServer.StartListening();

            // Closes any previous UDP socket before a new one takes the port.
            if (s != null) s.Close();
            s = new UDPSocket();
            s.Received += new UDPSocket.UDPSocketEventDlgt(OnDatagram);
            s.Server(ipaddr, 216);
        }
        public void StopServer()
        {
            if (tcpServer != null)
            {
                tcpServer.StopListening();
                tcpServer = null;
            }
            if (s != null) s.Close();
        }

        /// <summary>
        /// Reads a single Receive of at most 10000 bytes per connection, so a longer command is cut
        /// short.
        /// </summary>
        private static void OnConnected(Object sender, TcpServerEventArgs e)
        {

            byte[] rec = new byte[10000];
            int rc = e.ConnectionState.Connection.Receive(rec, rec.Length, SocketFlags.None);
            rec = rec.Take(Math.Max(rc, 0)).ToArray();
            // Stored before the command runs, so tcpsend replies to this connection.
            tcpsoc = e.ConnectionState.Connection;
            Console.WriteLine("Connected.");

            if (tcpsendfunc == null) tcpsendfunc = new SendFunction(tcpsend);


            // Drops the 4-byte length prefix, e.g. 10 bytes received leave 6 bytes of command; 4
            // bytes or fewer are passed on unchanged.
            if (rec.Length > 4) rec = rec.Skip(4).Take(rec.Length - 4).ToArray();
            ExceCommand(tcpsendfunc, rec, (ushort)rec.Length);
        }

        /// <summary>
        /// error if back is 0
        /// </summary>
        /// <param name="output"></param>
        /// <param name="len"></param>
        private static unsafe void tcpsend(IntPtr output, ushort len)
        {
            byte[] output1 = new byte[len];
            byte* o1 = (byte*)output.ToPointer();
            for (int c = 0; c < len; c++)
            {
                output1[c] += *o1++;
            }
            byte[] tmp = new byte[len];
            Buffer.BlockCopy(output1, 0, tmp, 0, len);
            // Each callback sends its own segment right away on the stored socket.
            tcpsoc.Send(tmp, SocketFlags.None);
        }

        /// <summary>
        /// A datagram holds one command with its 4-byte length prefix, as for TCP. The reply is
        /// collected by udpsend and goes back as one datagram.
        /// </summary>
        private static void OnDatagram(Object sender, UDPSocketEventArgs e)
        {
            byte[] rec = e.Datagram;

            if (udpsendfunc == null) udpsendfunc = new SendFunction(udpsend);

            if (rec.Length > 4) rec = rec.Skip(4).Take(rec.Length - 4).ToArray();
            // Reset before the command runs, so the reply holds only this command's output.
            udpreply = new byte[0];
            ExceCommand(udpsendfunc, rec, (ushort)rec.Length);
            // Set after ExceCommand returns, so only output delivered during that call ends up in
            // the reply.
            e.Reply = udpreply;
        }

        private static unsafe void udpsend(IntPtr output, ushort len)
        {
            byte[] output1 = new byte[len];
            byte* o1 = (byte*)output.ToPointer();
            for (int c = 0; c < len; c++)
            {
                output1[c] += *o1++;
            }
            // Several callbacks during one command are joined in the order they arrive.
            udpreply = udpreply.Concat(output1).ToArray();
        }
        #endregion
        #region test

        /// <summary>
        /// Sets every byte to val; it pre-fills the ROM image with 0xFF so unused areas are not
        /// left at zero.
        /// </summary>
        private void memset(byte[] data, byte val)
        {
            for (int c = 0; c < data.Length; c++)
            {
                data[c] = val;
            }
        }
        #endregion
    }
}
