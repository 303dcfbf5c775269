/*
 * Mirrors one state-variable block of a state machine: seven Int32 values and nine input links,
 * with the device holding the live state. A block record is parsed by InitBlockDetails into
 * backing fields and link bytes. BlockDataDetailsUpdate later refreshes only the seven values from
 * live data. GetBlockDetails writes the same layout back. Editors read and write inputs by
 * selector (0..5 are bits of DigiStateIn, 6..8 are setState/minState/maxState) and read outputs by
 * selector (0, 16, 33..36, 100). Value changes reach the device at address Id * 200 + offset,
 * either at once through the property setters or later through WriteInValaue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace valleLia.Blocks
{
    public class umsrBlock_Zustandsautomat_Zustandsvariable : umsrBlock
    {
        #region  Ein- /Ausgänge 

        /// <summary>
        /// Selector 0 and bit 0 of DigiStateIn. Its default "1" agrees with SetDefaults, which sets
        /// bit 0, so a new block starts enabled.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "1", Desc = "Diesen Automaten verwenden. \nWenn 0, dann werden keine Zustandswechsel durchgeführt. \nAuch keine Auswertung des Reseteingangs!", BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable", };
        /// <summary>
        /// Selector 1, bit 1 of DigiStateIn.
        /// </summary>
        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Setze den Automaten auf den Zustand 0. \nNur wenn En-Eingang 1 ist.", BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Reset_Connection", InIndex = 1, IsIn = true, Label = "reset", };
        /// <summary>
        /// Selectors 2..5 map to bits 2..5 of DigiStateIn. RisingEdgeIn marks these four inputs as
        /// acting on a rising edge, unlike enable and reset.
        /// </summary>
        public umsrBlockConnection Stateup_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Erhöhe die Zustandsnummer um 1 bei einer steigenden Flanke ", RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit2", BindingConnectionVar = "Stateup_Connection", InIndex = 2, IsIn = true, Label = "stateUp", };
        public umsrBlockConnection Statedown_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Verringere die Zustandsnummer um 1 bei einer steigenden Flanke ", RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit3", BindingConnectionVar = "Statedown_Connection", InIndex = 3, IsIn = true, Label = "stateDown", };
        public umsrBlockConnection Setminstate_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Setze den Min.-Zustand bei einer steigenden Flanke", RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit4", BindingConnectionVar = "Setminstate_Connection", InIndex = 4, IsIn = true, Label = "setMinState", };
        public umsrBlockConnection Setmaxstate_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Setze den Max.-Zustand  bei einer steigenden Flanke", RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit5", BindingConnectionVar = "Setmaxstate_Connection", InIndex = 5, IsIn = true, Label = "setMaxState", };
        /// <summary>
        /// Selectors 6..8 are the numeric inputs. They are backed by setstate_var, minstate_var and
        /// maxstate_var, whose setters write to the device at offsets 0x44, 0x58 and 0x5C.
        /// </summary>
        public umsrBlockConnection Setstate_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "Der Zustand der als nächstes gesetzt werden soll.", BindingVar = "setstate_var", BindingConnectionVar = "Setstate_Connection", InIndex = 6, IsIn = true, Label = "setState", };
        public umsrBlockConnection Minstate_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", Desc = "kleinster möglicher Zustand", BindingVar = "minstate_var", BindingConnectionVar = "Minstate_Connection", InIndex = 7, IsIn = true, Label = "minState", };
        /// <summary>
        /// The default "31" matches the initial value of _maxstate_var.
        /// </summary>
        public umsrBlockConnection Maxstate_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "31", Desc = "größter möglicher Zustand", BindingVar = "maxstate_var", BindingConnectionVar = "Maxstate_Connection", InIndex = 8, IsIn = true, Label = "maxState", };

        /// <summary>
        /// Selector 100. GetConValue returns the block's own Id here.
        /// </summary>
        public umsrBlockConnection BlockId_OutConnection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.intBlockID_type, BindingConnectionVar = "BlockId_OutConnection", Desc = "Gibt die Id des Blocks.", BindingVar = "Id", InIndex = 100, IsIn = true, Label = "Block-Id" };
        /// <summary>
        /// Selector 0 on the output side reads bit 0 of DigiStateOut, which is set by the device.
        /// ImpulsOut marks it as a pulse output.
        /// </summary>
        public umsrBlockConnection Change_OutConnection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = "DigiStateIOut", ImpulsOut = true, BindingConnectionVar = "Change_OutConnection", InIndex = 0, IsIn = false, Label = "change", };
        /// <summary>
        /// Selector 16 shares the DigiStateIOut binding with change, but GetConValue returns the
        /// inverted bit.
        /// </summary>
        public umsrBlockConnection NotChange_Connection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotChange_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "! change" };
        /// <summary>
        /// Selectors 33..36 read statenr_var, statebit_var, prestatenr_var and prestatebin_var.
        /// These are filled from device data by InitBlockDetails and BlockDataDetailsUpdate.
        /// </summary>
        public umsrBlockConnection Statenr_OutConnection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Statenr_OutConnection", Desc = "Zustandsnummer 0 .. 31", BindingVar = "statenr_var", InIndex = 33, IsIn = true, Label = "stateNr" };
        public umsrBlockConnection Statebit_OutConnection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.intBin_type, DefaultValue = "0", BindingConnectionVar = "Statebit_OutConnection", Desc = "Zustand als BitPos", BindingVar = "statebit_var", InIndex = 34, IsIn = true, Label = "stateBit" };
        public umsrBlockConnection Prestatenr_OutConnection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Prestatenr_OutConnection", Desc = "vorhergehende Zustandsnummer 0 .. 31", BindingVar = "prestatenr_var", InIndex = 35, IsIn = true, Label = "preStateNr" };
        public umsrBlockConnection Prestatebin_OutConnection { get; set; } = new umsrBlockConnection
        { DataType = BlockConnectionDataTyp.intBin_type, DefaultValue = "0", BindingConnectionVar = "Prestatebin_OutConnection", Desc = "vorhergehender Zustand als BitPos", BindingVar = "prestatebin_var", InIndex = 36, IsIn = true, Label = "preStateBin" };

        #endregion

        #region Block Eigenschaften

        #endregion

        #region Blockparameter

        /// <summary>
        /// Byte offsets inside a block's 200-byte window; WriteInValaue adds Id * 200. The setters
        /// use the literals 68..92, which equal these values (0x44 = 68 … 0x5C = 92), so changing
        /// one side needs the other changed too.
        /// </summary>
        public int setstate_var_memaddr = 0x44;
        public int statenr_var_memaddr = 0x48;
        public int statebit_var_memaddr = 0x4C;
        public int prestatenr_var_memaddr = 0x50;
        public int prestatebin_var_memaddr = 0x54;
        public int minstate_var_memaddr = 0x58;
        /// <summary>
        /// Starts at 31 so that maxState defaults to the same value as Maxstate_Connection's
        /// DefaultValue.
        /// </summary>
        private int _maxstate_var = 31;
        public int maxstate_var_memaddr = 0x5C;

        /// <summary>
        /// Builds a block with default values only; Id keeps whatever the base constructor gives
        /// it.
        /// </summary>
        public umsrBlock_Zustandsautomat_Zustandsvariable(valleLia.umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// Id is set before SetDefaults. SetDefaults already calls InitByExtCode with the ExtCode
        /// present at that time, so InitByExtCode runs a second time after the passed ExtCode is
        /// stored.
        /// </summary>
        public umsrBlock_Zustandsautomat_Zustandsvariable(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// BlockInit runs after SetDefaults, so values parsed from ba overwrite the defaults rather
        /// than being overwritten by them.
        /// </summary>
        public umsrBlock_Zustandsautomat_Zustandsvariable(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();        // ExtCode muss mit wieder gesetzt werden.
        }
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the seven
            // Int32 values (bytes 60..95). The connection bytes follow it.
            DataLength = 36;
            // Block and function codes identify this block type; the remaining assignments are
            // display texts and layout metadata.
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
            BlockName = "Zustandsautomaten";
            BlockLabel = "St";
            BlockDesc = "Funktionsgruppe zum Aufbauen von Zustandsautomaten ( finite state machine, FSM, endlicher Automat )";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_ZUSTANDSVARIABLE;
            Name = "Zustandsvariable";
            Desc = "Eine Zustandsvariable ist die Grundlage eines neuen Zustandsautomaten.";
            Label = "ZVar";
            SymbolFile = "block_image2/statevar.png";
            ValueVataTyp = 0;
            MetaInfo.Format = 0;  //  Bitmask UMSR_BLOCKMETAINFO_FORMAT_  1 .. Breite immer Blockbreite // 2 .. Höhe immer Blockhöhe
            MetaInfo.Name = "Z-Var";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;   // Globale Bits ( sind von jedem Block gleich zu verwenden

            // The parameter bit field is bound to this instance; Param starts with bit 0 set.
            ParamBitField = new Param_Zustandsautomat_ZustandsvariableClass(this);
            Param = 0x0001;
            // DigiStateIn is cleared and then only bit 0 is set: enable on, the other five digital
            // inputs low.
            DigiStateIn = 0;
            DigiStateIn |= 0x0001;
            // The connection properties are initialised before the constructor body runs, so the
            // lists built here already contain configured objects.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads seven Int32 values (28 bytes) and then nine BlockId/ValSel byte pairs (18 bytes),
        /// so pos advances by 46; if pos enters at 10, it leaves at 56. Backing fields are assigned
        /// directly, so nothing is sent to the device and no PropertyChanged fires. The order must
        /// stay identical to GetBlockDetails.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Konstanten 
            _setstate_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _statenr_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _statebit_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _prestatenr_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _prestatebin_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _minstate_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _maxstate_var = BitConverter.ToInt32(ba, pos); pos += 4;
            // Link pairs follow the input selector order 0..8 (enable to maxState), each pair
            // being the source BlockId and then its ValSel.
            Enable_Connection.BlockId = ba[pos]; pos++;
            Enable_Connection.ValSel = ba[pos]; pos++;
            Reset_Connection.BlockId = ba[pos]; pos++;
            Reset_Connection.ValSel = ba[pos]; pos++;
            Stateup_Connection.BlockId = ba[pos]; pos++;
            Stateup_Connection.ValSel = ba[pos]; pos++;
            Statedown_Connection.BlockId = ba[pos]; pos++;
            Statedown_Connection.ValSel = ba[pos]; pos++;
            Setminstate_Connection.BlockId = ba[pos]; pos++;
            Setminstate_Connection.ValSel = ba[pos]; pos++;
            Setmaxstate_Connection.BlockId = ba[pos]; pos++;
            Setmaxstate_Connection.ValSel = ba[pos]; pos++;
            Setstate_Connection.BlockId = ba[pos]; pos++;
            Setstate_Connection.ValSel = ba[pos]; pos++;
            Minstate_Connection.BlockId = ba[pos]; pos++;
            Minstate_Connection.ValSel = ba[pos]; pos++;
            Maxstate_Connection.BlockId = ba[pos]; pos++;
            Maxstate_Connection.ValSel = ba[pos]; pos++;
        }

        /// <summary>
        /// Reads only the seven Int32 values (pos advances 28) and skips the link bytes. Backing
        /// fields are written instead of properties, so a value coming from the device is not sent
        /// back to it. An event fires only per changed field; if only the state number moves from 2
        /// to 3, a single "statenr_var" notification is raised.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int va = 0;
            va = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_setstate_var != va)
            {
                _setstate_var = va;
                OnPropertyChanged(new PropertyChangedEventArgs("setstate_var"));
            }
            va = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_statenr_var != va)
            {
                _statenr_var = va;
                OnPropertyChanged(new PropertyChangedEventArgs("statenr_var"));
            }
            va = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_statebit_var != va)
            {
                _statebit_var = va;
                OnPropertyChanged(new PropertyChangedEventArgs("statebit_var"));
            }
            va = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_prestatenr_var != va)
            {
                _prestatenr_var = va;
                OnPropertyChanged(new PropertyChangedEventArgs("prestatenr_var"));
            }
            va = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_prestatebin_var != va)
            {
                _prestatebin_var = va;
                OnPropertyChanged(new PropertyChangedEventArgs("prestatebin_var"));
            }
            va = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_minstate_var != va)
            {
                _minstate_var = va;
                OnPropertyChanged(new PropertyChangedEventArgs("minstate_var"));
            }
            va = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_maxstate_var != va)
            {
                _maxstate_var = va;
                OnPropertyChanged(new PropertyChangedEventArgs("maxstate_var"));
            }
        }

        /// <summary>
        /// Exact mirror of InitBlockDetails: 28 value bytes, then 18 link bytes. ba must have at
        /// least pos + 46 bytes. The values are taken through the public getters, which return the
        /// backing fields unchanged.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Konstanten 
            byte[] daba = BitConverter.GetBytes(setstate_var);
            // BitConverter yields 4 bytes per Int32 in host byte order, the same order
            // InitBlockDetails reads with BitConverter.ToInt32.
            Buffer.BlockCopy(daba, 0, ba, pos, daba.Length); pos += 4;
            daba = BitConverter.GetBytes(statenr_var);
            Buffer.BlockCopy(daba, 0, ba, pos, daba.Length); pos += 4;
            daba = BitConverter.GetBytes(statebit_var);
            Buffer.BlockCopy(daba, 0, ba, pos, daba.Length); pos += 4;
            daba = BitConverter.GetBytes(prestatenr_var);
            Buffer.BlockCopy(daba, 0, ba, pos, daba.Length); pos += 4;
            daba = BitConverter.GetBytes(prestatebin_var);
            Buffer.BlockCopy(daba, 0, ba, pos, daba.Length); pos += 4;
            daba = BitConverter.GetBytes(minstate_var);
            Buffer.BlockCopy(daba, 0, ba, pos, daba.Length); pos += 4;
            daba = BitConverter.GetBytes(maxstate_var);
            Buffer.BlockCopy(daba, 0, ba, pos, daba.Length); pos += 4;
            ba[pos] = Enable_Connection.BlockId; pos++;
            ba[pos] = Enable_Connection.ValSel; pos++;
            ba[pos] = Reset_Connection.BlockId; pos++;
            ba[pos] = Reset_Connection.ValSel; pos++;
            ba[pos] = Stateup_Connection.BlockId; pos++;
            ba[pos] = Stateup_Connection.ValSel; pos++;
            ba[pos] = Statedown_Connection.BlockId; pos++;
            ba[pos] = Statedown_Connection.ValSel; pos++;
            ba[pos] = Setminstate_Connection.BlockId; pos++;
            ba[pos] = Setminstate_Connection.ValSel; pos++;
            ba[pos] = Setmaxstate_Connection.BlockId; pos++;
            ba[pos] = Setmaxstate_Connection.ValSel; pos++;
            ba[pos] = Setstate_Connection.BlockId; pos++;
            ba[pos] = Setstate_Connection.ValSel; pos++;
            ba[pos] = Minstate_Connection.BlockId; pos++;
            ba[pos] = Minstate_Connection.ValSel; pos++;
            ba[pos] = Maxstate_Connection.BlockId; pos++;
            ba[pos] = Maxstate_Connection.ValSel; pos++;
        }

        #endregion

        #region Konstanten

        private int _setstate_var = 0;
        /// <summary>
        /// Nothing happens when the value is unchanged. Otherwise the 4 bytes go to Id * 200 + 68
        /// before the field changes, followed by the notification. For Id 3 the address is 668.
        /// Without Device or Device.commands, only the local value and the event change.
        /// </summary>
        public int setstate_var
        {
            get { return _setstate_var; }
            set
            {
                if (_setstate_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 68, 4, BitConverter.GetBytes(value));
                    _setstate_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(setstate_var)));
                }
            }
        }

        private int _statenr_var = 0;
        /// <summary>
        /// Same pattern as setstate_var, at offset 72 (0x48); for Id 3 the address is 672.
        /// </summary>
        public int statenr_var
        {
            get { return _statenr_var; }
            set
            {
                if (_statenr_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 72, 4, BitConverter.GetBytes(value));
                    _statenr_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(statenr_var)));
                }
            }
        }

        private int _statebit_var = 0;
        /// <summary>
        /// Same pattern, offset 76 (0x4C).
        /// </summary>
        public int statebit_var
        {
            get { return _statebit_var; }
            set
            {
                if (_statebit_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 76, 4, BitConverter.GetBytes(value));
                    _statebit_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(statebit_var)));
                }
            }
        }

        private int _prestatenr_var = 0;
        /// <summary>
        /// Same pattern, offset 80 (0x50).
        /// </summary>
        public int prestatenr_var
        {
            get { return _prestatenr_var; }
            set
            {
                if (_prestatenr_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 80, 4, BitConverter.GetBytes(value));
                    _prestatenr_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(prestatenr_var)));
                }
            }
        }

        private int _prestatebin_var = 0;
        /// <summary>
        /// Same pattern, offset 84 (0x54).
        /// </summary>
        public int prestatebin_var
        {
            get { return _prestatebin_var; }
            set
            {
                if (_prestatebin_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 84, 4, BitConverter.GetBytes(value));
                    _prestatebin_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(prestatebin_var)));
                }
            }
        }

        private int _minstate_var = 0;
        /// <summary>
        /// Same pattern, offset 88 (0x58).
        /// </summary>
        public int minstate_var
        {
            get { return _minstate_var; }
            set
            {
                if (_minstate_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 88, 4, BitConverter.GetBytes(value));
                    _minstate_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(minstate_var)));
                }
            }
        }

        /// <summary>
        /// Same pattern, offset 92 (0x5C); the backing field is declared with the memory offsets
        /// above.
        /// </summary>
        public int maxstate_var
        {
            get { return _maxstate_var; }
            set
            {
                if (_maxstate_var != value)
                {
                    if (Device != null)
                        if (Device.commands != null) Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 92, 4, BitConverter.GetBytes(value));
                    _maxstate_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(maxstate_var)));
                }
            }
        }


        #endregion

        #region  Funktionsgruppen-Details

        /// <summary>
        /// Input list order equals selectors 0..8. The counts come out as 6 digital and 3 numeric
        /// inputs, and 2 digital and 5 numeric outputs. BlockId_OutConnection counts as numeric
        /// because intBlockID_type is not dig_type. InternVariableList ends up as an empty array.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inl_tmp = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outl_tmp = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> intvarl_tmp = new List<umsrInternVarDesc>();
            // inputs
            inl_tmp.Add(Enable_Connection);
            inl_tmp.Add(Reset_Connection);
            inl_tmp.Add(Stateup_Connection);
            inl_tmp.Add(Statedown_Connection);
            inl_tmp.Add(Setminstate_Connection);
            inl_tmp.Add(Setmaxstate_Connection);
            inl_tmp.Add(Setstate_Connection);
            inl_tmp.Add(Minstate_Connection);
            inl_tmp.Add(Maxstate_Connection);
            // outputs
            outl_tmp.Add(BlockId_OutConnection);
            outl_tmp.Add(Change_OutConnection);
            outl_tmp.Add(NotChange_Connection);
            outl_tmp.Add(Statenr_OutConnection);
            outl_tmp.Add(Statebit_OutConnection);
            outl_tmp.Add(Prestatenr_OutConnection);
            outl_tmp.Add(Prestatebin_OutConnection);

            NumericOutConnectionCount = outl_tmp.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inl_tmp.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outl_tmp.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inl_tmp.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Every connection gets this block as parent before the arrays are published.
            foreach (var c in inl_tmp)
                c.parentblock = this;
            foreach (var c in outl_tmp)
                c.parentblock = this;
            InConnectionList = inl_tmp.ToArray();
            OutConnectionList = outl_tmp.ToArray();
            InternVariableList = intvarl_tmp.ToArray();
        }

        /// <summary>
        /// Selectors 0..5 test their DigiStateIn bit; 6..8 report whether the value is nonzero, so
        /// setState 4 reads as true. An unknown selector returns false and leaves val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (this.DigiStateIn & 0x0001) != 0; return true;
                case 1: val = (this.DigiStateIn & 0x0002) != 0; return true;
                case 2: val = (this.DigiStateIn & 0x0004) != 0; return true;
                case 3: val = (this.DigiStateIn & 0x0008) != 0; return true;
                case 4: val = (this.DigiStateIn & 0x0010) != 0; return true;
                case 5: val = (this.DigiStateIn & 0x0020) != 0; return true;
                case 6: val = this.setstate_var != 0; return true;
                case 7: val = this.minstate_var != 0; return true;
                case 8: val = this.maxstate_var != 0; return true;
                default: return false;
            }
        }

        /// <summary>
        /// Digital inputs come back as 1 or 0; numeric inputs come back as stored.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (this.DigiStateIn & 0x0001) != 0 ? 1 : 0; return true;
                case 1: val = (this.DigiStateIn & 0x0002) != 0 ? 1 : 0; return true;
                case 2: val = (this.DigiStateIn & 0x0004) != 0 ? 1 : 0; return true;
                case 3: val = (this.DigiStateIn & 0x0008) != 0 ? 1 : 0; return true;
                case 4: val = (this.DigiStateIn & 0x0010) != 0 ? 1 : 0; return true;
                case 5: val = (this.DigiStateIn & 0x0020) != 0 ? 1 : 0; return true;
                case 6: val = this.setstate_var; return true;
                case 7: val = this.minstate_var; return true;
                case 8: val = this.maxstate_var; return true;
                default: return false;
            }
        }

        /// <summary>
        /// The int values convert implicitly to float, which keeps integers exact only up to 2^24
        /// in magnitude.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (this.DigiStateIn & 0x0001) != 0 ? 1 : 0; return true;
                case 1: val = (this.DigiStateIn & 0x0002) != 0 ? 1 : 0; return true;
                case 2: val = (this.DigiStateIn & 0x0004) != 0 ? 1 : 0; return true;
                case 3: val = (this.DigiStateIn & 0x0008) != 0 ? 1 : 0; return true;
                case 4: val = (this.DigiStateIn & 0x0010) != 0 ? 1 : 0; return true;
                case 5: val = (this.DigiStateIn & 0x0020) != 0 ? 1 : 0; return true;
                case 6: val = this.setstate_var; return true;
                case 7: val = this.minstate_var; return true;
                case 8: val = this.maxstate_var; return true;
                default: return false;
            }
        }

        /// <summary>
        /// An unknown selector returns 0, the same result as a low digital input, so callers cannot
        /// tell the two apart here.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return (this.DigiStateIn & 0x0001) != 0 ? 1 : 0;
                case 1: return (this.DigiStateIn & 0x0002) != 0 ? 1 : 0;
                case 2: return (this.DigiStateIn & 0x0004) != 0 ? 1 : 0;
                case 3: return (this.DigiStateIn & 0x0008) != 0 ? 1 : 0;
                case 4: return (this.DigiStateIn & 0x0010) != 0 ? 1 : 0;
                case 5: return (this.DigiStateIn & 0x0020) != 0 ? 1 : 0;
                case 6: return this.setstate_var;
                case 7: return this.minstate_var;
                case 8: return this.maxstate_var;
                default: return 0;
            }
        }

        /// <summary>
        /// Output selectors match the InIndex values of the output connections; an unknown selector
        /// gives an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "change";
                case 16: return "!change";
                case 33: return "stateNr";
                case 34: return "stateBit";
                case 35: return "preStateNr";
                case 36: return "preStateBin";
                case 100: return "Block-Id";
                default: return "";
            }
        }

        /// <summary>
        /// Input selectors 0..8 match the InIndex values of the input connections.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "enable";
                case 1: return "reset";
                case 2: return "stateUp";
                case 3: return "stateDown";
                case 4: return "setMinState";
                case 5: return "setMaxState";
                case 6: return "setState";
                case 7: return "minState";
                case 8: return "maxState";
                default: return "";
            }
        }


        /// <summary>
        /// Selectors 0..5 change only the local DigiStateIn; WriteInValaue must be called to send
        /// it. Selectors 6..8 go through the property setters, which write to the device
        /// immediately and notify, with true stored as 1 and false as 0.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                // Each clear mask is the 16-bit complement of its bit. For example, 0x0003 &
                // 0xFFFD = 0x0001 clears reset and keeps enable.
                case 0: if (val) this.DigiStateIn |= 0x0001; else this.DigiStateIn &= 0xFFFE; break;
                case 1: if (val) this.DigiStateIn |= 0x0002; else this.DigiStateIn &= 0xFFFD; break;
                case 2: if (val) this.DigiStateIn |= 0x0004; else this.DigiStateIn &= 0xFFFB; break;
                case 3: if (val) this.DigiStateIn |= 0x0008; else this.DigiStateIn &= 0xFFF7; break;
                case 4: if (val) this.DigiStateIn |= 0x0010; else this.DigiStateIn &= 0xFFEF; break;
                case 5: if (val) this.DigiStateIn |= 0x0020; else this.DigiStateIn &= 0xFFDF; break;
                case 6: this.setstate_var = val ? 1 : 0; break;
                case 7: this.minstate_var = val ? 1 : 0; break;
                case 8: this.maxstate_var = val ? 1 : 0; break;
                default: break;
            }
        }

        /// <summary>
        /// Any nonzero value sets the bit; for example, 5 on selector 2 sets 0x0004.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) this.DigiStateIn |= 0x0001; else this.DigiStateIn &= 0xFFFE; break;
                case 1: if (val != 0) this.DigiStateIn |= 0x0002; else this.DigiStateIn &= 0xFFFD; break;
                case 2: if (val != 0) this.DigiStateIn |= 0x0004; else this.DigiStateIn &= 0xFFFB; break;
                case 3: if (val != 0) this.DigiStateIn |= 0x0008; else this.DigiStateIn &= 0xFFF7; break;
                case 4: if (val != 0) this.DigiStateIn |= 0x0010; else this.DigiStateIn &= 0xFFEF; break;
                case 5: if (val != 0) this.DigiStateIn |= 0x0020; else this.DigiStateIn &= 0xFFDF; break;
                // In C# the position of the default label does not matter, so selectors 6..8 are
                // still reached.
                default: break;
                case 6: this.setstate_var = val; break;
                case 7: this.minstate_var = val; break;
                case 8: this.maxstate_var = val; break;
            }
        }

        /// <summary>
        /// Both 0.0 and -0.0 compare equal to 0 and clear the bit. The (int) cast truncates toward
        /// zero: 2.7 becomes 2 and -2.7 becomes -2.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: if (val != 0) this.DigiStateIn |= 0x0001; else this.DigiStateIn &= 0xFFFE; break;
                case 1: if (val != 0) this.DigiStateIn |= 0x0002; else this.DigiStateIn &= 0xFFFD; break;
                case 2: if (val != 0) this.DigiStateIn |= 0x0004; else this.DigiStateIn &= 0xFFFB; break;
                case 3: if (val != 0) this.DigiStateIn |= 0x0008; else this.DigiStateIn &= 0xFFF7; break;
                case 4: if (val != 0) this.DigiStateIn |= 0x0010; else this.DigiStateIn &= 0xFFEF; break;
                case 5: if (val != 0) this.DigiStateIn |= 0x0020; else this.DigiStateIn &= 0xFFDF; break;
                case 6: this.setstate_var = (int)val; break;
                case 7: this.minstate_var = (int)val; break;
                case 8: this.maxstate_var = (int)val; break;
                default: break;
            }
        }



        // wenn Variable im Block geändert wird, muss an HW geschickt werden
        public override void WriteInValaue(int valsel)
        {
            // The lock is static on umsrBlock and shared by all blocks. If it cannot be taken
            // within 1000 ms, the method returns without sending anything and without reporting
            // it.
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return;
            try
            {
                byte[] daba = null;
                int memaddr = 0;
                switch (valsel)
                {
                    // Selectors 0..5 send the whole DigiStateIn word, so every digital input is
                    // written together, not only the selected bit.
                    case 0: daba = BitConverter.GetBytes(DigiStateIn); memaddr = DigiStateInAddrOffset; break;
                    case 1: daba = BitConverter.GetBytes(DigiStateIn); memaddr = DigiStateInAddrOffset; break;
                    case 2: daba = BitConverter.GetBytes(DigiStateIn); memaddr = DigiStateInAddrOffset; break;
                    case 3: daba = BitConverter.GetBytes(DigiStateIn); memaddr = DigiStateInAddrOffset; break;
                    case 4: daba = BitConverter.GetBytes(DigiStateIn); memaddr = DigiStateInAddrOffset; break;
                    case 5: daba = BitConverter.GetBytes(DigiStateIn); memaddr = DigiStateInAddrOffset; break;
                    // Selectors 6..8 resend the value already held. The property setters have
                    // normally sent it already when it changed.
                    case 6: daba = BitConverter.GetBytes(setstate_var); memaddr = setstate_var_memaddr; break;
                    case 7: daba = BitConverter.GetBytes(minstate_var); memaddr = minstate_var_memaddr; break;
                    case 8: daba = BitConverter.GetBytes(maxstate_var); memaddr = maxstate_var_memaddr; break;
                    default:break;
                }
                // The address is the block base plus the offset; for Id 2 and selector 7 it is 400
                // + 0x58 = 488. An unknown selector leaves daba null and sends nothing.
                if (daba != null)
                    this.Device.commands.umsr_BlockSetBlockConfig((uint)this.Id * 200 + (uint)memaddr, (uint)daba.Length, daba);
            }
            finally
            {
                // The lock is released only on the path where TryEnter succeeded, because the
                // early return comes before try.
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }



        /// <summary>
        /// Selector 16 is the inverse of selector 0. The numeric outputs and the Id report whether
        /// they are nonzero. An unknown selector returns false with val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (this.DigiStateOut & 0x0001) != 0; return true;
                case 16: val = (this.DigiStateOut & 0x0001) == 0; return true;
                case 33: val = this.statenr_var != 0; return true;
                case 34: val = this.statebit_var != 0; return true;
                case 35: val = this.prestatenr_var != 0; return true;
                case 36: val = this.prestatebin_var != 0; return true;
                case 100: val = this.Id != 0; return true;
                default: return false;
            }
        }

        /// <summary>
        /// Selector 16 yields 1 when bit 0 of DigiStateOut is clear.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (this.DigiStateOut & 0x0001) != 0 ? 1 : 0; return true;
                case 16: val = (this.DigiStateOut & 0x0001) != 0 ? 0 : 1; return true;
                case 33: val = this.statenr_var; return true;
                case 34: val = this.statebit_var; return true;
                case 35: val = this.prestatenr_var; return true;
                case 36: val = this.prestatebin_var; return true;
                case 100: val = this.Id; return true;
                default: return false;
            }
        }

        /// <summary>
        /// Same mapping as the int overload, converted to float.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (this.DigiStateOut & 0x0001) != 0 ? 1 : 0; return true;
                case 16: val = (this.DigiStateOut & 0x0001) != 0 ? 0 : 1; return true;
                case 33: val = this.statenr_var; return true;
                case 34: val = this.statebit_var; return true;
                case 35: val = this.prestatenr_var; return true;
                case 36: val = this.prestatebin_var; return true;
                case 100: val = this.Id; return true;
                default: return false;
            }
        }

        /// <summary>
        /// Selectors 33 and 35 are plain numbers, while 34 and 36 are typed intBin_type for
        /// bit-position display.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 33: return BlockConnectionDataTyp.int_type;
                case 34: return BlockConnectionDataTyp.intBin_type;
                case 35: return BlockConnectionDataTyp.int_type;
                case 36: return BlockConnectionDataTyp.intBin_type;
                default: return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Selectors 16 to 21 are also reported as digital. The numeric selectors 6 to 8 are int.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.dig_type;
                case 17: return BlockConnectionDataTyp.dig_type;
                case 2: return BlockConnectionDataTyp.dig_type;
                case 18: return BlockConnectionDataTyp.dig_type;
                case 3: return BlockConnectionDataTyp.dig_type;
                case 19: return BlockConnectionDataTyp.dig_type;
                case 4: return BlockConnectionDataTyp.dig_type;
                case 20: return BlockConnectionDataTyp.dig_type;
                case 5: return BlockConnectionDataTyp.dig_type;
                case 21: return BlockConnectionDataTyp.dig_type;
                case 6: case 7: case 8: return BlockConnectionDataTyp.int_type;
                default: return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// The block's display text is the current state number.
        /// </summary>
        public override string GetBlockValueText()
        {
            return statenr_var.ToString();
        }

        #endregion



    }
}
