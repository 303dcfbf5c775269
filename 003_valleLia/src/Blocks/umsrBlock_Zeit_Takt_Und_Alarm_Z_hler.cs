/*
 * Host-side model of an up-counter block on the control unit. Its two digital inputs, set and
 * reset, live as bits 0 and 1 of DigiStateIn, and one integer output exposes cnt_var. Every
 * constructor runs SetDefaults first, and the byte-array constructor then loads the count and the
 * two input links through BlockInit. InitBlockDetails and GetBlockDetails share one 8-byte layout,
 * BlockDataDetailsUpdate refreshes only the count, and the cnt_var setter pushes a changed count
 * to the device. The valsels 0 and 1 (inputs) and 32 (output) match the connections' InIndex
 * values and are used by every lookup method.
 */
using valleLia.umsrSystem;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace valleLia.Blocks
{
    public class umsrBlock_Zeit_Takt_Und_Alarm_Zähler : umsrBlock
    {


        /// <summary>
        /// Input valsel 0, stored in bit 0 of DigiStateIn. RisingEdgeIn is set on this input only,
        /// and its Desc says each rising edge adds one to the count.
        /// </summary>
        public umsrBlockConnection Set_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Der Zählwert wird um 1 bei einer steigenden Flanke erhöht. ",
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Set_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "set"
        };

        /// <summary>
        /// Input valsel 1, stored in bit 1 of DigiStateIn. Unlike set, this input has no
        /// RisingEdgeIn flag. Its Desc says the count is held at 0 until the input returns to 0.
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Der Zählwert wird auf 0 zurückgesetzt. \nDer Zähler wird erst wieder gestartet, wenn der Reset-Eingang 0 ist. ",
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Reset_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "reset"
        };


        /// <summary>
        /// The only output. Its InIndex 32 is the valsel that GetOutLabel, GetConValue and
        /// GetOutConnectionDataTyp accept, and BindingVar names the cnt_var property.
        /// </summary>
        public umsrBlockConnection Cnt_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Cnt_OutConnection",
            Desc = "aktueller Zählwert",
            BindingVar = "cnt_var",
            InIndex = 32,
            IsIn = false,
            Label = "cnt"
        };


        /// <summary>
        /// Gives a block with default settings only: Id, ExtCode and the input links keep the
        /// values from the base constructor and the initializers.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Zähler(umsrDevice dev) : base(dev) { SetDefaults(); }

        public umsrBlock_Zeit_Takt_Und_Alarm_Zähler(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            // ExtCode is stored after SetDefaults, so the InitByExtCode call inside SetDefaults
            // ran without it. The call on the next line repeats that step with the given code.
            this.MetaInfo.ExtCode = ExtCode;
            this.InitByExtCode();
        }

        public umsrBlock_Zeit_Takt_Und_Alarm_Zähler(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            // Runs after SetDefaults because SetDefaults resets DigiStateIn, Param and MetaInfo.
            // In the other order, data read from ba would be overwritten by the defaults.
            BlockInit(id, ba);
            this.InitByExtCode();
        }


        /// <summary>
        /// Puts every descriptive and state field back to the counter's fixed values, then builds
        /// the connection arrays and applies the extension code. All three constructors call it
        /// before anything else.
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the 4-byte count
            // (bytes 60..71). The connection bytes follow it.
            this.DataLength = 12;
            this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            this.BlockName = "Zeit-, Takt- und Alarmfunktionen";
            this.BlockLabel = "t";
            this.BlockDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZAEHLER;
            this.Name = "Zähler";
            this.Desc = "Einfacher Aufwärts-Zähler mit Reset Funktion";
            this.Label = "Cnt";
            this.SymbolFile = "block_image2/cnt_s.png";
            this.ValueVataTyp = 0;
            this.MetaInfo.Format = 3;
            this.MetaInfo.Name = "";
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY = 100;
            this.MetaInfo.Category = "";
            this.MetaInfo.Unit = "";
            this.MetaInfo.Setting = 0xFFFF;
            this.Param = 0;
            // Both input bits start low. They change only through SetInConValue or through data
            // read from the device.
            this.DigiStateIn = 0x00;

            InitConnektionLists();
            InitByExtCode();
        }



        /// <summary>
        /// This method is used to initialize the block with the data from the control unit that should have the length of the actual block data length.
        /// Derived Classes should sepcialise this method.
        /// </summary>
        /// <param name="id">The block Id.</param>
        /// <param name="ba">The block data fo the control unit.</param>
        /// <param name="pos">The byte array index position from which the block shuld initialize himself with data from the control unit</param>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Reads 8 bytes from pos: the count as an Int32 in BitConverter's host byte order,
            // then BlockId and ValSel for set, then for reset. This is the same order
            // GetBlockDetails writes. Example: pos 10 reads the count from 10..13, set's link from
            // 14..15 and reset's from 16..17, and leaves pos at 18. The count goes into the
            // backing field, so loading sends nothing to the device and raises no PropertyChanged.
            this._cnt_var = BitConverter.ToInt32(ba, pos); pos += 4;

            this.Set_Connection.BlockId = ba[pos]; pos += 1;
            this.Set_Connection.ValSel = ba[pos]; pos += 1;
            this.Reset_Connection.BlockId = ba[pos]; pos += 1;
            this.Reset_Connection.ValSel = ba[pos]; pos += 1;

        }


        /// <summary>
        /// Refreshes the count from 4 bytes at pos and moves pos on by 4. Unlike InitBlockDetails,
        /// it does not read the link bytes.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32 _val = 0;
            _val = BitConverter.ToInt32(ba, pos); pos += 4;
            // Writes the backing field rather than cnt_var, so a value that came from the device
            // is not written back to it. PropertyChanged fires only when the value differs;
            // unchanged data raises no event.
            if (this._cnt_var != _val) { this._cnt_var = _val; this.OnPropertyChanged(new PropertyChangedEventArgs("cnt_var")); }


        }



        /// <summary>
        /// This method is used to write the block data to the byte array which then can be sent to the control unit.
        /// Derived Classes should sepcialise this method.
        /// </summary>
        /// <param name="id">The block id.</param>
        /// <param name="ba">The byte array to which the block data should be written.</param>
        /// <param name="pos">The byte array index position from which the function should start writing the bytes.</param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] tmp8;


            // Writes the count through the cnt_var getter in the same host byte order that
            // InitBlockDetails reads, then the four link bytes. ba must have at least 8 bytes free
            // from pos, or BlockCopy or the indexer throws.
            tmp8 = BitConverter.GetBytes(this.cnt_var);
            Buffer.BlockCopy(tmp8, 0, ba, pos, tmp8.Length); pos += 4;

            ba[pos] = this.Set_Connection.BlockId; pos += 1;
            ba[pos] = this.Set_Connection.ValSel; pos += 1;
            ba[pos] = this.Reset_Connection.BlockId; pos += 1;
            ba[pos] = this.Reset_Connection.ValSel; pos += 1;
        }


        /// <summary>
        /// Backing store for the count. Only InitBlockDetails, BlockDataDetailsUpdate and the
        /// cnt_var setter assign it.
        /// </summary>
        private int _cnt_var = 0;
        /// <summary>
        /// Offset of the count within this block's address range. The cnt_var setter uses the
        /// literal 68, not this field, so the two must be changed together.
        /// </summary>
        public int cnt_var_memaddr = 68;
        /// <summary>
        /// Setting a different value first sends it as 4 bytes to address Id * 200 + 68, then
        /// stores it and raises PropertyChanged. For Id 3 that address is 668. With no Device or no
        /// commands, the value is only kept locally. Setting the current value does nothing at all.
        /// </summary>
        public int cnt_var { get { return this._cnt_var; } set { if (this._cnt_var != value) { if ((this.Device != null) && (this.Device.commands != null)) this.Device.commands.umsr_BlockSetBlockConfig((this.Id * 200u) + 68u, 4, BitConverter.GetBytes((Int32)value)); this._cnt_var = value; this.OnPropertyChanged(new PropertyChangedEventArgs("cnt_var")); } } }





        /// <summary>
        /// Builds the input array as set then reset and the output array as cnt, and sets each
        /// connection's parentblock to this block. The counts by data type come out as 2 digital
        /// inputs, 0 numeric inputs, 0 digital outputs and 1 numeric output. The internal variable
        /// list stays empty.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> InputPins = new List<umsrBlockConnection>();
            List<umsrBlockConnection> OutputPins = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> InternVarDesc = new List<umsrInternVarDesc>();

            InputPins.Add(Set_Connection);
            InputPins.Add(Reset_Connection);

            OutputPins.Add(Cnt_OutConnection);

            this.NumericOutConnectionCount = OutputPins.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = InputPins.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            this.DigitalOutConnectionCount = OutputPins.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = InputPins.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            foreach (umsrBlockConnection i in InputPins) i.parentblock = this;
            foreach (umsrBlockConnection i in OutputPins) i.parentblock = this;


            this.InConnectionList = InputPins.ToArray();
            this.OutConnectionList = OutputPins.ToArray();

            this.InternVariableList = InternVarDesc.ToArray();

        }


        /// <summary>
        /// Gibt den Wert der Eingangsvariablen als Bool zurück. 
        /// </summary>
        /// <param name="valsel">Der Id-Wert der Eingangsvariablen.</param>
        /// <param name="val">Der Bool-Wert der Eingangsvariablen.</param>
        /// <returns>False if Variable not defined</returns>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Valsel 0 reads bit 0 (set) and 1 reads bit 1 (reset). Any other valsel returns false
            // and leaves val unchanged.
            switch (valsel)
            {
                case 0: val = (this.DigiStateIn & (1 << 0)) != 0; return true;
                case 1: val = (this.DigiStateIn & (1 << 1)) != 0; return true;

            }
            return false;
        }

        public override bool GetInConValue(int valsel, ref int val)
        {
            // Same bits as the bool overload, reported as 1 or 0.
            switch (valsel)
            {
                case 0: val = ((this.DigiStateIn & (1 << 0)) != 0) ? 1 : 0; return true;
                case 1: val = ((this.DigiStateIn & (1 << 1)) != 0) ? 1 : 0; return true;

            }
            return false;
        }


        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = ((this.DigiStateIn & (1 << 0)) != 0) ? 1.0f : 0.0f; return true;
                case 1: val = ((this.DigiStateIn & (1 << 1)) != 0) ? 1.0f : 0.0f; return true;

            }
            return false;
        }


        public override double GetInConValue(int valsel)
        {
            // This overload cannot signal an unknown valsel: it returns 0, the same value as a low
            // input.
            switch (valsel)
            {
                case 0: return ((this.DigiStateIn & (1 << 0)) != 0) ? 1.0f : 0.0f;
                case 1: return ((this.DigiStateIn & (1 << 1)) != 0) ? 1.0f : 0.0f;

            }
            return 0.0f;
        }



        public override string GetOutLabel(int valsel)
        {
            // Only valsel 32 has a label; any other valsel gives an empty string.
            switch (valsel)
            {
                case 32: return "cnt";
                default: return "";

            }
        }

        public override string GetInLabel(int valsel)
        {
            // Labels exist for valsels 0 and 1 only; any other valsel gives an empty string.
            switch (valsel)
            {
                case 0: return "set";
                case 1: return "reset";
                default: return "";

            }
        }



        /// <summary>
        /// Übergibt den Bool-Wert an den Block Eingang.
        /// </summary>
        /// <param name="valsel">Die Id-Wert des Block Eingangs.</param>
        /// <param name="val">Der übergebene Bool-Wert.</param>
        public override void SetInConValue(int valsel, bool val)
        {
            // True sets the bit for valsel. False clears it with 0xFFFE for bit 0 or 0xFFFD for
            // bit 1, and each mask leaves the other low 16 bits as they were. Example: DigiStateIn
            // 3 with valsel 0 and false gives 2. An unknown valsel changes nothing. Only the local
            // word changes here; WriteInValaue is what sends it.
            switch (valsel)
            {
                case 0: if (val) { this.DigiStateIn |= (1 << 0); } else { this.DigiStateIn &= 0xFFFE; } break;
                case 1: if (val) { this.DigiStateIn |= (1 << 1); } else { this.DigiStateIn &= 0xFFFD; } break;


            }
        }

        public override void SetInConValue(int valsel, int val)
        {
            // Any nonzero int counts as high, so 5 or -1 sets the bit and only 0 clears it.
            switch (valsel)
            {
                case 0: if (val != 0) { this.DigiStateIn |= (1 << 0); } else { this.DigiStateIn &= 0xFFFE; } break;
                case 1: if (val != 0) { this.DigiStateIn |= (1 << 1); } else { this.DigiStateIn &= 0xFFFD; } break;


            }
        }


        public override void SetInConValue(int valsel, float val)
        {
            // Any float other than 0.0 counts as high, including negative values and NaN, because
            // NaN != 0.0f is true.
            switch (valsel)
            {
                case 0: if (val != 0.0f) { this.DigiStateIn |= (1 << 0); } else { this.DigiStateIn &= 0xFFFE; } break;
                case 1: if (val != 0.0f) { this.DigiStateIn |= (1 << 1); } else { this.DigiStateIn &= 0xFFFD; } break;


            }
        }


        /// <summary>
        /// This method is used to write define single input variables out side of an write block config command.
        /// </summary>
        /// <param name="valsel">The actual input to be defined to the control unit.</param>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for DataUpdateLock. If the lock is not obtained, nothing is
            // written and no error is reported.
            if (System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
            {
                try
                {
                    byte[] val = null;
                    int off = 0;

                    switch (valsel)
                    {
                        // Both inputs share the DigiStateIn word, so either valsel sends the whole
                        // word, set and reset together, to Id * 200 + DigiStateInAddrOffset.
                        case 0:
                            val = BitConverter.GetBytes(this.DigiStateIn);
                            off = this.DigiStateInAddrOffset;
                            break;
                        case 1:
                            val = BitConverter.GetBytes(this.DigiStateIn);
                            off = this.DigiStateInAddrOffset;
                            break;

                    }

                    // An unknown valsel leaves val null, and nothing is sent. Device and
                    // Device.commands are not checked for null on this path, so both must be set.
                    if (val != null)
                        this.Device.commands.umsr_BlockSetBlockConfig((this.Id * 200u) + (uint)off, (UInt32)val.Length, val);


                }
                finally { System.Threading.Monitor.Exit(DataUpdateLock); }
            }
        }





        /// <summary>
        /// Gibt den Bool-Wert der Ausgangsvariablen/der Konstanten zurück.
        /// </summary>
        /// <param name="valsel">Der Id-Wert der Ausgangsvariablen/der Konstanten.</param>
        /// <param name="val">Der Bool-Wert der Ausgangsvariablen/der Konstanten.</param>
        /// <returns>False if Variable/Constant not defined</returns>
        public override bool GetConValue(int valsel, ref bool val)
        {
            // Only valsel 32, the count. As a bool it is true for any nonzero count, negatives
            // included.
            switch (valsel)
            {
                case 32: val = this.cnt_var != 0; return true;

            }
            return false;
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 32: val = this.cnt_var; return true;

            }
            return false;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                // An int converts to float exactly only up to a magnitude of 16777216; larger
                // counts are rounded.
                case 32: val = (float)this.cnt_var; return true;

            }
            return false;
        }


        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Only valsel 32 is typed, as int; any other valsel gets No.
            switch (valsel)
            {
                case 32: return BlockConnectionDataTyp.int_type;
                default: return BlockConnectionDataTyp.No;

            }
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Reports digital for input valsels 0 and 1, and also for 16 and 17. Every other
            // valsel gets No.
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.dig_type;
                case 17: return BlockConnectionDataTyp.dig_type;
                default: return BlockConnectionDataTyp.No;
            }
        }


        /// <summary>
        /// The count as plain decimal text, taken through the cnt_var getter.
        /// </summary>
        public override string GetBlockValueText() { return this.cnt_var.ToString(); }

    }




}
