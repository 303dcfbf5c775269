/*
 * Host-side model of a timestamp block on the control unit. One digital input, set, lives in bit 0
 * of DigiStateIn, and five integer outputs expose Monat, Tag, Stunde, Minute and Sekunde.
 * SetDefaults fills the fixed descriptive fields and builds the connection arrays, and the
 * byte-array constructor then loads the five values and the input link through BlockInit.
 * InitBlockDetails and GetBlockDetails share a 22-byte layout, and BlockDataDetailsUpdate
 * refreshes just the five values. Each value's setter writes to its own 4-byte device slot. Valsel
 * 0 names the input, and 32 to 36 name the outputs in that order.
 */
using valleLia.umsrSystem;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace valleLia.Blocks
{
    public class umsrBlock_Zeit_Takt_Und_Alarm_Zeitstempel : umsrBlock
    {

        /// <summary>
        /// Input valsel 0, stored in bit 0 of DigiStateIn and marked RisingEdgeIn. Its Desc says
        /// the current time is stored on a rising edge.
        /// </summary>
        public umsrBlockConnection Set_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Bei steigender Flanke wird die aktuelle Zeit gespeichert.",
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Set_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "set"
        };

        /// <summary>
        /// Output valsel 32. The five outputs take the consecutive valsels 32 to 36 in the order
        /// Monat, Tag, Stunde, Minute, Sekunde. The byte layout and the memaddr offsets 68 to 84
        /// use the same order.
        /// </summary>
        public umsrBlockConnection Monat_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Monat_OutConnection",
            Desc = "Monat",
            BindingVar = "monat_var",
            InIndex = 32,
            IsIn = true,
            Label = "Monat"
        };

        /// <summary>
        /// Output valsel 33, bound to tag_var at offset 72.
        /// </summary>
        public umsrBlockConnection Tag_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Tag_OutConnection",
            Desc = "Tag",
            BindingVar = "tag_var",
            InIndex = 33,
            IsIn = true,
            Label = "Tag"
        };

        /// <summary>
        /// Output valsel 34, bound to stunde_var at offset 76.
        /// </summary>
        public umsrBlockConnection Stunde_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Stunde_OutConnection",
            Desc = "Stunde",
            BindingVar = "stunde_var",
            InIndex = 34,
            IsIn = true,
            Label = "Stunde"
        };

        /// <summary>
        /// Output valsel 35, bound to minute_var at offset 80.
        /// </summary>
        public umsrBlockConnection Minute_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Minute_OutConnection",
            Desc = "Minute",
            BindingVar = "minute_var",
            InIndex = 35,
            IsIn = true,
            Label = "Minute"
        };

        /// <summary>
        /// Output valsel 36, the last one, bound to sekunde_var. Its 4-byte slot at offset 84 ends
        /// at offset 88.
        /// </summary>
        public umsrBlockConnection Sekunde_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Sekunde_OutConnection",
            Desc = "Sekunde",
            BindingVar = "sekunde_var",
            InIndex = 36,
            IsIn = true,
            Label = "Sekunde"
        };


        /// <summary>
        /// Gives a block with default settings only: Id, ExtCode and the input link keep the values
        /// from the base constructor and the initializers.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Zeitstempel(umsrDevice dev) : base(dev) { SetDefaults(); }

        public umsrBlock_Zeit_Takt_Und_Alarm_Zeitstempel(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            // ExtCode is stored after SetDefaults, so the InitByExtCode call inside SetDefaults
            // ran without it. The next line repeats that step with the given code.
            this.MetaInfo.ExtCode = ExtCode;
            this.InitByExtCode();
        }

        public umsrBlock_Zeit_Takt_Und_Alarm_Zeitstempel(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            // Must come after SetDefaults, which resets DigiStateIn, Param and MetaInfo. In the
            // other order, data from ba would be replaced by the defaults.
            BlockInit(id, ba);
            this.InitByExtCode();
        }


        /// <summary>
        /// Puts every descriptive and state field back to the fixed timestamp values, then builds
        /// the connection arrays and applies the extension code. All three constructors call it
        /// before anything else.
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the five
            // Int32 values (bytes 60..87). The connection bytes follow it.
            this.DataLength = 28;
            this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            this.BlockName = "Zeit-, Takt- und Alarmfunktionen";
            this.BlockLabel = "t";
            this.BlockDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_ZEITSTEMPEL;
            this.Name = "Zeitstempel";
            this.Desc = "Bei einer steigender Flanke wird die Zeit gespeichert und als Monat, Tag, Stunde, Minute und Sekunde ausgegeben.";
            this.Label = "sT";
            this.SymbolFile = "block_image2/zeitstempel.png";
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
            // The set bit starts low. It changes only through SetInConValue or through data from
            // the device.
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
            // Reads 22 bytes from pos: five Int32 values in host byte order (Monat, Tag, Stunde,
            // Minute, Sekunde), then the set input's BlockId and ValSel. Example: pos 0 reads
            // Monat from 0..3 and Sekunde from 16..19, reads the link from 20..21, and leaves pos
            // at 22. The backing fields are written directly, so nothing goes to the device and no
            // PropertyChanged is raised.
            this._monat_var = BitConverter.ToInt32(ba, pos); pos += 4;
            this._tag_var = BitConverter.ToInt32(ba, pos); pos += 4;
            this._stunde_var = BitConverter.ToInt32(ba, pos); pos += 4;
            this._minute_var = BitConverter.ToInt32(ba, pos); pos += 4;
            this._sekunde_var = BitConverter.ToInt32(ba, pos); pos += 4;

            this.Set_Connection.BlockId = ba[pos]; pos += 1;
            this.Set_Connection.ValSel = ba[pos]; pos += 1;

        }


        /// <summary>
        /// Reads the same five values in the same order, 20 bytes in all, but no link bytes; pos
        /// ends 20 bytes further on.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32 _val = 0;
            _val = BitConverter.ToInt32(ba, pos); pos += 4;
            // Each value is compared and notified on its own, under its own property name. If only
            // Sekunde changed, only sekunde_var is announced. Writing the backing fields keeps
            // device data from being sent back to the device.
            if (this._monat_var != _val) { this._monat_var = _val; this.OnPropertyChanged(new PropertyChangedEventArgs("monat_var")); }

            _val = BitConverter.ToInt32(ba, pos); pos += 4;
            if (this._tag_var != _val) { this._tag_var = _val; this.OnPropertyChanged(new PropertyChangedEventArgs("tag_var")); }

            _val = BitConverter.ToInt32(ba, pos); pos += 4;
            if (this._stunde_var != _val) { this._stunde_var = _val; this.OnPropertyChanged(new PropertyChangedEventArgs("stunde_var")); }

            _val = BitConverter.ToInt32(ba, pos); pos += 4;
            if (this._minute_var != _val) { this._minute_var = _val; this.OnPropertyChanged(new PropertyChangedEventArgs("minute_var")); }

            _val = BitConverter.ToInt32(ba, pos); pos += 4;
            if (this._sekunde_var != _val) { this._sekunde_var = _val; this.OnPropertyChanged(new PropertyChangedEventArgs("sekunde_var")); }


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


            // Writes the five values through their getters, in the order and byte format
            // InitBlockDetails reads, then the two link bytes. ba needs 22 free bytes from pos, or
            // BlockCopy or the indexer throws.
            tmp8 = BitConverter.GetBytes(this.monat_var);
            Buffer.BlockCopy(tmp8, 0, ba, pos, tmp8.Length); pos += 4;
            tmp8 = BitConverter.GetBytes(this.tag_var);
            Buffer.BlockCopy(tmp8, 0, ba, pos, tmp8.Length); pos += 4;
            tmp8 = BitConverter.GetBytes(this.stunde_var);
            Buffer.BlockCopy(tmp8, 0, ba, pos, tmp8.Length); pos += 4;
            tmp8 = BitConverter.GetBytes(this.minute_var);
            Buffer.BlockCopy(tmp8, 0, ba, pos, tmp8.Length); pos += 4;
            tmp8 = BitConverter.GetBytes(this.sekunde_var);
            Buffer.BlockCopy(tmp8, 0, ba, pos, tmp8.Length); pos += 4;

            ba[pos] = this.Set_Connection.BlockId; pos += 1;
            ba[pos] = this.Set_Connection.ValSel; pos += 1;
        }


        /// <summary>
        /// Backing store for Monat. Only InitBlockDetails, BlockDataDetailsUpdate and the setter
        /// assign it.
        /// </summary>
        private int _monat_var = 0;
        /// <summary>
        /// Offset of Monat within this block's address range. The setter below uses the literal 68,
        /// not this field, so the two must be changed together. The same applies to every memaddr
        /// field in this class.
        /// </summary>
        public int monat_var_memaddr = 68;
        /// <summary>
        /// A different value is first sent as 4 bytes to Id * 200 + 68, then stored and announced.
        /// For Id 2 that address is 468. Without a Device or its commands, the value is only kept
        /// locally. Setting the current value does nothing.
        /// </summary>
        public int monat_var { get { return this._monat_var; } set { if (this._monat_var != value) { if ((this.Device != null) && (this.Device.commands != null)) this.Device.commands.umsr_BlockSetBlockConfig((this.Id * 200u) + 68u, 4, BitConverter.GetBytes((Int32)value)); this._monat_var = value; this.OnPropertyChanged(new PropertyChangedEventArgs("monat_var")); } } }

        private int _tag_var = 0;
        public int tag_var_memaddr = 72;
        /// <summary>
        /// Same pattern at offset 72. For Id 1 the write goes to 272.
        /// </summary>
        public int tag_var { get { return this._tag_var; } set { if (this._tag_var != value) { if ((this.Device != null) && (this.Device.commands != null)) this.Device.commands.umsr_BlockSetBlockConfig((this.Id * 200u) + 72u, 4, BitConverter.GetBytes((Int32)value)); this._tag_var = value; this.OnPropertyChanged(new PropertyChangedEventArgs("tag_var")); } } }

        private int _stunde_var = 0;
        public int stunde_var_memaddr = 76;
        /// <summary>
        /// Same pattern at offset 76. For Id 2 the write goes to 476.
        /// </summary>
        public int stunde_var { get { return this._stunde_var; } set { if (this._stunde_var != value) { if ((this.Device != null) && (this.Device.commands != null)) this.Device.commands.umsr_BlockSetBlockConfig((this.Id * 200u) + 76u, 4, BitConverter.GetBytes((Int32)value)); this._stunde_var = value; this.OnPropertyChanged(new PropertyChangedEventArgs("stunde_var")); } } }

        private int _minute_var = 0;
        public int minute_var_memaddr = 80;
        /// <summary>
        /// Same pattern at offset 80. For Id 2 the write goes to 480.
        /// </summary>
        public int minute_var { get { return this._minute_var; } set { if (this._minute_var != value) { if ((this.Device != null) && (this.Device.commands != null)) this.Device.commands.umsr_BlockSetBlockConfig((this.Id * 200u) + 80u, 4, BitConverter.GetBytes((Int32)value)); this._minute_var = value; this.OnPropertyChanged(new PropertyChangedEventArgs("minute_var")); } } }

        private int _sekunde_var = 0;
        public int sekunde_var_memaddr = 84;
        /// <summary>
        /// Same pattern at offset 84, the last 4-byte slot. For Id 2 the write goes to 484.
        /// </summary>
        public int sekunde_var { get { return this._sekunde_var; } set { if (this._sekunde_var != value) { if ((this.Device != null) && (this.Device.commands != null)) this.Device.commands.umsr_BlockSetBlockConfig((this.Id * 200u) + 84u, 4, BitConverter.GetBytes((Int32)value)); this._sekunde_var = value; this.OnPropertyChanged(new PropertyChangedEventArgs("sekunde_var")); } } }


        /// <summary>
        /// Builds a one-entry input array (set) and the output array in valsel order 32 to 36, and
        /// sets each connection's parentblock to this block. The counts by data type come out as 1
        /// digital input, 0 numeric inputs, 0 digital outputs and 5 numeric outputs. The internal
        /// variable list stays empty.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> InputPins = new List<umsrBlockConnection>();
            List<umsrBlockConnection> OutputPins = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> InternVarDesc = new List<umsrInternVarDesc>();

            InputPins.Add(Set_Connection);

            OutputPins.Add(Monat_OutConnection);
            OutputPins.Add(Tag_OutConnection);
            OutputPins.Add(Stunde_OutConnection);
            OutputPins.Add(Minute_OutConnection);
            OutputPins.Add(Sekunde_OutConnection);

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
            // Only valsel 0 reads bit 0. Any other valsel returns false and leaves val unchanged.
            switch (valsel)
            {
                case 0: val = (this.DigiStateIn & (1 << 0)) != 0; return true;

            }
            return false;
        }

        public override bool GetInConValue(int valsel, ref int val)
        {
            // Same bit as the bool overload, reported as 1 or 0.
            switch (valsel)
            {
                case 0: val = ((this.DigiStateIn & (1 << 0)) != 0) ? 1 : 0; return true;

            }
            return false;
        }


        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = ((this.DigiStateIn & (1 << 0)) != 0) ? 1.0f : 0.0f; return true;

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

            }
            return 0.0f;
        }



        public override string GetOutLabel(int valsel)
        {
            // Labels for valsels 32 to 36 match the Label of each output connection; any other
            // valsel gives an empty string.
            switch (valsel)
            {
                case 32: return "Monat";
                case 33: return "Tag";
                case 34: return "Stunde";
                case 35: return "Minute";
                case 36: return "Sekunde";
                default: return "";

            }
        }

        public override string GetInLabel(int valsel)
        {
            // Only valsel 0 has a label; any other valsel gives an empty string.
            switch (valsel)
            {
                case 0: return "set";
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
            // True sets bit 0. False clears it with 0xFFFE, which leaves the other low 16 bits as
            // they were. Example: DigiStateIn 1 with false gives 0. Other valsels are ignored.
            // Only the local word changes here; WriteInValaue sends it.
            switch (valsel)
            {
                case 0: if (val) { this.DigiStateIn |= (1 << 0); } else { this.DigiStateIn &= 0xFFFE; } break;


            }
        }

        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                // Any nonzero int counts as high, so 7 or -1 sets bit 0 and only 0 clears it.
                case 0: if (val != 0) { this.DigiStateIn |= (1 << 0); } else { this.DigiStateIn &= 0xFFFE; } break;


            }
        }


        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                // Any float other than 0.0 counts as high, including negative values and NaN.
                case 0: if (val != 0.0f) { this.DigiStateIn |= (1 << 0); } else { this.DigiStateIn &= 0xFFFE; } break;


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
                        // The whole DigiStateIn word is sent to Id * 200 + DigiStateInAddrOffset.
                        // Its length in bytes comes from BitConverter.GetBytes for the word's
                        // type.
                        case 0:
                            val = BitConverter.GetBytes(this.DigiStateIn);
                            off = this.DigiStateInAddrOffset;
                            break;

                    }

                    // Any valsel other than 0 leaves val null, and nothing is sent. Device and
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
            // Each bool is true for a nonzero value. A Sekunde or Minute of 0 therefore reads as
            // false even though it is a valid time value. Valsels outside 32 to 36 return false
            // and leave val unchanged.
            switch (valsel)
            {
                case 32: val = this.monat_var != 0; return true;
                case 33: val = this.tag_var != 0; return true;
                case 34: val = this.stunde_var != 0; return true;
                case 35: val = this.minute_var != 0; return true;
                case 36: val = this.sekunde_var != 0; return true;

            }
            return false;
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            // Returns the five stored values as they are, by valsel 32 to 36; other valsels return
            // false and leave val unchanged.
            switch (valsel)
            {
                case 32: val = this.monat_var; return true;
                case 33: val = this.tag_var; return true;
                case 34: val = this.stunde_var; return true;
                case 35: val = this.minute_var; return true;
                case 36: val = this.sekunde_var; return true;

            }
            return false;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            // An int converts to float exactly only up to a magnitude of 16777216; larger stored
            // values are rounded.
            switch (valsel)
            {
                case 32: val = (float)this.monat_var; return true;
                case 33: val = (float)this.tag_var; return true;
                case 34: val = (float)this.stunde_var; return true;
                case 35: val = (float)this.minute_var; return true;
                case 36: val = (float)this.sekunde_var; return true;

            }
            return false;
        }


        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // All five outputs are typed as int; any other valsel gets No.
            switch (valsel)
            {
                case 32: return BlockConnectionDataTyp.int_type;
                case 33: return BlockConnectionDataTyp.int_type;
                case 34: return BlockConnectionDataTyp.int_type;
                case 35: return BlockConnectionDataTyp.int_type;
                case 36: return BlockConnectionDataTyp.int_type;
                default: return BlockConnectionDataTyp.No;

            }
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Reports digital for input valsel 0 and also for 16. Every other valsel gets No.
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                default: return BlockConnectionDataTyp.No;
            }
        }



    }






}
