/*
 * Models one state-variable function block of a device as a client-side object whose fields mirror
 * a fixed region of the block's memory. The connection and description objects declare ten inputs,
 * twenty-three outputs and nine text settings with their memory offsets, and InitConnektionLists
 * gathers them into the arrays the base class exposes. InitBlockDetails and BlockDataDetailsUpdate
 * read the region from a device byte array, and GetBlockDetails writes it back in the same order.
 * The property setters hand single changed values to address Id * 200 + offset. The selector-based
 * Get/Set methods map connection indices onto bits of DigiStateIn, DigiStateOut and the integer
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using static System.Console;
using valleLia.Tools;
using valleLia.umsrSystem;
namespace valleLia.Blocks
{
    /// <summary>
    /// Each instance stands for one block on a device. Inherited members such as Id, Device,
    /// DigiStateIn, DigiStateOut, Status and MetaInfo carry its identity and its packed digital
    /// states. This class adds the field layout, the typed connection objects and the selector
    /// mappings. The connection objects are created by property initializers, which run before any
    /// constructor body, so SetDefaults and InitConnektionLists can use them without null checks.
    /// </summary>
    public class umsrBlock_Zustandsautomat_Zustandsvariable_S : umsrBlock
    {
        /// <summary>
        /// Backing value of setstate_var, which is also input selector 9 and lives at device offset
        /// 68. InitBlockDetails and BlockDataDetailsUpdate assign these private fields directly, so
        /// values loaded from the device do not pass through the setters and are not sent straight
        /// back.
        /// </summary>
        private int _setstate_var = 0;
        /// <summary>
        /// Backing value of statenr_var (offset 72, output selector 33). It starts at 0, the value
        /// SetDefaults assigns, so that assignment on a new object returns early without a device
        /// call or notification.
        /// </summary>
        private int _statenr_var = 0;
        private int _statebit_var = 0;
        /// <summary>
        /// Backing values of prestatenr_var (offset 80, selector 35) and, on the next line,
        /// prestatebin_var (offset 84, selector 36). Together with statenr and statebit they are
        /// the four integer outputs that GetConValue reports.
        /// </summary>
        private int _prestatenr_var = 0;
        private int _prestatebin_var = 0;
        /// <summary>
        /// Adds one block-specific status text: code 0x10 yields this block's function-unavailable
        /// resource string. Every other code, 0 included, is left to the base implementation, so a
        /// new code for this block needs its own branch here before the fall-through.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
             if (code == 0x10)
             {
                return valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__Status_FUNCTION_UNAVAILABLE;
             }
             else
             {
               // Codes this block does not handle are resolved by the base class, which keeps the
               // common status texts in one place.
               return base.GetInitStatusDescription(code);
             }
        }
        /// <summary>
        /// Digitaleingang:
        /// Debugmeldung aktivieren / deaktivieren 
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "1",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__din__ENABLE_Desc
            ,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable"
            ,
            conection_mem_offset_addr = 178,
            var_mem_offset_addr = 60
            ,
            ConID = 0
        };
        //Definierte Standardverbindung
        public override Boolean HasEnableFunctionIn { get; set; } = true;
        /// <summary>
        /// Digitaleingang:
        /// Setzt den internen Status des Zustandsspeichers im  nächsten Taktzyklus auf den mit  "Set_State_1“  angegebenen  Status . Danach entsprechend logisch wie "SETSTATE"
        /// </summary>
        public umsrBlockConnection Set_State_1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__din__SET_STATE_1_Desc
            ,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Set_State_1_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "Set State 1"
            ,
            conection_mem_offset_addr = 180,
            var_mem_offset_addr = 60
            ,
            ConID = 1
        };
        /// <summary>
        /// Digitaleingang:
        /// Setzt den internen Status des Zustandsspeichers im  nächsten Taktzyklus auf den mit  "Set_State_2“  angegebenen  Status . Danach entsprechend logisch wie "SETSTATE"
        /// </summary>
        public umsrBlockConnection Set_State_2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__din__SET_STATE_2_Desc
            ,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "Set_State_2_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "Set State 2"
            ,
            conection_mem_offset_addr = 182,
            var_mem_offset_addr = 60
            ,
            ConID = 2
        };
        /// <summary>
        /// Digitaleingang:
        /// Setzt den internen Status des Zustandsspeichers im  nächsten Taktzyklus auf den mit  "Set_State_3“  angegebenen  Status . Danach entsprechend logisch wie "SETSTATE"
        /// </summary>
        public umsrBlockConnection Set_State_3_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__din__SET_STATE_3_Desc
            ,
            ShowDiagramLine = false
            ,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "Set_State_3_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "Set State 3"
            ,
            conection_mem_offset_addr = 184,
            var_mem_offset_addr = 60
            ,
            ConID = 3
        };
        /// <summary>
        /// Digitaleingang:
        /// Setzt den internen Status des Zustandsspeichers im  nächsten Taktzyklus auf den mit  "Set_State_4“  angegebenen  Status . Danach entsprechend logisch wie "SETSTATE"
        /// </summary>
        public umsrBlockConnection Set_State_4_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__din__SET_STATE_4_Desc
            ,
            ShowDiagramLine = false
            ,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit4",
            BindingConnectionVar = "Set_State_4_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "Set State 4"
            ,
            conection_mem_offset_addr = 186,
            var_mem_offset_addr = 60
            ,
            ConID = 4
        };
        /// <summary>
        /// Digitaleingang:
        /// Setzt den internen Status des Zustandsspeichers im  nächsten Taktzyklus auf den mit  "Set_State_5“  angegebenen  Status . Danach entsprechend logisch wie "SETSTATE"
        /// </summary>
        public umsrBlockConnection Set_State_5_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__din__SET_STATE_5_Desc
            ,
            ShowDiagramLine = false
            ,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit5",
            BindingConnectionVar = "Set_State_5_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "Set State 5"
            ,
            conection_mem_offset_addr = 188,
            var_mem_offset_addr = 60
            ,
            ConID = 5
        };
        /// <summary>
        /// Digitaleingang:
        /// Setzt den internen Status des Zustandsspeichers im  nächsten Taktzyklus auf den mit  "Set_State_6“  angegebenen  Status . Danach entsprechend logisch wie "SETSTATE"
        /// </summary>
        public umsrBlockConnection Set_State_6_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__din__SET_STATE_6_Desc
            ,
            ShowDiagramLine = false
            ,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit6",
            BindingConnectionVar = "Set_State_6_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "Set State 6"
            ,
            conection_mem_offset_addr = 190,
            var_mem_offset_addr = 60
            ,
            ConID = 6
        };
        /// <summary>
        /// Digitaleingang:
        /// Setzt den internen Status des Zustandsspeichers im  nächsten Taktzyklus auf den mit  "Set_State_7“  angegebenen  Status . Danach entsprechend logisch wie "SETSTATE"
        /// </summary>
        public umsrBlockConnection Set_State_7_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__din__SET_STATE_7_Desc
            ,
            ShowDiagramLine = false
            ,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit7",
            BindingConnectionVar = "Set_State_7_Connection",
            InIndex = 7,
            IsIn = true,
            Label = "Set State 7"
            ,
            conection_mem_offset_addr = 192,
            var_mem_offset_addr = 60
            ,
            ConID = 7
        };
        /// <summary>
        /// Digitaleingang:
        /// Setzt den internen Status des Zustandsspeichers im  nächsten Taktzyklus auf den mit  "Set_State_8“  angegebenen  Status . Danach entsprechend logisch wie "SETSTATE"
        /// </summary>
        public umsrBlockConnection Set_State_8_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__din__SET_STATE_8_Desc
            ,
            ShowDiagramLine = false
            ,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit8",
            BindingConnectionVar = "Set_State_8_Connection",
            InIndex = 8,
            IsIn = true,
            Label = "Set State 8"
            ,
            conection_mem_offset_addr = 194,
            var_mem_offset_addr = 60
            ,
            ConID = 8
        };
        /// <summary>
        /// Analogeingang:
        /// Bei der Flagge "setState" (bspw. im Funktionsblock "Zustandsvariable") wird der interne Status des Zustandsspeichers im nächsten Taktzyklus auf den mit "setState" angegebenen Status gesetzt. Bei der Flagge "modelState" (bspw. im Funktionsblock "Zustandswort") wird der interne Status auf den im nächsten Taktzyklus an den Eingängen anliegenden Betriebzustand gesetzt. Die Zustandsumschaltung erfolgt unabhängig vom eingestellten Verarbeitungsstatus, lediglich die Fehlerkriterien des Bausteins sind dabei zu berücksichtigen.
        /// </summary>
        public umsrBlockConnection Setstate_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false
            ,
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__nin__SETSTATE__Desc
            ,
            BindingVar = "setstate_var",
            BindingConnectionVar = "Setstate_Connection",
            InIndex = 9,
            IsIn = true,
            Label = "setState"
            ,
            conection_mem_offset_addr = 196,
            var_mem_offset_addr = 68
            ,
            ConID = 32
        };
        /// <summary>
        /// Integer-Ausgang:
        /// ID des Funktionsblocks, wobei der Wert der ID abhängig vom Funktionsblock ist.
        /// </summary>
        public umsrBlockConnection BlockId_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.intBlockID_type,
            BindingConnectionVar = "BlockId_OutConnection",
            Desc = "Gibt die Id des Blocks.",
            BindingVar = "Id",
            InIndex = 100,
            IsIn = true,
            Label = "Block-Id"
        };
        /// <summary>
        /// Digitalausgang:
        /// Meldung, dass der Funktionsblock einen anderen Status angenommen hat.
        ///
        /// "0": Der Funktionsblock hat einen neuen Status angenommen.
        /// "1": Der Funktionsblock ist im gleichen Status wie im vorangegangenen Rechenzyklus.
        ///
        /// </summary>
        public umsrBlockConnection Change_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__CHANGE_Desc
            ,
            BindingVar = "DigiStateOut_Bit0",
            ImpulsOut = true,
            BindingConnectionVar = "Change_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "change"
            ,
            var_mem_offset_addr = 60
            ,
            ConID = 0
        };
        /// <summary>
        /// Digitalausgang:
        /// Invertiert: Meldung, dass der Funktionsblock einen anderen Status angenommen hat.
        ///
        /// "1": Der Funktionsblock hat einen neuen Status angenommen.
        /// "0": Der Funktionsblock ist im gleichen Status wie im vorangegangenen Rechenzyklus.
        ///
        /// </summary>
        public umsrBlockConnection NotChange_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__CHANGE_Desc
            ,
            ShowDiagramLine = false
            ,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotChange_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = ""
            ,
            var_mem_offset_addr = 60
            ,
            ConID = 16
        };
        /// <summary>
        /// Digitalausgang:
        /// Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        public umsrBlockConnection Is_State_1_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_1_Desc
            ,
            ShowDiagramLine = false
            ,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "Is_State_1_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "Is State 1"
            ,
            var_mem_offset_addr = 60
            ,
            ConID = 1
        };
        /// <summary>
        /// Digitalausgang:
        /// Invertiert: Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        public umsrBlockConnection NotIs_State_1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_1_Desc
            ,
            ShowDiagramLine = false
            ,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotIs_State_1_OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = ""
            ,
            var_mem_offset_addr = 60
            ,
            ConID = 17
        };
        /// <summary>
        /// Digitalausgang:
        /// Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        public umsrBlockConnection Is_State_2_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_2_Desc
            ,
            ShowDiagramLine = false
            ,
            BindingVar = "DigiStateOut_Bit2",
            BindingConnectionVar = "Is_State_2_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label = "Is State 2"
            ,
            var_mem_offset_addr = 60
            ,
            ConID = 2
        };
        /// <summary>
        /// Digitalausgang:
        /// Invertiert: Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        public umsrBlockConnection NotIs_State_2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_2_Desc
            ,
            ShowDiagramLine = false
            ,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit18",
            BindingConnectionVar = "NotIs_State_2_OutConnection",
            CanInSet = true,
            InIndex = 18,
            IsIn = false,
            Label = ""
            ,
            var_mem_offset_addr = 60
            ,
            ConID = 18
        };
        /// <summary>
        /// Digitalausgang:
        /// Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        public umsrBlockConnection Is_State_3_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_3_Desc
            ,
            ShowDiagramLine = false
            ,
            BindingVar = "DigiStateOut_Bit3",
            BindingConnectionVar = "Is_State_3_OutConnection",
            InIndex = 3,
            IsIn = false,
            Label = "Is State 3"
            ,
            var_mem_offset_addr = 60
            ,
            ConID = 3
        };
        /// <summary>
        /// Digitalausgang:
        /// Invertiert: Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        public umsrBlockConnection NotIs_State_3_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_3_Desc
            ,
            ShowDiagramLine = false
            ,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit19",
            BindingConnectionVar = "NotIs_State_3_OutConnection",
            CanInSet = true,
            InIndex = 19,
            IsIn = false,
            Label = ""
            ,
            var_mem_offset_addr = 60
            ,
            ConID = 19
        };
        /// <summary>
        /// Digitalausgang:
        /// Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        public umsrBlockConnection Is_State_4_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_4_Desc
            ,
            ShowDiagramLine = false
            ,
            BindingVar = "DigiStateOut_Bit4",
            BindingConnectionVar = "Is_State_4_OutConnection",
            InIndex = 4,
            IsIn = false,
            Label = "Is State 4"
            ,
            var_mem_offset_addr = 60
            ,
            ConID = 4
        };
        /// <summary>
        /// Digitalausgang:
        /// Invertiert: Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        public umsrBlockConnection NotIs_State_4_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_4_Desc
            ,
            ShowDiagramLine = false
            ,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit20",
            BindingConnectionVar = "NotIs_State_4_OutConnection",
            CanInSet = true,
            InIndex = 20,
            IsIn = false,
            Label = ""
            ,
            var_mem_offset_addr = 60
            ,
            ConID = 20
        };
        /// <summary>
        /// Digitalausgang:
        /// Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        public umsrBlockConnection Is_State_5_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_5_Desc
            ,
            ShowDiagramLine = false
            ,
            BindingVar = "DigiStateOut_Bit5",
            BindingConnectionVar = "Is_State_5_OutConnection",
            InIndex = 5,
            IsIn = false,
            Label = "Is State 5"
            ,
            var_mem_offset_addr = 60
            ,
            ConID = 5
        };
        /// <summary>
        /// Digitalausgang:
        /// Invertiert: Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        public umsrBlockConnection NotIs_State_5_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_5_Desc
            ,
            ShowDiagramLine = false
            ,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit21",
            BindingConnectionVar = "NotIs_State_5_OutConnection",
            CanInSet = true,
            InIndex = 21,
            IsIn = false,
            Label = ""
            ,
            var_mem_offset_addr = 60
            ,
            ConID = 21
        };
        /// <summary>
        /// Digitalausgang:
        /// Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        public umsrBlockConnection Is_State_6_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_6_Desc
            ,
            ShowDiagramLine = false
            ,
            BindingVar = "DigiStateOut_Bit6",
            BindingConnectionVar = "Is_State_6_OutConnection",
            InIndex = 6,
            IsIn = false,
            Label = "Is State 6"
            ,
            var_mem_offset_addr = 60
            ,
            ConID = 6
        };
        /// <summary>
        /// Digitalausgang:
        /// Invertiert: Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        public umsrBlockConnection NotIs_State_6_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_6_Desc
            ,
            ShowDiagramLine = false
            ,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit22",
            BindingConnectionVar = "NotIs_State_6_OutConnection",
            CanInSet = true,
            InIndex = 22,
            IsIn = false,
            Label = ""
            ,
            var_mem_offset_addr = 60
            ,
            ConID = 22
        };
        /// <summary>
        /// Digitalausgang:
        /// Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        public umsrBlockConnection Is_State_7_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_7_Desc
            ,
            ShowDiagramLine = false
            ,
            BindingVar = "DigiStateOut_Bit7",
            BindingConnectionVar = "Is_State_7_OutConnection",
            InIndex = 7,
            IsIn = false,
            Label = "Is State 7"
            ,
            var_mem_offset_addr = 60
            ,
            ConID = 7
        };
        /// <summary>
        /// Digitalausgang:
        /// Invertiert: Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        public umsrBlockConnection NotIs_State_7_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_7_Desc
            ,
            ShowDiagramLine = false
            ,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit23",
            BindingConnectionVar = "NotIs_State_7_OutConnection",
            CanInSet = true,
            InIndex = 23,
            IsIn = false,
            Label = ""
            ,
            var_mem_offset_addr = 60
            ,
            ConID = 23
        };
        /// <summary>
        /// Digitalausgang:
        /// Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        public umsrBlockConnection Is_State_8_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_8_Desc
            ,
            ShowDiagramLine = false
            ,
            BindingVar = "DigiStateOut_Bit8",
            BindingConnectionVar = "Is_State_8_OutConnection",
            InIndex = 8,
            IsIn = false,
            Label = "Is State 8"
            ,
            var_mem_offset_addr = 60
            ,
            ConID = 8
        };
        /// <summary>
        /// Digitalausgang:
        /// Invertiert: Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        public umsrBlockConnection NotIs_State_8_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__dout__IS_STATE_8_Desc
            ,
            ShowDiagramLine = false
            ,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit24",
            BindingConnectionVar = "NotIs_State_8_OutConnection",
            CanInSet = true,
            InIndex = 24,
            IsIn = false,
            Label = ""
            ,
            var_mem_offset_addr = 60
            ,
            ConID = 24
        };
        /// <summary>
        /// Analogausgang:
        /// Nummer des aktuellen Status (beginnend bei 0)
        /// </summary>
        public umsrBlockConnection Statenr_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Statenr_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__nout__STATENR__Desc
            ,
            BindingVar = "statenr_var",
            InIndex = 33,
            IsIn = true,
            Label = "stateNr"
            ,
            var_mem_offset_addr = 72
            ,
            ConID = 33
        };
        /// <summary>
        /// Analogausgang:
        /// Status des aktuellen Zustandswortes.
        /// </summary>
        public umsrBlockConnection Statebit_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.intBin_type,
            DefaultValue = "0",
            BindingConnectionVar = "Statebit_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__nout__STATEBIT__Desc
            ,
            ShowDiagramLine = false
            ,
            BindingVar = "statebit_var",
            InIndex = 34,
            IsIn = true,
            Label = "stateBit"
            ,
            var_mem_offset_addr = 76
            ,
            ConID = 34
        };
        /// <summary>
        /// Analogausgang:
        /// Nummer des vorherigen Status (beginnend bei 0)
        /// </summary>
        public umsrBlockConnection Prestatenr_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Prestatenr_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__nout__PRESTATENR__Desc
            ,
            ShowDiagramLine = false
            ,
            BindingVar = "prestatenr_var",
            InIndex = 35,
            IsIn = true,
            Label = "preStateNr"
            ,
            var_mem_offset_addr = 80
            ,
            ConID = 35
        };
        /// <summary>
        /// Analogausgang:
        /// Status des vorherigen Zustandswortes.
        /// </summary>
        public umsrBlockConnection Prestatebin_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.intBin_type,
            DefaultValue = "0",
            BindingConnectionVar = "Prestatebin_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__nout__PRESTATEBIN__Desc
            ,
            ShowDiagramLine = false
            ,
            BindingVar = "prestatebin_var",
            InIndex = 36,
            IsIn = true,
            Label = "preStateBin"
            ,
            var_mem_offset_addr = 84
            ,
            ConID = 36
        };
        /// <summary>
        /// Beschreibungsvariable :
        /// Leer
        /// </summary>
        public umsrInternVarDesc Cstate_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.text_type_10,
            DefaultValue = "0",
            BindingConnectionVar = "Cstate_InternVarDesc",
            Desc = "",
            BindingVar = "cstate_var",
            CanEdit = false,
            Label = "cState"
        };

        /// <summary>
        /// Beschreibungsvariable :
        /// Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </summary>
        public umsrInternVarDesc State1_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.text_type_10,
            DefaultValue = "0",
            BindingConnectionVar = "State1_InternVarDesc",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE1__Desc
            ,
            BindingVar = "state1_var",
            CanEdit = true,
            Label = "State1"
        };

        /// <summary>
        /// Beschreibungsvariable :
        /// Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </summary>
        public umsrInternVarDesc State2_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.text_type_10,
            DefaultValue = "0",
            BindingConnectionVar = "State2_InternVarDesc",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE2__Desc
            ,
            BindingVar = "state2_var",
            CanEdit = true,
            Label = "State2"
        };

        /// <summary>
        /// Beschreibungsvariable :
        /// Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </summary>
        public umsrInternVarDesc State3_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.text_type_10,
            DefaultValue = "0",
            BindingConnectionVar = "State3_InternVarDesc",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE3__Desc
            ,
            BindingVar = "state3_var",
            CanEdit = true,
            Label = "State3"
        };

        /// <summary>
        /// Beschreibungsvariable :
        /// Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </summary>
        public umsrInternVarDesc State4_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.text_type_10,
            DefaultValue = "0",
            BindingConnectionVar = "State4_InternVarDesc",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE4__Desc
            ,
            BindingVar = "state4_var",
            CanEdit = true,
            Label = "State4"
        };

        /// <summary>
        /// Beschreibungsvariable :
        /// Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </summary>
        public umsrInternVarDesc State5_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.text_type_10,
            DefaultValue = "0",
            BindingConnectionVar = "State5_InternVarDesc",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE5__Desc
            ,
            BindingVar = "state5_var",
            CanEdit = true,
            Label = "State5"
        };

        /// <summary>
        /// Beschreibungsvariable :
        /// Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </summary>
        public umsrInternVarDesc State6_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.text_type_10,
            DefaultValue = "0",
            BindingConnectionVar = "State6_InternVarDesc",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE6__Desc
            ,
            BindingVar = "state6_var",
            CanEdit = true,
            Label = "State6"
        };

        /// <summary>
        /// Beschreibungsvariable :
        /// Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </summary>
        public umsrInternVarDesc State7_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.text_type_10,
            DefaultValue = "0",
            BindingConnectionVar = "State7_InternVarDesc",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE7__Desc
            ,
            BindingVar = "state7_var",
            CanEdit = true,
            Label = "State7"
        };

        /// <summary>
        /// Beschreibungsvariable :
        /// Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </summary>
        public umsrInternVarDesc State8_InternVarDesc { get; set; } = new umsrInternVarDesc()
        {
            DataType = BlockConnectionDataTyp.text_type_10,
            DefaultValue = "0",
            BindingConnectionVar = "State8_InternVarDesc",
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__setting__STATE8__Desc
            ,
            BindingVar = "state8_var",
            CanEdit = true,
            Label = "State8"
        };
        /// <summary>
        /// Offsets of the data fields inside the block's address range; a setter adds its offset to
        /// Id * 200 to form the write address. The five 4-byte integers occupy 68..87, and nine
        /// 10-byte text slots follow at 88..177. Of these fields only setstate_var_memaddr is read
        /// in this class, by WriteInValaue. The property setters repeat the numbers as literals, so
        /// an offset changed here has to be changed in its setter as well.
        /// </summary>
        public int setstate_var_memaddr = 68;
        public int statenr_var_memaddr = 72;
        public int statebit_var_memaddr = 76;
        public int prestatenr_var_memaddr = 80;
        /// <summary>
        /// 84 + 4 = 88, which is where the first text slot, cstate, begins, so the integer fields
        /// and the text slots form one contiguous run.
        /// </summary>
        public int prestatebin_var_memaddr = 84;
        /// <summary>
        /// Each text field starts with its own label text. SetDefaults assigns the same strings, so
        /// on a new object those assignments match, return early and send nothing.
        /// </summary>
        private string _cstate_var = "cState";
        /// <summary>
        /// Each text slot is 10 bytes wide. State-name slot k (1..8) starts at 98 + 10 * (k - 1),
        /// so State5 is at 138 and State8 at 168.
        /// </summary>
        public int cstate_var_memaddr = 88;
        private string _state1_var = "State1";
        public int state1_var_memaddr = 98;
        private string _state2_var = "State2";
        public int state2_var_memaddr = 108;
        private string _state3_var = "State3";
        public int state3_var_memaddr = 118;
        private string _state4_var = "State4";
        public int state4_var_memaddr = 128;
        private string _state5_var = "State5";
        public int state5_var_memaddr = 138;
        private string _state6_var = "State6";
        public int state6_var_memaddr = 148;
        private string _state7_var = "State7";
        public int state7_var_memaddr = 158;
        private string _state8_var = "State8";
        /// <summary>
        /// The last slot covers 168..177. The next byte, 178, is where the input connection pairs
        /// (BlockId, ValSel) start: two bytes per input, from Enable at 178..179 up to the setState
        /// pair at 196..197. These match the conection_mem_offset_addr values of the input
        /// connections, for example Set State 4 at 178 + 2 * 4 = 186.
        /// </summary>
        public int state8_var_memaddr = 168;
        /// <summary>
        /// Konstruktor der Klasse
        /// </summary>
        /// <param name="dev">Zugehöriges Branotro-Device</param>        
        public umsrBlock_Zustandsautomat_Zustandsvariable_S(umsrDevice dev) : base(dev)
        {

            // Fills metadata, default values and the connection lists. The initial backing fields
            // already equal the defaults, so none of the field-property assignments in SetDefaults
            // reach the device on a new object.
            SetDefaults();

        }

        /// <summary>
        /// Konstruktor der Klasse
        /// </summary>
        /// <param name="dev">Zugehöriges Branotro-Device</param>
        /// <param name="id">Block Id</param>
        public umsrBlock_Zustandsautomat_Zustandsvariable_S(umsrDevice dev, byte id, Int32 ExtCode = 0)
            : base(dev)
        {
            // Id is set before SetDefaults because every field setter computes its device address
            // from Id. A default that differed from its field would otherwise be written at the
            // address of whatever Id held before.
            Id = id;
            SetDefaults();
            // SetDefaults already ran InitByExtCode with the previous ExtCode. Assigning the code
            // and calling InitByExtCode again lets it act on the value passed in.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Builds the block from bytes read from the device. Defaults come first and BlockInit runs
        /// after them, so values loaded from the array are not overwritten by SetDefaults
        /// afterwards.
        /// </summary>
        public umsrBlock_Zustandsautomat_Zustandsvariable_S(umsrDevice dev, byte id, byte[] ba)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            // BlockInit receives the id and the raw block bytes. InitBlockDetails is the override
            // in this class that parses this block's part of such an array.
            BlockInit(id, ba);
            // InitByExtCode runs once more after BlockInit, so it works on the state BlockInit
            // left rather than on the defaults.
            InitByExtCode();
        }


        /// <summary>
        /// Resets the block to its catalogue identity and initial values: metadata, parameter,
        /// digital inputs, the integer and text fields, and then the connection lists. It is public
        /// and overridable, so it can also be called on a live object. In that case each field
        /// property whose value differs from its default is written to the device through its
        /// setter.
        /// </summary>
        public override void SetDefaults()
        {
            DataLength = 118;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
            BlockName = valleLia.Resources.API_Strings.BFGroup__zustandsautomat__Name;
            BlockLabel = "St";
            BlockDesc = valleLia.Resources.API_Strings.BFGroup__zustandsautomat__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_ZUSTANDSVARIABLE_S;
            Name = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__Name;
            Desc = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__Desc;
            // BlockLabel "St" and Label "sZVar" are literal strings, not resource lookups, unlike
            // the names and descriptions around them, so they stay the same in every language.
            Label = "sZVar";
            SymbolFile = @"block_image2/statevar.png";
            SymbolFileOrg = @"block_image2/statevar.png";
            ValueVataTyp = 0;
            //Metainformationen setzen
            #region Block Metainformation
            MetaInfo.Format = 0;
            // MetaInfo gets the localized default name, position 0,0, height 100, an empty unit
            // and Setting 0xFFFF.
            MetaInfo.Name = valleLia.Resources.API_Strings.BF_zustandsautomat__ZUSTANDSVARIABLE_S__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;
            #endregion
            // Param starts at 1.
            Param = 1;
            // AllPropertychanged is called only when ParamBitField is not null; the
            // null-conditional call skips it silently otherwise, so SetDefaults works before that
            // object exists.
            ParamBitField?.AllPropertychanged();

            DigiStateIn = 0;

            DigiStateIn = 0; // Kein Debug
            DigiStateIn |= 0x0001;//Den Block aktivieren, sonst ist er nicht rechenbereit
            // The integer outputs and setState go back to 0. These are property assignments: a
            // value equal to its backing field returns early; otherwise the new value goes to
            // umsr_BlockSetBlockConfig when Device and its commands exist.
            setstate_var = 0;
            statenr_var = 0;
            statebit_var = 0;
            prestatenr_var = 0;
            prestatebin_var = 0;
            // Each text field is reset to its own label. On a live object whose names were
            // changed, the setter writes the label plus a NUL, for example "cState\0", 7 bytes at
            // offset 88.
            cstate_var = "cState";
            state1_var = "State1";
            state2_var = "State2";
            state3_var = "State3";
            state4_var = "State4";
            state5_var = "State5";
            state6_var = "State6";
            state7_var = "State7";
            state8_var = "State8";

            // Rebuilds the connection arrays and resets every input's source to BlockId 0xff,
            // ValSel 0. A call to SetDefaults therefore also drops any wiring that was loaded
            // earlier.
            InitConnektionLists();
            // InitByExtCode runs last, once the lists and values exist, with whatever
            // MetaInfo.ExtCode holds at that moment.
            InitByExtCode();
        }
        /// <summary>
        /// Blockdetails vom Gerät Initalisieren
        /// </summary>
        /// <param name="id">Id des Blockes</param>
        /// <param name="ba">Byte[] vom Gerät</param>
        /// <param name="pos">Startposition nach Status-Byte</param>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Parses this block's detail bytes in device order: five 32-bit integers, nine 10-byte
            // text slots, then ten two-byte connection pairs, 130 bytes in all, leaving pos just
            // past them. With pos = 1 on entry, the integers span 1..20, the texts 21..110 and the
            // pairs 111..130, and pos ends at 131. Values go straight into the backing fields, so
            // nothing is written back and no change notification is raised. An array that is too
            // short makes a read throw, and the fields read before that point keep their new
            // values.
            this._setstate_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            this._statenr_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            this._statebit_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            this._prestatenr_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            this._prestatebin_var = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            // Each text slot advances pos by exactly 10 bytes whatever the text's length, so a
            // short name does not shift the fields that follow it.
            this._cstate_var = StringTools.GetNullTerminatedString(ba, pos, 10);
            pos = pos + 10;
            this._state1_var = StringTools.GetNullTerminatedString(ba, pos, 10);
            pos = pos + 10;
            this._state2_var = StringTools.GetNullTerminatedString(ba, pos, 10);
            pos = pos + 10;
            this._state3_var = StringTools.GetNullTerminatedString(ba, pos, 10);
            pos = pos + 10;
            this._state4_var = StringTools.GetNullTerminatedString(ba, pos, 10);
            pos = pos + 10;
            this._state5_var = StringTools.GetNullTerminatedString(ba, pos, 10);
            pos = pos + 10;
            this._state6_var = StringTools.GetNullTerminatedString(ba, pos, 10);
            pos = pos + 10;
            this._state7_var = StringTools.GetNullTerminatedString(ba, pos, 10);
            pos = pos + 10;
            this._state8_var = StringTools.GetNullTerminatedString(ba, pos, 10);
            // pos now sits 110 bytes after its entry value, at the first connection pair.
            pos = pos + 10;

            // Zeiger für die Konverter Konnektion
            Enable_Connection.BlockId = ba[pos]; pos = pos + 1;
            // Each input's pair is its source BlockId followed by ValSel, in the inputs' InIndex
            // order 0..9, the same order in which GetBlockDetails writes them.
            Enable_Connection.ValSel = ba[pos]; pos = pos + 1;

            Set_State_1_Connection.BlockId = ba[pos]; pos = pos + 1;
            Set_State_1_Connection.ValSel = ba[pos]; pos = pos + 1;

            Set_State_2_Connection.BlockId = ba[pos]; pos = pos + 1;
            Set_State_2_Connection.ValSel = ba[pos]; pos = pos + 1;

            Set_State_3_Connection.BlockId = ba[pos]; pos = pos + 1;
            Set_State_3_Connection.ValSel = ba[pos]; pos = pos + 1;

            Set_State_4_Connection.BlockId = ba[pos]; pos = pos + 1;
            Set_State_4_Connection.ValSel = ba[pos]; pos = pos + 1;

            Set_State_5_Connection.BlockId = ba[pos]; pos = pos + 1;
            Set_State_5_Connection.ValSel = ba[pos]; pos = pos + 1;

            Set_State_6_Connection.BlockId = ba[pos]; pos = pos + 1;
            Set_State_6_Connection.ValSel = ba[pos]; pos = pos + 1;

            Set_State_7_Connection.BlockId = ba[pos]; pos = pos + 1;
            Set_State_7_Connection.ValSel = ba[pos]; pos = pos + 1;

            Set_State_8_Connection.BlockId = ba[pos]; pos = pos + 1;
            Set_State_8_Connection.ValSel = ba[pos]; pos = pos + 1;

            // The setState input's pair comes last, so pos ends 130 bytes after its entry value.
            Setstate_Connection.BlockId = ba[pos]; pos = pos + 1;
            Setstate_Connection.ValSel = ba[pos]; pos = pos + 1;



        }

        /// <summary>
        /// Blockdetails beim Update vom Gerät aktualissieren
        /// </summary>
        /// <param name="ba">Byte[] vom Gerät</param>
        /// <param name="pos">Startposition nach Status-Byte</param>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Refreshes the same fields from a device update but stops after the nine text slots,
            // so it consumes 110 bytes and never reads the connection pairs. Each field is
            // compared with the incoming value, and only a change updates the backing field and
            // raises PropertyChanged with the public property's name, so bound views refresh just
            // the values that moved.
            Int32 val_i32 = 0;
            string val_string = "";
            // z holds the index of the first NUL in the current text, or -1 when there is none.
            int z = -1;

            val_i32 = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            // Only a differing value is stored, and the notification names setstate_var so
            // bindings on that property update. The setter is bypassed, so nothing is sent back to
            // the device.
            if (this._setstate_var != val_i32)
            {
                this._setstate_var = val_i32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("setstate_var"));
            }

            // The state number at offset 72 goes through the same compare, store and notify step;
            // an unchanged number raises nothing.
            val_i32 = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (this._statenr_var != val_i32)
            {
                this._statenr_var = val_i32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("statenr_var"));
            }

            val_i32 = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (this._statebit_var != val_i32)
            {
                this._statebit_var = val_i32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("statebit_var"));
            }

            val_i32 = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (this._prestatenr_var != val_i32)
            {
                this._prestatenr_var = val_i32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("prestatenr_var"));
            }

            // prestatebin is the last integer; after it pos is 20 bytes past its entry value, at
            // the cstate text slot.
            val_i32 = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (this._prestatebin_var != val_i32)
            {
                this._prestatebin_var = val_i32;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("prestatebin_var"));
            }

            // Text slots are read at a fixed width of 10 and cut at the first NUL before
            // comparing. If the returned text is "Pump\0\0", the comparison uses "Pump", and when
            // cstate already holds "Pump" nothing is stored or raised.
            val_string = StringTools.GetNullTerminatedString(ba, pos, 10);
            pos = pos + 10;
            z = val_string.IndexOf('\0');
            if (z >= 0)
            {
                val_string = val_string.Substring(0, z);
            }
            if (this._cstate_var != val_string)
            {
                // After the Substring above no NUL remains, so the Replace leaves the text
                // unchanged and the stored value equals the compared value.
                this._cstate_var = val_string.Replace("\0", ""); ;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("cstate_var"));
            }

            // State1's slot follows cstate's 10 bytes later and goes through the same cut, compare
            // and notify steps; the remaining slots repeat this in order State2 to State8.
            val_string = StringTools.GetNullTerminatedString(ba, pos, 10);
            pos = pos + 10;
            z = val_string.IndexOf('\0');
            if (z >= 0)
            {
                val_string = val_string.Substring(0, z);
            }
            if (this._state1_var != val_string)
            {
                this._state1_var = val_string.Replace("\0", ""); ;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("state1_var"));
            }

            val_string = StringTools.GetNullTerminatedString(ba, pos, 10);
            pos = pos + 10;
            z = val_string.IndexOf('\0');
            if (z >= 0)
            {
                val_string = val_string.Substring(0, z);
            }
            if (this._state2_var != val_string)
            {
                this._state2_var = val_string.Replace("\0", ""); ;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("state2_var"));
            }

            val_string = StringTools.GetNullTerminatedString(ba, pos, 10);
            pos = pos + 10;
            z = val_string.IndexOf('\0');
            if (z >= 0)
            {
                val_string = val_string.Substring(0, z);
            }
            if (this._state3_var != val_string)
            {
                this._state3_var = val_string.Replace("\0", ""); ;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("state3_var"));
            }

            val_string = StringTools.GetNullTerminatedString(ba, pos, 10);
            pos = pos + 10;
            z = val_string.IndexOf('\0');
            if (z >= 0)
            {
                val_string = val_string.Substring(0, z);
            }
            if (this._state4_var != val_string)
            {
                this._state4_var = val_string.Replace("\0", ""); ;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("state4_var"));
            }

            val_string = StringTools.GetNullTerminatedString(ba, pos, 10);
            pos = pos + 10;
            z = val_string.IndexOf('\0');
            if (z >= 0)
            {
                val_string = val_string.Substring(0, z);
            }
            if (this._state5_var != val_string)
            {
                this._state5_var = val_string.Replace("\0", ""); ;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("state5_var"));
            }

            val_string = StringTools.GetNullTerminatedString(ba, pos, 10);
            pos = pos + 10;
            z = val_string.IndexOf('\0');
            if (z >= 0)
            {
                val_string = val_string.Substring(0, z);
            }
            if (this._state6_var != val_string)
            {
                this._state6_var = val_string.Replace("\0", ""); ;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("state6_var"));
            }

            val_string = StringTools.GetNullTerminatedString(ba, pos, 10);
            pos = pos + 10;
            z = val_string.IndexOf('\0');
            if (z >= 0)
            {
                val_string = val_string.Substring(0, z);
            }
            if (this._state7_var != val_string)
            {
                this._state7_var = val_string.Replace("\0", ""); ;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("state7_var"));
            }

            // State8 is the last slot read here; pos ends 110 bytes after its entry value, and the
            // connection pairs that follow in the device layout are left unread.
            val_string = StringTools.GetNullTerminatedString(ba, pos, 10);
            pos = pos + 10;
            z = val_string.IndexOf('\0');
            if (z >= 0)
            {
                val_string = val_string.Substring(0, z);
            }
            if (this._state8_var != val_string)
            {
                this._state8_var = val_string.Replace("\0", ""); ;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("state8_var"));
            }
        }
        /// <summary>
        /// Blockdetails für das Gerät holen
        /// </summary>
        /// <param name="id">Id des Blockes</param>
        /// <param name="ba">Referenz auf ein Arry für Byte[]</param>
        /// <param name="pos">Zum schreiben in das Byte[]</param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Serialises the block into ba at pos in exactly the order and widths InitBlockDetails
            // reads: five 4-byte integers taken from the public properties, nine 10-byte text
            // slots, then the ten input pairs. pos advances by 130 in total. ba needs at least 130
            // bytes from pos onward, or a copy or index step throws partway through.
            byte[] tba;
            // BitConverter.GetBytes on an Int32 yields 4 bytes, so each integer advances pos by 4.
            // Reading uses BitConverter.ToInt32, so both directions share the host's byte order.
            tba = BitConverter.GetBytes(setstate_var);
            System.Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
            pos = pos + tba.Length;
            tba = BitConverter.GetBytes(statenr_var);
            System.Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
            pos = pos + tba.Length;
            tba = BitConverter.GetBytes(statebit_var);
            System.Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
            pos = pos + tba.Length;
            tba = BitConverter.GetBytes(prestatenr_var);
            System.Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
            pos = pos + tba.Length;
            tba = BitConverter.GetBytes(prestatebin_var);
            System.Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
            pos = pos + tba.Length;
            // Each text is UTF-8 encoded and at most its first 10 bytes are copied, while pos
            // always advances by 10. A shorter text leaves the rest of its slot as ba already held
            // it; "Pump" fills 4 bytes and leaves 6 unwritten. A text of 10 or more bytes fills
            // the whole slot with no NUL.
            tba = Encoding.UTF8.GetBytes(cstate_var);
            int cstate_length = (tba.Length < 10) ? tba.Length : 10;
            System.Buffer.BlockCopy(tba, 0, ba, pos, cstate_length);
            pos += 10;
            tba = Encoding.UTF8.GetBytes(state1_var);
            int state1_length = (tba.Length < 10) ? tba.Length : 10;
            System.Buffer.BlockCopy(tba, 0, ba, pos, state1_length);
            pos += 10;
            tba = Encoding.UTF8.GetBytes(state2_var);
            int state2_length = (tba.Length < 10) ? tba.Length : 10;
            System.Buffer.BlockCopy(tba, 0, ba, pos, state2_length);
            pos += 10;
            tba = Encoding.UTF8.GetBytes(state3_var);
            int state3_length = (tba.Length < 10) ? tba.Length : 10;
            System.Buffer.BlockCopy(tba, 0, ba, pos, state3_length);
            pos += 10;
            tba = Encoding.UTF8.GetBytes(state4_var);
            int state4_length = (tba.Length < 10) ? tba.Length : 10;
            System.Buffer.BlockCopy(tba, 0, ba, pos, state4_length);
            pos += 10;
            tba = Encoding.UTF8.GetBytes(state5_var);
            int state5_length = (tba.Length < 10) ? tba.Length : 10;
            System.Buffer.BlockCopy(tba, 0, ba, pos, state5_length);
            pos += 10;
            tba = Encoding.UTF8.GetBytes(state6_var);
            int state6_length = (tba.Length < 10) ? tba.Length : 10;
            System.Buffer.BlockCopy(tba, 0, ba, pos, state6_length);
            pos += 10;
            tba = Encoding.UTF8.GetBytes(state7_var);
            int state7_length = (tba.Length < 10) ? tba.Length : 10;
            System.Buffer.BlockCopy(tba, 0, ba, pos, state7_length);
            pos += 10;
            // State8 is the last slot; after it pos is 110 bytes past its entry value, at the
            // first connection pair.
            tba = Encoding.UTF8.GetBytes(state8_var);
            int state8_length = (tba.Length < 10) ? tba.Length : 10;
            System.Buffer.BlockCopy(tba, 0, ba, pos, state8_length);
            pos += 10;
            // The input pairs are written as source BlockId then ValSel, in input order Enable,
            // Set State 1..8, setState, mirroring InitBlockDetails.
            ba[pos] = Enable_Connection.BlockId; pos++;
            ba[pos] = Enable_Connection.ValSel; pos++;
            ba[pos] = Set_State_1_Connection.BlockId; pos++;
            ba[pos] = Set_State_1_Connection.ValSel; pos++;
            ba[pos] = Set_State_2_Connection.BlockId; pos++;
            ba[pos] = Set_State_2_Connection.ValSel; pos++;
            ba[pos] = Set_State_3_Connection.BlockId; pos++;
            ba[pos] = Set_State_3_Connection.ValSel; pos++;
            ba[pos] = Set_State_4_Connection.BlockId; pos++;
            ba[pos] = Set_State_4_Connection.ValSel; pos++;
            ba[pos] = Set_State_5_Connection.BlockId; pos++;
            ba[pos] = Set_State_5_Connection.ValSel; pos++;
            ba[pos] = Set_State_6_Connection.BlockId; pos++;
            ba[pos] = Set_State_6_Connection.ValSel; pos++;
            ba[pos] = Set_State_7_Connection.BlockId; pos++;
            ba[pos] = Set_State_7_Connection.ValSel; pos++;
            ba[pos] = Set_State_8_Connection.BlockId; pos++;
            ba[pos] = Set_State_8_Connection.ValSel; pos++;
            ba[pos] = Setstate_Connection.BlockId; pos++;
            // After the setState pair pos is 130 bytes past its entry value.
            ba[pos] = Setstate_Connection.ValSel; pos++;
        }
        /// <summary>
        /// Getter und Setter für: Debugmeldung aktivieren / deaktivieren
        /// </summary>
        /// <value>
        /// Wert entspricht: Aktiviert.
        /// Wert entspricht: Deaktiviert.
        /// Wert entspricht: KeineÄnderung.
        /// </value>
        public Boolean digin_Enable
        {
            // Enable is bit 0 (mask 0x0001) of DigiStateIn; the same bit is input selector 0 in
            // the GetInConValue and SetInConValue switches.
            get { return (DigiStateIn & 0x0001) != 0; }
            set
            {
                // The setter acts only when the requested value differs from the current bit, so
                // assigning the same value raises no PropertyChanged. It changes only the local
                // DigiStateIn word and calls nothing on the device; WriteInValaue with selector 0
                // is what hands the whole word to the device command.
                Boolean _e = (DigiStateIn & 0x0001) != 0;
                if (value != _e)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x0001;
                    }
                    else
                    {
                        // 0xFFFE clears bit 0 and keeps bits 1..15, so the Set State bits survive
                        // disabling the block.
                        DigiStateIn &= 0xFFFE;
                    }
                    OnPropertyChanged("digin_Enable");
                }
            }
        }

        //Definierte Standardverbindung
        public override Boolean IsEnableInSet { get { return DigiStateIn_Bit0 != 0; } set { } }
        /// <summary>
        /// Getter und Setter für: Setzt den internen Status des Zustandsspeichers im  nächsten Taktzyklus auf den mit  "Set_State_1“  angegebenen  Status . Danach entsprechend logisch wie "SETSTATE"
        /// </summary>
        /// <value>
        /// Wert entspricht: Aktiviert.
        /// Wert entspricht: Deaktiviert.
        /// Wert entspricht: KeineÄnderung.
        /// </value>
        public Boolean digin_Set_State_1
        {
            // Set State 1 is bit 1 (0x0002), input selector 1. Its clear mask 0xFFFD is the
            // complement of that bit within 16 bits.
            get { return (DigiStateIn & 0x0002) != 0; }
            set
            {
                Boolean _e = (DigiStateIn & 0x0002) != 0;
                if (value != _e)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x0002;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFD;
                    }
                    OnPropertyChanged("digin_Set_State_1");
                }
            }
        }
        /// <summary>
        /// Getter und Setter für: Setzt den internen Status des Zustandsspeichers im  nächsten Taktzyklus auf den mit  "Set_State_2“  angegebenen  Status . Danach entsprechend logisch wie "SETSTATE"
        /// </summary>
        /// <value>
        /// Wert entspricht: Aktiviert.
        /// Wert entspricht: Deaktiviert.
        /// Wert entspricht: KeineÄnderung.
        /// </value>
        public Boolean digin_Set_State_2
        {
            // Set State 2 uses bit 2: mask 0x0004, clear mask 0xFFFB. Input k (1..8) uses mask 1
            // << k, so 1 << 2 = 4 here.
            get { return (DigiStateIn & 0x0004) != 0; }
            set
            {
                Boolean _e = (DigiStateIn & 0x0004) != 0;
                if (value != _e)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x0004;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFB;
                    }
                    OnPropertyChanged("digin_Set_State_2");
                }
            }
        }
        /// <summary>
        /// Getter und Setter für: Setzt den internen Status des Zustandsspeichers im  nächsten Taktzyklus auf den mit  "Set_State_3“  angegebenen  Status . Danach entsprechend logisch wie "SETSTATE"
        /// </summary>
        /// <value>
        /// Wert entspricht: Aktiviert.
        /// Wert entspricht: Deaktiviert.
        /// Wert entspricht: KeineÄnderung.
        /// </value>
        public Boolean digin_Set_State_3
        {
            // Set State 3 is bit 3: mask 0x0008 = 1 << 3, clear mask 0xFFF7.
            get { return (DigiStateIn & 0x0008) != 0; }
            set
            {
                Boolean _e = (DigiStateIn & 0x0008) != 0;
                if (value != _e)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x0008;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFF7;
                    }
                    OnPropertyChanged("digin_Set_State_3");
                }
            }
        }
        /// <summary>
        /// Getter und Setter für: Setzt den internen Status des Zustandsspeichers im  nächsten Taktzyklus auf den mit  "Set_State_4“  angegebenen  Status . Danach entsprechend logisch wie "SETSTATE"
        /// </summary>
        /// <value>
        /// Wert entspricht: Aktiviert.
        /// Wert entspricht: Deaktiviert.
        /// Wert entspricht: KeineÄnderung.
        /// </value>
        public Boolean digin_Set_State_4
        {
            // Set State 4 is bit 4: mask 0x0010 = 16, clear mask 0xFFEF; from here the set bit
            // lies in the second hex digit.
            get { return (DigiStateIn & 0x0010) != 0; }
            set
            {
                Boolean _e = (DigiStateIn & 0x0010) != 0;
                if (value != _e)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x0010;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFEF;
                    }
                    OnPropertyChanged("digin_Set_State_4");
                }
            }
        }
        /// <summary>
        /// Getter und Setter für: Setzt den internen Status des Zustandsspeichers im  nächsten Taktzyklus auf den mit  "Set_State_5“  angegebenen  Status . Danach entsprechend logisch wie "SETSTATE"
        /// </summary>
        /// <value>
        /// Wert entspricht: Aktiviert.
        /// Wert entspricht: Deaktiviert.
        /// Wert entspricht: KeineÄnderung.
        /// </value>
        public Boolean digin_Set_State_5
        {
            // Set State 5 is bit 5: mask 0x0020 = 32, clear mask 0xFFDF.
            get { return (DigiStateIn & 0x0020) != 0; }
            set
            {
                Boolean _e = (DigiStateIn & 0x0020) != 0;
                if (value != _e)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x0020;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFDF;
                    }
                    OnPropertyChanged("digin_Set_State_5");
                }
            }
        }
        /// <summary>
        /// Getter und Setter für: Setzt den internen Status des Zustandsspeichers im  nächsten Taktzyklus auf den mit  "Set_State_6“  angegebenen  Status . Danach entsprechend logisch wie "SETSTATE"
        /// </summary>
        /// <value>
        /// Wert entspricht: Aktiviert.
        /// Wert entspricht: Deaktiviert.
        /// Wert entspricht: KeineÄnderung.
        /// </value>
        public Boolean digin_Set_State_6
        {
            // Set State 6 is bit 6: mask 0x0040 = 64, clear mask 0xFFBF.
            get { return (DigiStateIn & 0x0040) != 0; }
            set
            {
                Boolean _e = (DigiStateIn & 0x0040) != 0;
                if (value != _e)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x0040;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFBF;
                    }
                    OnPropertyChanged("digin_Set_State_6");
                }
            }
        }
        /// <summary>
        /// Getter und Setter für: Setzt den internen Status des Zustandsspeichers im  nächsten Taktzyklus auf den mit  "Set_State_7“  angegebenen  Status . Danach entsprechend logisch wie "SETSTATE"
        /// </summary>
        /// <value>
        /// Wert entspricht: Aktiviert.
        /// Wert entspricht: Deaktiviert.
        /// Wert entspricht: KeineÄnderung.
        /// </value>
        public Boolean digin_Set_State_7
        {
            // Set State 7 is bit 7: mask 0x0080 = 128, clear mask 0xFF7F, the highest bit of the
            // low byte.
            get { return (DigiStateIn & 0x0080) != 0; }
            set
            {
                Boolean _e = (DigiStateIn & 0x0080) != 0;
                if (value != _e)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x0080;
                    }
                    else
                    {
                        DigiStateIn &= 0xFF7F;
                    }
                    OnPropertyChanged("digin_Set_State_7");
                }
            }
        }
        /// <summary>
        /// Getter und Setter für: Setzt den internen Status des Zustandsspeichers im  nächsten Taktzyklus auf den mit  "Set_State_8“  angegebenen  Status . Danach entsprechend logisch wie "SETSTATE"
        /// </summary>
        /// <value>
        /// Wert entspricht: Aktiviert.
        /// Wert entspricht: Deaktiviert.
        /// Wert entspricht: KeineÄnderung.
        /// </value>
        public Boolean digin_Set_State_8
        {
            // Set State 8 is bit 8: mask 0x0100 = 256, the only digital input outside the low
            // byte, with clear mask 0xFEFF.
            get { return (DigiStateIn & 0x0100) != 0; }
            set
            {
                Boolean _e = (DigiStateIn & 0x0100) != 0;
                if (value != _e)
                {
                    if (value)
                    {
                        DigiStateIn |= 0x0100;
                    }
                    else
                    {
                        DigiStateIn &= 0xFEFF;
                    }
                    OnPropertyChanged("digin_Set_State_8");
                }
            }
        }
        /// <summary>
        /// Getter für: Meldung, dass der Funktionsblock einen anderen Status angenommen hat.
        /// 
        /// "0": Der Funktionsblock hat einen neuen Status angenommen.
        /// "1": Der Funktionsblock ist im gleichen Status wie im vorangegangenen Rechenzyklus.
        /// 
        /// </summary>
        /// <value>
        /// Wert entspricht: Aktiviert.
        /// Wert entspricht: Deaktiviert.
        /// Wert entspricht: KeineÄnderung.
        /// </value>
        public Boolean digout_Change
        {
            // Read-only view of bit 0 of DigiStateOut; output selector 0 gives the same bit and
            // selector 16 its inverse. There is no setter, and nothing in this class assigns
            // DigiStateOut.
            get { return (DigiStateOut & 0x0001) != 0; }
        }
        /// <summary>
        /// Getter für: Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        /// <value>
        /// Wert entspricht: Aktiv.
        /// Wert entspricht: Inaktiv.
        /// Wert entspricht: KeineÄnderung.
        /// </value>
        public Boolean digout_Is_State_1
        {
            // Is State k reads bit k of DigiStateOut with mask 1 << k, here 0x0002 for state 1;
            // the inverted copies of these bits are output selectors 17..24.
            get { return (DigiStateOut & 0x0002) != 0; }
        }
        /// <summary>
        /// Getter für: Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        /// <value>
        /// Wert entspricht: Aktiv.
        /// Wert entspricht: Inaktiv.
        /// Wert entspricht: KeineÄnderung.
        /// </value>
        public Boolean digout_Is_State_2
        {
            get { return (DigiStateOut & 0x0004) != 0; }
        }
        /// <summary>
        /// Getter für: Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        /// <value>
        /// Wert entspricht: Aktiv.
        /// Wert entspricht: Inaktiv.
        /// Wert entspricht: KeineÄnderung.
        /// </value>
        public Boolean digout_Is_State_3
        {
            get { return (DigiStateOut & 0x0008) != 0; }
        }
        /// <summary>
        /// Getter für: Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        /// <value>
        /// Wert entspricht: Aktiv.
        /// Wert entspricht: Inaktiv.
        /// Wert entspricht: KeineÄnderung.
        /// </value>
        public Boolean digout_Is_State_4
        {
            // State 4's bit, 0x0010, is also what output selector 4 returns and what selector 20
            // inverts.
            get { return (DigiStateOut & 0x0010) != 0; }
        }
        /// <summary>
        /// Getter für: Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        /// <value>
        /// Wert entspricht: Aktiv.
        /// Wert entspricht: Inaktiv.
        /// Wert entspricht: KeineÄnderung.
        /// </value>
        public Boolean digout_Is_State_5
        {
            get { return (DigiStateOut & 0x0020) != 0; }
        }
        /// <summary>
        /// Getter für: Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        /// <value>
        /// Wert entspricht: Aktiv.
        /// Wert entspricht: Inaktiv.
        /// Wert entspricht: KeineÄnderung.
        /// </value>
        public Boolean digout_Is_State_6
        {
            get { return (DigiStateOut & 0x0040) != 0; }
        }
        /// <summary>
        /// Getter für: Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        /// <value>
        /// Wert entspricht: Aktiv.
        /// Wert entspricht: Inaktiv.
        /// Wert entspricht: KeineÄnderung.
        /// </value>
        public Boolean digout_Is_State_7
        {
            get { return (DigiStateOut & 0x0080) != 0; }
        }
        /// <summary>
        /// Getter für: Meldung, dass der im Parameter "SETSTATE" angegebene Status tatsächlich angenommen wurde. Bei der Flagge "modelState" wird angezeigt, welcher Status eingestellt wurde
        /// </summary>
        /// <value>
        /// Wert entspricht: Aktiv.
        /// Wert entspricht: Inaktiv.
        /// Wert entspricht: KeineÄnderung.
        /// </value>
        public Boolean digout_Is_State_8
        {
            // State 8 uses bit 8, 0x0100; its inverted copy is selector 24, which is 8 + 16 like
            // every other inverted output.
            get { return (DigiStateOut & 0x0100) != 0; }
        }

        /// <summary>
        /// Getter und Setter für: Bei der Flagge "setState" (bspw. im Funktionsblock "Zustandsvariable") wird der interne Status des Zustandsspeichers im nächsten Taktzyklus auf den mit "setState" angegebenen Status gesetzt. Bei der Flagge "modelState" (bspw. im Funktionsblock "Zustandswort") wird der interne Status auf den im nächsten Taktzyklus an den Eingängen anliegenden Betriebzustand gesetzt. Die Zustandsumschaltung erfolgt unabhängig vom eingestellten Verarbeitungsstatus, lediglich die Fehlerkriterien des Bausteins sind dabei zu berücksichtigen.
        /// </summary>
        /// <value>
        /// *  wenn Rehckenbereit freigegeben ist.
        /// </value>
        public Int32 setstate_var
        {
            // Returns the cached value. Apart from the setter, only InitBlockDetails and
            // BlockDataDetailsUpdate change it.
            get { return this._setstate_var; }
            set
            {
                // Assigning the current value returns before any device call or notification, so
                // repeated assignments of the same number cost nothing.
                if (this._setstate_var == value) { return; }

                if (Device != null && Device.commands != null)
                {
                    // The address is the block's Id times 200 plus offset 68, so Id 3 gives 668;
                    // the value's 4 bytes are passed with length 4.
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + 68u, 4, BitConverter.GetBytes(value));
                }
                // The cached value and the PropertyChanged event follow whether or not a device
                // was present, so without a device the setter acts as a plain local property.
                this._setstate_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("setstate_var"));

            }
        }

        /// <summary>
        /// Getter für: Nummer des aktuellen Status (beginnend bei 0)
        /// </summary>
        /// <value>
        /// Wert entspricht: Nummer des aktuellen Status (beginnend bei 0)
        /// </value>
        public Int32 statenr_var
        {
            get { return this._statenr_var; }
            set
            {
                if (this._statenr_var == value) { return; }

                if (Device != null && Device.commands != null)
                {
                    // Offset 72, so for Id 3 the write goes to 672. The state number is modelled
                    // as an output, yet this setter writes it to the device in the same way as
                    // setState.
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + 72u, 4, BitConverter.GetBytes(value));
                }
                this._statenr_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("statenr_var"));

            }
        }

        /// <summary>
        /// Getter für: Status des aktuellen Zustandswortes.
        /// </summary>
        /// <value>
        /// Wert entspricht: Status des aktuellen Zustandswortes.
        /// </value>
        public Int32 statebit_var
        {
            get { return this._statebit_var; }
            set
            {
                if (this._statebit_var == value) { return; }

                if (Device != null && Device.commands != null)
                {
                    // statebit writes 4 bytes to Id * 200 + 76, for example 676 for Id 3.
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + 76u, 4, BitConverter.GetBytes(value));
                }
                this._statebit_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("statebit_var"));

            }
        }

        /// <summary>
        /// Getter für: Nummer des vorherigen Status (beginnend bei 0)
        /// </summary>
        /// <value>
        /// Wert entspricht: Nummer des vorherigen Status (beginnend bei 0)
        /// </value>
        public Int32 prestatenr_var
        {
            get { return this._prestatenr_var; }
            set
            {
                if (this._prestatenr_var == value) { return; }

                if (Device != null && Device.commands != null)
                {
                    // Offset 80, so Id 0 writes to address 80 and Id 255 to 51080.
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + 80u, 4, BitConverter.GetBytes(value));
                }
                this._prestatenr_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("prestatenr_var"));

            }
        }

        /// <summary>
        /// Getter für: Status des vorherigen Zustandswortes.
        /// </summary>
        /// <value>
        /// Wert entspricht: Status des vorherigen Zustandswortes.
        /// </value>
        public Int32 prestatebin_var
        {
            get { return this._prestatebin_var; }
            set
            {
                if (this._prestatebin_var == value) { return; }

                if (Device != null && Device.commands != null)
                {
                    // Offset 84 is the last integer slot; it ends at 87, one byte before cstate's
                    // text slot at 88.
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + 84u, 4, BitConverter.GetBytes(value));
                }
                this._prestatebin_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("prestatebin_var"));

            }
        }

        /// <summary>
        /// Getter für: Leer
        /// </summary>
        /// <value>
        /// Wert entspricht: Leer
        /// </value>
        public String cstate_var
        {
            get { return this._cstate_var; }
            set
            {
                // Equality is checked on the raw incoming text, before NULs are removed. A value
                // "Pump\0" against a stored "Pump" therefore counts as a change: it is written as
                // "Pump\0", stored as "Pump" and notified.
                if (this._cstate_var == value) { return; }

                if (Device != null && Device.commands != null)
                {
                    value = value.Replace("\0", "");
                    int length = 10;
                    // The device field is 10 bytes wide and must end with a NUL. A shorter name
                    // gets one NUL appended and only that many UTF-8 bytes are sent. For example,
                    // "Pump" becomes "Pump\0" with length 5.
                    if (length > Encoding.UTF8.GetByteCount(value))
                    {
                        value = value + "\0";
                        length = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        // A name of 10 or more UTF-8 bytes keeps at most its first 9 bytes and gets
                        // a terminator, so at most 10 bytes are sent. For example, "ABCDEFGHIJKL"
                        // becomes "ABCDEFGHI\0".
                        while (Encoding.UTF8.GetByteCount(value) > 9) value = value.Substring(0, value.Length - 1);
                        value = value + "\0";
                        length = Encoding.UTF8.GetByteCount(value);
                    }
                    // The write goes to Id * 200 + 88 with exactly the prepared byte count, 1 to
                    // 10 bytes, so slot bytes past the NUL are not rewritten.
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + 88u, (uint)length, Encoding.UTF8.GetBytes(value));
                    // Stripping the terminator again means the cached name is the possibly
                    // shortened text that was sent, without its NUL.
                    value = value.Replace("\0", "");
                }
                // Without a device the incoming text is stored as given, with no NUL removal and
                // no 9-byte limit, so a long name stays long in the object.
                this._cstate_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("cstate_var"));

            }
        }

        /// <summary>
        /// Getter für: Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </summary>
        /// <value>
        /// Wert entspricht: Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </value>
        public String state1_var
        {
            get { return this._state1_var; }
            set
            {
                if (this._state1_var == value) { return; }

                if (Device != null && Device.commands != null)
                {
                    // Same 10-byte, NUL-terminated rule as cstate_var: NULs are removed, then the
                    // name is terminated, or cut to at most 9 UTF-8 bytes plus a NUL.
                    value = value.Replace("\0", "");
                    int length = 10;
                    if (length > Encoding.UTF8.GetByteCount(value))
                    {
                        value = value + "\0";
                        length = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 9) value = value.Substring(0, value.Length - 1);
                        value = value + "\0";
                        length = Encoding.UTF8.GetByteCount(value);
                    }
                    // State1's slot is at offset 98, so Id 3 writes to 698.
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + 98u, (uint)length, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", "");
                }
                this._state1_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("state1_var"));

            }
        }

        /// <summary>
        /// Getter für: Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </summary>
        /// <value>
        /// Wert entspricht: Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </value>
        public String state2_var
        {
            get { return this._state2_var; }
            set
            {
                if (this._state2_var == value) { return; }

                if (Device != null && Device.commands != null)
                {
                    value = value.Replace("\0", "");
                    int length = 10;
                    // Shortening works by characters, not bytes. "ÄÄÄÄÄ" is 10 UTF-8 bytes, so the
                    // else branch drops one "Ä", which leaves 8 bytes, and "ÄÄÄÄ\0" is sent with
                    // length 9.
                    if (length > Encoding.UTF8.GetByteCount(value))
                    {
                        value = value + "\0";
                        length = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 9) value = value.Substring(0, value.Length - 1);
                        value = value + "\0";
                        length = Encoding.UTF8.GetByteCount(value);
                    }
                    // State2's slot is at offset 108, 10 bytes after State1's.
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + 108u, (uint)length, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", "");
                }
                this._state2_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("state2_var"));

            }
        }

        /// <summary>
        /// Getter für: Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </summary>
        /// <value>
        /// Wert entspricht: Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </value>
        public String state3_var
        {
            get { return this._state3_var; }
            set
            {
                if (this._state3_var == value) { return; }

                if (Device != null && Device.commands != null)
                {
                    value = value.Replace("\0", "");
                    int length = 10;
                    // An empty name is sent as a single NUL: 0 bytes is less than 10, so value
                    // becomes "\0" and length 1.
                    if (length > Encoding.UTF8.GetByteCount(value))
                    {
                        value = value + "\0";
                        length = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 9) value = value.Substring(0, value.Length - 1);
                        value = value + "\0";
                        length = Encoding.UTF8.GetByteCount(value);
                    }
                    // State3's slot is at offset 118.
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + 118u, (uint)length, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", "");
                }
                this._state3_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("state3_var"));

            }
        }

        /// <summary>
        /// Getter für: Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </summary>
        /// <value>
        /// Wert entspricht: Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </value>
        public String state4_var
        {
            get { return this._state4_var; }
            set
            {
                if (this._state4_var == value) { return; }

                if (Device != null && Device.commands != null)
                {
                    value = value.Replace("\0", "");
                    int length = 10;
                    // A 9-byte name is the longest that keeps every character: "Abcdefghi" becomes
                    // "Abcdefghi\0" with length 10. A 10-byte name takes the else branch and loses
                    // its last character.
                    if (length > Encoding.UTF8.GetByteCount(value))
                    {
                        value = value + "\0";
                        length = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 9) value = value.Substring(0, value.Length - 1);
                        value = value + "\0";
                        length = Encoding.UTF8.GetByteCount(value);
                    }
                    // State4's slot is at offset 128.
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + 128u, (uint)length, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", "");
                }
                this._state4_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("state4_var"));

            }
        }

        /// <summary>
        /// Getter für: Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </summary>
        /// <value>
        /// Wert entspricht: Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </value>
        public String state5_var
        {
            get { return this._state5_var; }
            set
            {
                if (this._state5_var == value) { return; }

                if (Device != null && Device.commands != null)
                {
                    // Removing NULs first keeps an embedded NUL from splitting the name: "Ab\0c"
                    // is sent as "Abc\0" with length 4 and stored as "Abc".
                    value = value.Replace("\0", "");
                    int length = 10;
                    if (length > Encoding.UTF8.GetByteCount(value))
                    {
                        value = value + "\0";
                        length = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 9) value = value.Substring(0, value.Length - 1);
                        value = value + "\0";
                        length = Encoding.UTF8.GetByteCount(value);
                    }
                    // State5's slot is at offset 138.
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + 138u, (uint)length, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", "");
                }
                this._state5_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("state5_var"));

            }
        }

        /// <summary>
        /// Getter für: Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </summary>
        /// <value>
        /// Wert entspricht: Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </value>
        public String state6_var
        {
            get { return this._state6_var; }
            set
            {
                if (this._state6_var == value) { return; }

                if (Device != null && Device.commands != null)
                {
                    value = value.Replace("\0", "");
                    int length = 10;
                    if (length > Encoding.UTF8.GetByteCount(value))
                    {
                        value = value + "\0";
                        length = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 9) value = value.Substring(0, value.Length - 1);
                        // After the loop the text has at most 9 UTF-8 bytes, so appending the NUL
                        // keeps the write inside the 10-byte slot at offset 148.
                        value = value + "\0";
                        length = Encoding.UTF8.GetByteCount(value);
                    }
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + 148u, (uint)length, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", "");
                }
                this._state6_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("state6_var"));

            }
        }

        /// <summary>
        /// Getter für: Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </summary>
        /// <value>
        /// Wert entspricht: Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </value>
        public String state7_var
        {
            get { return this._state7_var; }
            set
            {
                if (this._state7_var == value) { return; }

                if (Device != null && Device.commands != null)
                {
                    value = value.Replace("\0", "");
                    int length = 10;
                    if (length > Encoding.UTF8.GetByteCount(value))
                    {
                        value = value + "\0";
                        length = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 9) value = value.Substring(0, value.Length - 1);
                        value = value + "\0";
                        length = Encoding.UTF8.GetByteCount(value);
                    }
                    // State7's slot is at offset 158; Id 2 writes to 558.
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + 158u, (uint)length, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", "");
                }
                this._state7_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("state7_var"));

            }
        }

        /// <summary>
        /// Getter für: Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </summary>
        /// <value>
        /// Wert entspricht: Gibt einen beliebigen Zustandsnamen zur Beschreibung im Klartext an.
        /// </value>
        public String state8_var
        {
            get { return this._state8_var; }
            set
            {
                if (this._state8_var == value) { return; }

                if (Device != null && Device.commands != null)
                {
                    value = value.Replace("\0", "");
                    int length = 10;
                    if (length > Encoding.UTF8.GetByteCount(value))
                    {
                        value = value + "\0";
                        length = Encoding.UTF8.GetByteCount(value);
                    }
                    else
                    {
                        while (Encoding.UTF8.GetByteCount(value) > 9) value = value.Substring(0, value.Length - 1);
                        value = value + "\0";
                        length = Encoding.UTF8.GetByteCount(value);
                    }
                    // State8's slot at offset 168 is the last text slot and ends at 177, just
                    // before the input connection pairs at 178.
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + 168u, (uint)length, Encoding.UTF8.GetBytes(value));
                    value = value.Replace("\0", "");
                }
                this._state8_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("state8_var"));

            }
        }


        /// <summary>
        /// Builds the input, output and internal-variable arrays the base class exposes and derives
        /// the digital and numeric counts from them. Inputs are listed in InIndex order 0..9.
        /// Outputs start with the Block-Id output; each plain digital output is followed directly
        /// by its inverted twin, and the four integer outputs come last. Because it also resets
        /// every input's source, calling it after loading wiring discards that wiring.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inCon = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outCon = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internVar = new List<umsrInternVarDesc>();
            // Every input's source is set to BlockId 0xff and ValSel 0 before it is listed.
            // InitBlockDetails overwrites these pairs when bytes are loaded later.
            Enable_Connection.BlockId = 0xff;
            Enable_Connection.ValSel = 0;
            inCon.Add(Enable_Connection);
            Set_State_1_Connection.BlockId = 0xff;
            Set_State_1_Connection.ValSel = 0;
            inCon.Add(Set_State_1_Connection);
            Set_State_2_Connection.BlockId = 0xff;
            Set_State_2_Connection.ValSel = 0;
            inCon.Add(Set_State_2_Connection);
            Set_State_3_Connection.BlockId = 0xff;
            Set_State_3_Connection.ValSel = 0;
            inCon.Add(Set_State_3_Connection);
            Set_State_4_Connection.BlockId = 0xff;
            Set_State_4_Connection.ValSel = 0;
            inCon.Add(Set_State_4_Connection);
            Set_State_5_Connection.BlockId = 0xff;
            Set_State_5_Connection.ValSel = 0;
            inCon.Add(Set_State_5_Connection);
            Set_State_6_Connection.BlockId = 0xff;
            Set_State_6_Connection.ValSel = 0;
            inCon.Add(Set_State_6_Connection);
            Set_State_7_Connection.BlockId = 0xff;
            Set_State_7_Connection.ValSel = 0;
            inCon.Add(Set_State_7_Connection);
            Set_State_8_Connection.BlockId = 0xff;
            Set_State_8_Connection.ValSel = 0;
            inCon.Add(Set_State_8_Connection);
            Setstate_Connection.BlockId = 0xff;
            Setstate_Connection.ValSel = 0;
            // The setState input is listed last, matching its InIndex 9 and the position of its
            // pair in the byte layout.
            inCon.Add(Setstate_Connection);
            // BlockId_OutConnection comes first among the outputs; its data type is
            // intBlockID_type, so it counts as numeric below.
            outCon.Add(BlockId_OutConnection);
            outCon.Add(Change_OutConnection);
            outCon.Add(NotChange_Connection);
            outCon.Add(Is_State_1_OutConnection);
            outCon.Add(NotIs_State_1_Connection);
            outCon.Add(Is_State_2_OutConnection);
            outCon.Add(NotIs_State_2_Connection);
            outCon.Add(Is_State_3_OutConnection);
            outCon.Add(NotIs_State_3_Connection);
            outCon.Add(Is_State_4_OutConnection);
            outCon.Add(NotIs_State_4_Connection);
            outCon.Add(Is_State_5_OutConnection);
            outCon.Add(NotIs_State_5_Connection);
            outCon.Add(Is_State_6_OutConnection);
            outCon.Add(NotIs_State_6_Connection);
            outCon.Add(Is_State_7_OutConnection);
            outCon.Add(NotIs_State_7_Connection);
            outCon.Add(Is_State_8_OutConnection);
            outCon.Add(NotIs_State_8_Connection);
            // The four integer outputs close the list in selector order 33..36.
            outCon.Add(Statenr_OutConnection);
            outCon.Add(Statebit_OutConnection);
            outCon.Add(Prestatenr_OutConnection);
            outCon.Add(Prestatebin_OutConnection);



            // The internal variables are the nine text settings in slot order, cState first; of
            // these only the eight state names are marked editable.
            internVar.Add(Cstate_InternVarDesc);
            internVar.Add(State1_InternVarDesc);
            internVar.Add(State2_InternVarDesc);
            internVar.Add(State3_InternVarDesc);
            internVar.Add(State4_InternVarDesc);
            internVar.Add(State5_InternVarDesc);
            internVar.Add(State6_InternVarDesc);
            internVar.Add(State7_InternVarDesc);
            internVar.Add(State8_InternVarDesc);

            // Counts are taken by data type, and anything other than dig_type counts as numeric.
            // With the lists above that gives 5 numeric outputs (Block-Id plus four integers), 1
            // numeric input (setState), 18 digital outputs and 9 digital inputs. A connection
            // added to a list is counted automatically.
            this.NumericOutConnectionCount = outCon.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = inCon.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = outCon.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = inCon.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // Each connection gets a back-reference to this block, and both loops run before the
            // arrays are published.
            foreach(var z in inCon) { z.parentblock = this; }
            foreach(var z in outCon) { z.parentblock = this; }
            // ToArray takes snapshots, so later changes to the local lists would not reach these
            // arrays; the connection objects themselves are shared.
            this.InConnectionList = inCon.ToArray();
            this.OutConnectionList = outCon.ToArray();
            this.InternVariableList = internVar.ToArray();

        }

        /// <summary>
        /// Reads input selector valsel as a boolean: 0 is Enable, 1..8 are the Set State bits of
        /// DigiStateIn, and 9 is setState, which counts as true when non-zero. For any other
        /// selector it returns false and leaves val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref Boolean val)
        {

            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 0x0001) != 0;
                    return true;
                case 1:
                    val = (DigiStateIn & 0x0002) != 0;
                    return true;
                case 2:
                    val = (DigiStateIn & 0x0004) != 0;
                    return true;
                case 3:
                    val = (DigiStateIn & 0x0008) != 0;
                    return true;
                case 4:
                    val = (DigiStateIn & 0x0010) != 0;
                    return true;
                case 5:
                    val = (DigiStateIn & 0x0020) != 0;
                    return true;
                case 6:
                    val = (DigiStateIn & 0x0040) != 0;
                    return true;
                case 7:
                    val = (DigiStateIn & 0x0080) != 0;
                    return true;
                case 8:
                    val = (DigiStateIn & 0x0100) != 0;
                    return true;
                case 9:
                    // setState 0 gives false, and any other number, negative ones included, gives
                    // true.
                    val = (this.setstate_var != 0);
                    return true; ;

                default:
                    return false;
            }
        }
        /// <summary>
        /// Integer view of the same selectors: a digital input gives 1 or 0, and setState gives its
        /// full value, for example 5.
        /// </summary>
        public override bool GetInConValue(int valsel, ref Int32 val)
        {

            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 0x0001) != 0 ? 1 : 0;
                    return true;
                case 1:
                    val = (DigiStateIn & 0x0002) != 0 ? 1 : 0;
                    return true;
                case 2:
                    val = (DigiStateIn & 0x0004) != 0 ? 1 : 0;
                    return true;
                case 3:
                    val = (DigiStateIn & 0x0008) != 0 ? 1 : 0;
                    return true;
                case 4:
                    val = (DigiStateIn & 0x0010) != 0 ? 1 : 0;
                    return true;
                case 5:
                    val = (DigiStateIn & 0x0020) != 0 ? 1 : 0;
                    return true;
                case 6:
                    val = (DigiStateIn & 0x0040) != 0 ? 1 : 0;
                    return true;
                case 7:
                    val = (DigiStateIn & 0x0080) != 0 ? 1 : 0;
                    return true;
                case 8:
                    val = (DigiStateIn & 0x0100) != 0 ? 1 : 0;
                    return true;
                case 9:
                    val = this.setstate_var;
                    return true; ;

                default:
                    return false;
            }
        }
        /// <summary>
        /// Single view of the same selectors: digital inputs give 1.0 or 0.0, and setState is
        /// converted to float.
        /// </summary>
        public override bool GetInConValue(int valsel, ref Single val)
        {

            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 0x0001) != 0 ? (Single)1.0 : (Single)0.0;
                    return true;
                case 1:
                    val = (DigiStateIn & 0x0002) != 0 ? (Single)1.0 : (Single)0.0;
                    return true;
                case 2:
                    val = (DigiStateIn & 0x0004) != 0 ? (Single)1.0 : (Single)0.0;
                    return true;
                case 3:
                    val = (DigiStateIn & 0x0008) != 0 ? (Single)1.0 : (Single)0.0;
                    return true;
                case 4:
                    val = (DigiStateIn & 0x0010) != 0 ? (Single)1.0 : (Single)0.0;
                    return true;
                case 5:
                    val = (DigiStateIn & 0x0020) != 0 ? (Single)1.0 : (Single)0.0;
                    return true;
                case 6:
                    val = (DigiStateIn & 0x0040) != 0 ? (Single)1.0 : (Single)0.0;
                    return true;
                case 7:
                    val = (DigiStateIn & 0x0080) != 0 ? (Single)1.0 : (Single)0.0;
                    return true;
                case 8:
                    val = (DigiStateIn & 0x0100) != 0 ? (Single)1.0 : (Single)0.0;
                    return true;
                case 9:
                    // Int32 to Single is exact only up to 16,777,216 in magnitude; a setState of
                    // 16,777,217 would read as 16,777,216.
                    val = (Single)this.setstate_var;
                    return true; ;

                default:
                    return false;
            }
        }
        /// <summary>
        /// Unlike the ref overloads, this one has no success flag. An unknown selector returns 0,
        /// which looks the same as a cleared digital input or a setState of 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return ((DigiStateIn & 0x0001) != 0) ? (double)1 : (double)0;
                case 1:
                    return ((DigiStateIn & 0x0002) != 0) ? (double)1 : (double)0;
                case 2:
                    return ((DigiStateIn & 0x0004) != 0) ? (double)1 : (double)0;
                case 3:
                    return ((DigiStateIn & 0x0008) != 0) ? (double)1 : (double)0;
                case 4:
                    return ((DigiStateIn & 0x0010) != 0) ? (double)1 : (double)0;
                case 5:
                    return ((DigiStateIn & 0x0020) != 0) ? (double)1 : (double)0;
                case 6:
                    return ((DigiStateIn & 0x0040) != 0) ? (double)1 : (double)0;
                case 7:
                    return ((DigiStateIn & 0x0080) != 0) ? (double)1 : (double)0;
                case 8:
                    return ((DigiStateIn & 0x0100) != 0) ? (double)1 : (double)0;
                case 9:
                    return (double)this.setstate_var;

                default:
                    return (double)0;
            }
        }


        /// <summary>
        /// Writes an input by selector. 0..8 set or clear their DigiStateIn bit locally only. 9
        /// goes through the setstate_var setter, which may call the device straight away. Unknown
        /// selectors are ignored.
        /// </summary>
        public override void SetInConValue(int valsel, Boolean val)
        {
            switch (valsel)
            {
                case 0:
                    if (val)
                    {
                        DigiStateIn |= 0x0001;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE;
                    }
                    break;
                case 1:
                    if (val)
                    {
                        DigiStateIn |= 0x0002;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFD;
                    }
                    break;
                case 2:
                    if (val)
                    {
                        DigiStateIn |= 0x0004;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFB;
                    }
                    break;
                case 3:
                    if (val)
                    {
                        DigiStateIn |= 0x0008;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFF7;
                    }
                    break;
                case 4:
                    if (val)
                    {
                        DigiStateIn |= 0x0010;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFEF;
                    }
                    break;
                case 5:
                    if (val)
                    {
                        DigiStateIn |= 0x0020;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFDF;
                    }
                    break;
                case 6:
                    if (val)
                    {
                        DigiStateIn |= 0x0040;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFBF;
                    }
                    break;
                case 7:
                    if (val)
                    {
                        DigiStateIn |= 0x0080;
                    }
                    else
                    {
                        DigiStateIn &= 0xFF7F;
                    }
                    break;
                case 8:
                    if (val)
                    {
                        DigiStateIn |= 0x0100;
                    }
                    else
                    {
                        DigiStateIn &= 0xFEFF;
                    }
                    break;
                case 9:
                    // A boolean on setState becomes 1 or 0, so true selects state number 1.
                    this.setstate_var = (Int32)(val ? 1 : 0);
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Integer overload: any non-zero value sets a digital bit, so 2 and -1 both set it, and
        /// setState receives the number unchanged.
        /// </summary>
        public override void SetInConValue(int valsel, Int32 val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                    {
                        DigiStateIn |= 0x0001;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE;
                    }
                    break;
                case 1:
                    if (val != 0)
                    {
                        DigiStateIn |= 0x0002;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFD;
                    }
                    break;
                case 2:
                    if (val != 0)
                    {
                        DigiStateIn |= 0x0004;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFB;
                    }
                    break;
                case 3:
                    if (val != 0)
                    {
                        DigiStateIn |= 0x0008;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFF7;
                    }
                    break;
                case 4:
                    if (val != 0)
                    {
                        DigiStateIn |= 0x0010;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFEF;
                    }
                    break;
                case 5:
                    if (val != 0)
                    {
                        DigiStateIn |= 0x0020;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFDF;
                    }
                    break;
                case 6:
                    if (val != 0)
                    {
                        DigiStateIn |= 0x0040;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFBF;
                    }
                    break;
                case 7:
                    if (val != 0)
                    {
                        DigiStateIn |= 0x0080;
                    }
                    else
                    {
                        DigiStateIn &= 0xFF7F;
                    }
                    break;
                case 8:
                    if (val != 0)
                    {
                        DigiStateIn |= 0x0100;
                    }
                    else
                    {
                        DigiStateIn &= 0xFEFF;
                    }
                    break;
                case 9:
                    // The value passes through the setter, so an unchanged number causes no device
                    // call and no notification.
                    this.setstate_var = val;
                    break;

                default:
                    break;
            }
        }
        public override void SetInConValue(int valsel, Single val)
        {
            switch (valsel)
            {
                case 0:
                    // The Single is compared with 0: 0.5 sets the bit, 0.0 and -0.0 clear it, and
                    // NaN sets it because NaN != 0 is true.
                    if (val != 0)
                    {
                        DigiStateIn |= 0x0001;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE;
                    }
                    break;
                case 1:
                    if (val != 0)
                    {
                        DigiStateIn |= 0x0002;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFD;
                    }
                    break;
                case 2:
                    if (val != 0)
                    {
                        DigiStateIn |= 0x0004;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFB;
                    }
                    break;
                case 3:
                    if (val != 0)
                    {
                        DigiStateIn |= 0x0008;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFF7;
                    }
                    break;
                case 4:
                    if (val != 0)
                    {
                        DigiStateIn |= 0x0010;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFEF;
                    }
                    break;
                case 5:
                    if (val != 0)
                    {
                        DigiStateIn |= 0x0020;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFDF;
                    }
                    break;
                case 6:
                    if (val != 0)
                    {
                        DigiStateIn |= 0x0040;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFBF;
                    }
                    break;
                case 7:
                    if (val != 0)
                    {
                        DigiStateIn |= 0x0080;
                    }
                    else
                    {
                        DigiStateIn &= 0xFF7F;
                    }
                    break;
                case 8:
                    if (val != 0)
                    {
                        DigiStateIn |= 0x0100;
                    }
                    else
                    {
                        DigiStateIn &= 0xFEFF;
                    }
                    break;
                case 9:
                    // The cast truncates toward zero, so 2.9 becomes 2 and -1.5 becomes -1.
                    this.setstate_var = (Int32)val;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Hands one input's current value to the device while holding the shared DataUpdateLock.
        /// Selectors 0..8 all send the whole DigiStateIn word to DigiStateInAddrOffset, since those
        /// bits share one word. Selector 9 sends the 4 setState bytes to offset 68. Unknown
        /// selectors send nothing.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // If the lock is not free within 1000 ms, the method returns without writing and
            // without signalling it, so the caller cannot tell a skipped write from one that was
            // made.
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return;
            }
            try
            {
                byte[] ba = null;
                int vpos = 0;
                switch (valsel)
                {
                    case 0:
                        // Changing one Set State bit and calling this with its selector therefore
                        // also re-sends the current state of the other eight bits and of Enable.
                        ba = BitConverter.GetBytes(DigiStateIn);
                        vpos = DigiStateInAddrOffset;
                        break;
                    case 1:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        vpos = DigiStateInAddrOffset;
                        break;
                    case 2:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        vpos = DigiStateInAddrOffset;
                        break;
                    case 3:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        vpos = DigiStateInAddrOffset;
                        break;
                    case 4:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        vpos = DigiStateInAddrOffset;
                        break;
                    case 5:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        vpos = DigiStateInAddrOffset;
                        break;
                    case 6:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        vpos = DigiStateInAddrOffset;
                        break;
                    case 7:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        vpos = DigiStateInAddrOffset;
                        break;
                    case 8:
                        ba = BitConverter.GetBytes(DigiStateIn);
                        vpos = DigiStateInAddrOffset;
                        break;
                    case 9:
                        // setState's offset comes from setstate_var_memaddr (68) here, while its
                        // setter uses the literal 68.
                        ba = BitConverter.GetBytes(this.setstate_var);
                        vpos = setstate_var_memaddr;
                        break;

                    default:
                        break;
                }


                // ba stays null only for unknown selectors, which skips the call. The address is
                // built as in the setters, Id * 200 plus the offset.
                if (ba != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(
                        this.Id * 200u + (uint)vpos, (uint)ba.Length, ba);
                }
            }
            finally
            {
                // Exit runs in finally, so the lock is released even when the device call throws.
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        /// <summary>
        /// Boolean read of an output selector. 0..8 are the plain bits of DigiStateOut and 16..24
        /// the same bits inverted (selector - 16 names the bit). 33..36 are the integer outputs as
        /// non-zero tests, 100 is the Id, and 200 is the Status. Any other selector returns false.
        /// </summary>
        public override Boolean GetConValue(int valsel, ref Boolean val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateOut & 0x0001) != 0;
                    return true;
                // Selector 16 is the inverse of bit 0: with DigiStateOut = 0x0003, selector 0
                // gives true and selector 16 gives false.
                case 16:
                    val = (DigiStateOut & 0x0001) == 0;
                    return true;
                case 1:
                    val = (DigiStateOut & 0x0002) != 0;
                    return true;
                case 17:
                    val = (DigiStateOut & 0x0002) == 0;
                    return true;
                case 2:
                    val = (DigiStateOut & 0x0004) != 0;
                    return true;
                case 18:
                    val = (DigiStateOut & 0x0004) == 0;
                    return true;
                case 3:
                    val = (DigiStateOut & 0x0008) != 0;
                    return true;
                case 19:
                    val = (DigiStateOut & 0x0008) == 0;
                    return true;
                case 4:
                    val = (DigiStateOut & 0x0010) != 0;
                    return true;
                case 20:
                    val = (DigiStateOut & 0x0010) == 0;
                    return true;
                case 5:
                    val = (DigiStateOut & 0x0020) != 0;
                    return true;
                case 21:
                    val = (DigiStateOut & 0x0020) == 0;
                    return true;
                case 6:
                    val = (DigiStateOut & 0x0040) != 0;
                    return true;
                case 22:
                    val = (DigiStateOut & 0x0040) == 0;
                    return true;
                case 7:
                    val = (DigiStateOut & 0x0080) != 0;
                    return true;
                case 23:
                    val = (DigiStateOut & 0x0080) == 0;
                    return true;
                case 8:
                    val = (DigiStateOut & 0x0100) != 0;
                    return true;
                case 24:
                    val = (DigiStateOut & 0x0100) == 0;
                    return true;

                case 33:
                    // State number 0 reads false through a boolean connection, and any other state
                    // number reads true.
                    val = this.statenr_var != 0;
                    return true;

                case 34:
                    val = this.statebit_var != 0;
                    return true;

                case 35:
                    val = this.prestatenr_var != 0;
                    return true;

                case 36:
                    val = this.prestatebin_var != 0;
                    return true;

                case 100:
                    // Selector 100 reports whether the block Id is non-zero.
                    val = this.Id != 0;
                    return true;

                default:
                    // Selector 200 is tested inside default, which has the same effect as a case
                    // label: a non-zero Status gives true.
                    if (valsel == 200)
                    {
                        val = this.Status != 0;
                        return true;
                    }
                    return false;

            }
        }
        /// <summary>
        /// Integer overload with the same selector map: digital selectors give 1 or 0, 33..36 the
        /// raw integers, 100 the Id and 200 the Status.
        /// </summary>
        public override Boolean GetConValue(int valsel, ref Int32 val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateOut & 0x0001) != 0 ? 1 : 0;
                    return true;
                case 16:
                    // With DigiStateOut = 0x0001, selector 0 yields 1 and selector 16 yields 0.
                    val = (DigiStateOut & 0x0001) == 0 ? 1 : 0;
                    return true;
                case 1:
                    val = (DigiStateOut & 0x0002) != 0 ? 1 : 0;
                    return true;
                case 17:
                    val = (DigiStateOut & 0x0002) == 0 ? 1 : 0;
                    return true;
                case 2:
                    val = (DigiStateOut & 0x0004) != 0 ? 1 : 0;
                    return true;
                case 18:
                    val = (DigiStateOut & 0x0004) == 0 ? 1 : 0;
                    return true;
                case 3:
                    val = (DigiStateOut & 0x0008) != 0 ? 1 : 0;
                    return true;
                case 19:
                    val = (DigiStateOut & 0x0008) == 0 ? 1 : 0;
                    return true;
                case 4:
                    val = (DigiStateOut & 0x0010) != 0 ? 1 : 0;
                    return true;
                case 20:
                    val = (DigiStateOut & 0x0010) == 0 ? 1 : 0;
                    return true;
                case 5:
                    val = (DigiStateOut & 0x0020) != 0 ? 1 : 0;
                    return true;
                case 21:
                    val = (DigiStateOut & 0x0020) == 0 ? 1 : 0;
                    return true;
                case 6:
                    val = (DigiStateOut & 0x0040) != 0 ? 1 : 0;
                    return true;
                case 22:
                    val = (DigiStateOut & 0x0040) == 0 ? 1 : 0;
                    return true;
                case 7:
                    val = (DigiStateOut & 0x0080) != 0 ? 1 : 0;
                    return true;
                case 23:
                    val = (DigiStateOut & 0x0080) == 0 ? 1 : 0;
                    return true;
                case 8:
                    val = (DigiStateOut & 0x0100) != 0 ? 1 : 0;
                    return true;
                case 24:
                    val = (DigiStateOut & 0x0100) == 0 ? 1 : 0;
                    return true;

                case 33:
                    val = this.statenr_var;
                    return true;

                case 34:
                    val = this.statebit_var;
                    return true;

                case 35:
                    val = this.prestatenr_var;
                    return true;

                case 36:
                    val = this.prestatebin_var;
                    return true;

                case 100:
                    val = this.Id;
                    return true;

                default:
                    if (valsel == 200)
                    {
                        val = this.Status;
                        return true;
                    }
                    return false;

            }
        }
        /// <summary>
        /// Single overload with the same selector map; integers, Id and Status are converted to
        /// float.
        /// </summary>
        public override Boolean GetConValue(int valsel, ref Single val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateOut & 0x0001) != 0 ? (Single)1.0 : (Single)0.0;
                    return true;
                case 16:
                    // The inverted selectors are written as a swapped conditional here; the result
                    // matches the == 0 test used in the other overloads.
                    val = (DigiStateOut & 0x0001) != 0 ? (Single)0.0 : (Single)1.0;
                    return true;
                case 1:
                    val = (DigiStateOut & 0x0002) != 0 ? (Single)1.0 : (Single)0.0;
                    return true;
                case 17:
                    val = (DigiStateOut & 0x0002) != 0 ? (Single)0.0 : (Single)1.0;
                    return true;
                case 2:
                    val = (DigiStateOut & 0x0004) != 0 ? (Single)1.0 : (Single)0.0;
                    return true;
                case 18:
                    val = (DigiStateOut & 0x0004) != 0 ? (Single)0.0 : (Single)1.0;
                    return true;
                case 3:
                    val = (DigiStateOut & 0x0008) != 0 ? (Single)1.0 : (Single)0.0;
                    return true;
                case 19:
                    val = (DigiStateOut & 0x0008) != 0 ? (Single)0.0 : (Single)1.0;
                    return true;
                case 4:
                    val = (DigiStateOut & 0x0010) != 0 ? (Single)1.0 : (Single)0.0;
                    return true;
                case 20:
                    val = (DigiStateOut & 0x0010) != 0 ? (Single)0.0 : (Single)1.0;
                    return true;
                case 5:
                    val = (DigiStateOut & 0x0020) != 0 ? (Single)1.0 : (Single)0.0;
                    return true;
                case 21:
                    val = (DigiStateOut & 0x0020) != 0 ? (Single)0.0 : (Single)1.0;
                    return true;
                case 6:
                    val = (DigiStateOut & 0x0040) != 0 ? (Single)1.0 : (Single)0.0;
                    return true;
                case 22:
                    val = (DigiStateOut & 0x0040) != 0 ? (Single)0.0 : (Single)1.0;
                    return true;
                case 7:
                    val = (DigiStateOut & 0x0080) != 0 ? (Single)1.0 : (Single)0.0;
                    return true;
                case 23:
                    val = (DigiStateOut & 0x0080) != 0 ? (Single)0.0 : (Single)1.0;
                    return true;
                case 8:
                    val = (DigiStateOut & 0x0100) != 0 ? (Single)1.0 : (Single)0.0;
                    return true;
                case 24:
                    val = (DigiStateOut & 0x0100) != 0 ? (Single)0.0 : (Single)1.0;
                    return true;

                case 33:
                    val = (Single)this.statenr_var;
                    return true;

                case 34:
                    val = (Single)this.statebit_var;
                    return true;

                case 35:
                    val = (Single)this.prestatenr_var;
                    return true;

                case 36:
                    val = (Single)this.prestatebin_var;
                    return true;

                case 100:
                    val = (Single)this.Id;
                    return true;

                default:
                    if (valsel == 200)
                    {
                        val = (Single)this.Status;
                        return true;
                    }
                    return false;

            }
        }


        /// <summary>
        /// Gives the data type behind each output selector: dig_type for 0..8 and 16..24, int_type
        /// for 33 and 35, intBin_type for 34 and 36, and int_type for 200. Any other selector, 100
        /// included, returns No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {

                case 0:
                    return BlockConnectionDataTyp.dig_type;

                case 16:
                    return BlockConnectionDataTyp.dig_type;

                case 1:
                    return BlockConnectionDataTyp.dig_type;

                case 17:
                    return BlockConnectionDataTyp.dig_type;

                case 2:
                    return BlockConnectionDataTyp.dig_type;

                case 18:
                    return BlockConnectionDataTyp.dig_type;

                case 3:
                    return BlockConnectionDataTyp.dig_type;

                case 19:
                    return BlockConnectionDataTyp.dig_type;

                case 4:
                    return BlockConnectionDataTyp.dig_type;

                case 20:
                    return BlockConnectionDataTyp.dig_type;

                case 5:
                    return BlockConnectionDataTyp.dig_type;

                case 21:
                    return BlockConnectionDataTyp.dig_type;

                case 6:
                    return BlockConnectionDataTyp.dig_type;

                case 22:
                    return BlockConnectionDataTyp.dig_type;

                case 7:
                    return BlockConnectionDataTyp.dig_type;

                case 23:
                    return BlockConnectionDataTyp.dig_type;

                case 8:
                    return BlockConnectionDataTyp.dig_type;

                case 24:
                    return BlockConnectionDataTyp.dig_type;

                // 33 and 35 (current and previous state number) are plain integers, while 34 and
                // 36 use intBin_type, matching the Statebit and Prestatebin connection objects.
                case 33:
                    return BlockConnectionDataTyp.int_type;

                case 34:
                    return BlockConnectionDataTyp.intBin_type;

                case 35:
                    return BlockConnectionDataTyp.int_type;

                case 36:
                    return BlockConnectionDataTyp.intBin_type;



                default:
                    // Status selector 200 reports int_type, in line with GetConValue returning
                    // Status as an integer.
                    if (valsel == 200)
                    {
                        return BlockConnectionDataTyp.int_type;
                    }

                    return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Input types by selector: 0..8 are digital, 9 (setState) is an integer, and anything else
        /// is No. These match the DataType of the ten input connections that InitConnektionLists
        /// counts.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {

                case 0:
                    return BlockConnectionDataTyp.dig_type;

                case 1:
                    return BlockConnectionDataTyp.dig_type;

                case 2:
                    return BlockConnectionDataTyp.dig_type;

                case 3:
                    return BlockConnectionDataTyp.dig_type;

                case 4:
                    return BlockConnectionDataTyp.dig_type;

                case 5:
                    return BlockConnectionDataTyp.dig_type;

                case 6:
                    return BlockConnectionDataTyp.dig_type;

                case 7:
                    return BlockConnectionDataTyp.dig_type;

                case 8:
                    return BlockConnectionDataTyp.dig_type;

                case 9:
                    return BlockConnectionDataTyp.int_type;


                default:
                    return BlockConnectionDataTyp.No;
            }
        }
    }
}
