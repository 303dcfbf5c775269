/*
 * Builds and serialises the configuration record of a block with an enable input, eight digital
 * Com inputs that have editable names, numeric CAN ID and interval inputs, and counter and
 * send-error outputs. InitBlockDetails, BlockDataDetailsUpdate and GetBlockDetails walk one byte
 * layout through a shared ref pos. The layout is three 4-byte ints (CAN ID, interval, counter),
 * then eight 10-byte name slots, then eleven BlockId/ValSel byte pairs, 114 bytes in all.
 * InitBlockDetails and GetBlockDetails cover all 114 bytes. BlockDataDetailsUpdate refreshes only
 * the first 92 and raises change events. The constructors assign Id before SetDefaults, whose
 * property setters address the device by Id.
 */
using System;
using System.ComponentModel;
using valleLia.Resources;
using valleLia.umsrSystem;
using System.Text;
using valleLia.Tools;

namespace valleLia.Blocks
{
    public partial class umsrBlock_Logggen_Und_Kommunikation__Canbus_Send_Command : umsrBlock
    {
        /// <summary>
        /// Builds a block with defaults only; Id is not assigned here, so it keeps whatever value
        /// it has before SetDefaults runs.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Canbus_Send_Command(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is assigned before SetDefaults because the setters SetDefaults calls write to the
        /// device at Id * 200 + offset. InitByExtCode runs once more after ExtCode is stored and
        /// copies the current Com names onto the connection labels.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Canbus_Send_Command(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Builds from stored bytes in three steps: defaults, then BlockInit with the record, then
        /// InitByExtCode. The last step makes the Com connection labels follow whatever names the
        /// block holds after loading.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Canbus_Send_Command(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets every setting, the metadata and the input wiring to their starting values, and is
        /// called from each constructor.
        /// </summary>
        public override void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes, the 12 value bytes
            // and the 80 label bytes (bytes 60..159). The connection bytes follow it. Keep it in
            // step with the layout in GetBlockDetails.
            DataLength = 100;

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            BlockName = API_Strings.BFGroup__logggen_und_kommunikation___Name;
            BlockLabel = "dat";
            BlockDesc = API_Strings.BFGroup__logggen_und_kommunikation___Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__CANBUS_SEND_COMMAND;
            Name = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__Name;
            Desc = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__Desc;
            Label = "CAN SC";
            SymbolFile = "block_image/can_send_command.png";
            SymbolFileOrg = "block_image/can_send_command.png";

            ValueVataTyp = 0;
            MetaInfo.Format = 0x03;
            MetaInfo.Name = API_Strings.BF_logggen_und_kommunikation___CANBUS_SEND_COMMAND__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 0x64;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;

            Param = 0x00;
            ParamBitField?.AllPropertychanged();
            DigiStateIn = 0x0;
            DigiStateIn = 0x0;

            // These go through the property setters, and each setter sends only when the value
            // differs from its field. On a fresh object the fields already hold 0, 500, 0 and
            // "ComN Name", so nothing is written to the device. On a loaded block, any differing
            // value is written back at Id * 200 + offset.
            can_id_var = 0x00;
            // 0x1f4 is 500, the same as the field's initial value and the interval connection's
            // DefaultValue.
            interval_ms_var = 0x1f4;
            counter_var = 0x00;
            com1_name_var = "Com1 Name";
            com2_name_var = "Com2 Name";
            com3_name_var = "Com3 Name";
            com4_name_var = "Com4 Name";
            com5_name_var = "Com5 Name";
            com6_name_var = "Com6 Name";
            com7_name_var = "Com7 Name";
            com8_name_var = "Com8 Name";
            // Gives every input connection BlockId 0xff and ValSel 0 and rebuilds the connection
            // arrays, so applying defaults drops any wiring.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Fills the backing fields directly, so it sends nothing to the device, raises no
        /// PropertyChanged and leaves the Com labels untouched; the constructor's InitByExtCode
        /// handles the labels. pos ends 114 bytes further on, and ba must hold that many bytes from
        /// the start pos or BitConverter or the indexing throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _can_id_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _interval_ms_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _counter_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Each name takes a fixed 10-byte slot, and pos advances by 10 whatever the length of
            // the text found.
            _com1_name_var = (ba.GetNullTerminatedString(pos, 10));
            pos += 10;
            _com2_name_var = (ba.GetNullTerminatedString(pos, 10));
            pos += 10;
            _com3_name_var = (ba.GetNullTerminatedString(pos, 10));
            pos += 10;
            _com4_name_var = (ba.GetNullTerminatedString(pos, 10));
            pos += 10;
            _com5_name_var = (ba.GetNullTerminatedString(pos, 10));
            pos += 10;
            _com6_name_var = (ba.GetNullTerminatedString(pos, 10));
            pos += 10;
            _com7_name_var = (ba.GetNullTerminatedString(pos, 10));
            pos += 10;
            _com8_name_var = (ba.GetNullTerminatedString(pos, 10));
            pos += 10;
            // connnections

            Enable_Connection.BlockId = ba[pos];
            pos += 1;
            Enable_Connection.ValSel = ba[pos];
            pos += 1;

            // Like Enable before it, each input contributes two bytes in InIndex order, matching
            // conection_mem_offset_addr 160, 162 … 180 in the connection definitions.
            Com1_Connection.BlockId = ba[pos];
            pos += 1;
            Com1_Connection.ValSel = ba[pos];
            pos += 1;

            Com2_Connection.BlockId = ba[pos];
            pos += 1;
            Com2_Connection.ValSel = ba[pos];
            pos += 1;

            Com3_Connection.BlockId = ba[pos];
            pos += 1;
            Com3_Connection.ValSel = ba[pos];
            pos += 1;

            Com4_Connection.BlockId = ba[pos];
            pos += 1;
            Com4_Connection.ValSel = ba[pos];
            pos += 1;

            Com5_Connection.BlockId = ba[pos];
            pos += 1;
            Com5_Connection.ValSel = ba[pos];
            pos += 1;

            Com6_Connection.BlockId = ba[pos];
            pos += 1;
            Com6_Connection.ValSel = ba[pos];
            pos += 1;

            Com7_Connection.BlockId = ba[pos];
            pos += 1;
            Com7_Connection.ValSel = ba[pos];
            pos += 1;

            Com8_Connection.BlockId = ba[pos];
            pos += 1;
            Com8_Connection.ValSel = ba[pos];
            pos += 1;

            CAN_ID_Connection.BlockId = ba[pos];
            pos += 1;
            CAN_ID_Connection.ValSel = ba[pos];
            pos += 1;

            Interval_Ms_Connection.BlockId = ba[pos];
            pos += 1;
            Interval_Ms_Connection.ValSel = ba[pos];
            pos += 1;

        }


        /// <summary>
        /// Refreshes only the 92 value bytes and leaves pos at the first connection byte; the
        /// wiring bytes are not read. It assigns backing fields rather than properties, so a value
        /// coming from the device is not sent back to it. It raises PropertyChanged only for fields
        /// that changed, and for names that event also relabels the matching Com connection through
        /// the OnPropertyChanged override.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int itmp = 0;
            string stmp = "";
            int itmp2 = -1;
            itmp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_can_id_var != itmp)
            {
                _can_id_var = itmp;
                OnPropertyChanged(new PropertyChangedEventArgs("can_id_var"));
            }
            itmp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_interval_ms_var != itmp)
            {
                _interval_ms_var = itmp;
                OnPropertyChanged(new PropertyChangedEventArgs("interval_ms_var"));
            }
            itmp = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_counter_var != itmp)
            {
                _counter_var = itmp;
                OnPropertyChanged(new PropertyChangedEventArgs("counter_var"));
            }
            stmp = (ba.GetNullTerminatedString(pos, 10));
            pos += 10;
            // Cuts the text at its first NUL if one is present, so padded text such as
            // "Pump\0\0\0\0\0\0" compares as "Pump" and padding alone does not count as a change.
            itmp2 = stmp.IndexOf('\0');
            if (itmp2 >= 0)
            {
                stmp = stmp.Substring(0, itmp2);
            }
            if (_com1_name_var != stmp)
            {
                // The stored name never contains NUL, which keeps later comparisons with trimmed
                // text stable.
                _com1_name_var = (stmp.Replace("\0", ""));
                OnPropertyChanged(new PropertyChangedEventArgs("com1_name_var"));
            }
            stmp = (ba.GetNullTerminatedString(pos, 10));
            pos += 10;
            itmp2 = stmp.IndexOf('\0');
            if (itmp2 >= 0)
            {
                stmp = stmp.Substring(0, itmp2);
            }
            if (_com2_name_var != stmp)
            {
                _com2_name_var = (stmp.Replace("\0", ""));
                OnPropertyChanged(new PropertyChangedEventArgs("com2_name_var"));
            }
            stmp = (ba.GetNullTerminatedString(pos, 10));
            pos += 10;
            itmp2 = stmp.IndexOf('\0');
            if (itmp2 >= 0)
            {
                stmp = stmp.Substring(0, itmp2);
            }
            if (_com3_name_var != stmp)
            {
                _com3_name_var = (stmp.Replace("\0", ""));
                OnPropertyChanged(new PropertyChangedEventArgs("com3_name_var"));
            }
            stmp = (ba.GetNullTerminatedString(pos, 10));
            pos += 10;
            itmp2 = stmp.IndexOf('\0');
            if (itmp2 >= 0)
            {
                stmp = stmp.Substring(0, itmp2);
            }
            if (_com4_name_var != stmp)
            {
                _com4_name_var = (stmp.Replace("\0", ""));
                OnPropertyChanged(new PropertyChangedEventArgs("com4_name_var"));
            }
            stmp = (ba.GetNullTerminatedString(pos, 10));
            pos += 10;
            itmp2 = stmp.IndexOf('\0');
            if (itmp2 >= 0)
            {
                stmp = stmp.Substring(0, itmp2);
            }
            if (_com5_name_var != stmp)
            {
                _com5_name_var = (stmp.Replace("\0", ""));
                OnPropertyChanged(new PropertyChangedEventArgs("com5_name_var"));
            }
            stmp = (ba.GetNullTerminatedString(pos, 10));
            pos += 10;
            itmp2 = stmp.IndexOf('\0');
            if (itmp2 >= 0)
            {
                stmp = stmp.Substring(0, itmp2);
            }
            if (_com6_name_var != stmp)
            {
                _com6_name_var = (stmp.Replace("\0", ""));
                OnPropertyChanged(new PropertyChangedEventArgs("com6_name_var"));
            }
            stmp = (ba.GetNullTerminatedString(pos, 10));
            pos += 10;
            itmp2 = stmp.IndexOf('\0');
            if (itmp2 >= 0)
            {
                stmp = stmp.Substring(0, itmp2);
            }
            if (_com7_name_var != stmp)
            {
                _com7_name_var = (stmp.Replace("\0", ""));
                OnPropertyChanged(new PropertyChangedEventArgs("com7_name_var"));
            }
            stmp = (ba.GetNullTerminatedString(pos, 10));
            pos += 10;
            itmp2 = stmp.IndexOf('\0');
            if (itmp2 >= 0)
            {
                stmp = stmp.Substring(0, itmp2);
            }
            if (_com8_name_var != stmp)
            {
                _com8_name_var = (stmp.Replace("\0", ""));
                OnPropertyChanged(new PropertyChangedEventArgs("com8_name_var"));
            }
        }

        /// <summary>
        /// Writes exactly the layout InitBlockDetails reads, so the two must change together. It
        /// reads the public properties and writes into the caller's ba, which needs room for 114
        /// bytes after pos.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            var tmp = new byte[100];
            tmp = BitConverter.GetBytes(can_id_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
            pos += 4;
            tmp = BitConverter.GetBytes(interval_ms_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
            pos += 4;
            tmp = BitConverter.GetBytes(counter_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
            pos += 4;
            // A name is cut at 10 UTF-8 bytes. Shorter text fills only its own bytes and leaves
            // the rest of its slot as ba already held it; for example, "Com1 Name" writes 9 bytes
            // and leaves the tenth.
            tmp = System.Text.Encoding.UTF8.GetBytes(com1_name_var);
            var tmpLen = tmp.Length;
            if (tmpLen > 10)
                tmpLen = 10;
            Buffer.BlockCopy(tmp, 0, ba, pos, tmpLen);
            pos += 10;
            tmp = System.Text.Encoding.UTF8.GetBytes(com2_name_var);
            tmpLen = tmp.Length;
            if (tmpLen > 10)
                tmpLen = 10;
            Buffer.BlockCopy(tmp, 0, ba, pos, tmpLen);
            pos += 10;
            tmp = System.Text.Encoding.UTF8.GetBytes(com3_name_var);
            tmpLen = tmp.Length;
            if (tmpLen > 10)
                tmpLen = 10;
            Buffer.BlockCopy(tmp, 0, ba, pos, tmpLen);
            pos += 10;
            tmp = System.Text.Encoding.UTF8.GetBytes(com4_name_var);
            tmpLen = tmp.Length;
            if (tmpLen > 10)
                tmpLen = 10;
            Buffer.BlockCopy(tmp, 0, ba, pos, tmpLen);
            pos += 10;
            tmp = System.Text.Encoding.UTF8.GetBytes(com5_name_var);
            tmpLen = tmp.Length;
            if (tmpLen > 10)
                tmpLen = 10;
            Buffer.BlockCopy(tmp, 0, ba, pos, tmpLen);
            pos += 10;
            tmp = System.Text.Encoding.UTF8.GetBytes(com6_name_var);
            tmpLen = tmp.Length;
            if (tmpLen > 10)
                tmpLen = 10;
            Buffer.BlockCopy(tmp, 0, ba, pos, tmpLen);
            pos += 10;
            tmp = System.Text.Encoding.UTF8.GetBytes(com7_name_var);
            tmpLen = tmp.Length;
            if (tmpLen > 10)
                tmpLen = 10;
            Buffer.BlockCopy(tmp, 0, ba, pos, tmpLen);
            pos += 10;
            tmp = System.Text.Encoding.UTF8.GetBytes(com8_name_var);
            tmpLen = tmp.Length;
            if (tmpLen > 10)
                tmpLen = 10;
            Buffer.BlockCopy(tmp, 0, ba, pos, tmpLen);
            pos += 10;
            // connnections
            ba[pos] = Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = Enable_Connection.ValSel;
            pos += 1;

            // Input pairs are written in the same order as they are read back, Enable first and
            // Interval last, at record offsets 160 to 181.
            ba[pos] = Com1_Connection.BlockId;
            pos += 1;
            ba[pos] = Com1_Connection.ValSel;
            pos += 1;

            ba[pos] = Com2_Connection.BlockId;
            pos += 1;
            ba[pos] = Com2_Connection.ValSel;
            pos += 1;

            ba[pos] = Com3_Connection.BlockId;
            pos += 1;
            ba[pos] = Com3_Connection.ValSel;
            pos += 1;

            ba[pos] = Com4_Connection.BlockId;
            pos += 1;
            ba[pos] = Com4_Connection.ValSel;
            pos += 1;

            ba[pos] = Com5_Connection.BlockId;
            pos += 1;
            ba[pos] = Com5_Connection.ValSel;
            pos += 1;

            ba[pos] = Com6_Connection.BlockId;
            pos += 1;
            ba[pos] = Com6_Connection.ValSel;
            pos += 1;

            ba[pos] = Com7_Connection.BlockId;
            pos += 1;
            ba[pos] = Com7_Connection.ValSel;
            pos += 1;

            ba[pos] = Com8_Connection.BlockId;
            pos += 1;
            ba[pos] = Com8_Connection.ValSel;
            pos += 1;

            ba[pos] = CAN_ID_Connection.BlockId;
            pos += 1;
            ba[pos] = CAN_ID_Connection.ValSel;
            pos += 1;

            ba[pos] = Interval_Ms_Connection.BlockId;
            pos += 1;
            ba[pos] = Interval_Ms_Connection.ValSel;
            pos += 1;
        }
    }
}
