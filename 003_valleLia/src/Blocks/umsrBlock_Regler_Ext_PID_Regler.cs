/*
 * Mirrors one extended PID controller block of a umsr device on the host. The block holds
 * seventeen 4-byte values (actual value, setpoint, interval, gains, ramp, holdback, output limits
 * and the error and term values), four digital input bits and the wiring of its inputs to other
 * blocks. InitBlockDetails and BlockDataDetailsUpdate parse a device byte record into the backing
 * fields, and GetBlockDetails writes the same layout back. The property setters push each changed
 * value to device memory at Id * 200 plus its offset. Connection lookups go through a valsel
 * number: 0-3 for digital inputs and outputs, 4-13 for numeric inputs, 16-19 for negated digital
 * outputs, and 34 and 39-44 for numeric outputs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using static System.Net.Mime.MediaTypeNames;
using static valleLia.Blocks.umsrBlock;

namespace valleLia.Blocks
{
    /// <summary>
    /// Holds per-instance state only: the backing fields, the DigiStateIn bits and the connection
    /// objects. Every device write in this class goes through Device.commands and is skipped when
    /// Device or its commands is null, so a block built with a null device still works as a local
    /// model.
    /// </summary>
    public class umsrBlock_Regler_Ext_PID_Regler : umsrBlock
    {
        #region OutputVars

        #endregion


        #region VarMemInfo

        /// <summary>
        /// Byte offsets of the seventeen values inside a block's device memory, 4 apart and in the
        /// same order as the record InitBlockDetails parses. Only WriteInValaue reads these fields;
        /// the property setters carry the same numbers as literals, so a changed offset here must
        /// be changed there too. The device address is Id * 200 plus the offset, e.g. Id 3 and soll
        /// at 72 give 672.
        /// </summary>
        public int ist_var_memaddr = 68;

        public int soll_var_memaddr = 72;

        /// <summary>
        /// y sits among the inputs in memory even though it is an output value; the record order,
        /// not the input/output split, sets the offsets.
        /// </summary>
        public int y_var_memaddr = 76;

        /// <summary>
        /// intervall is the only int among the seventeen values; the others are floats, all four
        /// bytes wide, so the offsets keep a step of 4.
        /// </summary>
        public int intervall_var_memaddr = 80;

        public int p_var_memaddr = 84;

        public int i_var_memaddr = 88;

        public int d_var_memaddr = 92;

        /// <summary>
        /// e at 96 starts the run from 96 to 116 whose values only have output connections.
        /// </summary>
        public int e_var_memaddr = 96;

        public int pa_var_memaddr = 100;

        public int ia_var_memaddr = 104;

        public int da_var_memaddr = 108;

        public int esum_var_memaddr = 112;

        public int ramp_soll_var_memaddr = 116;

        /// <summary>
        /// holdback, ramp, y min and y max at 120 to 132 come after the outputs in memory, but
        /// their input valsels are 10 to 13.
        /// </summary>
        public int holdback_var_memaddr = 120;

        public int ramp_var_memaddr = 124;

        public int y_min_var_memaddr = 128;

        /// <summary>
        /// 132 is the last value; its four bytes end at 136, which is the record start at 60 plus
        /// DataLength 76.
        /// </summary>
        public int y_max_var_memaddr = 132;

        #endregion



        /// <summary>
        /// Digital inputs live as bits of DigiStateIn. InIndex is both the valsel that
        /// GetInConValue and SetInConValue switch on and the bit number, so enable is bit 0. Its
        /// DefaultValue "1" matches the bit that SetDefaults sets.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "1", Desc = "Regler verwenden", BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable" };

        /// <summary>
        /// Bit 1 is the only digital input flagged with RisingEdgeIn, and the only one that
        /// SetDefaults leaves at 0, matching its DefaultValue "0".
        /// </summary>
        public umsrBlockConnection I_Reset_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Integralen Anteil bei steigendender Flanke zurücksetzen", RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "I_Reset_Connection", InIndex = 1, IsIn = true, Label = "i reset" };

        public umsrBlockConnection Rampe_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "1", Desc = "Rampe verwenden", BindingVar = "DigiStateIn_Bit2", BindingConnectionVar = "Rampe_Connection", InIndex = 2, IsIn = true, Label = "rampe" };

        /// <summary>
        /// Bit 3; together with enable (bit 0) and Rampe (bit 2) it is one of the three bits preset
        /// to 1.
        /// </summary>
        public umsrBlockConnection Use_Holdback_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "1", Desc = "Holdback-Funktion verwenden", BindingVar = "DigiStateIn_Bit3", BindingConnectionVar = "Use_Holdback_Connection", InIndex = 3, IsIn = true, Label = "use holdback" };

        /// <summary>
        /// Numeric inputs run from InIndex 4 to 13. The same numbers select cases in the
        /// GetInConValue, SetInConValue and WriteInValaue switches. BindingVar names the public
        /// property that holds the value.
        /// </summary>
        public umsrBlockConnection Ist_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Istwert", BindingVar = "ist_var", BindingConnectionVar = "Ist_Connection", InIndex = 4, IsIn = true, Label = "Ist" };

        public umsrBlockConnection Soll_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Sollwert", BindingVar = "soll_var", BindingConnectionVar = "Soll_Connection", InIndex = 5, IsIn = true, Label = "Soll" };

        /// <summary>
        /// The only int_type input. Its default 100 matches _intervall_var, and
        /// GetInConnectionDataTyp reports int for valsel 6. Float writes to it are truncated by
        /// SetInConValue.
        /// </summary>
        public umsrBlockConnection Intervall_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "100", Desc = "Regler-Intervall in ms", BindingVar = "intervall_var", BindingConnectionVar = "Intervall_Connection", InIndex = 6, IsIn = true, Label = "Intervall" };

        public umsrBlockConnection P_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "1", Desc = "P-Parameter", BindingVar = "p_var", BindingConnectionVar = "P_Connection", InIndex = 7, IsIn = true, Label = "P" };

        public umsrBlockConnection I_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "I-Parameter", BindingVar = "i_var", BindingConnectionVar = "I_Connection", InIndex = 8, IsIn = true, Label = "I" };

        public umsrBlockConnection D_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "D-Parameter", BindingVar = "d_var", BindingConnectionVar = "D_Connection", InIndex = 9, IsIn = true, Label = "D" };

        /// <summary>
        /// Nothing in this class acts on the holdback value; it is stored, serialized and sent like
        /// any other numeric input.
        /// </summary>
        public umsrBlockConnection Holdback_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Holdback-Delta\nBei jedem Schritt muss der Istwert dem berechneten Rampenwert +/- Holdback entsprechen. \nNur dann wird der nächste Wert der Rampe berechnet. Das Programm wartet an dieser Stelle auf das Erreichen des aktuellen Set-Werts.\n Für diese Funktion ist es nötig den Istwert des Systems mit dem Ist-Eingang zu verbinden.\n\nWird für Holdback eine 0 angegeben, ist diese Funktionalität deaktiviert.", BindingVar = "holdback_var", BindingConnectionVar = "Holdback_Connection", InIndex = 10, IsIn = true, Label = "holdback" };

        public umsrBlockConnection Ramp_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Rampe in Sollwertanteil pro s. Ist der Wert 0, wird keine Rampe verwendet und der Sollwert sofort ausgegeben.", BindingVar = "ramp_var", BindingConnectionVar = "Ramp_Connection", InIndex = 11, IsIn = true, Label = "ramp" };

        /// <summary>
        /// Neither the y min nor the y max setter compares the two values, so any pair is stored
        /// and sent as given.
        /// </summary>
        public umsrBlockConnection Y_Min_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Ist der minimale Wert der Regelgröße.\n Wird auch für die Begrenzung des I-Anteils genutzt.", BindingVar = "y_min_var", BindingConnectionVar = "Y_Min_Connection", InIndex = 12, IsIn = true, Label = "y min" };

        /// <summary>
        /// The default 100 matches _y_max_var, and y min defaults to 0.
        /// </summary>
        public umsrBlockConnection Y_Max_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "100", Desc = "Ist der maximale Wert der Regelgröße.\n Wird auch für die Begrenzung des I-Anteils genutzt.", BindingVar = "y_max_var", BindingConnectionVar = "Y_Max_Connection", InIndex = 13, IsIn = true, Label = "y max" };
        /// <summary>
        /// Digital outputs read bits of DigiStateOut. InIndex 0-3 is both the output valsel and the
        /// bit number, so Ramp up is bit 0. Output connections are not serialized by
        /// GetBlockDetails or InitBlockDetails; only the fourteen inputs store BlockId and ValSel.
        /// </summary>
        public umsrBlockConnection Ramp_Up_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Der Regler befidet sich im Bereich einer steigenden Rampe.", BindingVar = "DigiStateIOut", BindingConnectionVar = "Ramp_Up_OutConnection", InIndex = 0, IsIn = false, Label = "Ramp up" };
        /// <summary>
        /// Negated twin of bit 0: IsNot is set and the valsel is the bit number plus 16, so
        /// GetConValue answers case 16 with the inverse of bit 0. The other twins follow the same
        /// rule at 17, 18 and 19.
        /// </summary>
        public umsrBlockConnection NotRamp_Up_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Der Regler befidet sich im Bereich einer steigenden Rampe.", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotRamp_Up_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "! Ramp up" };
        /// <summary>
        /// Ramp down is output bit 1; its negated twin sits at 17.
        /// </summary>
        public umsrBlockConnection Ramp_Down_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Der Regler befidet sich im Bereich einer fallenden Rampe.", BindingVar = "DigiStateIOut", BindingConnectionVar = "Ramp_Down_OutConnection", InIndex = 1, IsIn = false, Label = "Ramp down" };
        public umsrBlockConnection NotRamp_Down_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Der Regler befidet sich im Bereich einer fallenden Rampe.", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotRamp_Down_OutConnection", CanInSet = true, InIndex = 17, IsIn = false, Label = "! Ramp down" };
        /// <summary>
        /// Is HoldBack is output bit 2; its negated twin sits at 18.
        /// </summary>
        public umsrBlockConnection Is_Holdback_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Der Regler befidet sich im HoldBack Bereich.", BindingVar = "DigiStateIOut", BindingConnectionVar = "Is_Holdback_OutConnection", InIndex = 2, IsIn = false, Label = "Is HoldBack" };
        public umsrBlockConnection NotIs_Holdback_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Der Regler befidet sich im HoldBack Bereich.", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotIs_Holdback_OutConnection", CanInSet = true, InIndex = 18, IsIn = false, Label = "! Is HoldBack" };
        /// <summary>
        /// Is I Limit is output bit 3, the last of the four digital output bits; its negated twin
        /// sits at 19.
        /// </summary>
        public umsrBlockConnection Is_I_Limit_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Ist 1, wenn der Regler aktuell den I-Anteil bzw. den Reglerwert begrenzt.", BindingVar = "DigiStateIOut", BindingConnectionVar = "Is_I_Limit_OutConnection", InIndex = 3, IsIn = false, Label = "Is I Limit" };
        public umsrBlockConnection NotIs_I_Limit_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  Ist 1, wenn der Regler aktuell den I-Anteil bzw. den Reglerwert begrenzt.", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotIs_I_Limit_OutConnection", CanInSet = true, InIndex = 19, IsIn = false, Label = "! Is I Limit" };
        /// <summary>
        /// Numeric outputs use valsel 34 and 39 to 44, which do not follow on from the digital
        /// ones. These numbers must match the cases in GetConValue, GetOutLabel and
        /// GetOutConnectionDataTyp.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Y_OutConnection", Desc = "Regelgröße y(t)", BindingVar = "y_var", InIndex = 34, IsIn = true, Label = "y" };
        public umsrBlockConnection E_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "E_OutConnection", Desc = "aktueller Fehler", BindingVar = "e_var", InIndex = 39, IsIn = true, Label = "e" };
        public umsrBlockConnection Pa_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Pa_OutConnection", Desc = "proportionaler Anteil", BindingVar = "pa_var", InIndex = 40, IsIn = true, Label = "pA" };
        public umsrBlockConnection Ia_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Ia_OutConnection", Desc = "integrierender Anteil", BindingVar = "ia_var", InIndex = 41, IsIn = true, Label = "iA" };
        public umsrBlockConnection Da_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Da_OutConnection", Desc = "differenzierender Anteil", BindingVar = "da_var", InIndex = 42, IsIn = true, Label = "dA" };
        public umsrBlockConnection Esum_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Esum_OutConnection", Desc = "", BindingVar = "esum_var", InIndex = 43, IsIn = true, Label = "esum" };
        /// <summary>
        /// Ramp Soll at valsel 44 is the last numeric output and maps to ramp_soll_var at offset
        /// 116.
        /// </summary>
        public umsrBlockConnection Ramp_Soll_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Ramp_Soll_OutConnection", Desc = "Sollwert der Rampe", BindingVar = "ramp_soll_var", InIndex = 44, IsIn = true, Label = "Ramp Soll" };



        #region vars

        /// <summary>
        /// Backing fields for the seventeen values. Their initial values match each connection's
        /// DefaultValue: intervall 100, P 1, y max 100 and all others 0. A block made without a
        /// record therefore starts at the documented defaults.
        /// </summary>
        private float _ist_var;

        private float _soll_var;

        private float _y_var;

        private int _intervall_var = 100;

        private float _p_var = 1F;

        private float _i_var;

        private float _d_var;

        private float _e_var;

        private float _pa_var;

        private float _ia_var;

        private float _da_var;

        private float _esum_var;

        private float _ramp_soll_var;

        private float _holdback_var;

        private float _ramp_var;

        private float _y_min_var;

        private float _y_max_var = 100F;


        #endregion


        /// <summary>
        /// Builds a block from defaults only. Id is not assigned here, so setter writes use
        /// whatever Id the base class holds.
        /// </summary>
        public umsrBlock_Regler_Ext_PID_Regler(valleLia.umsrSystem.umsrDevice? dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is assigned before SetDefaults. SetDefaults already calls InitByExtCode, but at that
        /// point MetaInfo.ExtCode does not yet hold the passed code; the second call runs with
        /// ExtCode set.
        /// </summary>
        public umsrBlock_Regler_Ext_PID_Regler(valleLia.umsrSystem.umsrDevice? dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// SetDefaults runs before BlockInit, so the connection arrays and parent links exist
        /// before BlockInit gets ba. InitByExtCode runs last, after BlockInit.
        /// </summary>
        public umsrBlock_Regler_Ext_PID_Regler(valleLia.umsrSystem.umsrDevice? dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }
        /// <summary>
        /// Sets the fixed description, metadata and digital defaults, then rebuilds the connection
        /// arrays. The seventeen backing fields are not touched, so values loaded earlier survive a
        /// later call. Each call creates new InConnectionList and OutConnectionList arrays holding
        /// the same connection objects.
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the seventeen
            // 4-byte values (bytes 60..135). The connection bytes follow it.
            DataLength = 76; /* Regler_Ext_PID_Regler*/
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_REGLER;
            BlockName = "Regler";
            BlockLabel = "r";
            BlockDesc = "Funktionsgruppe der verfügbaren Regler.";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_REGLER_EXT_PID_REGLER; /* Regler_Ext_PID_Regler */
            Name = "Ext PID Regler";
            Desc = "Erweiterter PID-Regler.\nDieser Regler bietet optional das Anfahren eines Sollwerts mit einer Rampenfunktion inkl. HoldBack-Option.";
            Label = "exPID";
            SymbolFile = "block_image2/regler_pid_ramp.png";
            ValueVataTyp = 131063; /* ist_var soll_var y_var intervall_var p_var i_var d_var e_var pa_var ia_var da_var esum_var ramp_soll_var holdback_var ramp_var y_min_var y_max_var  */
            // MetaInfo.Format is the digit count that GetBlockValueText rounds y_var to.
            MetaInfo.Format = 3;

            MetaInfo.Name = "ext PID 1";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;

            ParamBitField = new Param_Regler_Ext_PID_ReglerClass(this);
            Param = 1;
            DigiStateIn = 0;
            // Starting from 0, bits 0, 2 and 3 are set, giving 13 (binary 1101). Bit 1, the i
            // reset input, stays 0. This matches the four digital DefaultValue strings.
            DigiStateIn |= (1 << 0); //enable init to 1
            DigiStateIn |= (1 << 2); //init to 1
            DigiStateIn |= (1 << 3); //init to 1
            InitConnektionLists();

            InitByExtCode();
        }
        /// <summary>
        /// Reads a block record at pos: seventeen 4-byte values in offset order, then one BlockId
        /// and one ValSel byte for each of the fourteen inputs, 96 bytes in all, leaving pos just
        /// past them. Values go straight into the backing fields, so no PropertyChanged fires and
        /// nothing is written back to the device. BitConverter uses the host byte order, which must
        /// match the record. An array that is too short makes BitConverter or the indexer throw.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _ist_var = BitConverter.ToSingle(ba, pos); 
            pos = pos + 4; // 68 
            _soll_var = BitConverter.ToSingle(ba, pos); 
            pos = pos + 4; // 72 
            _y_var = BitConverter.ToSingle(ba, pos); 
            pos = pos + 4; // 76
            // These four bytes are an Int32, so they need ToInt32 here and in
            // BlockDataDetailsUpdate; GetBytes on the int property writes the matching form in
            // GetBlockDetails.
            _intervall_var = BitConverter.ToInt32(ba, pos); 
            pos = pos + 4; // 80 
            _p_var = BitConverter.ToSingle(ba, pos); 
            pos = pos + 4; // 84 
            _i_var = BitConverter.ToSingle(ba, pos); 
            pos = pos + 4; // 88 
            _d_var = BitConverter.ToSingle(ba, pos); 
            pos = pos + 4; // 92 
            _e_var = BitConverter.ToSingle(ba, pos); 
            pos = pos + 4; // 96 
            _pa_var = BitConverter.ToSingle(ba, pos); 
            pos = pos + 4; // 100 
            _ia_var = BitConverter.ToSingle(ba, pos); 
            pos = pos + 4; // 104 
            _da_var = BitConverter.ToSingle(ba, pos); 
            pos = pos + 4; // 108 
            _esum_var = BitConverter.ToSingle(ba, pos); 
            pos = pos + 4; // 112 
            _ramp_soll_var = BitConverter.ToSingle(ba, pos); 
            pos = pos + 4; // 116 
            _holdback_var = BitConverter.ToSingle(ba, pos); 
            pos = pos + 4; // 120 
            _ramp_var = BitConverter.ToSingle(ba, pos); 
            pos = pos + 4; // 124 
            _y_min_var = BitConverter.ToSingle(ba, pos); 
            pos = pos + 4; // 128 
            _y_max_var = BitConverter.ToSingle(ba, pos); 
            pos = pos + 4; // 132 


            // Connection bytes follow the values in InConnectionList order. GetBlockDetails writes
            // the same pairs in the same order, so an added input must go in at the same place in
            // both methods and in InitConnektionLists.
            Enable_Connection.BlockId = ba[pos]; pos = pos + 1;
            Enable_Connection.ValSel = ba[pos]; pos = pos + 1;
            I_Reset_Connection.BlockId = ba[pos]; pos = pos + 1;
            I_Reset_Connection.ValSel = ba[pos]; pos = pos + 1;
            Rampe_Connection.BlockId = ba[pos]; pos = pos + 1;
            Rampe_Connection.ValSel = ba[pos]; pos = pos + 1;
            Use_Holdback_Connection.BlockId = ba[pos]; pos = pos + 1;
            Use_Holdback_Connection.ValSel = ba[pos]; pos = pos + 1;
            Ist_Connection.BlockId = ba[pos]; pos = pos + 1;
            Ist_Connection.ValSel = ba[pos]; pos = pos + 1;
            Soll_Connection.BlockId = ba[pos]; pos = pos + 1;
            Soll_Connection.ValSel = ba[pos]; pos = pos + 1;
            Intervall_Connection.BlockId = ba[pos]; pos = pos + 1;
            Intervall_Connection.ValSel = ba[pos]; pos = pos + 1;
            P_Connection.BlockId = ba[pos]; pos = pos + 1;
            P_Connection.ValSel = ba[pos]; pos = pos + 1;
            I_Connection.BlockId = ba[pos]; pos = pos + 1;
            I_Connection.ValSel = ba[pos]; pos = pos + 1;
            D_Connection.BlockId = ba[pos]; pos = pos + 1;
            D_Connection.ValSel = ba[pos]; pos = pos + 1;
            Holdback_Connection.BlockId = ba[pos]; pos = pos + 1;
            Holdback_Connection.ValSel = ba[pos]; pos = pos + 1;
            Ramp_Connection.BlockId = ba[pos]; pos = pos + 1;
            Ramp_Connection.ValSel = ba[pos]; pos = pos + 1;
            Y_Min_Connection.BlockId = ba[pos]; pos = pos + 1;
            Y_Min_Connection.ValSel = ba[pos]; pos = pos + 1;
            Y_Max_Connection.BlockId = ba[pos]; pos = pos + 1;
            Y_Max_Connection.ValSel = ba[pos]; pos = pos + 1;
  

        }

        /// <summary>
        /// Applies a refreshed value record at pos and leaves the connection bytes alone. Each of
        /// the seventeen values is compared with its field, and only a changed one is stored and
        /// announced with PropertyChanged under its property name. pos advances 68 bytes. Like
        /// InitBlockDetails it bypasses the setters, so device data is not echoed back to the
        /// device. A NaN value compares unequal to itself, so it raises the event on every update.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // v holds the float values and v2 the one int value.
            float v = 0;
            int v2 = 0;


            v = BitConverter.ToSingle(ba, pos);
            pos = pos + 4; // 68 
            // The float comparison is exact. -0 and +0 compare equal, so a change between them is
            // neither stored nor announced.
            if (_ist_var != v)
            {
                _ist_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("ist_var"));
            }
            v = BitConverter.ToSingle(ba, pos);
            pos = pos + 4; // 72 
            if (_soll_var != v)
            {
                _soll_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("soll_var"));
            }
            v = BitConverter.ToSingle(ba, pos);
            pos = pos + 4; // 76 
            if (_y_var != v)
            {
                _y_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
            // intervall takes the int path; the comparison is plain integer equality.
            v2 = BitConverter.ToInt32(ba, pos);
            pos = pos + 4; // 80 
            if (_intervall_var != v2)
            {
                _intervall_var = v2;
                OnPropertyChanged(new PropertyChangedEventArgs("intervall_var"));
            }
            v = BitConverter.ToSingle(ba, pos);
            pos = pos + 4; // 84 
            if (_p_var != v)
            {
                _p_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("p_var"));
            }
            v = BitConverter.ToSingle(ba, pos);
            pos = pos + 4; // 88 
            if (_i_var != v)
            {
                _i_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("i_var"));
            }
            v = BitConverter.ToSingle(ba, pos);
            pos = pos + 4; // 92 
            if (_d_var != v)
            {
                _d_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("d_var"));
            }
            v = BitConverter.ToSingle(ba, pos);
            pos = pos + 4; // 96 
            if (_e_var != v)
            {
                _e_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("e_var"));
            }
            v = BitConverter.ToSingle(ba, pos);
            pos = pos + 4; // 100 
            if (_pa_var != v)
            {
                _pa_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("pa_var"));
            }
            v = BitConverter.ToSingle(ba, pos);
            pos = pos + 4; // 104 
            if (_ia_var != v)
            {
                _ia_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("ia_var"));
            }
            v = BitConverter.ToSingle(ba, pos);
            pos = pos + 4; // 108 
            if (_da_var != v)
            {
                _da_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("da_var"));
            }
            v = BitConverter.ToSingle(ba, pos);
            pos = pos + 4; // 112 
            if (_esum_var != v)
            {
                _esum_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("esum_var"));
            }
            v = BitConverter.ToSingle(ba, pos);
            pos = pos + 4; // 116 
            if (_ramp_soll_var != v)
            {
                _ramp_soll_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("ramp_soll_var"));
            }
            v = BitConverter.ToSingle(ba, pos);
            pos = pos + 4; // 120 
            if (_holdback_var != v)
            {
                _holdback_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("holdback_var"));
            }
            v = BitConverter.ToSingle(ba, pos);
            pos = pos + 4; // 124 
            if (_ramp_var != v)
            {
                _ramp_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("ramp_var"));
            }
            v = BitConverter.ToSingle(ba, pos);
            pos = pos + 4; // 128 
            if (_y_min_var != v)
            {
                _y_min_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("y_min_var"));
            }
            v = BitConverter.ToSingle(ba, pos);
            pos = pos + 4; // 132 
            if (_y_max_var != v)
            {
                _y_max_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("y_max_var"));
            }


        }

        /// <summary>
        /// Writes the block record at pos in the layout InitBlockDetails reads: seventeen values
        /// through the public getters, then BlockId and ValSel of the fourteen inputs, 96 bytes in
        /// all, leaving pos past them. ba must have room for pos + 96 bytes. Otherwise
        /// Buffer.BlockCopy or the indexer throws after the earlier bytes are already written.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] ba2;

            ba2 = BitConverter.GetBytes(ist_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
            pos = pos + 4; // 1 //68 
            ba2 = BitConverter.GetBytes(soll_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
            pos = pos + 4; // 1 //72 
            ba2 = BitConverter.GetBytes(y_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
            pos = pos + 4; // 1 //76 
            // GetBytes on the int property gives 4 bytes of Int32, keeping the step of 4.
            ba2 = BitConverter.GetBytes(intervall_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
            pos = pos + 4; // 1 //80 
            ba2 = BitConverter.GetBytes(p_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
            pos = pos + 4; // 1 //84 
            ba2 = BitConverter.GetBytes(i_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
            pos = pos + 4; // 1 //88 
            ba2 = BitConverter.GetBytes(d_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
            pos = pos + 4; // 1 //92 
            ba2 = BitConverter.GetBytes(e_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
            pos = pos + 4; // 1 //96 
            ba2 = BitConverter.GetBytes(pa_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
            pos = pos + 4; // 1 //100 
            ba2 = BitConverter.GetBytes(ia_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
            pos = pos + 4; // 1 //104 
            ba2 = BitConverter.GetBytes(da_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
            pos = pos + 4; // 1 //108 
            ba2 = BitConverter.GetBytes(esum_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
            pos = pos + 4; // 1 //112 
            ba2 = BitConverter.GetBytes(ramp_soll_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
            pos = pos + 4; // 1 //116 
            ba2 = BitConverter.GetBytes(holdback_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
            pos = pos + 4; // 1 //120 
            ba2 = BitConverter.GetBytes(ramp_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
            pos = pos + 4; // 1 //124 
            ba2 = BitConverter.GetBytes(y_min_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
            pos = pos + 4; // 1 //128 
            ba2 = BitConverter.GetBytes(y_max_var);
            Buffer.BlockCopy(ba2, 0, ba, pos, ba2.Length);
            pos = pos + 4; // 1 //132 


            // Only input wiring is stored; output connections carry no bytes in the record.
            ba[pos] = Enable_Connection.BlockId; pos = pos + 1;
            ba[pos] = Enable_Connection.ValSel; pos = pos + 1;
            ba[pos] = I_Reset_Connection.BlockId; pos = pos + 1;
            ba[pos] = I_Reset_Connection.ValSel; pos = pos + 1;
            ba[pos] = Rampe_Connection.BlockId; pos = pos + 1;
            ba[pos] = Rampe_Connection.ValSel; pos = pos + 1;
            ba[pos] = Use_Holdback_Connection.BlockId; pos = pos + 1;
            ba[pos] = Use_Holdback_Connection.ValSel; pos = pos + 1;
            ba[pos] = Ist_Connection.BlockId; pos = pos + 1;
            ba[pos] = Ist_Connection.ValSel; pos = pos + 1;
            ba[pos] = Soll_Connection.BlockId; pos = pos + 1;
            ba[pos] = Soll_Connection.ValSel; pos = pos + 1;
            ba[pos] = Intervall_Connection.BlockId; pos = pos + 1;
            ba[pos] = Intervall_Connection.ValSel; pos = pos + 1;
            ba[pos] = P_Connection.BlockId; pos = pos + 1;
            ba[pos] = P_Connection.ValSel; pos = pos + 1;
            ba[pos] = I_Connection.BlockId; pos = pos + 1;
            ba[pos] = I_Connection.ValSel; pos = pos + 1;
            ba[pos] = D_Connection.BlockId; pos = pos + 1;
            ba[pos] = D_Connection.ValSel; pos = pos + 1;
            ba[pos] = Holdback_Connection.BlockId; pos = pos + 1;
            ba[pos] = Holdback_Connection.ValSel; pos = pos + 1;
            ba[pos] = Ramp_Connection.BlockId; pos = pos + 1;
            ba[pos] = Ramp_Connection.ValSel; pos = pos + 1;
            ba[pos] = Y_Min_Connection.BlockId; pos = pos + 1;
            ba[pos] = Y_Min_Connection.ValSel; pos = pos + 1;
            ba[pos] = Y_Max_Connection.BlockId; pos = pos + 1;
            ba[pos] = Y_Max_Connection.ValSel; pos = pos + 1;
 
        }
        /// <summary>
        /// Every numeric property follows one pattern. An equal value returns at once, so nothing
        /// is sent. Otherwise the 4 bytes go to device address Id * 200 + offset when a device with
        /// commands is present, and only then is the field stored and PropertyChanged raised.
        /// Example: Id 2 with offset 68 gives 468. If the device call throws, the field keeps its
        /// old value.
        /// </summary>
        public float ist_var
        {
            get
            {
                return _ist_var;
            }
            set
            {
                // This guard also stops a repeated assignment from resending the same value;
                // WriteInValaue is the path that resends.
                if (_ist_var == value)
                    return;
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)68, 4, BitConverter.GetBytes(value));
                _ist_var = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ist_var"));
            }
        }

        public float soll_var
        {
            get
            {
                return _soll_var;
            }
            set
            {
                if (_soll_var == value)
                    return;
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)72, 4, BitConverter.GetBytes(value));
                _soll_var = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("soll_var"));
            }
        }

        /// <summary>
        /// y_var and the other output values also have public setters; assigning one writes it to
        /// the device at its offset, here 76, just as an input does.
        /// </summary>
        public float y_var
        {
            get
            {
                return _y_var;
            }
            set
            {
                if (_y_var == value)
                    return;
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)76, 4, BitConverter.GetBytes(value));
                _y_var = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("y_var"));
            }
        }

        /// <summary>
        /// Same pattern with an int; GetBytes(int) still yields 4 bytes.
        /// </summary>
        public int intervall_var
        {
            get
            {
                return _intervall_var;
            }
            set
            {
                if (_intervall_var == value)
                    return;
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)80, 4, BitConverter.GetBytes(value));
                _intervall_var = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("intervall_var"));
            }
        }

        public float p_var
        {
            get
            {
                return _p_var;
            }
            set
            {
                if (_p_var == value)
                    return;
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)84, 4, BitConverter.GetBytes(value));
                _p_var = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("p_var"));
            }
        }

        public float i_var
        {
            get
            {
                return _i_var;
            }
            set
            {
                if (_i_var == value)
                    return;
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)88, 4, BitConverter.GetBytes(value));
                _i_var = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("i_var"));
            }
        }

        public float d_var
        {
            get
            {
                return _d_var;
            }
            set
            {
                if (_d_var == value)
                    return;
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)92, 4, BitConverter.GetBytes(value));
                _d_var = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("d_var"));
            }
        }

        /// <summary>
        /// e, pa, ia, da, esum and ramp soll are read-side outputs, yet each setter sends a changed
        /// value to device memory like the inputs do.
        /// </summary>
        public float e_var
        {
            get
            {
                return _e_var;
            }
            set
            {
                if (_e_var == value)
                    return;
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)96, 4, BitConverter.GetBytes(value));
                _e_var = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("e_var"));
            }
        }

        public float pa_var
        {
            get
            {
                return _pa_var;
            }
            set
            {
                if (_pa_var == value)
                    return;
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)100, 4, BitConverter.GetBytes(value));
                _pa_var = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("pa_var"));
            }
        }

        public float ia_var
        {
            get
            {
                return _ia_var;
            }
            set
            {
                if (_ia_var == value)
                    return;
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)104, 4, BitConverter.GetBytes(value));
                _ia_var = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ia_var"));
            }
        }

        public float da_var
        {
            get
            {
                return _da_var;
            }
            set
            {
                if (_da_var == value)
                    return;
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)108, 4, BitConverter.GetBytes(value));
                _da_var = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("da_var"));
            }
        }

        public float esum_var
        {
            get
            {
                return _esum_var;
            }
            set
            {
                if (_esum_var == value)
                    return;
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)112, 4, BitConverter.GetBytes(value));
                _esum_var = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("esum_var"));
            }
        }

        public float ramp_soll_var
        {
            get
            {
                return _ramp_soll_var;
            }
            set
            {
                if (_ramp_soll_var == value)
                    return;
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)116, 4, BitConverter.GetBytes(value));
                _ramp_soll_var = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ramp_soll_var"));
            }
        }

        public float holdback_var
        {
            get
            {
                return _holdback_var;
            }
            set
            {
                if (_holdback_var == value)
                    return;
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)120, 4, BitConverter.GetBytes(value));
                _holdback_var = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("holdback_var"));
            }
        }

        public float ramp_var
        {
            get
            {
                return _ramp_var;
            }
            set
            {
                if (_ramp_var == value)
                    return;
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)124, 4, BitConverter.GetBytes(value));
                _ramp_var = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ramp_var"));
            }
        }

        public float y_min_var
        {
            get
            {
                return _y_min_var;
            }
            set
            {
                if (_y_min_var == value)
                    return;
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)128, 4, BitConverter.GetBytes(value));
                _y_min_var = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("y_min_var"));
            }
        }

        /// <summary>
        /// y max at offset 132 is the last value, and its literal matches y_max_var_memaddr.
        /// </summary>
        public float y_max_var
        {
            get
            {
                return _y_max_var;
            }
            set
            {
                if (_y_max_var == value)
                    return;
                if ((Device != null) && (Device.commands != null))
                    Device.commands.umsr_BlockSetBlockConfig(Id * (uint)200 + (uint)132, 4, BitConverter.GetBytes(value));
                _y_max_var = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("y_max_var"));
            }
        }


        /// <summary>
        /// Rebuilds the connection arrays from the properties. List order sets each connection's
        /// position in InConnectionList and OutConnectionList, and the input order matches the
        /// serialization order. The counts come out as 10 numeric and 4 digital inputs, and 7
        /// numeric and 8 digital outputs. lVars stays empty, so InternVariableList is an empty
        /// array.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> lInCon = new List<umsrBlockConnection>();
            List<umsrBlockConnection> lOutCon = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> lVars = new List<umsrInternVarDesc>();


            lInCon.Add(Enable_Connection);
            lInCon.Add(I_Reset_Connection);
            lInCon.Add(Rampe_Connection);
            lInCon.Add(Use_Holdback_Connection);
            lInCon.Add(Ist_Connection);
            lInCon.Add(Soll_Connection);
            lInCon.Add(Intervall_Connection);
            lInCon.Add(P_Connection);
            lInCon.Add(I_Connection);
            lInCon.Add(D_Connection);
            lInCon.Add(Holdback_Connection);
            lInCon.Add(Ramp_Connection);
            lInCon.Add(Y_Min_Connection);
            lInCon.Add(Y_Max_Connection);
    


            lOutCon.Add(Ramp_Up_OutConnection);
            lOutCon.Add(NotRamp_Up_Connection);
            lOutCon.Add(Ramp_Down_OutConnection);
            lOutCon.Add(NotRamp_Down_Connection);
            lOutCon.Add(Is_Holdback_OutConnection);
            lOutCon.Add(NotIs_Holdback_Connection);
            lOutCon.Add(Is_I_Limit_OutConnection);
            lOutCon.Add(NotIs_I_Limit_Connection);
            lOutCon.Add(Y_OutConnection);
            lOutCon.Add(E_OutConnection);
            lOutCon.Add(Pa_OutConnection);
            lOutCon.Add(Ia_OutConnection);
            lOutCon.Add(Da_OutConnection);
            lOutCon.Add(Esum_OutConnection);
            lOutCon.Add(Ramp_Soll_OutConnection);
     

            // Anything that is not dig_type counts as numeric, so the int Intervall input is
            // counted with the floats.
            NumericOutConnectionCount = (from b in lOutCon where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
            NumericInConnectionCout = (from b in lInCon where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
            DigitalOutConnectionCount = (from b in lOutCon where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();
            DigitalInConnectionCount = (from b in lInCon where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();

            // parentblock links each connection back to this block; the two loops cover all 29
            // connections.
            foreach (umsrBlockConnection item in lInCon)
            {
                item.parentblock = this;
            }
            foreach (umsrBlockConnection item in lOutCon)
            {
                item.parentblock = this;
            }

            InConnectionList = lInCon.ToArray();
            OutConnectionList = lOutCon.ToArray();
            InternVariableList = lVars.ToArray();
        }

        /// <summary>
        /// Bool view of an input. Digital valsels 0-3 test their DigiStateIn bit, and numeric
        /// valsels 4-13 read true for any nonzero value, e.g. soll 0.001 gives true. Any other
        /// valsel, including the 16-19 output twins, returns false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & (1 << 0)) != 0 ? true : false; return true;
                case 1: val = (DigiStateIn & (1 << 1)) != 0 ? true : false; return true;
                case 2: val = (DigiStateIn & (1 << 2)) != 0 ? true : false; return true;
                case 3: val = (DigiStateIn & (1 << 3)) != 0 ? true : false; return true;
                // The test is on the property value, so -0.0 reads false and NaN reads true.
                case 4:val=ist_var!= 0 ? true : false; return true;
                case 5:val=soll_var!= 0 ? true : false; return true;
                case 6:val=intervall_var!= 0 ? true : false; return true;
                case 7:val=p_var!= 0 ? true : false; return true;
                case 8:val=i_var!= 0 ? true : false; return true;
                case 9:val=d_var!= 0 ? true : false; return true;
                case 10:val=holdback_var!= 0 ? true : false; return true;
                case 11:val=ramp_var!= 0 ? true : false; return true;
                case 12:val=y_min_var!= 0 ? true : false; return true;
                case 13:val=y_max_var!= 0 ? true : false; return true;

            }
            return false;
        }
        /// <summary>
        /// Int view: digital bits give 0 or 1, and floats are cast with truncation toward zero, so
        /// 2.9 gives 2 and -2.9 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
            case 0: val = (DigiStateIn & (1 << 0))!=0 ? 1:0; return true;
            case 1: val = (DigiStateIn&(1<<1))!=0?1:0; return true;
            case 2: val = (DigiStateIn&(1<<2))!=0?1:0; return true;
            case 3: val = (DigiStateIn&(1<<3))!=0?1:0; return true;
            // NaN, or a float outside the int range, gives an unspecified value in this unchecked
            // cast.
            case 4:val=(int) ist_var; return true;
            case 5:val=(int) soll_var; return true;
            case 6:val=(int) intervall_var; return true;
            case 7:val=(int) p_var; return true;
            case 8:val=(int) i_var; return true;
            case 9:val=(int) d_var; return true;
            case 10:val=(int) holdback_var; return true;
            case 11:val=(int) ramp_var; return true;
            case 12:val=(int) y_min_var; return true;
            case 13:val=(int) y_max_var; return true;


            }
            return false;
        }

        /// <summary>
        /// Float view: digital bits give 1f or 0f. The int intervall converts exactly up to
        /// 16777216; larger values may lose low digits.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
            case 0:val = (DigiStateIn & (1 << 0))!=0 ?1f:0f; return true;

            case 1: val = (DigiStateIn&(1<<1))!=0?1f:0f; return true;

            case 2: val = (DigiStateIn&(1<<2))!=0?1f:0f; return true;

            case 3: val = (DigiStateIn&(1<<3))!=0?1f:0f; return true;

            case 4:val=(float) ist_var; return true;
            case 5:val=(float) soll_var; return true;
            case 6:val=(float) intervall_var; return true;
            case 7:val=(float) p_var; return true;
            case 8:val=(float) i_var; return true;
            case 9:val=(float) d_var; return true;
            case 10:val=(float) holdback_var; return true;
            case 11:val=(float) ramp_var; return true;
            case 12:val=(float) y_min_var; return true;
            case 13:val=(float) y_max_var; return true;


            }
            return false;
        }

        /// <summary>
        /// Double view with no success flag. An unknown valsel returns 0, the same as a cleared bit
        /// or a zero value, so callers cannot tell these cases apart from the result.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return (DigiStateIn & (1 << 0)) != 0 ? 1 : 0;
                case 1: return (DigiStateIn & (1 << 1)) != 0 ? 1 : 0;
                case 2: return (DigiStateIn & (1 << 2)) != 0 ? 1 : 0;
                case 3: return (DigiStateIn & (1 << 3)) != 0 ? 1 : 0;
                case 4:return ist_var;
                case 5:return soll_var;
                case 6:return intervall_var;
                case 7:return p_var;
                case 8:return i_var;
                case 9:return d_var;
                case 10:return holdback_var;
                case 11:return ramp_var;
                case 12:return y_min_var;
                case 13:return y_max_var;


            }
            return 0;
        }

        /// <summary>
        /// Labels for each output valsel. An unknown valsel gives an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
            case   0: return "Ramp up";
            case 16: return "!Ramp up";
            case 1: return "Ramp down";
            case 17: return "!Ramp down";
            case 2: return "Is HoldBack";
            case 18: return "!Is HoldBack";
            case 3: return "Is I Limit";
            case 19: return "!Is I Limit";
            case 34: return "y";
            case 39: return "e";
            case 40: return "pA";
            case 41: return "iA";
            case 42: return "dA";
            case 43: return "esum";
            case 44: return "Ramp Soll";

            }
            return "";
        }
        /// <summary>
        /// Input labels for valsel 0-13, the same strings as the connections' Label; anything else
        /// returns an empty string.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
            case 0:return "enable";
            case 1:return "i reset";
            case 2:return "rampe";
            case 3:return "use holdback";
            case 4:return "Ist";
            case 5:return "Soll";
            case 6:return "Intervall";
            case 7:return "P";
            case 8:return "I";
            case 9:return "D";
            case 10:return "holdback";
            case 11:return "ramp";
            case 12:return "y min";
            case 13:return "y max";


            }
            return "";
        }

        /// <summary>
        /// Bool write to an input. Digital valsels set or clear their bit in DigiStateIn locally
        /// only, with no device write; WriteInValaue sends it. Numeric valsels store 1 or 0 through
        /// the property setter, which sends to the device when the value changes. Unknown valsels
        /// do nothing.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
            // The clear mask ~(1 << 0) is the int -2; unchecked, it becomes the ushort 0xFFFE and
            // clears only bit 0. For bit 3 the mask is 0xFFF7.
            case 0: if (val == true) { DigiStateIn |= (1 << 0); } else { DigiStateIn &= unchecked((ushort)~(1 << 0)); } break;
            case 1: if (val == true) { DigiStateIn |= (1 << 1); } else { DigiStateIn &= unchecked((ushort)~(1 << 1)); } break;
            case 2: if (val == true) { DigiStateIn |= (1 << 2); } else { DigiStateIn &= unchecked((ushort)~(1 << 2)); } break;
            case 3: if (val == true) { DigiStateIn |= (1 << 3); } else { DigiStateIn &= unchecked((ushort)~(1 << 3)); } break;
            // Numeric cases go through the setter, so a changed value reaches the device right
            // away, unlike the digital cases above.
            case 4: ist_var = val?1:0; break;
            case 5: soll_var = val?1:0; break;
            case 6: intervall_var = val?1:0; break;
            case 7: p_var = val?1:0; break;
            case 8: i_var = val?1:0; break;
            case 9: d_var = val?1:0; break;
            case 10: holdback_var = val?1:0; break;
            case 11: ramp_var = val?1:0; break;
            case 12: y_min_var = val?1:0; break;
            case 13: y_max_var = val?1:0; break;


            }
        }

        /// <summary>
        /// Int write: any nonzero value sets a digital bit, e.g. 5 sets it and 0 clears it. Values
        /// for float properties are converted to float, and ints above 16777216 can lose low digits
        /// in that conversion.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
            case 0: if (val != 0) { DigiStateIn |= (1 << 0); } else { DigiStateIn &= unchecked((ushort)~(1 << 0)); } break;
            case 1: if (val != 0) { DigiStateIn |= (1 << 1); } else { DigiStateIn &= unchecked((ushort)~(1 << 1)); } break;
            case 2: if (val != 0) { DigiStateIn |= (1 << 2); } else { DigiStateIn &= unchecked((ushort)~(1 << 2)); } break;
            case 3: if (val != 0) { DigiStateIn |= (1 << 3); } else { DigiStateIn &= unchecked((ushort)~(1 << 3)); } break;
            case 4: ist_var = val; break;
            case 5: soll_var = val; break;
            case 6: intervall_var = val; break;
            case 7: p_var = val; break;
            case 8: i_var = val; break;
            case 9: d_var = val; break;
            case 10: holdback_var = val; break;
            case 11: ramp_var = val; break;
            case 12: y_min_var = val; break;
            case 13: y_max_var = val; break;


            }

        }

        /// <summary>
        /// Float write: any nonzero value sets a digital bit, so 0.5 and -1 both set it. For
        /// intervall the cast truncates toward zero, e.g. 99.9 becomes 99, and only a changed
        /// result is then sent.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
            case 0: if (val != 0) { DigiStateIn |= (1 << 0); } else { DigiStateIn &= unchecked((ushort)~(1 << 0));}break;
            case 1: if (val != 0) { DigiStateIn |= (1 << 1); } else { DigiStateIn &= unchecked((ushort)~(1 << 1)); } break;
            case 2: if (val != 0) { DigiStateIn |= (1 << 2); } else { DigiStateIn &= unchecked((ushort)~(1 << 2)); } break;
            case 3: if (val != 0) { DigiStateIn |= (1 << 3); } else { DigiStateIn &= unchecked((ushort)~(1 << 3)); } break;
            case 4:ist_var =(float) val; break;
            case 5:soll_var =(float) val; break;
            // NaN, or a value outside the int range, gives an unspecified result in this unchecked
            // cast.
            case 6:intervall_var =(int) val; break;
            case 7:p_var =(float) val; break;
            case 8:i_var =(float) val; break;
            case 9:d_var =(float) val; break;
            case 10:holdback_var =(float) val; break;
            case 11:ramp_var =(float) val; break;
            case 12:y_min_var =(float) val; break;
            case 13:y_max_var =(float) val; break;


            }

        }

        /// <summary>
        /// Sends the current value of one input to the device, whether or not it changed. It waits
        /// up to 1000 ms for umsrBlock.DataUpdateLock, which is reached through the type, so every
        /// block contends for the same object. If the wait times out, it returns without sending.
        /// Numeric inputs go to Id * 200 plus their *_memaddr field; digital inputs are sent as the
        /// whole DigiStateIn at DigiStateInAddrOffset.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // The timeout keeps a long-held lock from blocking the caller indefinitely, at the
            // cost of a silently skipped write.
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            { //lock
                return;
            }
            try
            {

                byte[] ba = null;
                int memaddr = 0;

                switch (valsel)
                {
                    // All four digital valsels send the same DigiStateIn, so writing one bit also
                    // sends the current state of the other three. The length is the byte size of
                    // DigiStateIn's type.
                    case 0: ba = BitConverter.GetBytes(DigiStateIn); memaddr = DigiStateInAddrOffset; break;
                    case 1: ba = BitConverter.GetBytes(DigiStateIn); memaddr = DigiStateInAddrOffset; break;
                    case 2: ba = BitConverter.GetBytes(DigiStateIn); memaddr = DigiStateInAddrOffset; break;
                    case 3: ba = BitConverter.GetBytes(DigiStateIn); memaddr = DigiStateInAddrOffset; break;
                    // Numeric cases take the offset from the public *_memaddr fields, not from the
                    // literals the setters use.
                    case 4: ba = BitConverter.GetBytes(ist_var); memaddr = ist_var_memaddr; break;
                    case 5: ba = BitConverter.GetBytes(soll_var); memaddr = soll_var_memaddr; break;
                    case 6: ba = BitConverter.GetBytes(intervall_var); memaddr = intervall_var_memaddr; break;
                    case 7: ba = BitConverter.GetBytes(p_var); memaddr = p_var_memaddr; break;
                    case 8: ba = BitConverter.GetBytes(i_var); memaddr = i_var_memaddr; break;
                    case 9: ba = BitConverter.GetBytes(d_var); memaddr = d_var_memaddr; break;
                    case 10: ba = BitConverter.GetBytes(holdback_var); memaddr = holdback_var_memaddr; break;
                    case 11: ba = BitConverter.GetBytes(ramp_var); memaddr = ramp_var_memaddr; break;
                    case 12: ba = BitConverter.GetBytes(y_min_var); memaddr = y_min_var_memaddr; break;
                    case 13: ba = BitConverter.GetBytes(y_max_var); memaddr = y_max_var_memaddr; break;


                    // An unknown valsel leaves ba null, so nothing is sent, and the finally block
                    // still releases the lock.
                    default:
                        break;
                }

                // With no device or no commands nothing is sent, but the lock was still taken and
                // is released below.
                if ((ba != null) && (Device != null) && (Device.commands != null))
                {
                    // Id is cast to uint before multiplying, e.g. Id 4 with i_var at 88 gives 888.
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * (uint)200 + (uint)memaddr, (uint)ba.Length, ba);
                }
            }
            finally
            {
                // Exit only runs after a successful TryEnter, because the early return sits
                // outside the try.
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }


        }

        /// <summary>
        /// Bool view of outputs. Valsels 0-3 test DigiStateOut bits, 16-19 return the inverse of
        /// bit valsel - 16, and numeric outputs read true when nonzero. Example: DigiStateOut 5
        /// (binary 0101) gives true for 0, false for 16, false for 1 and true for 17.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
               
            case 0:val = ((DigiStateOut & (1 << 0)) != 0) ? true : false; return true;
            case 16:val = ((DigiStateOut & (1 << 0)) == 0) ? true : false; return true;
            case 1:val = ((DigiStateOut & (1 << 1)) != 0) ? true : false; return true;
            case 17:val = ((DigiStateOut & (1 << 1)) == 0) ? true : false; return true;
            case 2:val = ((DigiStateOut & (1 << 2)) != 0) ? true : false; return true;
            case 18:val = ((DigiStateOut & (1 << 2)) == 0) ? true : false; return true;
            case 3:val = ((DigiStateOut & (1 << 3)) != 0) ? true : false; return true;
            case 19:val = ((DigiStateOut & (1 << 3)) == 0) ? true : false; return true;
            // Numeric outputs read true for any nonzero value, e.g. e -0.5 gives true.
            case 34:val=y_var!= 0 ? true : false; return true;
            case 39:val=e_var!= 0 ? true : false; return true;
            case 40:val=pa_var!= 0 ? true : false; return true;
            case 41:val=ia_var!= 0 ? true : false; return true;
            case 42:val=da_var!= 0 ? true : false; return true;
            case 43:val=esum_var!= 0 ? true : false; return true;
            case 44:val=ramp_soll_var!= 0 ? true : false; return true;


            }
            return false;

        }
        /// <summary>
        /// Int view: a set bit gives 1 and its twin 0. Numeric outputs truncate toward zero, so y
        /// 49.8 gives 49.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                // The test is written the other way round from the bool overload, but the results
                // agree: with bit 0 set, valsel 0 gives 1 and valsel 16 gives 0.
                case 0: val = ((DigiStateOut & (1 << 0)) == 0) ? 0 : 1; return true;
                case 16: val = ((DigiStateOut & (1 << 0)) != 0) ? 0 : 1; return true;
                case 1: val = ((DigiStateOut & (1 << 1)) == 0) ? 0 : 1; return true;
                case 17: val = ((DigiStateOut & (1 << 1)) != 0) ? 0 : 1; return true;
                case 2: val = ((DigiStateOut & (1 << 2)) == 0) ? 0 : 1; return true;
                case 18: val = ((DigiStateOut & (1 << 2)) != 0) ? 0 : 1; return true;
                case 3: val = ((DigiStateOut & (1 << 3)) == 0) ? 0 : 1; return true;
                case 19: val = ((DigiStateOut & (1 << 3)) != 0) ? 0 : 1; return true;
            case 34:val=(int) y_var; return true;
            case 39:val=(int) e_var; return true;
            case 40:val=(int) pa_var; return true;
            case 41:val=(int) ia_var; return true;
            case 42:val=(int) da_var; return true;
            case 43:val=(int) esum_var; return true;
            case 44:val=(int) ramp_soll_var; return true;


            }
            return false;
        }

        /// <summary>
        /// Float view with the same bit rules; numeric outputs are returned as stored.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & (1 << 0)) != 0 ? 1f : 0f; return true;
                case 16: val = (DigiStateOut & (1 << 0)) != 0 ? 0f : 1f; return true;
                case 1: val = (DigiStateOut & (1 << 1)) != 0 ? 1f : 0f; return true;
                case 17: val = (DigiStateOut & (1 << 1)) != 0 ? 0f : 1f; return true;
                case 2: val = (DigiStateOut & (1 << 2)) != 0 ? 1f : 0f; return true;
                case 18: val = (DigiStateOut & (1 << 2)) != 0 ? 0f : 1f; return true;
                case 3: val = (DigiStateOut & (1 << 3)) != 0 ? 1f : 0f; return true;
                case 19: val = (DigiStateOut & (1 << 3)) != 0 ? 0f : 1f; return true;
            case 34:val=(float) y_var; return true;
            case 39:val=(float) e_var; return true;
            case 40:val=(float) pa_var; return true;
            case 41:val=(float) ia_var; return true;
            case 42:val=(float) da_var; return true;
            case 43:val=(float) esum_var; return true;
            case 44:val=(float) ramp_soll_var; return true;


            }
            return false;
        }

        /// <summary>
        /// Output types: the eight digital valsels are dig_type and the seven numeric ones float.
        /// Anything else, including the input numbers 4-13, returns No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
            case 0:return BlockConnectionDataTyp.dig_type;
            case 16:return BlockConnectionDataTyp.dig_type;
            case 1:return BlockConnectionDataTyp.dig_type;
            case 17:return BlockConnectionDataTyp.dig_type;
            case 2:return BlockConnectionDataTyp.dig_type;
            case 18:return BlockConnectionDataTyp.dig_type;
            case 3:return BlockConnectionDataTyp.dig_type;
            case 19:return BlockConnectionDataTyp.dig_type;
            case 34:return BlockConnectionDataTyp.float_type;
            case 39:return BlockConnectionDataTyp.float_type;
            case 40:return BlockConnectionDataTyp.float_type;
            case 41:return BlockConnectionDataTyp.float_type;
            case 42:return BlockConnectionDataTyp.float_type;
            case 43:return BlockConnectionDataTyp.float_type;
            case 44:return BlockConnectionDataTyp.float_type;


            }
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// The digital indices report dig_type, the numeric inputs 4-13 their connection type
        /// (Intervall at 6 int, the others float). Every other valsel returns No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
            case 0:return BlockConnectionDataTyp.dig_type;
            case 16:return BlockConnectionDataTyp.dig_type;
            case 1:return BlockConnectionDataTyp.dig_type;
            case 17:return BlockConnectionDataTyp.dig_type;
            case 2:return BlockConnectionDataTyp.dig_type;
            case 18:return BlockConnectionDataTyp.dig_type;
            case 3:return BlockConnectionDataTyp.dig_type;
            case 19:return BlockConnectionDataTyp.dig_type;
            case 6:return BlockConnectionDataTyp.int_type;
            case 4: case 5: case 7: case 8: case 9: case 10: case 11: case 12: case 13:return BlockConnectionDataTyp.float_type;


            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Shows y_var rounded to MetaInfo.Format digits, which SetDefaults sets to 3, so 42.12345
        /// becomes 42.123. Math.Round uses banker's rounding for exact midpoints and throws for a
        /// digit count outside 0 to 15. ToString follows the current culture, so the decimal
        /// separator may be a comma.
        /// </summary>
        public override string GetBlockValueText()
        {
            return Math.Round((double)y_var, MetaInfo.Format).ToString();
        }
    }
}
