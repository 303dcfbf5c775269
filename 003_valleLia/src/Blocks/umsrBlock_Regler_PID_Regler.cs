/*
 * Keeps the host-side copy of a controller block that lives on a device. It holds fourteen 4-byte
 * values from the block's memory area (actual value, set point, interval, gains, output limits,
 * output y and the error and part terms) and the wiring of its ten inputs. InitBlockDetails and
 * GetBlockDetails read and write the same byte image: the values, then a block id byte and a
 * selector byte per input. BlockDataDetailsUpdate refreshes only the values and raises change
 * notifications. Property setters and WriteInValaue send single values to the device at Id * 200
 * plus the value's offset, and the typed accessors read and set connection points by selector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using valleLia.umsrSystem;

using System.Runtime.CompilerServices;
using System.ComponentModel;



namespace valleLia.Blocks
{
    /// <summary>
    /// All values, offsets and serializers here follow one fixed order: ist, soll, y, intervall, p,
    /// i, d, e, esum, pa, ia, da, y min, y max. The memory offsets, the byte image in
    /// InitBlockDetails and GetBlockDetails, and the update in BlockDataDetailsUpdate all depend on
    /// that order, so a value added to one of them has to take the same slot in each.
    /// </summary>
    public class umsrBlock_Regler_PID_Regler : umsrBlock
    {
        /// <summary>
        /// Input selectors 0 to 9. Each one is used as the InIndex of its input connection and as
        /// the switch key in every In accessor. For the two digital inputs it is also the bit
        /// number in DigiStateIn: Enable is bit 0 and I_Reset is bit 1.
        /// </summary>
        enum _In_Cons { Enable, I_Reset, Ist, Soll, Intervall, P, I, D, Y_Min, Y_Max }
        // a numeric output's selector is 15 + its offset / 4, as in the other blocks (y at 76, e to da at 96 to 112)
        enum _Out_Cons { Is_Limit = 0, NotIs_Limit = 0x10, Y = 34, E = 39, Esum, Pa, Ia, Da }
        #region Connections
        /// <summary>
        /// DefaultValue "1" agrees with SetDefaults, which sets bit 0 of DigiStateIn; BindingVar
        /// names that bit.
        /// </summary>
        public umsrBlockConnection Enable_Connection {get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "1", Desc = "Regler verwenden", BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = (int)_In_Cons.Enable, IsIn = true, Label = "enable" };
        /// <summary>
        /// This is the only connection in the block with RisingEdgeIn set; in DigiStateIn it
        /// occupies bit 1.
        /// </summary>
        public umsrBlockConnection I_Reset_Connection {get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Integralen Anteil bei steigendender Flanke zurücksetzen", RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "I_Reset_Connection", InIndex = (int)_In_Cons.I_Reset, IsIn = true, Label = "i reset" };
        /// <summary>
        /// Float inputs are backed by the properties named in BindingVar, so reading or setting the
        /// connection goes through ist_var, soll_var and the others further down.
        /// </summary>
        public umsrBlockConnection Ist_Connection {get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Istwert", BindingVar = "ist_var", BindingConnectionVar = "Ist_Connection", InIndex = (int)_In_Cons.Ist, IsIn = true, Label = "Ist" };
        public umsrBlockConnection Soll_Connection {get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Sollwert", BindingVar = "soll_var", BindingConnectionVar = "Soll_Connection", InIndex = (int)_In_Cons.Soll, IsIn = true, Label = "Soll" };
        /// <summary>
        /// Intervall is the only int input and lives in a 4-byte integer slot at offset 80.
        /// SetInConValue(float) truncates into it, so 99.9f becomes 99.
        /// </summary>
        public umsrBlockConnection Intervall_Connection {get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "100", Desc ="Regler-Intervall in ms", BindingVar = "intervall_var", BindingConnectionVar = "Intervall_Connection", InIndex = (int)_In_Cons.Intervall, IsIn = true, Label = "Intervall" };
        public umsrBlockConnection P_Connection {get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "1", Desc = "P-Parameter", BindingVar = "p_var", BindingConnectionVar = "P_Connection", InIndex = (int)_In_Cons.P, IsIn = true, Label = "P" };
        public umsrBlockConnection I_Connection {get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "I-Parameter", BindingVar = "i_var", BindingConnectionVar = "I_Connection", InIndex = (int)_In_Cons.I, IsIn = true, Label = "I" };
        public umsrBlockConnection D_Connection {get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "D-Parameter", BindingVar = "d_var", BindingConnectionVar = "D_Connection", InIndex = (int)_In_Cons.D, IsIn = true, Label = "D" };
        /// <summary>
        /// The defaults 0 and 100 for y min and y max equal the initial values of _y_min_var and
        /// _y_max_var, so a fresh block and its connections agree.
        /// </summary>
        public umsrBlockConnection Y_Min_Connection {get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Ist der minimale Wert der Regelgröße.\n Wird auch für die Begrenzung des I-Anteils genutzt.", BindingVar = "y_min_var", BindingConnectionVar = "Y_Min_Connection", InIndex = (int)_In_Cons.Y_Min, IsIn = true, Label = "y min" };
        public umsrBlockConnection Y_Max_Connection {get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "100", Desc = "Ist der maximale Wert der Regelgröße.\n Wird auch für die Begrenzung des I-Anteils genutzt.", BindingVar = "y_max_var", BindingConnectionVar = "Y_Max_Connection", InIndex = (int)_In_Cons.Y_Max, IsIn = true, Label = "y max" };
        /// <summary>
        /// Output selectors are 0 for Is_Limit and 0x10 (16) for NotIs_Limit. Both bind to the same
        /// digital state, and GetConValue reads both from bit 0 of DigiStateOut, with NotIs_Limit
        /// inverted.
        /// </summary>
        public umsrBlockConnection Is_Limit_OutConnection {get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Ist 1, wenn der Regler aktuell den I-Anteil bzw. den Reglerwert begrenzt.", BindingVar = "DigiStateIOut", BindingConnectionVar = "Is_Limit_OutConnection", InIndex = (int)_Out_Cons.Is_Limit, IsIn = false, Label = "Is Limit" };
        /// <summary>
        /// IsNot and CanInSet are set only on this inverted output; apart from the selector and
        /// label it mirrors Is_Limit_OutConnection.
        /// </summary>
        public umsrBlockConnection NotIs_Limit_Connection {get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc ="NICHT  Ist 1, wenn der Regler aktuell den I-Anteil bzw. den Reglerwert begrenzt.", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotIs_Limit_Connection", CanInSet = true, InIndex = (int)_Out_Cons.NotIs_Limit, IsIn = false, Label = "! Is Limit"};
        /// <summary>
        /// The numeric outputs use selectors 34 and 39 to 43. Their order matches the backing
        /// fields and memory offsets of y, e, esum, pa, ia and da.
        /// </summary>
        public umsrBlockConnection Y_OutConnection {get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Y_OutConnection", Desc = "Regelgröße y(t)", BindingVar = "y_var", InIndex = (int)_Out_Cons.Y, IsIn = false, Label = "y"};
        public umsrBlockConnection E_OutConnection {get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "E_OutConnection", Desc = "aktueller Fehler", BindingVar = "e_var", InIndex = (int)_Out_Cons.E, IsIn = false, Label = "e"};
        public umsrBlockConnection Esum_OutConnection {get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Esum_OutConnection", Desc = "Fehlersumme für den I-Anteil", BindingVar = "esum_var", InIndex = (int)_Out_Cons.Esum, IsIn = false, Label = "esum"};
        public umsrBlockConnection Pa_OutConnection {get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Pa_OutConnection", Desc = "proportionaler Anteil", BindingVar = "pa_var", InIndex = (int)_Out_Cons.Pa, IsIn = false, Label = "pA"};
        public umsrBlockConnection Ia_OutConnection {get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Ia_OutConnection", Desc = "integrierender Anteil", BindingVar = "ia_var", InIndex = (int)_Out_Cons.Ia, IsIn = false, Label = "iA"};
        public umsrBlockConnection Da_OutConnection {get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Da_OutConnection", Desc = "differenzierender Anteil", BindingVar = "da_var", InIndex = (int)_Out_Cons.Da, IsIn = false, Label = "dA"};
        #endregion
        #region vars
        /// <summary>
        /// Each value has a backing field and a public byte offset into the block's memory area.
        /// The offsets start at 68 and rise by 4 in serialization order. The property setters
        /// repeat these numbers as literals, while WriteInValaue reads them from these fields, so
        /// both have to agree.
        /// </summary>
        private float _ist_var;
        public int ist_var_memaddr = 68;
        private float _soll_var;
        public int soll_var_memaddr = 72;
        private float _y_var;
        public int y_var_memaddr = 76;
        /// <summary>
        /// The only integer in the value area. Its default of 100 matches the Intervall
        /// connection's DefaultValue.
        /// </summary>
        private int _intervall_var = 100;
        public int intervall_var_memaddr = 80;
        /// <summary>
        /// The default of 1 matches the P connection's DefaultValue; the other gains start at 0.
        /// </summary>
        private float _p_var = 1;
        public int p_var_memaddr = 84;
        private float _i_var;
        public int i_var_memaddr = 88;
        private float _d_var;
        public int d_var_memaddr = 92;
        private float _e_var;
        public int e_var_memaddr = 96;
        private float _esum_var;
        public int esum_var_memaddr = 100;
        private float _pa_var;
        public int pa_var_memaddr = 104;
        private float _ia_var;
        public int ia_var_memaddr = 108;
        private float _da_var;
        public int da_var_memaddr = 112;
        private float _y_min_var;
        public int y_min_var_memaddr = 116;
        /// <summary>
        /// The default of 100 matches the Y_Max connection's DefaultValue; y min starts at 0.
        /// </summary>
        private float _y_max_var = 100;
        public int y_max_var_memaddr = 120;
        #endregion

        #region constructors
        /// <summary>
        /// Builds a block with defaults only; Id is not assigned here.
        /// </summary>
        public umsrBlock_Regler_PID_Regler(umsrDevice dev) : base(dev)
        {
            // SetDefaults also builds the connection lists, so the block is usable as soon as the
            // constructor returns.
            SetDefaults();
        }
        /// <summary>
        /// Builds a block with a given Id and ExtCode.
        /// </summary>
        public umsrBlock_Regler_PID_Regler(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            // ExtCode is stored only after SetDefaults, so the InitByExtCode call inside
            // SetDefaults ran before it was set.
            MetaInfo.ExtCode = ExtCode;

            // This second call is the one that sees the ExtCode passed in.
            InitByExtCode();
        }
        /// <summary>
        /// Builds a block from a stored byte image.
        /// </summary>
        public umsrBlock_Regler_PID_Regler(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            // Defaults come first, so whatever BlockInit then sets from the bytes is not replaced
            // by them.
            SetDefaults();

            BlockInit(id, ba);

            // Runs again after the bytes are loaded, so it sees the state BlockInit left behind.
            InitByExtCode();
        }

        /// <summary>
        /// Sets the descriptive metadata, the parameter object, the digital input word and the
        /// connection lists. Every constructor calls it, and calling it later also puts DigiStateIn
        /// back to only the Enable bit.
        /// </summary>
        public void SetDefaults()
        {
            DataLength = 64;

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            BlockName = "Regler";
            BlockLabel = "r";
            BlockDesc = "Funktionsgruppe der verfügbaren Regler.";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_PID_REGLER;
            Name = "PID Regler";
            Desc = "Ein PID Regler setzt sich aus einem P-Glied, I-Glied und einem D-Glied zusammen. Das bedeutet, dass die Steuergröße beziehungsweise die Stellgröße aus Proportional-, Integral- und Differenzial-Anteilen der Regeldifferenz gebildet wird. Zusätzlich beinhaltet der Regler die Berechnung der Regeldifferenz aus dem Sollwert und dem Istwert.";
            Label = "PID";
            SymbolFile = "block_image2/regler_pid2.png";
            ValueVataTyp = 16375u;

            //MetaInfo-------------//
            MetaInfo.Format = 3;
            // MetaInfo.Format, set just above to 3, is the number of decimals GetBlockValueText
            // rounds y to; with 3, a y of 12.34567 shows as 12.346.
            MetaInfo.Name = "PID";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;
            // The parameter object receives this block as its constructor argument.
            ParamBitField = new Param_Regler_PID_ReglerClass(this);


            //----Define your Parameters----//
            this.Param = 1;

            // DigiStateIn is cleared and then gets bit 0, so it holds 1: Enable on and I_Reset
            // off, matching the two DefaultValue strings.
            DigiStateIn = 0;
            //Set defaults
            DigiStateIn |= (1 << (int)_In_Cons.Enable);

           

            // The connection properties already exist here because property initializers run
            // before constructor bodies. InitConnektionLists also sets each connection's
            // parentblock to this block.
            InitConnektionLists();
            // Runs after the connection lists exist.
            InitByExtCode();
        }
        #endregion


        #region block init
        /// <summary>
        /// Parses the stored image starting at pos and leaves pos just past it. It reads fourteen
        /// 4-byte values (56 bytes) with BitConverter in machine byte order, then a BlockId byte
        /// and a ValSel byte for each of the ten inputs (20 bytes), 76 bytes in all. It sets
        /// backing fields directly, so it sends nothing to the device and raises no change
        /// notifications. The layout must match GetBlockDetails byte for byte.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {

            // The values come in slot order, so the image's first 4 bytes belong to memory offset
            // 68.
            _ist_var = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            _soll_var = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            _y_var = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            // The fourth slot is read as Int32, not as a float. Reading it as a float would give a
            // different number from the same bits.
            _intervall_var = BitConverter.ToInt32(ba, pos);;
            pos+=4;
            _p_var = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            _i_var = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            _d_var = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            _e_var = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            _esum_var = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            _pa_var = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            _ia_var = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            _da_var = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            _y_min_var = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            _y_max_var = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            
            // The connection bytes start 56 bytes into the image. Each input takes two consecutive
            // bytes, BlockId first and ValSel second, in _In_Cons order.
            Enable_Connection.BlockId = ba[pos]; //Enable_Connection
            pos++;
            Enable_Connection.ValSel = ba[pos];
            pos++;
            I_Reset_Connection.BlockId = ba[pos]; //I_Reset_Connection
            pos++;
            I_Reset_Connection.ValSel = ba[pos];
            pos++;
            Ist_Connection.BlockId = ba[pos]; //Ist_Connection
            pos++;
            Ist_Connection.ValSel = ba[pos];
            pos++;
            Soll_Connection.BlockId = ba[pos]; //Soll_Connection
            pos++;
            Soll_Connection.ValSel = ba[pos];
            pos++;
            Intervall_Connection.BlockId = ba[pos]; //Intervall_Connection
            pos++;
            Intervall_Connection.ValSel = ba[pos];
            pos++;
            P_Connection.BlockId = ba[pos]; //P_Connection
            pos++;
            P_Connection.ValSel = ba[pos];
            pos++;
            I_Connection.BlockId = ba[pos]; //I_Connection
            pos++;
            I_Connection.ValSel = ba[pos];
            pos++;
            D_Connection.BlockId = ba[pos]; //D_Connection
            pos++;
            D_Connection.ValSel = ba[pos];
            pos++;
            Y_Min_Connection.BlockId = ba[pos]; //Y_Min_Connection
            pos++;
            Y_Min_Connection.ValSel = ba[pos];
            pos++;
            // Y_Max is the last pair. Output connections have no bytes in the image.
            Y_Max_Connection.BlockId = ba[pos]; //Y_Max_Connection
            pos++;
            Y_Max_Connection.ValSel = ba[pos];
            pos++;
            
           
        }
        /// <summary>
        /// Refreshes only the 56-byte value part of the same layout and advances pos by 56;
        /// connection bytes are not read. Each value replaces its field and raises PropertyChanged
        /// with the property's name only when it differs. The fields are written directly rather
        /// than through the setters, so nothing is echoed back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // val_int is used only for the integer interval slot; every other slot goes through
            // val_float.
            var val_int = 0;
            var val_float = 0.0f;

            val_float = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            // The float comparison treats a NaN read in as changed every time, because NaN never
            // equals itself. -0 and +0 compare equal and raise nothing.
            if (_ist_var != val_float)
            {
                _ist_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("ist_var"));
            }
            val_float = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            if (_soll_var != val_float)
            {
                _soll_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("soll_var"));
            }
            val_float = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            if (_y_var != val_float)
            {
                _y_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
            // The interval slot is compared as an int, so any different bit pattern counts as a
            // change.
            val_int = BitConverter.ToInt32(ba, pos);;
            pos+=4;
            if (_intervall_var != val_int)
            {
                _intervall_var = val_int;
                OnPropertyChanged(new PropertyChangedEventArgs("intervall_var"));
            }
            val_float = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            if (_p_var != val_float)
            {
                _p_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("p_var"));
            }
            val_float = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            if (_i_var != val_float)
            {
                _i_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("i_var"));
            }
            val_float = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            if (_d_var != val_float)
            {
                _d_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("d_var"));
            }
            val_float = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            if (_e_var != val_float)
            {
                _e_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("e_var"));
            }
            val_float = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            if (_esum_var != val_float)
            {
                _esum_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("esum_var"));
            }
            val_float = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            if (_pa_var != val_float)
            {
                _pa_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("pa_var"));
            }
            val_float = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            if (_ia_var != val_float)
            {
                _ia_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("ia_var"));
            }
            val_float = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            if (_da_var != val_float)
            {
                _da_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("da_var"));
            }
            val_float = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            if (_y_min_var != val_float)
            {
                _y_min_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("y_min_var"));
            }
            val_float = (float)BitConverter.ToSingle(ba, pos);;
            pos+=4;
            if (_y_max_var != val_float)
            {
                _y_max_var = val_float;
                OnPropertyChanged(new PropertyChangedEventArgs("y_max_var"));
            }
        }
        #endregion

        #region GetBlockDetails
        /// <summary>
        /// Writes the image into ba at pos in the layout InitBlockDetails reads, advancing pos by
        /// 76. ba needs 76 bytes of room from pos, or BlockCopy or the byte indexing throws. Values
        /// are taken through the property getters, which return the backing fields unchanged.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // BitConverter.GetBytes gives 4 bytes for both float and int, so pos += 4 always
            // equals b.Length here.
            var b = BitConverter.GetBytes(ist_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(soll_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(y_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            // The interval goes through GetBytes(int), which keeps the slot an integer as
            // InitBlockDetails expects.
            b = BitConverter.GetBytes(intervall_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(p_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(i_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(d_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(e_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(esum_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(pa_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(ia_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(da_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(y_min_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;
            b = BitConverter.GetBytes(y_max_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos += 4;

            // Only the ten input connections are stored, as BlockId and ValSel pairs, 20 bytes in
            // all.
            ba[pos] = Enable_Connection.BlockId;//Enable_Connection
            pos++;
            ba[pos] = Enable_Connection.ValSel;
            pos++;
            ba[pos] = I_Reset_Connection.BlockId;//I_Reset_Connection
            pos++;
            ba[pos] = I_Reset_Connection.ValSel;
            pos++;
            ba[pos] = Ist_Connection.BlockId;//Ist_Connection
            pos++;
            ba[pos] = Ist_Connection.ValSel;
            pos++;
            ba[pos] = Soll_Connection.BlockId;//Soll_Connection
            pos++;
            ba[pos] = Soll_Connection.ValSel;
            pos++;
            ba[pos] = Intervall_Connection.BlockId;//Intervall_Connection
            pos++;
            ba[pos] = Intervall_Connection.ValSel;
            pos++;
            ba[pos] = P_Connection.BlockId;//P_Connection
            pos++;
            ba[pos] = P_Connection.ValSel;
            pos++;
            ba[pos] = I_Connection.BlockId;//I_Connection
            pos++;
            ba[pos] = I_Connection.ValSel;
            pos++;
            ba[pos] = D_Connection.BlockId;//D_Connection
            pos++;
            ba[pos] = D_Connection.ValSel;
            pos++;
            ba[pos] = Y_Min_Connection.BlockId;//Y_Min_Connection
            pos++;
            ba[pos] = Y_Min_Connection.ValSel;
            pos++;
            ba[pos] = Y_Max_Connection.BlockId;//Y_Max_Connection
            pos++;
            ba[pos] = Y_Max_Connection.ValSel;
            pos++;
        }
        #endregion

        #region Conections and variables


        #region variables and properties definition



        /// <summary>
        /// Each property setter follows the same steps. It returns when the value is unchanged. It
        /// sends 4 bytes to the device at Id * 200 plus the value's offset when a device and its
        /// commands exist. Then it stores the value and raises PropertyChanged. For example, with
        /// Id 3 the ist value goes to 3 * 200 + 68 = 668. Without a device the value changes only
        /// locally.
        /// </summary>
        public float ist_var
        {
            get { return _ist_var; }
            set
            {
                // The early return keeps a binding that sets the same value from causing device
                // traffic and a repeated notification.
                if (_ist_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    // Id is cast to uint before the multiply, so the address is computed in
                    // unsigned arithmetic.
                    Device.commands.umsr_BlockSetBlockConfig(((uint)(Id) * 200) + 68u, (uint)4, BitConverter.GetBytes(value));
                }
                // The field changes after the device call, so if that call throws, the field and
                // the notified value stay as they were.
                _ist_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ist_var"));
            }
        }


        /// <summary>
        /// Offset 72; with Id 3 the address is 600 + 72 = 672.
        /// </summary>
        public float soll_var
        {
            get { return _soll_var; }
            set
            {
                if (_soll_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)(Id) * 200) + 72u, (uint)4, BitConverter.GetBytes(value));
                }
                _soll_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("soll_var"));
            }
        }


        /// <summary>
        /// y is exposed as an output but can still be set, which writes offset 76 on the device.
        /// </summary>
        public float y_var
        {
            get { return _y_var; }
            set
            {
                if (_y_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)(Id) * 200) + 76u, (uint)4, BitConverter.GetBytes(value));
                }
                _y_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }

        /// <summary>
        /// The integer setter sends GetBytes(int), 4 bytes, to offset 80; with Id 0 the address is
        /// just 80.
        /// </summary>
        public int intervall_var
        {
            get { return _intervall_var; }
            set
            {
                if (_intervall_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)(Id) * 200) + 80u, (uint)4, BitConverter.GetBytes(value));
                }
                _intervall_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("intervall_var"));
            }
        }


        /// <summary>
        /// The gains p, i and d sit at 84, 88 and 92, one slot each.
        /// </summary>
        public float p_var
        {
            get { return _p_var; }
            set
            {
                if (_p_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)(Id) * 200) + 84u, (uint)4, BitConverter.GetBytes(value));
                }
                _p_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("p_var"));
            }
        }


        public float i_var
        {
            get { return _i_var; }
            set
            {
                if (_i_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)(Id) * 200) + 88u, (uint)4, BitConverter.GetBytes(value));
                }
                _i_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("i_var"));
            }
        }


        public float d_var
        {
            get { return _d_var; }
            set
            {
                if (_d_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)(Id) * 200) + 92u, (uint)4, BitConverter.GetBytes(value));
                }
                _d_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("d_var"));
            }
        }


        /// <summary>
        /// The terms e, esum, pa, ia and da (offsets 96 to 112) are outputs but are settable
        /// through the same pattern.
        /// </summary>
        public float e_var
        {
            get { return _e_var; }
            set
            {
                if (_e_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)(Id) * 200) + 96u, (uint)4, BitConverter.GetBytes(value));
                }
                _e_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("e_var"));
            }
        }


        public float esum_var
        {
            get { return _esum_var; }
            set
            {
                if (_esum_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)(Id) * 200) + 100u, (uint)4, BitConverter.GetBytes(value));
                }
                _esum_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("esum_var"));
            }
        }


        public float pa_var
        {
            get { return _pa_var; }
            set
            {
                if (_pa_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)(Id) * 200) + 104u, (uint)4, BitConverter.GetBytes(value));
                }
                _pa_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("pa_var"));
            }
        }


        public float ia_var
        {
            get { return _ia_var; }
            set
            {
                if (_ia_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)(Id) * 200) + 108u, (uint)4, BitConverter.GetBytes(value));
                }
                _ia_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ia_var"));
            }
        }


        public float da_var
        {
            get { return _da_var; }
            set
            {
                if (_da_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)(Id) * 200) + 112u, (uint)4, BitConverter.GetBytes(value));
                }
                _da_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("da_var"));
            }
        }


        /// <summary>
        /// y min and y max at 116 and 120 are the last two slots; 120 + 4 = 124 ends the value area
        /// that starts at 68.
        /// </summary>
        public float y_min_var
        {
            get { return _y_min_var; }
            set
            {
                if (_y_min_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)(Id) * 200) + 116u, (uint)4, BitConverter.GetBytes(value));
                }
                _y_min_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_min_var"));
            }
        }


        public float y_max_var
        {
            get { return _y_max_var; }
            set
            {
                if (_y_max_var == value) return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)(Id) * 200) + 120u, (uint)4, BitConverter.GetBytes(value));
                }
                _y_max_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_max_var"));
            }
        }
        #endregion
        #region connectionlists
        /// <summary>
        /// Collects the inputs in _In_Cons order and the outputs in declaration order into arrays,
        /// counts them by type and links each connection to this block. The counts come to 8
        /// numeric and 2 digital inputs, and 6 numeric and 2 digital outputs.
        /// </summary>
        public void InitConnektionLists()
        {
           
            var InCons = new List<umsrBlockConnection>();
            var OutCons = new List<umsrBlockConnection>();
            // Nothing is added to InternVars, so InternVariableList becomes an empty array rather
            // than null.
            var InternVars = new List<umsrInternVarDesc>();
            
            InCons.Add(Enable_Connection);
            InCons.Add(I_Reset_Connection);
            InCons.Add(Ist_Connection);
            InCons.Add(Soll_Connection);
            InCons.Add(Intervall_Connection);
            InCons.Add(P_Connection);
            InCons.Add(I_Connection);
            InCons.Add(D_Connection);
            InCons.Add(Y_Min_Connection);
            InCons.Add(Y_Max_Connection);
            
            OutCons.Add(Is_Limit_OutConnection);
            OutCons.Add(NotIs_Limit_Connection);
            OutCons.Add(Y_OutConnection);
            OutCons.Add(E_OutConnection);
            OutCons.Add(Esum_OutConnection);
            OutCons.Add(Pa_OutConnection);
            OutCons.Add(Ia_OutConnection);
            OutCons.Add(Da_OutConnection);
            
            // Only dig_type counts as digital, so the int Intervall input counts as numeric,
            // giving 8 instead of 7.
            NumericOutConnectionCount = OutCons.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = InCons.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = OutCons.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = InCons.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // All 18 connections get this block as parentblock.
            foreach(var i in InCons)
            {
                i.parentblock = this;
            }
            foreach (var i in OutCons)
            {
                i.parentblock = this;
            }

            // The arrays are snapshots; adding to the local lists later would not change them.
            InConnectionList = InCons.ToArray();
            OutConnectionList = OutCons.ToArray();

            InternVariableList = InternVars.ToArray();
        }
        #endregion
        #region connection point data access
        /// <summary>
        /// Reads an input as bool by selector. Digital inputs test their bit in DigiStateIn, and
        /// numeric ones are true when nonzero, so a p of 0.5 gives true. A selector outside 0 to 9
        /// returns false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {

            switch ((_In_Cons)valsel)
            {
                case _In_Cons.Enable:
                    // Bit 0 is Enable, set by default in SetDefaults.
                    val = ((DigiStateIn & (1 << 0)) != 0);
                    break;

                case _In_Cons.I_Reset:
                    val = ((DigiStateIn & (1 << 1)) != 0);
                    break;

                case _In_Cons.Ist:
                    // Numeric inputs compare with 0, so -0.0 counts as false and any NaN as true.
                    val = (ist_var != 0);
                    break;

                case _In_Cons.Soll:
                    val = (soll_var != 0);
                    break;

                case _In_Cons.Intervall:
                    val = (intervall_var != 0);
                    break;

                case _In_Cons.P:
                    val = (p_var != 0);
                    break;

                case _In_Cons.I:
                    val = (i_var != 0);
                    break;

                case _In_Cons.D:
                    val = (d_var != 0);
                    break;

                case _In_Cons.Y_Min:
                    val = (y_min_var != 0);
                    break;

                case _In_Cons.Y_Max:
                    val = (y_max_var != 0);
                    break;

                default:
                    return false;

            }
            return true;
        }


        /// <summary>
        /// Reads an input as int. Digital inputs give 1 or 0. Float values are truncated toward
        /// zero by the cast, so 2.7 gives 2 and -2.7 gives -2, and values outside the int range
        /// give an unspecified result. An unknown selector returns false.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {

            switch ((_In_Cons)valsel)
            {
                case _In_Cons.Enable:
                    val = ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0;
                    break;

                case _In_Cons.I_Reset:
                    val = ((DigiStateIn & (1 << 1)) != 0) ? 1 : 0;
                    break;

                case _In_Cons.Ist:
                    val = (int)(ist_var);
                    break;

                case _In_Cons.Soll:
                    val = (int)(soll_var);
                    break;

                case _In_Cons.Intervall:
                    val = intervall_var;
                    break;

                case _In_Cons.P:
                    val = (int)(p_var);
                    break;

                case _In_Cons.I:
                    val = (int)(i_var);
                    break;

                case _In_Cons.D:
                    val = (int)(d_var);
                    break;

                case _In_Cons.Y_Min:
                    val = (int)(y_min_var);
                    break;

                case _In_Cons.Y_Max:
                    val = (int)(y_max_var);
                    break;

                default:
                    return false;

            }
            return true;
        }


        /// <summary>
        /// Reads an input as float. Digital inputs give 1.0f or 0.0f. The interval converts exactly
        /// only up to 16,777,216, where float stops holding every integer.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {

            switch ((_In_Cons)valsel)
            {
                case _In_Cons.Enable:
                    val = ((DigiStateIn & (1 << 0)) != 0) ? 1.0f : 0.0f;
                    break;

                case _In_Cons.I_Reset:
                    val = ((DigiStateIn & (1 << 1)) != 0) ? 1.0f : 0.0f;
                    break;

                case _In_Cons.Ist:
                    val = (float)(ist_var);
                    break;

                case _In_Cons.Soll:
                    val = (float)(soll_var);
                    break;

                case _In_Cons.Intervall:
                    val = (float)(intervall_var);
                    break;

                case _In_Cons.P:
                    val = (float)(p_var);
                    break;

                case _In_Cons.I:
                    val = (float)(i_var);
                    break;

                case _In_Cons.D:
                    val = (float)(d_var);
                    break;

                case _In_Cons.Y_Min:
                    val = (float)(y_min_var);
                    break;

                case _In_Cons.Y_Max:
                    val = (float)(y_max_var);
                    break;

                default:
                    return false;

            }
            return true;
        }


        /// <summary>
        /// Has no success flag, so an unknown selector returns 0.0, the same as a stored zero.
        /// Floats widen to double exactly.
        /// </summary>
        public override double GetInConValue(int valsel)
        {

            switch ((_In_Cons)valsel)
            {
                case _In_Cons.Enable:
                    return ((DigiStateIn & (1 << 0)) != 0) ? 1.0 : 0.0;

                case _In_Cons.I_Reset:
                    return ((DigiStateIn & (1 << 1)) != 0) ? 1.0 : 0.0;

                case _In_Cons.Ist:
                    return (double)(ist_var);

                case _In_Cons.Soll:
                    return (double)(soll_var);

                case _In_Cons.Intervall:
                    return (double)(intervall_var);

                case _In_Cons.P:
                    return (double)(p_var);

                case _In_Cons.I:
                    return (double)(i_var);

                case _In_Cons.D:
                    return (double)(d_var);

                case _In_Cons.Y_Min:
                    return (double)(y_min_var);

                case _In_Cons.Y_Max:
                    return (double)(y_max_var);

                default:
                    return 0.0;

            }

        }


        /// <summary>
        /// Maps an output selector to its display label; 0x10 is NotIs_Limit, and any unlisted
        /// selector gives an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch ((_Out_Cons)valsel)
            {
                case _Out_Cons.Is_Limit:
                    return "Is Limit";

                case _Out_Cons.NotIs_Limit:
                    return "!Is Limit";

                case _Out_Cons.Y:
                    return "y";

                case _Out_Cons.E:
                    return "e";

                case _Out_Cons.Esum:
                    return "esum";

                case _Out_Cons.Pa:
                    return "pA";

                case _Out_Cons.Ia:
                    return "iA";

                case _Out_Cons.Da:
                    return "dA";

            }
            return "";
        }
        /// <summary>
        /// Input labels equal the Label of each input connection; an unknown selector gives an
        /// empty string.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch ((_In_Cons)valsel)
            {
                case _In_Cons.Enable:
                    return "enable";

                case _In_Cons.I_Reset:
                    return "i reset";

                case _In_Cons.Ist:
                    return "Ist";

                case _In_Cons.Soll:
                    return "Soll";

                case _In_Cons.Intervall:
                    return "Intervall";

                case _In_Cons.P:
                    return "P";

                case _In_Cons.I:
                    return "I";

                case _In_Cons.D:
                    return "D";

                case _In_Cons.Y_Min:
                    return "y min";

                case _In_Cons.Y_Max:
                    return "y max";

            }
            return "";
        }


        /// <summary>
        /// Sets an input from a bool. Digital bits are set with OR and cleared with the masks
        /// 0xFFFE (bit 0) and 0xFFFD (bit 1). Those changes stay local until WriteInValaue sends
        /// them. Numeric inputs get 1 or 0 through their properties, so with a device attached each
        /// change is sent at once. An unknown selector is ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch ((_In_Cons)valsel)
            {
                case _In_Cons.Enable:
                    // For example, DigiStateIn 3 with val false becomes 3 & 0xFFFE = 2, leaving
                    // I_Reset set.
                    if (val) DigiStateIn |= (1 << 0);
                    else DigiStateIn &= 0xFFFE;
                    break;


                case _In_Cons.I_Reset:
                    if (val) DigiStateIn |= (1 << 1);
                    else DigiStateIn &= 0xFFFD;
                    break;


                case _In_Cons.Ist:
                    // Goes through the ist_var setter, so a change here already writes offset 68
                    // on the device.
                    ist_var = (val) ? 1 : 0;
                    break;


                case _In_Cons.Soll:
                    soll_var = (val) ? 1 : 0;
                    break;


                case _In_Cons.Intervall:
                    intervall_var = (val) ? 1 : 0;
                    break;


                case _In_Cons.P:
                    p_var = (val) ? 1 : 0;
                    break;


                case _In_Cons.I:
                    i_var = (val) ? 1 : 0;
                    break;


                case _In_Cons.D:
                    d_var = (val) ? 1 : 0;
                    break;


                case _In_Cons.Y_Min:
                    y_min_var = (val) ? 1 : 0;
                    break;


                case _In_Cons.Y_Max:
                    y_max_var = (val) ? 1 : 0;
                    break;


            }
        }


        /// <summary>
        /// Any nonzero int sets a digital bit, so 5 and -1 both enable. Numeric inputs convert the
        /// int to float, exact only up to 16,777,216.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch ((_In_Cons)valsel)
            {
                case _In_Cons.Enable:
                    if (val != 0) DigiStateIn |= (1 << 0);
                    else DigiStateIn &= 0xFFFE;
                    break;


                case _In_Cons.I_Reset:
                    if (val != 0) DigiStateIn |= (1 << 1);
                    else DigiStateIn &= 0xFFFD;
                    break;


                case _In_Cons.Ist:
                    ist_var = (val);
                    break;


                case _In_Cons.Soll:
                    soll_var = (val);
                    break;


                case _In_Cons.Intervall:
                    // The interval keeps the int as is, with no conversion.
                    intervall_var = (val);
                    break;


                case _In_Cons.P:
                    p_var = (val);
                    break;


                case _In_Cons.I:
                    i_var = (val);
                    break;


                case _In_Cons.D:
                    d_var = (val);
                    break;


                case _In_Cons.Y_Min:
                    y_min_var = (val);
                    break;


                case _In_Cons.Y_Max:
                    y_max_var = (val);
                    break;


            }
        }


        /// <summary>
        /// Any nonzero float sets a digital bit, including 0.1 and NaN, since NaN != 0.0f is true.
        /// The interval is truncated by the cast, so 99.9 gives 99.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch ((_In_Cons)valsel)
            {
                case _In_Cons.Enable:
                    if (val != 0.0f) DigiStateIn |= (1 << 0);
                    else DigiStateIn &= 0xFFFE;
                    break;


                case _In_Cons.I_Reset:
                    if (val != 0.0f) DigiStateIn |= (1 << 1);
                    else DigiStateIn &= 0xFFFD;
                    break;


                case _In_Cons.Ist:
                    ist_var = (float)(val);
                    break;


                case _In_Cons.Soll:
                    soll_var = (float)(val);
                    break;


                case _In_Cons.Intervall:
                    intervall_var = (int)(val);
                    break;


                case _In_Cons.P:
                    p_var = (float)(val);
                    break;


                case _In_Cons.I:
                    i_var = (float)(val);
                    break;


                case _In_Cons.D:
                    d_var = (float)(val);
                    break;


                case _In_Cons.Y_Min:
                    y_min_var = (float)(val);
                    break;


                case _In_Cons.Y_Max:
                    y_max_var = (float)(val);
                    break;
            }
        }


        /// <summary>
        /// Sends one input's current value to the device while holding umsrBlock.DataUpdateLock,
        /// waiting up to 1000 ms for it. If the lock is not taken in that time, nothing is sent and
        /// no error is raised. Both digital inputs send the whole DigiStateIn to
        /// DigiStateInAddrOffset, so Enable and I_Reset always travel together.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Exit sits in the finally of a try that starts only after a successful TryEnter, so
            // the lock is released only when it was taken.
            if (Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                try
                {

                    byte[] b = null;
                    int addr = 0;
                    switch ((_In_Cons)valsel)
                    {
                        case _In_Cons.Enable:
                            // Enable and I_Reset share one word, so writing either also sends the
                            // other's current bit.
                            b = BitConverter.GetBytes(DigiStateIn);
                            addr = DigiStateInAddrOffset;
                            break;

                        case _In_Cons.I_Reset:
                            b = BitConverter.GetBytes(DigiStateIn);
                            addr = DigiStateInAddrOffset;
                            break;

                        case _In_Cons.Ist:
                            b = BitConverter.GetBytes(ist_var);
                            // Numeric inputs use the offset fields, the same numbers the setters
                            // use as literals.
                            addr = ist_var_memaddr;
                            break;

                        case _In_Cons.Soll:
                            b = BitConverter.GetBytes(soll_var);
                            addr = soll_var_memaddr;
                            break;

                        case _In_Cons.Intervall:
                            b = BitConverter.GetBytes(intervall_var);
                            addr = intervall_var_memaddr;
                            break;

                        case _In_Cons.P:
                            b = BitConverter.GetBytes(p_var);
                            addr = p_var_memaddr;
                            break;

                        case _In_Cons.I:
                            b = BitConverter.GetBytes(i_var);
                            addr = i_var_memaddr;
                            break;

                        case _In_Cons.D:
                            b = BitConverter.GetBytes(d_var);
                            addr = d_var_memaddr;
                            break;

                        case _In_Cons.Y_Min:
                            b = BitConverter.GetBytes(y_min_var);
                            addr = y_min_var_memaddr;
                            break;

                        case _In_Cons.Y_Max:
                            b = BitConverter.GetBytes(y_max_var);
                            addr = y_max_var_memaddr;
                            break;


                    }
                    // An unknown selector leaves b null, so nothing is sent.
                    if (b != null)
                    {
                        // Same address rule as the setters, Id * 200 plus the offset; the length
                        // comes from b.Length, which is 4 for the float and int values here.
                        Device.commands.umsr_BlockSetBlockConfig(((uint)(Id) * 200) + (uint)addr, (uint)(b.Length), b);
                    }
                }
                finally
                {
                    Monitor.Exit(umsrBlock.DataUpdateLock);
                }
            }     
        }


        /// <summary>
        /// Reads an output as bool. Is_Limit is true when bit 0 of DigiStateOut is set and
        /// NotIs_Limit is its inverse. Numeric outputs are true when nonzero, so a y of 0.001 gives
        /// true. An unknown selector returns false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {

            switch ((_Out_Cons)valsel)
            {
                case _Out_Cons.Is_Limit:
                    val = ((DigiStateOut & (1 << 0)) != 0);
                    break;

                case _Out_Cons.NotIs_Limit:
                    val = ((DigiStateOut & (1 << 0)) == 0);
                    break;

                case _Out_Cons.Y:
                    val = (y_var != 0);
                    break;

                case _Out_Cons.E:
                    val = (e_var != 0);
                    break;

                case _Out_Cons.Esum:
                    val = (esum_var != 0);
                    break;

                case _Out_Cons.Pa:
                    val = (pa_var != 0);
                    break;

                case _Out_Cons.Ia:
                    val = (ia_var != 0);
                    break;

                case _Out_Cons.Da:
                    val = (da_var != 0);
                    break;

                default:
                    return false;

            }
            return true;
        }


        /// <summary>
        /// Reads an output as int. The limit flags give 1 or 0, opposite for NotIs_Limit. Numeric
        /// outputs are truncated toward zero, so a y of 49.9 gives 49.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {

            switch ((_Out_Cons)valsel)
            {
                case _Out_Cons.Is_Limit:
                    val = ((DigiStateOut & (1 << 0)) != 0) ? 1 : 0;
                    break;

                case _Out_Cons.NotIs_Limit:
                    val = ((DigiStateOut & (1 << 0)) != 0) ? 0 : 1;
                    break;

                case _Out_Cons.Y:
                    val = (int)(y_var);
                    break;

                case _Out_Cons.E:
                    val = (int)(e_var);
                    break;

                case _Out_Cons.Esum:
                    val = (int)(esum_var);
                    break;

                case _Out_Cons.Pa:
                    val = (int)(pa_var);
                    break;

                case _Out_Cons.Ia:
                    val = (int)(ia_var);
                    break;

                case _Out_Cons.Da:
                    val = (int)(da_var);
                    break;

                default:
                    return false;

            }
            return true;
        }


        /// <summary>
        /// Reads an output as float. The limit flags give 1.0f or 0.0f; the numeric outputs pass
        /// through unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {

            switch ((_Out_Cons)valsel)
            {
                case _Out_Cons.Is_Limit:
                    val = ((DigiStateOut & (1 << 0)) != 0) ? 1.0f : 0.0f;
                    break;

                case _Out_Cons.NotIs_Limit:
                    val = ((DigiStateOut & (1 << 0)) != 0) ? 0.0f : 1.0f;
                    break;

                case _Out_Cons.Y:
                    val = (float)(y_var);
                    break;

                case _Out_Cons.E:
                    val = (float)(e_var);
                    break;

                case _Out_Cons.Esum:
                    val = (float)(esum_var);
                    break;

                case _Out_Cons.Pa:
                    val = (float)(pa_var);
                    break;

                case _Out_Cons.Ia:
                    val = (float)(ia_var);
                    break;

                case _Out_Cons.Da:
                    val = (float)(da_var);
                    break;

                default:
                    return false;

            }
            return true;
        }
        #endregion

        /// <summary>
        /// Output types match the DataType of the output connections; an unknown selector gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {

            switch ((_Out_Cons)valsel)
            {
                case _Out_Cons.Is_Limit:
                    return BlockConnectionDataTyp.dig_type;

                case _Out_Cons.NotIs_Limit:
                    return BlockConnectionDataTyp.dig_type;

                case _Out_Cons.Y:
                    return BlockConnectionDataTyp.float_type;

                case _Out_Cons.E:
                    return BlockConnectionDataTyp.float_type;

                case _Out_Cons.Esum:
                    return BlockConnectionDataTyp.float_type;

                case _Out_Cons.Pa:
                    return BlockConnectionDataTyp.float_type;

                case _Out_Cons.Ia:
                    return BlockConnectionDataTyp.float_type;

                case _Out_Cons.Da:
                    return BlockConnectionDataTyp.float_type;

                default:
                    return BlockConnectionDataTyp.No;

            }
        }
        /// <summary>
        /// Intervall is the only int_type input; an unknown selector gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {

            switch ((_In_Cons)valsel)
            {
                case _In_Cons.Enable:
                    return BlockConnectionDataTyp.dig_type;

                case _In_Cons.I_Reset:
                    return BlockConnectionDataTyp.dig_type;

                case _In_Cons.Ist:
                    return BlockConnectionDataTyp.float_type;

                case _In_Cons.Soll:
                    return BlockConnectionDataTyp.float_type;

                case _In_Cons.Intervall:
                    return BlockConnectionDataTyp.int_type;

                case _In_Cons.P:
                    return BlockConnectionDataTyp.float_type;

                case _In_Cons.I:
                    return BlockConnectionDataTyp.float_type;

                case _In_Cons.D:
                    return BlockConnectionDataTyp.float_type;

                case _In_Cons.Y_Min:
                    return BlockConnectionDataTyp.float_type;

                case _In_Cons.Y_Max:
                    return BlockConnectionDataTyp.float_type;

                default:
                    return BlockConnectionDataTyp.No;

            }
        }
        #endregion

        /// <summary>
        /// Gives the block's display text: y rounded to MetaInfo.Format decimals.
        /// Math.Round(double, int) rounds midpoints to even and throws ArgumentOutOfRangeException
        /// for digit counts outside 0 to 15. ToString uses the current culture, so the decimal
        /// separator may be a comma.
        /// </summary>
        public override string GetBlockValueText()
        {
            // y is widened from float to double before rounding, so float representation error is
            // carried into the rounded value.
            return Math.Round(y_var, MetaInfo.Format).ToString();
        }
    }
}
