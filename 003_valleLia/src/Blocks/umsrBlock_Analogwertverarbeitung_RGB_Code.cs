/*
 * Models one analog-processing block on a device: it takes three float inputs (value, min, max)
 * and exposes four integer outputs (r, g, b and a combined RGB colour). Every value lives both in
 * a local backing field and in the device's block memory at Id * 200 plus a fixed offset. The
 * configuration record is parsed by InitBlockDetails and rebuilt by GetBlockDetails. Periodic
 * updates flow through BlockDataDetailsUpdate, which raises change events. Local edits through the
 * property setters, the SetInConValue overloads or WriteInValaue are pushed to the device with
 * umsr_BlockSetBlockConfig.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.ComponentModel;
using valleLia.Resources;
using valleLia.umsrSystem;


namespace valleLia.Blocks
{
    public class umsrBlock_Analogwertverarbeitung_RGB_Code: umsrBlock
    {
        #region variable
        /// <summary>
        /// Backing fields for the seven block values. InitBlockDetails and BlockDataDetailsUpdate
        /// assign them directly, so loading data from the device never triggers the write-back done
        /// by the public setters.
        /// </summary>
        private float _value_var;
        private float _min_var;
        private float _max_var;
        private int _r_var;
        private int _g_var;
        private int _b_var;
        private int _rgb_color_var;
        #endregion

        #region Interface
        /// <summary>
        /// Input at selector 0. InIndex is the selector that GetInConValue and SetInConValue switch
        /// on. BindingVar names the property the value is bound to. var_mem_offset_addr (68) must
        /// stay equal to value_var_memaddr and to the literal in the value_var setter.
        /// conection_mem_offset_addr (96) is the first of the two bytes (BlockId, ValSel) that hold
        /// this input's source in the record.
        /// </summary>
        public umsrBlockConnection Value_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analogwertverarbeitung__RGB_CODE__nin__VALUE__Desc,
            BindingVar = nameof(value_var),
            BindingConnectionVar = nameof(Value_Connection),
            InIndex = 0,
            IsIn = true,
            Label = "value",
            conection_mem_offset_addr = 96,
			var_mem_offset_addr = 68,
                        ConID = 32
        };
        /// <summary>
        /// Input at selector 1. Its value sits at offset 72, and its source bytes sit at 98..99,
        /// right after the value input's pair at 96..97.
        /// </summary>
        public umsrBlockConnection Min_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analogwertverarbeitung__RGB_CODE__nin__MIN__Desc,
            BindingVar = nameof(min_var),
            BindingConnectionVar = nameof(Min_Connection),
            InIndex = 1,
            IsIn = true,
            Label = "min",
            conection_mem_offset_addr = 98,
			var_mem_offset_addr = 72,
                        ConID = 33
        };
        /// <summary>
        /// Input at selector 2. Its value sits at offset 76, and its source bytes at 100..101, the
        /// last pair that InitBlockDetails reads and GetBlockDetails writes.
        /// </summary>
        public umsrBlockConnection Max_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.float_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_analogwertverarbeitung__RGB_CODE__nin__MAX__Desc,
            BindingVar = nameof(max_var),
            BindingConnectionVar = nameof(Max_Connection),
            InIndex = 2,
            IsIn = true,
            Label = "max",
            conection_mem_offset_addr = 100,
			var_mem_offset_addr = 76,
                        ConID = 34
        };
        /// <summary>
        /// Output whose InIndex and ConID (35) are the selector that GetConValue and
        /// GetOutConnectionDataTyp answer to. Its int value sits at offset 80. The output
        /// connections carry no conection_mem_offset_addr, and no source bytes for them are read or
        /// written.
        /// </summary>
        public umsrBlockConnection R_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = nameof(R_OutConnection),
            Desc = API_Strings.BF_analogwertverarbeitung__RGB_CODE__nout__R__Desc,
            BindingVar = nameof(r_var),
            InIndex = 35,
            IsIn = true,
            Label = "r",
			var_mem_offset_addr = 80,
                        ConID = 35
        };
        /// <summary>
        /// Output at selector 36, backed by g_var at offset 84.
        /// </summary>
        public umsrBlockConnection G_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = nameof(G_OutConnection),
            Desc = API_Strings.BF_analogwertverarbeitung__RGB_CODE__nout__G__Desc,
            ShowDiagramLine = false,
            BindingVar = nameof(g_var),
            InIndex = 36,
            IsIn = true,
            Label = "g",
			var_mem_offset_addr = 84,
                        ConID = 36
        };
        /// <summary>
        /// Output at selector 37, backed by b_var at offset 88.
        /// </summary>
        public umsrBlockConnection B_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = nameof(B_OutConnection),
            Desc = API_Strings.BF_analogwertverarbeitung__RGB_CODE__nout__B__Desc,
            ShowDiagramLine = false,
            BindingVar = nameof(b_var),
            InIndex = 37,
            IsIn = true,
            Label = "b",
			var_mem_offset_addr = 88,
                        ConID = 37
        };
        /// <summary>
        /// Output at selector 38, backed by rgb_color_var at offset 92. This is the value that
        /// GetBlockValueText shows.
        /// </summary>
        public umsrBlockConnection Rgb_Color_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = nameof(Rgb_Color_OutConnection),
            Desc = API_Strings.BF_analogwertverarbeitung__RGB_CODE__nout__RGB_COLOR__Desc,
            ShowDiagramLine = false,
            BindingVar = nameof(rgb_color_var),
            InIndex = 38,
            IsIn = true,
            Label = "rgb color",
			var_mem_offset_addr = 92,
                        ConID = 38
        };
        #endregion

        #region vars_memory_address
        /// <summary>
        /// Offsets of the seven values within the block's device memory, 4 bytes apart from 68 to
        /// 92. Only WriteInValaue reads these fields; the setters use their own literals. Moving a
        /// value therefore means changing the connection's var_mem_offset_addr, this field and the
        /// setter together.
        /// </summary>
        public int value_var_memaddr = 68;
        public int min_var_memaddr = 72;
        public int max_var_memaddr = 76;
        public int r_var_memaddr = 80;
        public int g_var_memaddr = 84;
        public int b_var_memaddr = 88;
        public int rgb_color_var_memaddr = 92;
        #endregion

        #region Init
        /// <summary>
        /// Creates a block with default settings only. No id is assigned here and nothing is read
        /// from a record.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_RGB_Code(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// SetDefaults already calls InitByExtCode, but with the ExtCode that MetaInfo held before.
        /// The second call after storing the new ExtCode is what applies it.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_RGB_Code(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// SetDefaults runs first, so whatever BlockInit loads from ba lands on top of the defaults
        /// instead of being reset by them. InitByExtCode runs again afterwards so that it sees the
        /// loaded state.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_RGB_Code(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }
        /// <summary>
        /// Resets every block property to its default. It then rebuilds the connection lists, which
        /// also sets all three input sources back to BlockId 255 / ValSel 0.
        /// </summary>
        public override void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the seven
            // 4-byte values (bytes 60..95). The connection bytes follow it.
            DataLength = 36;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            BlockName = API_Strings.BFGroup__analogwertverarbeitung__Name;
            BlockLabel = "av";
            BlockDesc = API_Strings.BFGroup__analogwertverarbeitung__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_RGB_CODE;

            Name = API_Strings.BF_analogwertverarbeitung__RGB_CODE__Name;
            Desc = API_Strings.BF_analogwertverarbeitung__RGB_CODE__Desc;
            Label = "rgb";

	    SymbolFile = "block_image2/an_rgb.png";
	    SymbolFileOrg = "block_image2/an_rgb.png";

	    ValueVataTyp = 7; // analog IO group

            MetaInfo.Format = 3;

            MetaInfo.Name = API_Strings.BF_analogwertverarbeitung__RGB_CODE__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            // Stored as is. 65535 is the largest value a 16-bit unsigned field can hold.
            MetaInfo.Setting = 65535;

            Param = 0;
            // The null-conditional call skips the refresh while ParamBitField has not been
            // created.
            ParamBitField?.AllPropertychanged();

            // These go through the setters, which return early when the field already equals the
            // value. On a freshly created block the fields are 0, so no device write is sent. On a
            // block already holding other values, each reset is also written to the device.
            value_var = 0f;
            min_var = 0f;
            max_var = 0f;
            r_var = 0;
            g_var = 0;
            b_var = 0;
            rgb_color_var = 0;

            // Rebuilt here so that both the lists and the counts derived from them always match
            // the connection properties above.
            InitConnektionLists();
            InitByExtCode();
        }
        /// <summary>
        /// Reads the block-specific part of a configuration record starting at pos: seven 4-byte
        /// values in declaration order, then one BlockId/ValSel byte pair per input. In total it
        /// consumes 34 bytes and leaves pos just past them. For example, starting at pos 10, the
        /// values occupy 10..37 and the pairs 38..43, and pos ends at 44. It writes the backing
        /// fields, so no PropertyChanged events are raised and nothing is sent back to the device.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _value_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _min_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _max_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _r_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _g_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _b_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _rgb_color_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // The three source pairs follow the values directly, in input order value, min, max.
            // This matches conection_mem_offset_addr 96, 98, 100.
            Value_Connection.BlockId = ba[pos];
            pos++;
            Value_Connection.ValSel = ba[pos];
            pos++;
            Min_Connection.BlockId = ba[pos];
            pos++;
            Min_Connection.ValSel = ba[pos];
            pos++;
            Max_Connection.BlockId = ba[pos];
            pos++;
            Max_Connection.ValSel = ba[pos];
            pos++;

        }
        /// <summary>
        /// alle BlockSpecifikDaten mit der Config-Schnittstelle abholen
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int tint;
            float tfloat;
            tfloat = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Float comparison with != treats a NaN read from the device as always different, so a
            // NaN value raises the event on every update.
            if (_value_var != tfloat) {
                _value_var = tfloat;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(value_var)));
            }
            tfloat = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_min_var != tfloat) {
                _min_var = tfloat;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(min_var)));
            }
            tfloat = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_max_var != tfloat) {
                _max_var = tfloat;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(max_var)));
            }
            tint = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_r_var != tint) {
                _r_var = tint;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(r_var)));
            }
            tint = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_g_var != tint) {
                _g_var = tint;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(g_var)));
            }
            tint = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_b_var != tint) {
                _b_var = tint;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(b_var)));
            }
            tint = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_rgb_color_var != tint) {
                _rgb_color_var = tint;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rgb_color_var)));
            }
         }

        /// <summary>
        /// alle config Daten in byte-Liste schreiben
        /// </summary>
        /// <param name="ba">Liste fuer die Blockdaten</param>
        /// <param name="pos">Position Schreibzeige in ba</param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] tbytes = BitConverter.GetBytes(value_var);
            Buffer.BlockCopy(tbytes, 0, ba, pos, tbytes.Length);
            pos += 4;
            tbytes = BitConverter.GetBytes(min_var);
            Buffer.BlockCopy(tbytes, 0, ba, pos, tbytes.Length);
            pos += 4;
            tbytes = BitConverter.GetBytes(max_var);
            Buffer.BlockCopy(tbytes, 0, ba, pos, tbytes.Length);
            pos += 4;
            tbytes = BitConverter.GetBytes(r_var);
            Buffer.BlockCopy(tbytes, 0, ba, pos, tbytes.Length);
            pos += 4;
            tbytes = BitConverter.GetBytes(g_var);
            Buffer.BlockCopy(tbytes, 0, ba, pos, tbytes.Length);
            pos += 4;
            tbytes = BitConverter.GetBytes(b_var);
            Buffer.BlockCopy(tbytes, 0, ba, pos, tbytes.Length);
            pos += 4;
            tbytes = BitConverter.GetBytes(rgb_color_var);
            Buffer.BlockCopy(tbytes, 0, ba, pos, tbytes.Length);
            pos += 4;

            ba[pos] = Value_Connection.BlockId;
            pos++;
            ba[pos] = Value_Connection.ValSel;
            pos++;
            ba[pos] = Min_Connection.BlockId;
            pos++;
            ba[pos] = Min_Connection.ValSel;
            pos++;
            ba[pos] = Max_Connection.BlockId;
            pos++;
            ba[pos] = Max_Connection.ValSel;
            pos++;
        }
        #endregion

        #region variable_Definition
        /// <summary>
        /// Setter order matters: the early return suppresses both the device write and the event
        /// for an unchanged value. The device write to address Id * 200 + 68 is issued before the
        /// field changes. For Id 3 that address is 668. When Device or its commands are null, only
        /// the local field and the event are updated.
        /// </summary>
        public float value_var
        {
            get => _value_var;
            set
            {
                if (_value_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + (uint)68, 4, BitConverter.GetBytes(value));
                _value_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(value_var)));
            }
        }

        /// <summary>
        /// Same pattern as value_var, at device address Id * 200 + 72.
        /// </summary>
        public float min_var
        {
            get => _min_var;
            set
            {
                if (_min_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)72, 4, BitConverter.GetBytes(value));
                _min_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(min_var)));
            }
        }

        /// <summary>
        /// Same pattern, at device address Id * 200 + 76.
        /// </summary>
        public float max_var
        {
            get => _max_var;
            set
            {
                if (_max_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)76, 4, BitConverter.GetBytes(value));
                _max_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(max_var)));
            }
        }

        /// <summary>
        /// Output value, written at Id * 200 + 80 when set locally. BlockDataDetailsUpdate
        /// refreshes the field without writing it back.
        /// </summary>
        public int r_var
        {
            get => _r_var;
            set
            {
                if (_r_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)80, 4, BitConverter.GetBytes(value));
                _r_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(r_var)));
            }
        }

        /// <summary>
        /// Output value at Id * 200 + 84, using the same setter pattern.
        /// </summary>
        public int g_var
        {
            get => _g_var;
            set
            {
                if (_g_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)84, 4, BitConverter.GetBytes(value));
                _g_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(g_var)));
            }
        }

        /// <summary>
        /// Output value at Id * 200 + 88, using the same setter pattern.
        /// </summary>
        public int b_var
        {
            get => _b_var;
            set
            {
                if (_b_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)88, 4, BitConverter.GetBytes(value));
                _b_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(b_var)));
            }
        }

        /// <summary>
        /// Output value at Id * 200 + 92, using the same setter pattern.
        /// </summary>
        public int rgb_color_var
        {
            get => _rgb_color_var;
            set
            {
                if (_rgb_color_var == value) return;
                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)92, 4, BitConverter.GetBytes(value));
                _rgb_color_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(rgb_color_var)));
            }
        }

        #endregion

        #region Connection
        /// <summary>
        /// Builds the in and out connection arrays from the connection properties. Each connection
        /// gets this block as its parent, and the numeric/digital counts are derived from the data
        /// types. With three float inputs and four int outputs, the counts come to 3 numeric in, 4
        /// numeric out and 0 digital each way. The internal variable list is always empty.
        /// </summary>
        public void InitConnektionLists()
        {
            // *******  Block IN-Connection
            List<umsrBlockConnection> il = new List<umsrBlockConnection>();
            // *******  Block OUT-Connection
            List<umsrBlockConnection> ol = new List<umsrBlockConnection>();
            // *******  interne Variablen
            List<umsrInternVarDesc> il2 = new List<umsrInternVarDesc>();
            // Every input's source is reset to BlockId 255 with selector 0 whenever the lists are
            // rebuilt. A stored source therefore has to be loaded after this call.
            Value_Connection.BlockId = 255;
            Value_Connection.ValSel = 0;
            il.Add(Value_Connection);
            Min_Connection.BlockId = 255;
            Min_Connection.ValSel = 0;
            il.Add(Min_Connection);
            Max_Connection.BlockId = 255;
            Max_Connection.ValSel = 0;
            il.Add(Max_Connection);
            ol.Add(R_OutConnection);
            ol.Add(G_OutConnection);
            ol.Add(B_OutConnection);
            ol.Add(Rgb_Color_OutConnection);
            NumericOutConnectionCount = ol.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            NumericInConnectionCout = il.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            DigitalOutConnectionCount = ol.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            DigitalInConnectionCount = il.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();

            foreach (umsrBlockConnection tc in il) { tc.parentblock = this; }
            foreach (umsrBlockConnection tc in ol) { tc.parentblock = this; }
            InConnectionList = il.ToArray();
            OutConnectionList = ol.ToArray();
            InternVariableList = il2.ToArray();
        }
        /// <summary>
        /// Reports an input as a boolean that is true for any non-zero value. Selectors other than
        /// 0..2 return false and leave val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (value_var != 0);
                    break;
                case 1:
                    val = (min_var != 0);
                    break;
                case 2:
                    val = (max_var != 0);
                    break;
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// The cast truncates toward zero, so 2.7 gives 2 and -2.7 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (int)value_var;
                    break;
                case 1:
                    val = (int)min_var;
                    break;
                case 2:
                    val = (int)max_var;
                    break;
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Block-IO-Var 
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (float)value_var;
                    break;
                case 1:
                    val = (float)min_var;
                    break;
                case 2:
                    val = (float)max_var;
                    break;
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Unknown selectors return 0. A caller cannot tell that case apart from an input whose
        /// value is 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return value_var;
                case 1:
                    return min_var;
                case 2:
                    return max_var;
            }
            return 0;
        }
        /// <summary>
        /// Each case goes through the property setter, so a changed value is also written to the
        /// device. Unknown selectors are ignored without an error. A bool maps to 1 or 0.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    value_var = val ? 1 : 0;
                    break;
                case 1:
                    min_var = val ? 1 : 0;
                    break;
                case 2:
                    max_var = val ? 1 : 0;
                    break;
            }
        }
        /// <summary>
        /// The int is converted to float before the setter compares it. Magnitudes above 2^24 may
        /// be rounded, so a nearby value can compare equal and skip the write.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    value_var = val;
                    break;
                case 1:
                    min_var = val;
                    break;
                case 2:
                    max_var = val;
                    break;
            }
        }
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    value_var = (float)val;
                    break;
                case 1:
                    min_var = (float)val;
                    break;
                case 2:
                    max_var = (float)val;
                    break;
            }
        }
        /// <summary>
        /// Re-sends the current value of one input to its device address under DataUpdateLock. If
        /// the lock is not obtained within 1000 ms, the method returns without writing anything.
        /// For a selector outside 0..2, dataBytes stays null and no command is sent.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) return;
            Byte[] dataBytes = null;
            int memadr = 0;
            try
            {
                switch (valsel)
                {
                    case 0:
                        dataBytes = BitConverter.GetBytes(value_var);
                        memadr = value_var_memaddr;
                        break;
                    case 1:
                        dataBytes = BitConverter.GetBytes(min_var);
                        memadr = min_var_memaddr;
                        break;
                    case 2:
                        dataBytes = BitConverter.GetBytes(max_var);
                        memadr = max_var_memaddr;
                        break;

                }
                if (dataBytes != null)
                    Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + (uint)memadr, (uint)dataBytes.Length, dataBytes);
            }
            finally
            {
                // Released in finally, so an exception thrown by the device command cannot leave
                // the lock held.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }
        /// <summary>
        /// Block-OUT-Var CHAR
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 35:
                    val = (r_var != 0);
                    break;
                case 36:
                    val = (g_var != 0);
                    break;
                case 37:
                    val = (b_var != 0);
                    break;
                case 38:
                    val = (rgb_color_var != 0);
                    break;

                case 200:
                    val = (Status != 0);
                    break;

                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Block-CONNECTION-Out-Var-INT
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 35:
                    val = r_var;
                    break;
                case 36:
                    val = g_var;
                    break;
                case 37:
                    val = b_var;
                    break;
                case 38:
                    val = rgb_color_var;
                    break;

                case 200:
                    val = Status;
                    break;

                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Block-OUT-Var FLOAT
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 35:
                    val = r_var;
                    break;
                case 36:
                    val = g_var;
                    break;
                case 37:
                    val = b_var;
                    break;
                case 38:
                    val = rgb_color_var;
                    break;

                case 200:
                    val = Status;
                    break;

                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Every known output selector, including the Status selector 200, is reported as int.
        /// Unknown selectors give No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 35:
                    return BlockConnectionDataTyp.int_type;
                case 36:
                    return BlockConnectionDataTyp.int_type;
                case 37:
                    return BlockConnectionDataTyp.int_type;
                case 38:
                    return BlockConnectionDataTyp.int_type;

                case 200:
                    return BlockConnectionDataTyp.int_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// The three inputs 0..2 are float. Any other selector gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.float_type;
                case 1:
                    return BlockConnectionDataTyp.float_type;
                case 2:
                    return BlockConnectionDataTyp.float_type;
            }
            return BlockConnectionDataTyp.No;
        }
        #endregion

        #region summery
        /// <summary>
        /// Shows the combined colour as a decimal integer followed by the unit. With the default
        /// empty unit, 42 would display as "42".
        /// </summary>
        public override string GetBlockValueText()
        {
            return rgb_color_var.ToString() + MetaInfo.Unit;
        }
        /// <summary>
        /// Only status code 16 has a block-specific text. Every other code falls back to the base
        /// description.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 16: return API_Strings.BF_analogwertverarbeitung__RGB_CODE__Status_FUNCTION_UNAVAILABLE;
            }
            return base.GetInitStatusDescription(code);
        }
        #endregion
    }
}
