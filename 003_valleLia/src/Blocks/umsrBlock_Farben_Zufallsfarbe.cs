/*
 * Models one color function block of a device for the diagram editor and keeps its values in step
 * with the device. The block holds three numeric values (color, interval in ms, brightness) and
 * four digital input bits. GetBlockDetails and InitBlockDetails write and read these values in one
 * fixed byte order, and BlockDataDetailsUpdate refreshes them from device data without writing
 * back. Setting a numeric property sends its four bytes to the device at Id * 200 plus the value's
 * offset before the local field changes. SetDefaults rebuilds the editor connection lists, and the
 * GetInConValue, SetInConValue and GetConValue overloads map the selectors 0 to 5, 32, 34 and 200
 * onto those same values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json.Serialization;
using System.Linq;
using System.Threading;


namespace valleLia.Blocks
{
    /// <summary>
    /// umsrBlock_Farben_Zufallsfarbe Class
    /// </summary>
    public class umsrBlock_Farben_Zufallsfarbe : umsrBlock
    {
        /// <summary>
        /// Backing field for color_var. InitBlockDetails and BlockDataDetailsUpdate write it
        /// directly, so loading a value skips the device write in the property setter.
        /// </summary>
        private int _color_var = 0;

        /// <summary>
        /// Status code 16 gets this block's own description string; every other code falls through
        /// to the base class text.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            if (code == 16)
            {
                return Resources.API_Strings.BF_farben__ZUFALLSFARBE__Status_FUNCTION_UNAVAILABLE;
            }
            return base.GetInitStatusDescription(code);
        }

        #region workaround

        /// <summary>
        /// Each input carries its selector as InIndex (0 to 5), the valsel used by GetInConValue
        /// and SetInConValue. The four digital inputs bind to bits 0 to 3 of DigiStateIn and share
        /// var_mem_offset_addr 60. The conection_mem_offset_addr values step by 2 from 80 through
        /// 90 across the six inputs.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set;} = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_farben__ZUFALLSFARBE__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable", conection_mem_offset_addr = 80, var_mem_offset_addr = 60, ConID = 0 };
        public override bool HasEnableFunctionIn { get; set;} = true; //sets blocks Enable-connection for in connections available Enable-Flag to true
        public umsrBlockConnection Auto_Connection { get; set;} = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_farben__ZUFALLSFARBE__din__AUTO_Desc, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Auto_Connection", InIndex = 1, IsIn = true, Label = "auto", conection_mem_offset_addr = 82, var_mem_offset_addr = 60, ConID = 1 };
        /// <summary>
        /// Generate is the only input flagged RisingEdgeIn; its state still lives in bit 2 of
        /// DigiStateIn like the other digital inputs.
        /// </summary>
        public umsrBlockConnection Generate_Connection { get; set;} = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_farben__ZUFALLSFARBE__din__GENERATE_Desc, RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit2", BindingConnectionVar = "Generate_Connection", InIndex = 2, IsIn = true, Label = "generate", conection_mem_offset_addr = 84, var_mem_offset_addr = 60, ConID = 2 };
        public umsrBlockConnection Auto_Brightness_Connection { get; set;} = new umsrBlockConnection { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = Resources.API_Strings.BF_farben__ZUFALLSFARBE__din__AUTO_BRIGHTNESS_Desc, ShowDiagramLine = false, BindingVar = "DigiStateIn_Bit3", BindingConnectionVar = "Auto_Brightness_Connection", InIndex = 3, IsIn = true, Label = "auto brightness", conection_mem_offset_addr = 86, var_mem_offset_addr = 60, ConID = 3 };
        /// <summary>
        /// The numeric inputs carry their own ConID (33 and 34) and point at value offsets 72 and
        /// 76, the same offsets the interval and brightness setters use for device writes.
        /// </summary>
        public umsrBlockConnection Interval_Ms_Connection { get; set;} = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "500", ShowDiagramLine = false, Desc = Resources.API_Strings.BF_farben__ZUFALLSFARBE__nin__INTERVAL_MS__Desc, BindingVar = "interval_ms_var", BindingConnectionVar = "Interval_Ms_Connection", InIndex = 4, IsIn = true, Label = "interval ms", conection_mem_offset_addr = 88, var_mem_offset_addr = 72, ConID = 33 };
        public umsrBlockConnection Brightness_Connection { get; set;} = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "50", ShowDiagramLine = false, Desc = Resources.API_Strings.BF_farben__ZUFALLSFARBE__nin__BRIGHTNESS__Desc, BindingVar = "brightness_var", BindingConnectionVar = "Brightness_Connection", InIndex = 5, IsIn = true, Label = "brightness", conection_mem_offset_addr = 90, var_mem_offset_addr = 76, ConID = 34 };
        /// <summary>
        /// Outputs have no connection memory offset; their ConID (32 and 34) is the valsel accepted
        /// by GetConValue and GetOutConnectionDataTyp.
        /// </summary>
        public umsrBlockConnection Color_OutConnection { get; set;} = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Color_OutConnection", Desc = Resources.API_Strings.BF_farben__ZUFALLSFARBE__nout__COLOR__Desc, BindingVar = "color_var", InIndex = 32, IsIn = true, Label = "color", var_mem_offset_addr = 68, ConID = 32 };
        /// <summary>
        /// Shares BindingVar brightness_var, offset 76 and ConID 34 with Brightness_Connection, so
        /// the brightness input and output read the same stored value.
        /// </summary>
        public umsrBlockConnection Brightness_OutConnection { get; set;} = new umsrBlockConnection { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "50", BindingConnectionVar = "Brightness_OutConnection", Desc = Resources.API_Strings.BF_farben__ZUFALLSFARBE__nout__BRIGHTNESS__Desc, ShowDiagramLine = false, BindingVar = "brightness_var", InIndex = 34, IsIn = true, Label = "brightness", var_mem_offset_addr = 76, ConID = 34 };

        #endregion

        #region Memory Values

        /// <summary>
        /// Byte offsets of the three values inside the block's device area. WriteInValaue adds
        /// these fields to Id * 200, while the property setters use the same numbers as literals,
        /// so a changed offset has to be updated in both places.
        /// </summary>
        public int color_var_memaddr = 68;
        /// <summary>
        /// The start values match the DefaultValue strings of the interval and brightness
        /// connections (500 and 50).
        /// </summary>
        private int _interval_ms_var = 500;
        public int interval_ms_var_memaddr = 72;
        private float _brightness_var = 50.000F;
        public int brightness_var_memaddr = 76;

        #endregion
        /// <summary>
        /// SetDefaults runs first, so every field and both connection arrays exist even when no id
        /// or byte data is supplied.
        /// </summary>
        public umsrBlock_Farben_Zufallsfarbe(umsrSystem.umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        public umsrBlock_Farben_Zufallsfarbe(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id; //block id
            SetDefaults();
            // SetDefaults has already called InitByExtCode with the previous ExtCode; storing the
            // given code and calling it again makes this code the one that takes effect.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        public umsrBlock_Farben_Zufallsfarbe(umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id; //block id
            SetDefaults();
            // Defaults are set first, so the base BlockInit, given the raw block bytes, starts
            // from a complete object; InitByExtCode then runs on whatever state results.
            BlockInit(id, ba);//call init block from base class umsrBlock with union bytes value
            InitByExtCode();
        }
        public override void SetDefaults()
        {
            DataLength = 20; //data length of umsrBlock_Farben_Zufallsfarbe class/object

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FARBEN;//block code
            BlockName = Resources.API_Strings.BFGroup__farben__Name;//block group

            BlockLabel = "col";//short label of block group
            BlockDesc = Resources.API_Strings.BFGroup__farben__Desc;;//description about this block

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FARBEN_ZUFALLSFARBE;//function code

            Name = Resources.API_Strings.BF_farben__ZUFALLSFARBE__Name;//block function name
            Desc = Resources.API_Strings.BF_farben__ZUFALLSFARBE__Desc;//Functional description of block

            Label = "rnd";//short label of block function
            SymbolFile = "block_image/rand_color.png";
            SymbolFileOrg = "block_image/rand_color.png";
            ValueVataTyp = 4; //type of Value. 1=dig other numeric. User alternative name with this function
            MetaInfo.Format = 3;
            MetaInfo.Name = Resources.API_Strings.BF_farben__ZUFALLSFARBE__DefaultName;//block function name with alternativ value for beginning default name
            MetaInfo.PosX = 0;//position (X) block in diagram Editor
            MetaInfo.PosY = 0;//position (Y) block in diagram Editor
            MetaInfo.ImgAlt = 0;//flag for Image alternative of Block
            MetaInfo.SizeY = 100;//size Y positive/Height of visualization of block in diagram Editor
            MetaInfo.Unit = "";//unit for input an output
            MetaInfo.Setting = 0xffff;
            Param = 0;
            // ParamBitField may be null at this point; the call is then skipped.
            ParamBitField?.AllPropertychanged();

            // Clears all digital input bits at once.
            DigiStateIn = 0;
            DigiStateIn = 0;
            // These assignments go through the property setters. When a value differs and a device
            // with commands is attached, each reset is also sent to the device.
            color_var = 0;
            interval_ms_var = 500;
            brightness_var = 50;
            // The connection lists are rebuilt after the values, which resets every input link to
            // BlockId 0xFF and ValSel 0.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// InitBlockDetails
        /// </summary>
        /// <param name="id">block id</param>
        /// <param name="ba">byte array block data</param>
        /// <param name="pos">position for reading byte array (ref)</param>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Layout, shared with GetBlockDetails: color (int32), interval_ms (int32), brightness
            // (float32), then one BlockId byte and one ValSel byte per input in InIndex order.
            // From pos 0, the values occupy bytes 0 to 11 and the six pairs bytes 12 to 23.
            // BitConverter uses the host byte order. The backing fields are set directly, so there
            // is no device write and no change notification.
            _color_var = System.BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _interval_ms_var = System.BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            _brightness_var = System.BitConverter.ToSingle(ba, pos);
            pos = pos + 4;

            // The pairs must stay in the same order that GetBlockDetails writes them, or links end
            // up on the wrong inputs.
            Enable_Connection.BlockId = ba[pos]; pos++;
            Enable_Connection.ValSel = ba[pos]; pos++;
            Auto_Connection.BlockId = ba[pos]; pos++;
            Auto_Connection.ValSel = ba[pos]; pos++;
            Generate_Connection.BlockId = ba[pos]; pos++;
            Generate_Connection.ValSel = ba[pos]; pos++;
            Auto_Brightness_Connection.BlockId = ba[pos]; pos++;
            Auto_Brightness_Connection.ValSel = ba[pos]; pos++;
            Interval_Ms_Connection.BlockId = ba[pos]; pos++;
            Interval_Ms_Connection.ValSel = ba[pos]; pos++;
            Brightness_Connection.BlockId = ba[pos]; pos++;
            Brightness_Connection.ValSel = ba[pos]; pos++;
        }

        /// <summary>
        /// BlockDataDetailsUpdate
        /// </summary>
        /// <param name="ba">byte array block data</param>
        /// <param name="pos">position for reading byte array (ref)</param>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {

            // Reads only the three values (12 bytes) and leaves the connection bytes untouched.
            // Each value is compared first, so PropertyChanged fires only for values that actually
            // changed. The setters are bypassed, so device data is not sent back to the device.
            int tmp_int = 0;
            float tmp_float = 0;
            tmp_int = System.BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_color_var != tmp_int)
            {
                _color_var = tmp_int;
                OnPropertyChanged(nameof(color_var));
            }
            tmp_int = System.BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if (_interval_ms_var != tmp_int)
            {
                _interval_ms_var = tmp_int;
                OnPropertyChanged(nameof(interval_ms_var));
            }
            tmp_float = System.BitConverter.ToSingle(ba, pos);
            pos = pos + 4;
            // Brightness uses exact float equality, so any difference in the stored float counts
            // as a change.
            if (_brightness_var != tmp_float)
            {
                _brightness_var = tmp_float;
                OnPropertyChanged(nameof(brightness_var));
            }
        }

        /// <summary>
        /// GetBlockDetails
        /// </summary>
        /// <param name="id">block id</param>
        /// <param name="ba">byte array block data</param>
        /// <param name="pos">position for writing byte array (ref)</param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Reads through the public properties, which return the backing fields, and writes 24
            // bytes starting at pos. ba must have room for all of them, or BlockCopy or the
            // indexed writes throw.
            byte[] conv;
            conv = System.BitConverter.GetBytes(color_var);
            Buffer.BlockCopy(conv, 0, ba, pos, conv.Length);
            pos = pos + 4;
            conv = System.BitConverter.GetBytes(interval_ms_var);
            Buffer.BlockCopy(conv, 0, ba, pos, conv.Length);
            pos = pos + 4;
            conv = System.BitConverter.GetBytes(brightness_var);
            Buffer.BlockCopy(conv, 0, ba, pos, conv.Length);
            pos = pos + 4;
            // Connection links follow the values in InIndex order, matching what InitBlockDetails
            // reads.
            ba[pos] = Enable_Connection.BlockId; pos++;
            ba[pos] = Enable_Connection.ValSel; pos++;
            ba[pos] = Auto_Connection.BlockId; pos++;
            ba[pos] = Auto_Connection.ValSel; pos++;
            ba[pos] = Generate_Connection.BlockId; pos++;
            ba[pos] = Generate_Connection.ValSel; pos++;
            ba[pos] = Auto_Brightness_Connection.BlockId; pos++;
            ba[pos] = Auto_Brightness_Connection.ValSel; pos++;
            ba[pos] = Interval_Ms_Connection.BlockId; pos++;
            ba[pos] = Interval_Ms_Connection.ValSel; pos++;
            ba[pos] = Brightness_Connection.BlockId; pos++;
            ba[pos] = Brightness_Connection.ValSel; pos++;
        }

        #region block digital Inputs bit values

        /// <summary>
        /// Bit 0 of DigiStateIn. The getter masks with 1, and the setter touches only that bit, so
        /// the other inputs keep their state. Unlike the numeric properties, this setter changes
        /// only the local word and sends nothing to the device.
        /// </summary>
        public bool digin_Enable
        {
            get => (DigiStateIn & 1) != 0;
            set
            {
                //update value only if value is not updated from device.
                //if value has change, the device returns to command-caller
                //and the updated values are read by the device.
                //same procedure for num-values
                bool dig_val = (DigiStateIn & 1) != 0;
                if (value != dig_val)
                {
                    if (value)
                    {
                        DigiStateIn |= 1;
                    }
                    else
                    {
                        // 0xFFFE clears bit 0 and keeps bits 1 to 15; for DigiStateIn = 5 (bits 0
                        // and 2) the result is 4.
                        DigiStateIn &= 0xFFFE;
                    }
                    OnPropertyChanged(nameof(digin_Enable));
                }
            }
        }
        /// <summary>
        /// Reads the base class view of bit 0; assignments are ignored because the state is kept in
        /// DigiStateIn.
        /// </summary>
        public override bool IsEnableInSet
        {
            get => (DigiStateIn_Bit0 != 0);
            set { }
        }

        /// <summary>
        /// Bit 1 of DigiStateIn, set and cleared the same way as digin_Enable.
        /// </summary>
        public bool digin_Auto
        {
            get => (DigiStateIn & 2) != 0;
            set
            {
                //update value only if value is not updated from device.
                //if value has change, the device returns to command-caller
                //and the updated values are read by the device.
                //same procedure for num-values
                bool dig_val = (DigiStateIn & 2) != 0;
                if (value != dig_val)
                {
                    if (value)
                    {
                        DigiStateIn |= 2;
                    }
                    else
                    {
                        // 0xFFFD clears only bit 1: a word of 3 becomes 1.
                        DigiStateIn &= 0xFFFD;
                    }
                    OnPropertyChanged(nameof(digin_Auto));
                }
            }
        }

        /// <summary>
        /// Bit 2 of DigiStateIn, the input flagged as rising-edge; the local bit is set and cleared
        /// like the others.
        /// </summary>
        public bool digin_Generate
        {
            get => (DigiStateIn & 4) != 0;
            set
            {
                //update value only if value is not updated from device.
                //if value has change, the device returns to command-caller
                //and the updated values are read by the device.
                //same procedure for num-values
                bool dig_val = (DigiStateIn & 4) != 0;
                if (value != dig_val)
                {
                    if (value)
                    {
                        DigiStateIn |= 4;
                    }
                    else
                    {
                        // 0xFFFB clears only bit 2: a word of 7 becomes 3.
                        DigiStateIn &= 0xFFFB;
                    }
                    OnPropertyChanged(nameof(digin_Generate));
                }
            }
        }

        /// <summary>
        /// Bit 3 of DigiStateIn, handled like the other digital inputs.
        /// </summary>
        public bool digin_Auto_Brightness
        {
            get => (DigiStateIn & 8) != 0;
            set
            {
                //update value only if value is not updated from device.
                //if value has change, the device returns to command-caller
                //and the updated values are read by the device.
                //same procedure for num-values
                bool dig_val = (DigiStateIn & 8) != 0;
                if (value != dig_val)
                {
                    if (value)
                    {
                        DigiStateIn |= 8;
                    }
                    else
                    {
                        // 0xFFF7 clears only bit 3: a word of 15 becomes 7.
                        DigiStateIn &= 0xFFF7;
                    }
                    OnPropertyChanged(nameof(digin_Auto_Brightness));
                }
            }
        }

        #endregion

        #region block variables (setting + communication with device)

        /// <summary>
        /// When the value changes and a device with commands is present, the four bytes go to
        /// address Id * 200 + 68 before the field is updated; for Id 3 that is 668. Without a
        /// device, only the local field and the notification change. An equal value does nothing at
        /// all.
        /// </summary>
        public int color_var
        {
            get => _color_var;
            set
            {
                if (_color_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), (uint)4, System.BitConverter.GetBytes(value));
                    }
                    _color_var = value;
                    OnPropertyChanged(nameof(color_var));
                }
            }
        }
        /// <summary>
        /// Same pattern as color_var at offset 72; for Id 3 the device address is 672.
        /// </summary>
        public int interval_ms_var
        {
            get => _interval_ms_var;
            set
            {
                if (_interval_ms_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), (uint)4, System.BitConverter.GetBytes(value));
                    }
                    _interval_ms_var = value;
                    OnPropertyChanged(nameof(interval_ms_var));
                }
            }
        }
        /// <summary>
        /// Brightness is sent as a four-byte float at offset 76. The inequality test is exact, so
        /// assigning 50.0f when 50.0f is stored sends nothing.
        /// </summary>
        public float brightness_var
        {
            get => _brightness_var;
            set
            {
                if (_brightness_var != value)
                {
                    if ((Device != null) && (Device.commands != null))
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), (uint)4, System.BitConverter.GetBytes(value));
                    }
                    _brightness_var = value;
                    OnPropertyChanged(nameof(brightness_var));
                }
            }
        }

        #endregion
        #region block connection definition

        /// <summary>
        /// init block connection lists for editor component
        /// </summary>
        public void InitConnektionLists()
        {
            // Builds fresh input and output arrays on each call but reuses the connection objects
            // themselves, so repeated calls reset their links rather than creating new
            // connections. The internal variable list stays empty.
            List<umsrBlockConnection> inconlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outconlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> internvarslist = new List<umsrInternVarDesc>();
            #region inconlist
            // Every input is reset to BlockId 0xFF with ValSel 0 before being listed, overwriting
            // any link loaded earlier; list order follows InIndex 0 to 5.
            Enable_Connection.BlockId = 0xFF;
            Enable_Connection.ValSel = 0;
            inconlist.Add(Enable_Connection);
            Auto_Connection.BlockId = 0xFF;
            Auto_Connection.ValSel = 0;
            inconlist.Add(Auto_Connection);
            Generate_Connection.BlockId = 0xFF;
            Generate_Connection.ValSel = 0;
            inconlist.Add(Generate_Connection);
            Auto_Brightness_Connection.BlockId = 0xFF;
            Auto_Brightness_Connection.ValSel = 0;
            inconlist.Add(Auto_Brightness_Connection);
            Interval_Ms_Connection.BlockId = 0xFF;
            Interval_Ms_Connection.ValSel = 0;
            inconlist.Add(Interval_Ms_Connection);
            Brightness_Connection.BlockId = 0xFF;
            Brightness_Connection.ValSel = 0;
            inconlist.Add(Brightness_Connection);
            #endregion
            #region outconlist
            outconlist.Add(Color_OutConnection);
            outconlist.Add(Brightness_OutConnection);
            #endregion

            // Counts by data type: with these lists the result is 2 numeric outputs, 2 numeric
            // inputs (interval and brightness), 0 digital outputs and 4 digital inputs.
            NumericOutConnectionCount = outconlist.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            NumericInConnectionCout = inconlist.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            DigitalOutConnectionCount = outconlist.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            DigitalInConnectionCount = inconlist.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            // Back-references from every connection to this block are set before the arrays are
            // published.
            foreach (umsrBlockConnection con in inconlist)
            {
                con.parentblock = this; //set parent block
            }
            foreach (umsrBlockConnection con in outconlist)
            {
                con.parentblock = this; //set parent block
            }
            InConnectionList = inconlist.ToArray();
            OutConnectionList = outconlist.ToArray();
            InternVariableList = internvarslist.ToArray();
        }

        #region block GetInConValue

        /// <summary>
        /// Selectors 0 to 3 each read one DigiStateIn bit. Selectors 4 and 5 report whether
        /// interval or brightness is nonzero, so a brightness of 0.2 gives true. Any other selector
        /// leaves val unchanged and returns false.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 1) != 0;
                    return true;
                case 1:
                    val = (DigiStateIn & 2) != 0;
                    return true;
                case 2:
                    val = (DigiStateIn & 4) != 0;
                    return true;
                case 3:
                    val = (DigiStateIn & 8) != 0;
                    return true;
                case 4:
                    val = (interval_ms_var != 0);
                    return true;
                case 5:
                    val = (brightness_var != 0);
                    return true;
                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// Digital bits map to 1 or 0. Brightness is cast to int, truncating toward zero, so 49.9
        /// gives 49 and -0.5 gives 0.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 1) != 0 ? 1 : 0);
                    return true;
                case 1:
                    val = ((DigiStateIn & 2) != 0 ? 1 : 0);
                    return true;
                case 2:
                    val = ((DigiStateIn & 4) != 0 ? 1 : 0);
                    return true;
                case 3:
                    val = ((DigiStateIn & 8) != 0 ? 1 : 0);
                    return true;
                case 4:
                    val = interval_ms_var;
                    return true;
                case 5:
                    val = (int)brightness_var;
                    return true;
                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// Interval converts implicitly to float, which is exact only up to 16777216 in magnitude.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 1) != 0 ? 1.0f : 0.0f);
                    return true;
                case 1:
                    val = ((DigiStateIn & 2) != 0 ? 1.0f : 0.0f);
                    return true;
                case 2:
                    val = ((DigiStateIn & 4) != 0 ? 1.0f : 0.0f);
                    return true;
                case 3:
                    val = ((DigiStateIn & 8) != 0 ? 1.0f : 0.0f);
                    return true;
                case 4:
                    val = interval_ms_var;
                    return true;
                case 5:
                    val = (float)brightness_var;
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Get current value of block input connection
        /// </summary>
        /// <param name="valsel">value selector(connection number)</param>
        /// <returns>value converted to double</returns>
        public override double GetInConValue(int valsel)
        {
            // Unknown selectors return 0, which callers cannot tell apart from a cleared bit or a
            // zero value.
            switch (valsel)
            {
                case 0:
                    return ((DigiStateIn & 1) != 0 ? 1.0 : 0.0);
                case 1:
                    return ((DigiStateIn & 2) != 0 ? 1.0 : 0.0);
                case 2:
                    return ((DigiStateIn & 4) != 0 ? 1.0 : 0.0);
                case 3:
                    return ((DigiStateIn & 8) != 0 ? 1.0 : 0.0);
                case 4:
                    return interval_ms_var;
                case 5:
                    return brightness_var;
                default:
                    break;
            }
            return 0;
        }

        #endregion

        #region block SetInConValue

        /// <summary>
        /// Digital selectors set or clear one bit in DigiStateIn, without the digin_ change
        /// notifications and without a device write. Selectors 4 and 5 go through the numeric
        /// setters, so true stores 1, false stores 0, and the value may be sent to the device.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val)
                    {
                        DigiStateIn |= 1;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE;
                    }
                    break;
                case 1:
                    if (val)
                    {
                        DigiStateIn |= 2;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFD;
                    }
                    break;
                case 2:
                    if (val)
                    {
                        DigiStateIn |= 4;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFB;
                    }
                    break;
                case 3:
                    if (val)
                    {
                        DigiStateIn |= 8;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFF7;
                    }
                    break;
                case 4:
                    interval_ms_var = (val ? 1 : 0);
                    break;
                case 5:
                    brightness_var = (val ? 1 : 0);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Any nonzero int sets the bit, for example 2 or -1. Interval takes the value as is, and
        /// brightness converts it to float through its setter.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                    {
                        DigiStateIn |= 1;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE;
                    }
                    break;
                case 1:
                    if (val != 0)
                    {
                        DigiStateIn |= 2;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFD;
                    }
                    break;
                case 2:
                    if (val != 0)
                    {
                        DigiStateIn |= 4;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFB;
                    }
                    break;
                case 3:
                    if (val != 0)
                    {
                        DigiStateIn |= 8;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFF7;
                    }
                    break;
                case 4:
                    interval_ms_var = val;
                    break;
                case 5:
                    brightness_var = val;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// The interval cast truncates toward zero, so 250.9 becomes 250. A NaN compares not equal
        /// to 0 and therefore sets a digital bit.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                    {
                        DigiStateIn |= 1;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFE;
                    }
                    break;
                case 1:
                    if (val != 0)
                    {
                        DigiStateIn |= 2;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFD;
                    }
                    break;
                case 2:
                    if (val != 0)
                    {
                        DigiStateIn |= 4;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFFB;
                    }
                    break;
                case 3:
                    if (val != 0)
                    {
                        DigiStateIn |= 8;
                    }
                    else
                    {
                        DigiStateIn &= 0xFFF7;
                    }
                    break;
                case 4:
                    interval_ms_var = (int)val;
                    break;
                case 5:
                    brightness_var = (float)val;
                    break;
                default:
                    break;
            }
        }

        #endregion
        #region block WriteInValaue

        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for DataUpdateLock and returns without sending anything if it
            // cannot get the lock.
            if ((!Monitor.TryEnter(DataUpdateLock, 1000)))
            {
                return;
            }
            try
            {
                byte[] bs = null; int ps = 0;
                switch (valsel)
                {
                    // All four digital selectors send the whole DigiStateIn word at
                    // DigiStateInAddrOffset, so the other three bits are written with their
                    // current local values too.
                    case 0:
                        bs = System.BitConverter.GetBytes(DigiStateIn);
                        ps = DigiStateInAddrOffset;
                        break;
                    case 1:
                        bs = System.BitConverter.GetBytes(DigiStateIn);
                        ps = DigiStateInAddrOffset;
                        break;
                    case 2:
                        bs = System.BitConverter.GetBytes(DigiStateIn);
                        ps = DigiStateInAddrOffset;
                        break;
                    case 3:
                        bs = System.BitConverter.GetBytes(DigiStateIn);
                        ps = DigiStateInAddrOffset;
                        break;
                    case 4:
                        bs = System.BitConverter.GetBytes(interval_ms_var);
                        ps = interval_ms_var_memaddr;
                        break;
                    case 5:
                        bs = System.BitConverter.GetBytes(brightness_var);
                        ps = brightness_var_memaddr;
                        break;
                    default:
                        break;
                }
                // An unknown selector leaves bs null, and nothing is sent. Otherwise the target is
                // Id * 200 plus the chosen offset; for example, Id 2 with selector 4 gives 472.
                if (null != bs)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + ps), (uint)(bs.Length), bs);

                }
            }
            finally
            {
                // Exit sits in finally, so the lock is released even if the device call throws.
                Monitor.Exit(DataUpdateLock);
            }
        }

        #endregion
        #region block GetConValue

        public override bool GetConValue(int valsel, ref bool val)
        {
            // The output selectors are the ConIDs 32 and 34; selector 200, checked after the
            // switch, reports the block Status, tested here as nonzero.
            switch (valsel)
            {
                case 32:
                    val = color_var != 0;
                    return true;
                case 34:
                    val = (brightness_var != 0);
                    return true;
                default:
                    break;
            }
            if (valsel == 200)
            {
                val = Status != 0;
                return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            // Selector 200 returns Status as a number; brightness truncates toward zero as in
            // GetInConValue.
            switch (valsel)
            {
                case 32:
                    val = color_var;
                    return true;
                case 34:
                    val = (int)brightness_var;
                    return true;
                default:
                    break;
            }
            if (valsel == 200)
            {
                val = Status;
                return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            // Color converts from int to float, which is exact only up to 16777216 in magnitude.
            switch (valsel)
            {
                case 32:
                    val = color_var;
                    return true;
                case 34:
                    val = (float)brightness_var;
                    return true;
                default:
                    break;
            }
            if (valsel == 200)
            {
                val = Status;
                return true;
            }
            return false;
        }

        #endregion
        #region block GetOutConnectionDataTyp
        /// <summary>
        /// get data type of selected valsel
        /// </summary>
        /// <param name="valsel">value selector (connection number)</param>
        /// <returns>data type</returns>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Type table for the selectors accepted by GetConValue; any other selector gives No.
            switch (valsel)
            {
                case 32:
                    return BlockConnectionDataTyp.int_type;
                case 34:
                    return BlockConnectionDataTyp.float_type;
                default:
                    break;
            }
            if (valsel == 200)
            {
                return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }

        #endregion
        #region block GetInConnectionDataTyp
        /// <summary>
        /// get data type of selected valsel
        /// </summary>
        /// <param name="valsel">value selector (connection number)</param>
        /// <returns>data type</returns>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Must agree with the DataType of the connections built in InitConnektionLists:
            // selectors 0 to 3 are digital, 4 is int and 5 is float.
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
                    return BlockConnectionDataTyp.int_type;
                case 5:
                    return BlockConnectionDataTyp.float_type;
                default:
                    break;
            }
            return BlockConnectionDataTyp.No;
        }
        #endregion

        #endregion
    }
}
