/*
 * Builds request frames for a device reached through an UMSRInterface, sends each one with
 * ExecCommand and checks the reply before handing it back. Every command method makes a byte array
 * that starts with '@', then the connection's access code from index 1 and a command number at
 * index 3, followed by its payload in BitConverter byte order; names go as ASCII with a
 * terminating zero byte. Each reply passes through CheckResult, which turns a null reply or an
 * "error<n>" reply with n above zero into an exception and sets ComError, or ComWarn for the two
 * calls that check in warn-only mode. ComOK is computed from both flags, and PropertyChanged
 * reports changes to all three so bound views can follow the link state. The static DoLog switch,
 * shared by all instances, adds a log line per call and a hex dump of each reply that CheckResult
 * lets through.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using valleLia.Interface;

namespace valleLia.Command
{
    /// <summary>
    /// Each public umsr_ method makes exactly one ExecCommand call and then one CheckResult call,
    /// so a failure shows up either as an exception from the connection or as an exception from
    /// CheckResult with a flag set.
    /// </summary>
    public class Commands : INotifyPropertyChanged
    {
        #region Parameter öffentlich

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Public and virtual, so derived classes and outside code can raise notifications too; the
        /// setters below pass property names as literal strings, so renaming a property means
        /// editing those strings as well.
        /// </summary>
        public virtual void OnPropertyChanged(string prop_name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop_name));
        }
        #endregion

        /// <summary>
        /// Set only by the second constructor; every command reads AccessCode from it and sends
        /// through its ExecCommand, so on an instance made with the parameterless constructor any
        /// command fails with a NullReferenceException on first use.
        /// </summary>
        private UMSRInterface connection;

        #region auswertung results
        /// <summary>
        /// Used only in CheckResult, to turn the bytes after "error" into a string for
        /// int.TryParse.
        /// </summary>
        private System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
        #endregion

        #endregion

        #region Konstructor
        /// <summary>
        /// Leaves connection unset; the error flags and notifications still work on such an
        /// instance, the command methods do not.
        /// </summary>
        public Commands()
        {
        }
        /// <summary>
        /// con is stored as given, with no null check, and used by every later command.
        /// </summary>
        public Commands(UMSRInterface con)
        {
            connection = con;
        }
        #endregion
        #region Com Errorstates
        /// <summary>
        /// Set true by CheckResult on a null or error reply when the call is not warn-only; nothing
        /// in this class sets it back to false, so it stays true until outside code clears it.
        /// </summary>
        private bool _comError;
        public bool ComError
        {
            get { return _comError; }
            set
            {
                // The early return keeps repeated equal assignments from raising events; a real
                // change also raises ComOK, because ComOK is computed from this flag.
                if (_comError == value)
                    return;

                _comError = value;

                OnPropertyChanged("ComOK");
                OnPropertyChanged("ComError");
            }
        }

        /// <summary>
        /// Set true by warn-only calls on failure and cleared by every reply that gets through
        /// CheckResult without an exception, whether that call was warn-only or not.
        /// </summary>
        private bool _comWarn;
        public bool ComWarn
        {
            get { return _comWarn; }
            set
            {
                if (_comWarn == value)
                    return;

                _comWarn = value;

                OnPropertyChanged("ComWarn");
                OnPropertyChanged("ComOK");
            }
        }

        /// <summary>
        /// True only when neither flag is set; it has no field of its own, which is why both
        /// setters raise a change for it.
        /// </summary>
        public bool ComOK
        {
            get
            {
                return !_comWarn && !_comError;
            }
        }
        #endregion

        /// <summary>
        /// Static, so switching it on logs the calls and replies of every Commands instance at
        /// once.
        /// </summary>
        public static Boolean DoLog { get; set; }

        /// <summary>
        /// Returns true for every reply it does not reject; the callers ignore that value and rely
        /// on the exceptions. onlywarn chooses which flag a failure sets: ComWarn when true,
        /// ComError otherwise.
        /// </summary>
        private bool CheckResult(byte[] res, bool onlywarn = false)
        {

            // A null reply sets the chosen flag and throws with a message saying the function
            // returned nothing.
            if (res == null)
            {
                if (onlywarn)
                    ComWarn = true;
                else
                    ComError = true;
                throw new Exception(String.Format("keine Rückgabe dieser Funktion"));
            }

            // An error reply is the five letters "error" followed by one or two characters, hence
            // the lengths 6 and 7; replies of any other length are never checked for this text.
            if (res.Length == 6
                || res.Length == 7)
                if (res[0] == 'e'
                    && res[1] == 'r'
                    && res[2] == 'r'
                    && res[3] == 'o'
                    && res[4] == 'r')
                {
                    int errNr = 0;
                    // Everything from index 5 on is the error number: "error2" gives "2" and 2,
                    // "error15" gives "15" and 15.
                    string a = enc.GetString(res, 5, res.Length - 5);


                    // The flag is raised before parsing, so it is set even when the number turns
                    // out to be zero or unreadable.
                    if (onlywarn)
                        ComWarn = true;
                    else
                        ComError = true;

                    // Characters after "error" that int.TryParse rejects end in an exception
                    // saying the communication error is unknown.
                    if (!int.TryParse(a, out errNr))
                        throw new Exception(String.Format("unbekannter Fehler in der Kommunikation"));

                    // Only positive numbers throw, with the number in the message; "error0" or
                    // "error-1" pass through and the method goes on as for an ordinary reply, with
                    // the flag already set.
                    if (errNr > 0)
                        throw new Exception(String.Format("Fehler in der Commandverarbeitung: {0}", errNr));
                }

            // Any reply that gets this far clears ComWarn; ComError is left as it was.
            ComWarn = false;

            if (DoLog)
            {

                // At most the first 25 bytes are logged, as hyphen-separated hex from
                // BitConverter.ToString: a 40-byte reply logs bytes 0 to 24, a 3-byte reply logs
                // all three.
                int newlen = res.Length;
                if (newlen > 25)
                    newlen = 25;

                valleLia.Log.Logging.Log(BitConverter.ToString(res, 0, newlen));
            }
            return true;
        }




        /// <summary>
        /// Command codes. Members without a value count up from the one before, so RESET is 2,
        /// SYSTEM_GET_NAME is 3 and so on up to WRITE_TO_FLASH at 6. In the same way, 201-204, 9-13
        /// and 205-211 follow their first entries. The methods below write these numbers as
        /// literals rather than reading this enum, so both have to be kept in step.
        /// Later codes (payload after the 4 header bytes, numbers little-endian):
        /// 15 flash the event log to its files (no payload, ack); 16 get GSM config (u32 addr,
        /// u32 len, reply len bytes of the 1024-byte area); 17 set GSM config (u32 addr, u32 cnt,
        /// data, ack); 18 set GSM state (u8 state, u8 requester, ack); 19 read SPI registers
        /// (u8 cs pin, u16 first register, u16 count, u8 parameter, reply count*4 bytes); 20 write
        /// SPI registers (as 19, then count*4 data bytes, ack); 212 file size (name + 0, reply u32,
        /// 0 for a missing file); 213 file range (name + 0, u32 addr, u32 len, reply at most len
        /// bytes, "error2" for a missing file).
        /// </summary>
        public enum UMSRCOMMANDS
        {
            /// <summary>
            /// 101 is the ASCII code of 'e', the byte umsr_Set puts at index 3.
            /// </summary>
            UMSRCOMMAND_SET = 101,
            UMSRCOMMAND_BLOCK_GET = 1,
            UMSRCOMMAND_RESET,
            UMSRCOMMAND_SYSTEM_GET_NAME,
            UMSRCOMMAND_SYSTEM_GET_CONFIG,
            UMSRCOMMAND_SYSTEM_SET_CONFIG,
            UMSRCOMMAND_SYSTEM_WRITE_TO_FLASH,
            UMSRCOMMAND_OEM_INIT_DEVICE_CONFIG_ = 102,

            UMSRCOMMAND_BLOCK_GET_BLOCKS_CONFIG = 201,
            UMSRCOMMAND_BLOCK_SET_BLOCKS_CONFIG_AND_REINIT,
            UMSRCOMMAND_BLOCK_GET_DESIGNER_BLOCKS_CONFIG,
            UMSRCOMMAND_BLOCK_SET_DESIGNER_BLOCKS_CONFIG,
            /// <summary>
            /// The numbering jumps back to the low range here; across the whole enum no two members
            /// share a value.
            /// </summary>
            UMSRCOMMAND_BLOCK_SET_BLOCK_CONFIG = 7,
            UMSRCOMMAND_BLOCK_GET_BLOCK_VALUES = 8,
            UMSRCOMMAND_SYSTEM_SETDATETIME = 9,
            UMSRCOMMAND_SYSTEM_GET_CONST_DATA,
            UMSRCOMMAND_SYSTEM_SET_CONST_DATA,
            UMSRCOMMAND_SYSTEM_GET_INSTALLED_FUNC,
            UMSRCOMMAND_SYSTEM_GET_STATE,

            UMSRCOMMAND_FILE_GET_CONFIG_FILE_LIST = 205,
            UMSRCOMMAND_FILE_GET_CONFIG_FILE_DATA,
            UMSRCOMMAND_FILE_WRITE_CONFIG_FILE_DATA,
            UMSRCOMMAND_FILE_SET_CONFIG_FILE_TO_WORK,
            UMSRCOMMAND_FILE_BACKUP_TO_FILE,
            UMSRCOMMAND_FILE_DELETE_CONFIG_FILE,
            UMSRCOMMAND_FILE_RE_NAME_CONFIG_FILE_,
            UMSRCOMMAND_FILE_GET_FILE_SIZE,
            UMSRCOMMAND_FILE_GET_FILE_DATA_RANGE,

            UMSRCOMMAND_SYSTEM_GET_VERSION_INFO = 14,
            UMSRCOMMAND_SYSTEM_FLASH_EVENT_LOG_FILE,
            UMSRCOMMAND_SYSTEM_GET_GSM_CONFIG,
            UMSRCOMMAND_SYSTEM_SET_GSM_CONFIG,
            UMSRCOMMAND_SYSTEM_SET_GSM_STATE,
            UMSRCOMMAND_SYSTEM_SPI_READ_REGISTERS,
            UMSRCOMMAND_SYSTEM_SPI_WRITE_REGISTERS,

            //Flags
            UMSRCOMMAND_N = 0x00,
            /// <summary>
            /// Codes 1 to 20 lie below SYSTEM, 101 and 102 lie between SYSTEM and ADMIN, and 201 to
            /// 213 lie above ADMIN.
            /// </summary>
            UMSRCOMMAND_SYSTEM = 100,
            UMSRCOMMAND_ADMIN = 200
        };
        #region write komandos

        /// <summary>
        /// Sends command 101 with BlockID then ValSel, 2 bytes each, and uses the reply only for
        /// the check; for BlockID 3 and ValSel 1 on a little-endian machine the frame ends in 03 00
        /// 01 00, 8 bytes in all.
        /// </summary>
        public void umsr_Set(UInt16 BlockID, UInt16 ValSel)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_Set");

            int len = 0;
            var BlockIDbytes = BitConverter.GetBytes(BlockID);
            len += BlockIDbytes.Length;

            var ValSelbytes = BitConverter.GetBytes(ValSel);
            len += ValSelbytes.Length;


            // The buffer is the 4 header bytes plus len, here 2 + 2 = 4 payload bytes.
            var SendBuf = new byte[4 + len];
            SendBuf[0] = (byte)'@';
            // The access code follows '@' from index 1 in BitConverter byte order; the same three
            // header steps are repeated in every command method below.
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)'e';
            int pos = 4;
            Buffer.BlockCopy(BlockIDbytes, 0, SendBuf, pos, BlockIDbytes.Length);
            pos += BlockIDbytes.Length;
            Buffer.BlockCopy(ValSelbytes, 0, SendBuf, pos, ValSelbytes.Length);
            pos += ValSelbytes.Length;

            // The write commands pass 0 next to the frame; the read commands pass the length they
            // ask for instead.
            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);

        }


        /// <summary>
        /// Same frame as umsr_Set with command 1; the result is the first reply byte read as
        /// signed, so 0xFF comes back as -1.
        /// </summary>
        public sbyte umsr_BlockGet(UInt16 BlockID, UInt16 ValSel)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_BlockGet");

            int len = 0;
            var BlockIDbytes = BitConverter.GetBytes(BlockID);
            len += BlockIDbytes.Length;

            var ValSelbytes = BitConverter.GetBytes(ValSel);
            len += ValSelbytes.Length;


            var SendBuf = new byte[4 + len];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)1;
            int pos = 4;
            Buffer.BlockCopy(BlockIDbytes, 0, SendBuf, pos, BlockIDbytes.Length);
            pos += BlockIDbytes.Length;
            Buffer.BlockCopy(ValSelbytes, 0, SendBuf, pos, ValSelbytes.Length);
            pos += ValSelbytes.Length;

            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);

            // An empty reply passes CheckResult, and this index would then throw
            // IndexOutOfRangeException.
            return (sbyte)res[0];

        }

        /// <summary>
        /// Header-only request with command 2.
        /// </summary>
        public bool umsr_Reset()
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_Reset");

            var SendBuf = new byte[4];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)2;

            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);

            // ToBoolean gives true for any non-zero first byte and false for 0; it needs at least
            // one reply byte.
            return BitConverter.ToBoolean(res, 0);

        }


        /// <summary>
        /// Header-only request with command 3.
        /// </summary>
        public string umsr_SystemGetName()
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_SystemGetName");

            var SendBuf = new byte[4];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)3;

            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);

            // The reply is read as UTF-8 text, as the device search reads it, without any trailing
            // zero bytes. For example, bytes 0x41 0x42 become "AB".
            return Encoding.UTF8.GetString(res).TrimEnd('\0');
        }

        /// <summary>
        /// Reads len bytes from addr of the system config with command 4: addr and len go as 4
        /// bytes each, making a 12-byte frame, and len is also passed to ExecCommand. The reply is
        /// returned as it came once CheckResult accepts it.
        /// </summary>
        public byte[] umsr_SystemGetConfig(uint addr, uint len)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_SystemGetConfig");
            int anz = 0;
            var addrbytes = BitConverter.GetBytes(addr);
            anz += addrbytes.Length;

            var lenbytes = BitConverter.GetBytes(len);
            anz += lenbytes.Length;


            var SendBuf = new byte[4 + anz];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)4;
            int pos = 4;
            Buffer.BlockCopy(addrbytes, 0, SendBuf, pos, addrbytes.Length);
            pos += addrbytes.Length;
            Buffer.BlockCopy(lenbytes, 0, SendBuf, pos, lenbytes.Length);
            pos += lenbytes.Length;

            var res = connection.ExecCommand(SendBuf, len);

            CheckResult(res);

            return res;

        }

        /// <summary>
        /// Writes data at addr with command 5: addr, cnt, then the raw data, so 20 data bytes give
        /// 4 + 4 + 4 + 20 = 32 bytes. cnt is sent as passed and not derived from data.Length; a
        /// null data throws NullReferenceException before anything is sent.
        /// </summary>
        public void umsr_SystemSetConfig(uint addr, uint cnt, byte[] data)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_SystemSetConfig");

            int anz = 0;
            var addrbytes = BitConverter.GetBytes(addr);
            anz += addrbytes.Length;

            var lenbytes = BitConverter.GetBytes(cnt);
            anz += lenbytes.Length;


            var SendBuf = new byte[4 + anz + data.Length];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)5;
            int pos = 4;
            Buffer.BlockCopy(addrbytes, 0, SendBuf, pos, addrbytes.Length);
            pos += addrbytes.Length;

            Buffer.BlockCopy(lenbytes, 0, SendBuf, pos, lenbytes.Length);
            pos += lenbytes.Length;

            Buffer.BlockCopy(data, 0, SendBuf, pos, data.Length);
            pos += data.Length;

            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);
        }

        /// <summary>
        /// Header-only request with command 6; the reply is only checked.
        /// </summary>
        public void umsr_SystemWriteToFlash()
        {

            if (DoLog)
                valleLia.Log.Logging.Log("umsr_SystemWriteToFlash");

            var SendBuf = new byte[4];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)6;

            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);
        }


        /// <summary>
        /// Command 102 carries three 4-byte counts in the order io, func, desig, giving a 16-byte
        /// frame.
        /// </summary>
        public void umsr_OEMInitDeviceConfig(uint io_cnt, uint func_cnt, uint desig_cnt)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_OEMInitDeviceConfig");

            int anz = 0;
            var io_cnt_bytes = BitConverter.GetBytes(io_cnt);
            anz += io_cnt_bytes.Length;

            var func_cnt_bytes = BitConverter.GetBytes(func_cnt);
            anz += func_cnt_bytes.Length;

            var desig_cnt_bytes = BitConverter.GetBytes(desig_cnt);
            anz += desig_cnt_bytes.Length;

            var SendBuf = new byte[4 + anz];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)102;
            int pos = 4;

            Buffer.BlockCopy(io_cnt_bytes, 0, SendBuf, pos, io_cnt_bytes.Length);
            pos += io_cnt_bytes.Length;

            Buffer.BlockCopy(func_cnt_bytes, 0, SendBuf, pos, func_cnt_bytes.Length);
            pos += func_cnt_bytes.Length;

            Buffer.BlockCopy(desig_cnt_bytes, 0, SendBuf, pos, desig_cnt_bytes.Length);
            pos += desig_cnt_bytes.Length;

            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);
        }

        /// <summary>
        /// Same layout and reply handling as umsr_SystemGetConfig, with command 201.
        /// </summary>
        public byte[] umsr_BlockGetBlocksConfig(uint addr, uint len)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_BlockGetBlocksConfig");

            int anz = 0;
            var addrbytes = BitConverter.GetBytes(addr);
            anz += addrbytes.Length;

            var lenbytes = BitConverter.GetBytes(len);
            anz += lenbytes.Length;


            var SendBuf = new byte[4 + anz];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)201;
            int pos = 4;
            Buffer.BlockCopy(addrbytes, 0, SendBuf, pos, addrbytes.Length);
            pos += addrbytes.Length;
            Buffer.BlockCopy(lenbytes, 0, SendBuf, pos, lenbytes.Length);
            pos += lenbytes.Length;

            var res = connection.ExecCommand(SendBuf, len);

            CheckResult(res);

            return res;
        }

        /// <summary>
        /// Same layout as umsr_SystemSetConfig, with command 202; cnt is again independent of
        /// data.Length.
        /// </summary>
        public void umsr_BlockSetBlocksConfigAndReinit(uint addr, uint cnt, byte[] data)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_BlockSetBlocksConfigAndReinit");
            int anz = 0;
            var addrbytes = BitConverter.GetBytes(addr);
            anz += addrbytes.Length;

            var lenbytes = BitConverter.GetBytes(cnt);
            anz += lenbytes.Length;


            var SendBuf = new byte[4 + anz + data.Length];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)202;
            int pos = 4;
            Buffer.BlockCopy(addrbytes, 0, SendBuf, pos, addrbytes.Length);
            pos += addrbytes.Length;

            Buffer.BlockCopy(lenbytes, 0, SendBuf, pos, lenbytes.Length);
            pos += lenbytes.Length;

            Buffer.BlockCopy(data, 0, SendBuf, pos, data.Length);
            pos += data.Length;

            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);
        }

        /// <summary>
        /// Same layout and reply handling as umsr_SystemGetConfig, with command 203.
        /// </summary>
        public byte[] umsr_BlockGetDesignerBlocksConfig(uint addr, uint len)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_BlockGetDesignerBlocksConfig");

            int anz = 0;
            var addrbytes = BitConverter.GetBytes(addr);
            anz += addrbytes.Length;

            var lenbytes = BitConverter.GetBytes(len);
            anz += lenbytes.Length;


            var SendBuf = new byte[4 + anz];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)203;
            int pos = 4;
            Buffer.BlockCopy(addrbytes, 0, SendBuf, pos, addrbytes.Length);
            pos += addrbytes.Length;
            Buffer.BlockCopy(lenbytes, 0, SendBuf, pos, lenbytes.Length);
            pos += lenbytes.Length;

            var res = connection.ExecCommand(SendBuf, len);

            CheckResult(res);

            return res;


        }

        /// <summary>
        /// Same layout as umsr_SystemSetConfig, with command 204.
        /// </summary>
        public void umsr_BlockSetDesignerBlocksConfig(uint addr, uint cnt, byte[] data)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_BlockSetDesignerBlocksConfig");

            int anz = 0;
            var addrbytes = BitConverter.GetBytes(addr);
            anz += addrbytes.Length;

            var lenbytes = BitConverter.GetBytes(cnt);
            anz += lenbytes.Length;


            var SendBuf = new byte[4 + anz + data.Length];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)204;
            int pos = 4;
            Buffer.BlockCopy(addrbytes, 0, SendBuf, pos, addrbytes.Length);
            pos += addrbytes.Length;

            Buffer.BlockCopy(lenbytes, 0, SendBuf, pos, lenbytes.Length);
            pos += lenbytes.Length;

            Buffer.BlockCopy(data, 0, SendBuf, pos, data.Length);
            pos += data.Length;

            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);
        }

        /// <summary>
        /// Same layout as umsr_SystemSetConfig, with command 7.
        /// </summary>
        public void umsr_BlockSetBlockConfig(uint addr, uint cnt, byte[] data)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_BlockSetBlockConfig");

            int anz = 0;
            var addrbytes = BitConverter.GetBytes(addr);
            anz += addrbytes.Length;

            var lenbytes = BitConverter.GetBytes(cnt);
            anz += lenbytes.Length;


            var SendBuf = new byte[4 + anz + data.Length];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)7;
            int pos = 4;
            Buffer.BlockCopy(addrbytes, 0, SendBuf, pos, addrbytes.Length);
            pos += addrbytes.Length;

            Buffer.BlockCopy(lenbytes, 0, SendBuf, pos, lenbytes.Length);
            pos += lenbytes.Length;

            Buffer.BlockCopy(data, 0, SendBuf, pos, data.Length);
            pos += data.Length;

            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);
        }

        /// <summary>
        /// For the setters that compute an int or long address, e.g. Id * 200 + 68.
        /// </summary>
        public void umsr_BlockSetBlockConfig(long addr, long cnt, byte[] data)
        {
            // The casts keep the low 32 bits in an unchecked context: 5 * 200 + 68 = 1068 goes
            // through unchanged, while -1 would become 4294967295.
            umsr_BlockSetBlockConfig((uint)addr, (uint)cnt, data);
        }

        /// <summary>
        /// Command 8 with a 1-byte block number and a 4-byte length, so anz is 1 + 4 = 5 and the
        /// frame 9 bytes. It checks in warn-only mode, so a failed read sets ComWarn rather than
        /// ComError, and a good one clears ComWarn again.
        /// </summary>
        public byte[] umsr_BlockGetBlockValues(byte blocknr, uint len)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_BlockGetBlockValues");

            int anz = 1 + sizeof(uint);

            var lenbytes = BitConverter.GetBytes(len);


            var SendBuf = new byte[4 + anz];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)8;
            int pos = 4;
            // pos++ writes the block number at index 4 and moves on to 5 for the length.
            SendBuf[pos++] = blocknr;

            Buffer.BlockCopy(lenbytes, 0, SendBuf, pos, lenbytes.Length);
            pos += lenbytes.Length;



            var res = connection.ExecCommand(SendBuf, len);

            CheckResult(res, true);

            return res;
        }

        /// <summary>
        /// Command 9 sends the datetime bytes exactly as given, with no count in front, so their
        /// layout is up to the caller; anz stays 0.
        /// </summary>
        public void umsr_SystemSetdatetime(byte[] datetime)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_SystemSetdatetime");

            int anz = 0;

            var SendBuf = new byte[4 + anz + datetime.Length];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)9;
            int pos = 4;

            Buffer.BlockCopy(datetime, 0, SendBuf, pos, datetime.Length);
            pos += datetime.Length;

            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);
        }

        /// <summary>
        /// Command 10 sends only the 4-byte length, with no address, and passes the same len to
        /// ExecCommand.
        /// </summary>
        public byte[] umsr_SystemGetConstData(uint len)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_SystemGetConstData");

            int anz = sizeof(uint);

            var lenbytes = BitConverter.GetBytes(len);


            var SendBuf = new byte[4 + anz];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)10;
            int pos = 4;

            Buffer.BlockCopy(lenbytes, 0, SendBuf, pos, lenbytes.Length);
            pos += lenbytes.Length;

            var res = connection.ExecCommand(SendBuf, len);

            CheckResult(res);

            return res;
        }

        /// <summary>
        /// Command 11: a 4-byte cnt, then the data, with no address; cnt is sent as given.
        /// </summary>
        public void umsr_SystemSetConstData(uint cnt, byte[] data)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_SystemSetConstData");

            // sizeof(uint) is 4, the same count GetBytes returns for cnt below, so the buffer size
            // is right before cntbytes exists.
            int anz = sizeof(uint);


            var SendBuf = new byte[4 + anz + data.Length];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)11;
            int pos = 4;

            var cntbytes = BitConverter.GetBytes(cnt);
            Buffer.BlockCopy(cntbytes, 0, SendBuf, pos, cntbytes.Length);
            pos += cntbytes.Length;

            Buffer.BlockCopy(data, 0, SendBuf, pos, data.Length);
            pos += data.Length;

            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);
        }

        /// <summary>
        /// Header-only request with command 12; the whole reply is returned.
        /// </summary>
        public byte[] umsr_SystemGetInstalledFunc()
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_SystemGetInstalledFunc");


            var SendBuf = new byte[4];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)12;


            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);

            return res;
        }

        /// <summary>
        /// Header-only request with command 13, checked in warn-only mode like
        /// umsr_BlockGetBlockValues, so a failure sets ComWarn only.
        /// </summary>
        public byte[] umsr_SystemGetState()
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_SystemGetState");


            var SendBuf = new byte[4];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)13;


            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res, true);

            return res;
        }

        /// <summary>
        /// Header-only request with command 205; the whole reply is returned without parsing.
        /// </summary>
        public byte[] umsr_FileGetConfigFileList()
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_FileGetConfigFileList");


            var SendBuf = new byte[4];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)205;


            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);

            return res;
        }

        /// <summary>
        /// Command 206 sends the name as ASCII plus one zero byte; characters outside ASCII go as
        /// '?'. The name "a.cfg" makes a 10-byte frame with the zero at index 9.
        /// </summary>
        public byte[] umsr_FileGetConfigFileData(string configfilename)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_FileGetConfigFileData");

            int anz = 0;
            //configfilename
            var byteconfigfilename = System.Text.ASCIIEncoding.ASCII.GetBytes(configfilename);
            anz += byteconfigfilename.Length;

            var SendBuf = new byte[4 + anz + 1];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)206;
            int pos = 4;

            Buffer.BlockCopy(byteconfigfilename, 0, SendBuf, pos, byteconfigfilename.Length);
            pos += byteconfigfilename.Length;
            SendBuf[pos++] = (byte)'\0';


            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);

            return res;
        }

        /// <summary>
        /// Command 207: name, zero byte, addr, cnt, data. For "a.cfg" and 8 data bytes that is 4 +
        /// 5 + 1 + 4 + 4 + 8 = 26 bytes; only the first reply byte is returned.
        /// </summary>
        public byte umsr_FileWriteConfigFileData(string configfilename, uint addr, uint cnt, byte[] data)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_FileWriteConfigFileData");

            int anz = 0;
            //configfilename
            var byteconfigfilename = System.Text.ASCIIEncoding.ASCII.GetBytes(configfilename);
            anz += byteconfigfilename.Length;

            var addrbytes = BitConverter.GetBytes(addr);
            anz += addrbytes.Length;

            var lenbytes = BitConverter.GetBytes(cnt);
            anz += lenbytes.Length;


            var SendBuf = new byte[4 + anz + data.Length + 1];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)207;
            int pos = 4;

            Buffer.BlockCopy(byteconfigfilename, 0, SendBuf, pos, byteconfigfilename.Length);
            pos += byteconfigfilename.Length;
            SendBuf[pos++] = (byte)'\0';

            Buffer.BlockCopy(addrbytes, 0, SendBuf, pos, addrbytes.Length);
            pos += addrbytes.Length;
            Buffer.BlockCopy(lenbytes, 0, SendBuf, pos, lenbytes.Length);
            pos += lenbytes.Length;

            Buffer.BlockCopy(data, 0, SendBuf, pos, data.Length);
            pos += data.Length;
            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);

            return res[0];
        }

        /// <summary>
        /// Command 208 with a zero-terminated name; unlike the other name commands it returns the
        /// whole reply.
        /// </summary>
        public byte[] umsr_FileSetConfigFileToWork(string configfilename)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_FileSetConfigFileToWork");

            int anz = 0;
            //configfilename
            var byteconfigfilename = System.Text.ASCIIEncoding.ASCII.GetBytes(configfilename);
            anz += byteconfigfilename.Length;

            var SendBuf = new byte[4 + anz + 1];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)208;
            int pos = 4;

            Buffer.BlockCopy(byteconfigfilename, 0, SendBuf, pos, byteconfigfilename.Length);
            pos += byteconfigfilename.Length;
            SendBuf[pos++] = (byte)'\0';

            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);

            return res;
        }

        /// <summary>
        /// Command 209 with a zero-terminated name; only the first reply byte is returned.
        /// </summary>
        public byte umsr_FileBackupToFile(string configfilename)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_FileBackupToFile");

            int anz = 0;
            //configfilename
            var byteconfigfilename = System.Text.ASCIIEncoding.ASCII.GetBytes(configfilename);
            anz += byteconfigfilename.Length;

            var SendBuf = new byte[4 + anz + 1];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)209;
            int pos = 4;

            Buffer.BlockCopy(byteconfigfilename, 0, SendBuf, pos, byteconfigfilename.Length);
            pos += byteconfigfilename.Length;
            SendBuf[pos++] = (byte)'\0';

            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);

            return res[0];
        }

        /// <summary>
        /// Command 210 with a zero-terminated name; only the first reply byte is returned.
        /// </summary>
        public byte umsr_FileDeleteConfigFile(string configfilename)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_FileDeleteConfigFile");

            int anz = 0;
            //configfilename
            var byteconfigfilename = System.Text.ASCIIEncoding.ASCII.GetBytes(configfilename);
            anz += byteconfigfilename.Length;

            var SendBuf = new byte[4 + anz + 1];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)210;
            int pos = 4;

            Buffer.BlockCopy(byteconfigfilename, 0, SendBuf, pos, byteconfigfilename.Length);
            pos += byteconfigfilename.Length;
            SendBuf[pos++] = (byte)'\0';

            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);

            return res[0];
        }

        /// <summary>
        /// Two zero-terminated names back to back, hence the + 2: renaming "a" to "b" sends 61 00
        /// 62 00 after the header, 8 bytes in all.
        /// </summary>
        public byte umsr_FileReNameConfigFile(string filename, string new_filename)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_FileReNameConfigFile");

            int anz = 0;
            //configfilename
            var byteconfigfilename = System.Text.ASCIIEncoding.ASCII.GetBytes(filename);
            anz += byteconfigfilename.Length;
            var bytenew_configfilename = System.Text.ASCIIEncoding.ASCII.GetBytes(new_filename);
            anz += bytenew_configfilename.Length;

            var SendBuf = new byte[4 + anz + 2];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)211;
            int pos = 4;

            Buffer.BlockCopy(byteconfigfilename, 0, SendBuf, pos, byteconfigfilename.Length);
            pos += byteconfigfilename.Length;
            SendBuf[pos++] = (byte)'\0';

            Buffer.BlockCopy(bytenew_configfilename, 0, SendBuf, pos, bytenew_configfilename.Length);
            pos += bytenew_configfilename.Length;
            SendBuf[pos++] = (byte)'\0';


            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);

            return res[0];
        }

        /// <summary>
        /// Header-only request with command 14; the whole reply is returned.
        /// </summary>
        public byte[] umsr_SystemGetVersionInfo()
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_SystemGetVersionInfo");


            var SendBuf = new byte[4];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)14;


            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);

            return res;
        }

        /// <summary>
        /// Header-only request with command 15: the device writes its event log to its files.
        /// </summary>
        public void umsr_SystemFlashEventLogFile()
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_SystemFlashEventLogFile");

            var SendBuf = new byte[4];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)15;

            // The reply is only checked; nothing of it is returned.
            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);
        }

        /// <summary>
        /// Same frame layout as umsr_SystemGetConfig, with command 16, on the GSM config area.
        /// </summary>
        public byte[] umsr_SystemGetGsmConfig(uint addr, uint len)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_SystemGetGsmConfig");

            var addrbytes = BitConverter.GetBytes(addr);
            var lenbytes = BitConverter.GetBytes(len);

            // Sizes come from the arrays themselves, 4 + 4 + 4 = 12 bytes.
            var SendBuf = new byte[4 + addrbytes.Length + lenbytes.Length];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)16;
            int pos = 4;
            Buffer.BlockCopy(addrbytes, 0, SendBuf, pos, addrbytes.Length);
            pos += addrbytes.Length;
            Buffer.BlockCopy(lenbytes, 0, SendBuf, pos, lenbytes.Length);

            // len is passed to ExecCommand here as in the other range reads.
            var res = connection.ExecCommand(SendBuf, len);

            CheckResult(res);

            return res;
        }

        /// <summary>
        /// Same layout as umsr_SystemSetConfig, with command 17, on the GSM config area.
        /// </summary>
        public void umsr_SystemSetGsmConfig(uint addr, uint cnt, byte[] data)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_SystemSetGsmConfig");

            var addrbytes = BitConverter.GetBytes(addr);
            var lenbytes = BitConverter.GetBytes(cnt);

            var SendBuf = new byte[4 + addrbytes.Length + lenbytes.Length + data.Length];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)17;
            int pos = 4;
            Buffer.BlockCopy(addrbytes, 0, SendBuf, pos, addrbytes.Length);
            pos += addrbytes.Length;
            Buffer.BlockCopy(lenbytes, 0, SendBuf, pos, lenbytes.Length);
            pos += lenbytes.Length;
            Buffer.BlockCopy(data, 0, SendBuf, pos, data.Length);

            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);
        }

        /// <summary>
        /// 6-byte frame with command 18: the header, the new state and the requester.
        /// </summary>
        public void umsr_SystemSetGsmState(byte state, byte requester)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_SystemSetGsmState");

            // Fixed size: state goes at index 4 and requester at index 5.
            var SendBuf = new byte[6];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)18;
            SendBuf[4] = state;
            SendBuf[5] = requester;

            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);
        }

        /// <summary>
        /// 10-byte frame with command 19: cs pin, first register and count (2 bytes each) and the
        /// parameter byte. The reply holds 4 bytes per register.
        /// </summary>
        public byte[] umsr_SystemSpi_Read_Registers(byte cs_pin, UInt16 addr, UInt16 count, byte param)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_SystemSpi_Read_Registers");

            // An empty data array makes SpiFrame build the 10-byte frame with nothing after the
            // parameter byte.
            var SendBuf = SpiFrame(19, cs_pin, addr, count, param, Array.Empty<byte>());

            // count * 4 is computed as int; even 65535 registers give 262140, so the cast to uint
            // never sees a negative value. count 3 asks for 12 bytes.
            var res = connection.ExecCommand(SendBuf, (uint)(count * 4));

            CheckResult(res);

            return res;
        }

        /// <summary>
        /// Frame of umsr_SystemSpi_Read_Registers with command 20, followed by the data (4 bytes
        /// per register).
        /// </summary>
        public void umsr_SystemSpi_Write_Registers(byte cs_pin, UInt16 addr, UInt16 count, byte param, byte[] data)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_SystemSpi_Write_Registers");

            // data goes after the parameter byte as given; its length is not compared with count *
            // 4.
            var SendBuf = SpiFrame(20, cs_pin, addr, count, param, data);

            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);
        }

        /// <summary>
        /// Shared by both SPI commands: cs_pin at 4, addr at 5 and 6, count at 7 and 8, param at 9,
        /// data from 10. addr 0x0102 is written as 02 01 on a little-endian machine.
        /// </summary>
        private byte[] SpiFrame(byte cmd, byte cs_pin, UInt16 addr, UInt16 count, byte param, byte[] data)
        {
            var SendBuf = new byte[4 + 6 + data.Length];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = cmd;
            SendBuf[4] = cs_pin;
            Buffer.BlockCopy(BitConverter.GetBytes(addr), 0, SendBuf, 5, 2);
            Buffer.BlockCopy(BitConverter.GetBytes(count), 0, SendBuf, 7, 2);
            SendBuf[9] = param;
            Buffer.BlockCopy(data, 0, SendBuf, 10, data.Length);
            return SendBuf;
        }

        /// <summary>
        /// Name-only frame with command 212. The reply is the size as 4 bytes, 0 when the file is
        /// missing.
        /// </summary>
        public uint umsr_FileGetfilesize(string filename)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_FileGetfilesize");

            var bytefilename = System.Text.ASCIIEncoding.ASCII.GetBytes(filename);

            var SendBuf = new byte[4 + bytefilename.Length + 1];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)212;
            Buffer.BlockCopy(bytefilename, 0, SendBuf, 4, bytefilename.Length);
            SendBuf[4 + bytefilename.Length] = (byte)'\0';

            var res = connection.ExecCommand(SendBuf, 0);

            CheckResult(res);

            // ToUInt32 reads the first 4 reply bytes in machine byte order: 00 04 00 00 gives 1024
            // on a little-endian machine. A reply shorter than 4 bytes makes it throw
            // ArgumentException.
            return BitConverter.ToUInt32(res, 0);
        }

        /// <summary>
        /// Command 213 reads len bytes from addr of a file: the name and a zero byte, then addr and
        /// len. The reply is shorter at the end of the file.
        /// </summary>
        public byte[] umsr_FileGetConfigFileData(string configfilename, uint addr, uint len)
        {
            if (DoLog)
                valleLia.Log.Logging.Log("umsr_FileGetConfigFileData");

            var byteconfigfilename = System.Text.ASCIIEncoding.ASCII.GetBytes(configfilename);
            var addrbytes = BitConverter.GetBytes(addr);
            var lenbytes = BitConverter.GetBytes(len);

            var SendBuf = new byte[4 + byteconfigfilename.Length + 1 + addrbytes.Length + lenbytes.Length];
            SendBuf[0] = (byte)'@';
            var cadrb = BitConverter.GetBytes(connection.AccessCode);
            Buffer.BlockCopy(cadrb, 0, SendBuf, 1, cadrb.Length);

            SendBuf[3] = (byte)213;
            int pos = 4;
            Buffer.BlockCopy(byteconfigfilename, 0, SendBuf, pos, byteconfigfilename.Length);
            pos += byteconfigfilename.Length;
            SendBuf[pos++] = (byte)'\0';
            Buffer.BlockCopy(addrbytes, 0, SendBuf, pos, addrbytes.Length);
            pos += addrbytes.Length;
            Buffer.BlockCopy(lenbytes, 0, SendBuf, pos, lenbytes.Length);

            // A missing file answers "error2", which CheckResult turns into an exception with
            // error number 2 and ComError set, so callers get an exception rather than an empty
            // array.
            var res = connection.ExecCommand(SendBuf, len);

            CheckResult(res);

            return res;
        }
        #endregion
    }
}
