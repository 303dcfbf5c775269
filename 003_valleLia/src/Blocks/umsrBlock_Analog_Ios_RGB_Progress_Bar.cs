/*
 * Holds the configuration and live state of one device function block. It has eleven four-byte
 * numeric fields, one byte field, two digital input bits, eleven input connections and two output
 * connections. Each typed property keeps a local copy. When it is assigned a different value while
 * a device with commands is attached, it also writes the new bytes to the device at Id*200 plus a
 * fixed offset. InitBlockDetails and GetBlockDetails read and write one fixed byte layout (values,
 * then connection pairs), and BlockDataDetailsUpdate refreshes only the values during polling.
 * Input selectors 0 to 10 and output selectors 40, 41 and 200 route the generic get and set calls
 * to these fields.
 */
using valleLia.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Miodul, który wyświetla wartość liczbową na diodach RGB jako wskaźnik liniowy
    /// </summary>
    public class umsrBlock_Analog_Ios_RGB_Progress_Bar : umsrBlock
    {
        /// <summary>
        /// Gives a block-specific text for init status code 16 and leaves every other code to the
        /// base class. Any further block-specific code belongs in this method before the base call.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            // Only the exact value 16 is handled here; codes such as 15 or 17 fall through to the
            // base description.
            if(code==16)
            {
                return API_Strings.BF_analog_ios__RGB_PROGRESS_BAR__Status_FUNCTION_UNAVAILABLE;
            }
            // Every code other than 16 gets whatever the base class returns, unchanged.
            return base.GetInitStatusDescription(code);
        }


        #region enable
            /// <summary>
            /// Definicja właściwości wejścia połączeń w skyladni objektowej aby przyspieszyc parametryzowanie
            /// </summary>
            public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "1", Desc = API_Strings.BF_analog_ios__RGB_PROGRESS_BAR__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable", conection_mem_offset_addr = 125, var_mem_offset_addr = 60, ConID = 0 };

            /// <summary>
            /// Marks that this block has an enable input. Enable_Connection above is input InIndex
            /// 0, bound to bit 0 of DigiStateIn, and its DefaultValue "1" matches SetDefaults,
            /// which sets that bit.
            /// </summary>
            public override bool HasEnableFunctionIn { get; set; } = true;
        #endregion


        #region dir
            /// <summary>
            /// Definicja właściwości wejścia połączeń w skyladni objektowej aby przyspieszyc parametryzowanie
            /// </summary>
            public umsrBlockConnection Dir_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_analog_ios__RGB_PROGRESS_BAR__din__DIR_Desc, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Dir_Connection", InIndex = 1, IsIn = true, Label = "dir", conection_mem_offset_addr = 127, var_mem_offset_addr = 60, ConID = 1 };

           
        #endregion


        #region value
            /// <summary>
            /// Definicja właściwości wejścia połączeń w skyladni objektowej aby przyspieszyc parametryzowanie
            /// </summary>
            public umsrBlockConnection Value_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_analog_ios__RGB_PROGRESS_BAR__nin__VALUE__Desc, BindingVar = "value_var", BindingConnectionVar = "Value_Connection", InIndex = 2, IsIn = true, Label = "value", conection_mem_offset_addr = 129, var_mem_offset_addr = 80, ConID = 35 };

            /// <summary>
            /// Device offset of value_var. Only WriteInValaue reads this field; the value_var
            /// setter uses the literal 80. Changing one without the other sends the same value to
            /// two different addresses depending on which path is taken.
            /// </summary>
            public int value_var_memaddr = 80;
            /// <summary>
            /// Local copy returned by the getter. InitBlockDetails and BlockDataDetailsUpdate write
            /// it directly, so their updates skip the device write in the setter.
            /// </summary>
            private float _value_var = 0f;
            /// <summary>
            /// Wewnętrzna funckja pola danych Blok-Funkcji w telegramie download/upload
            /// </summary>
            public float value_var
            {
                get { return _value_var; }
                // Every typed property in this class follows the same pattern: compare, push the
                // new bytes to the device if one is attached, then store and notify. The send
                // comes before the local store, so if the send throws, the old value stays in
                // place and no event fires.
                set 
                {
                    // Assigning the current value does nothing: there is no device traffic and no
                    // PropertyChanged. NaN never equals itself, so assigning NaN always passes
                    // this test and is resent each time.
                    if(_value_var != value)
                    {
                        // Without a Device, or with Device.commands null, the new value is only
                        // stored locally, but PropertyChanged is still raised.
                        if (Device != null)
                        {
                            if(Device.commands!=null)
                            {
                                // Address is this.Id times 200 plus offset 80; for Id 3 that is
                                // 3*200+80 = 680. The four bytes of the float come from
                                // BitConverter in the host byte order.
                                Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 80), 4, BitConverter.GetBytes((float)value));
                            }
                        }
                        // Stored after the send attempt, whether or not a device was there to
                        // receive it.
                        _value_var = value;
                        // The event name is the same string as the BindingVar of Value_Connection,
                        // "value_var".
                        OnPropertyChanged(new PropertyChangedEventArgs("value_var"));
                        
                    }                  
                }
            }
        #endregion


        #region max_limit
            /// <summary>
            /// Definicja właściwości wejścia połączeń w skyladni objektowej aby przyspieszyc parametryzowanie
            /// </summary>
            public umsrBlockConnection Max_Limit_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "100", ShowDiagramLine = false, Desc = API_Strings.BF_analog_ios__RGB_PROGRESS_BAR__nin__MAX_LIMIT__Desc, BindingVar = "max_limit_var", BindingConnectionVar = "Max_Limit_Connection", InIndex = 3, IsIn = true, Label = "max limit", conection_mem_offset_addr = 131, var_mem_offset_addr = 84, ConID = 36 };

            /// <summary>
            /// Offset of max_limit_var for WriteInValaue. The setter hard-codes the same 84, four
            /// bytes after value_var's 80.
            /// </summary>
            public int max_limit_var_memaddr = 84;
            /// <summary>
            /// Default upper limit of 100, equal to Max_Limit_Connection's DefaultValue and to what
            /// SetDefaults assigns. The SetDefaults assignment therefore finds no change on a fresh
            /// object.
            /// </summary>
            private float _max_limit_var = 100f;
            /// <summary>
            /// Wewnętrzna funckja pola danych Blok-Funkcji w telegramie download/upload
            /// </summary>
            public float max_limit_var
            {
                get { return _max_limit_var; }
                set 
                {
                    if(_max_limit_var != value)
                    {
                        if (Device != null)
                        {
                            if(Device.commands!=null)
                            {
                                // Same write pattern as value_var, at offset 84; for Id 0 the
                                // address is just 84.
                                Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 84), 4, BitConverter.GetBytes((float)value));
                            }
                        }
                        _max_limit_var = value;
                        OnPropertyChanged(new PropertyChangedEventArgs("max_limit_var"));
                        
                    }                  
                }
            }
        #endregion


        #region min_limit
            /// <summary>
            /// Definicja właściwości wejścia połączeń w skyladni objektowej aby przyspieszyc parametryzowanie
            /// </summary>
            public umsrBlockConnection Min_Limit_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_analog_ios__RGB_PROGRESS_BAR__nin__MIN_LIMIT__Desc, BindingVar = "min_limit_var", BindingConnectionVar = "Min_Limit_Connection", InIndex = 4, IsIn = true, Label = "min limit", conection_mem_offset_addr = 133, var_mem_offset_addr = 88, ConID = 37 };

            /// <summary>
            /// Offset 88 follows max_limit's 84. The offsets 80 to 124 run in the same order as the
            /// fields in InitBlockDetails and GetBlockDetails.
            /// </summary>
            public int min_limit_var_memaddr = 88;
            /// <summary>
            /// Default lower limit is 0, matching Min_Limit_Connection's DefaultValue "0".
            /// </summary>
            private float _min_limit_var = 0f;
            /// <summary>
            /// Wewnętrzna funckja pola danych Blok-Funkcji w telegramie download/upload
            /// </summary>
            public float min_limit_var
            {
                get { return _min_limit_var; }
                set 
                {
                    if(_min_limit_var != value)
                    {
                        if (Device != null)
                        {
                            if(Device.commands!=null)
                            {
                                // Writes the lower limit at Id*200+88. Nothing in this class
                                // compares it with max_limit_var, so a minimum above the maximum
                                // is stored and sent as given.
                                Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 88), 4, BitConverter.GetBytes((float)value));
                            }
                        }
                        _min_limit_var = value;
                        OnPropertyChanged(new PropertyChangedEventArgs("min_limit_var"));
                        
                    }                  
                }
            }
        #endregion


        #region color
            /// <summary>
            /// Definicja właściwości wejścia połączeń w skyladni objektowej aby przyspieszyc parametryzowanie
            /// </summary>
            public umsrBlockConnection Color_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "255", ShowDiagramLine = false, Desc = API_Strings.BF_analog_ios__RGB_PROGRESS_BAR__nin__COLOR__Desc, BindingVar = "color_var", BindingConnectionVar = "Color_Connection", InIndex = 5, IsIn = true, Label = "color", conection_mem_offset_addr = 135, var_mem_offset_addr = 92, ConID = 38 };

            /// <summary>
            /// Offset 92, the first int-typed field after the three floats at 80, 84 and 88.
            /// </summary>
            public int color_var_memaddr = 92;
            /// <summary>
            /// Default 255 matches Color_Connection's DefaultValue and the value SetDefaults
            /// assigns.
            /// </summary>
            private int _color_var = 255;
            /// <summary>
            /// Wewnętrzna funckja pola danych Blok-Funkcji w telegramie download/upload
            /// </summary>
            public int color_var
            {
                get { return _color_var; }
                set 
                {
                    if(_color_var != value)
                    {
                        if (Device != null)
                        {
                            if(Device.commands!=null)
                            {
                                // Sends the four bytes of the int as given. No range check is
                                // made, so a negative value goes to the device as its
                                // two's-complement bytes.
                                Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 92), 4, BitConverter.GetBytes((int)value));
                            }
                        }
                        _color_var = value;
                        OnPropertyChanged(new PropertyChangedEventArgs("color_var"));
                        
                    }                  
                }
            }
        #endregion


        #region bg_color
            /// <summary>
            /// Definicja właściwości wejścia połączeń w skyladni objektowej aby przyspieszyc parametryzowanie
            /// </summary>
            public umsrBlockConnection Bg_Color_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_analog_ios__RGB_PROGRESS_BAR__nin__BG_COLOR__Desc, BindingVar = "bg_color_var", BindingConnectionVar = "Bg_Color_Connection", InIndex = 6, IsIn = true, Label = "bg color", conection_mem_offset_addr = 137, var_mem_offset_addr = 96, ConID = 39 };

            /// <summary>
            /// Offset 96, directly after color_var.
            /// </summary>
            public int bg_color_var_memaddr = 96;
            /// <summary>
            /// Default 0, matching Bg_Color_Connection's DefaultValue "0".
            /// </summary>
            private int _bg_color_var = 0;
            /// <summary>
            /// Wewnętrzna funckja pola danych Blok-Funkcji w telegramie download/upload
            /// </summary>
            public int bg_color_var
            {
                get { return _bg_color_var; }
                set 
                {
                    if(_bg_color_var != value)
                    {
                        if (Device != null)
                        {
                            if(Device.commands!=null)
                            {
                                // Writes the int at Id*200+96; with Id 1 that is address 296.
                                Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 96), 4, BitConverter.GetBytes((int)value));
                            }
                        }
                        _bg_color_var = value;
                        OnPropertyChanged(new PropertyChangedEventArgs("bg_color_var"));
                        
                    }                  
                }
            }
        #endregion


        #region percent
            /// <summary>
            /// Offset 100 of the percent output; Percent_OutConnection names the same offset. No
            /// input connection feeds this field.
            /// </summary>
            public int percent_var_memaddr = 100;
            /// <summary>
            /// Local copy of output 40. BlockDataDetailsUpdate refreshes it from device data.
            /// </summary>
            private float _percent_var = 0f;
            /// <summary>
            /// Wewnętrzna funckja pola danych Blok-Funkcji w telegramie download/upload
            /// </summary>
            public float percent_var
            {
                get { return _percent_var; }
                set 
                {
                    // Although percent_var backs an output, assigning it from code still writes it
                    // to the device, just as the input setters do.
                    if(_percent_var != value)
                    {
                        if (Device != null)
                        {
                            if(Device.commands!=null)
                            {
                                // Percent is sent as a float at Id*200+100.
                                Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 100), 4, BitConverter.GetBytes((float)value));
                            }
                        }
                        _percent_var = value;
                        OnPropertyChanged(new PropertyChangedEventArgs("percent_var"));
                        
                    }                  
                }
            }

            /// <summary>
            /// Definicja właściwości wyjścia połączeń w skyladni objektowej aby przyspieszyc parametryzowanie
            /// </summary>
            public umsrBlockConnection Percent_OutConnection { get; set; }= new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Percent_OutConnection", Desc = API_Strings.BF_analog_ios__RGB_PROGRESS_BAR__nout__PERCENT__Desc, BindingVar = "percent_var", InIndex = 40, IsIn = true, Label = "percent", var_mem_offset_addr = 100, ConID = 40 };
        #endregion


        #region current_color
            /// <summary>
            /// Offset 104 of the current-colour output, the second and last output field.
            /// </summary>
            public int current_color_var_memaddr = 104;
            /// <summary>
            /// Default 500, the DefaultValue of Current_Color_OutConnection and the value
            /// SetDefaults assigns.
            /// </summary>
            private int _current_color_var = 500;
            /// <summary>
            /// Wewnętrzna funckja pola danych Blok-Funkcji w telegramie download/upload
            /// </summary>
            public int current_color_var
            {
                get { return _current_color_var; }
                set 
                {
                    if(_current_color_var != value)
                    {
                        if (Device != null)
                        {
                            if(Device.commands!=null)
                            {
                                // Sent as a four-byte int at Id*200+104.
                                Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 104), 4, BitConverter.GetBytes((int)value));
                            }
                        }
                        _current_color_var = value;
                        OnPropertyChanged(new PropertyChangedEventArgs("current_color_var"));
                        
                    }                  
                }
            }

            /// <summary>
            /// Definicja właściwości wyjścia połączeń w skyladni objektowej aby przyspieszyc parametryzowanie
            /// </summary>
            public umsrBlockConnection Current_Color_OutConnection { get; set; }= new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "500", BindingConnectionVar = "Current_Color_OutConnection", Desc = API_Strings.BF_analog_ios__RGB_PROGRESS_BAR__nout__CURRENT_COLOR__Desc, ShowDiagramLine = false, BindingVar = "current_color_var", InIndex = 41, IsIn = true, Label = "current color", var_mem_offset_addr = 104, ConID = 41 };
        #endregion


        #region fg_led_cnt
            /// <summary>
            /// Definicja właściwości wejścia połączeń w skyladni objektowej aby przyspieszyc parametryzowanie
            /// </summary>
            public umsrBlockConnection Fg_Led_Cnt_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "500", ShowDiagramLine = false, Desc = API_Strings.BF_analog_ios__RGB_PROGRESS_BAR__nin__FG_LED_CNT__Desc, BindingVar = "fg_led_cnt_var", BindingConnectionVar = "Fg_Led_Cnt_Connection", InIndex = 7, IsIn = true, Label = "fg led cnt", conection_mem_offset_addr = 139, var_mem_offset_addr = 108, ConID = 42 };

            /// <summary>
            /// Offset 108. The output fields at offsets 100 and 104 are skipped by the input
            /// numbering, so this field is valsel and InIndex 7 rather than its position among all
            /// fields.
            /// </summary>
            public int fg_led_cnt_var_memaddr = 108;
            /// <summary>
            /// Default 500, matching Fg_Led_Cnt_Connection's DefaultValue "500".
            /// </summary>
            private int _fg_led_cnt_var = 500;
            /// <summary>
            /// Wewnętrzna funckja pola danych Blok-Funkcji w telegramie download/upload
            /// </summary>
            public int fg_led_cnt_var
            {
                get { return _fg_led_cnt_var; }
                set 
                {
                    if(_fg_led_cnt_var != value)
                    {
                        if (Device != null)
                        {
                            if(Device.commands!=null)
                            {
                                // Sent as a four-byte int at Id*200+108.
                                Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 108), 4, BitConverter.GetBytes((int)value));
                            }
                        }
                        _fg_led_cnt_var = value;
                        OnPropertyChanged(new PropertyChangedEventArgs("fg_led_cnt_var"));
                        
                    }                  
                }
            }
        #endregion


        #region brightness
            /// <summary>
            /// Definicja właściwości wejścia połączeń w skyladni objektowej aby przyspieszyc parametryzowanie
            /// </summary>
            public umsrBlockConnection Brightness_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "50", ShowDiagramLine = false, Desc = API_Strings.BF_analog_ios__RGB_PROGRESS_BAR__nin__BRIGHTNESS__Desc, BindingVar = "brightness_var", BindingConnectionVar = "Brightness_Connection", InIndex = 8, IsIn = true, Label = "brightness", conection_mem_offset_addr = 141, var_mem_offset_addr = 112, ConID = 43 };

            /// <summary>
            /// Offset 112, the last float-typed field in the layout.
            /// </summary>
            public int brightness_var_memaddr = 112;
            /// <summary>
            /// Default 50 as a float, matching Brightness_Connection's DefaultValue "50".
            /// </summary>
            private float _brightness_var = 50f;
            /// <summary>
            /// Wewnętrzna funckja pola danych Blok-Funkcji w telegramie download/upload
            /// </summary>
            public float brightness_var
            {
                get { return _brightness_var; }
                set 
                {
                    if(_brightness_var != value)
                    {
                        if (Device != null)
                        {
                            if(Device.commands!=null)
                            {
                                // Stored and sent as a float, so 37.5 keeps its fraction here.
                                // GetInConValue's int overload would report it as 37.
                                Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 112), 4, BitConverter.GetBytes((float)value));
                            }
                        }
                        _brightness_var = value;
                        OnPropertyChanged(new PropertyChangedEventArgs("brightness_var"));
                        
                    }                  
                }
            }
        #endregion


        #region led_first_pos
            /// <summary>
            /// Definicja właściwości wejścia połączeń w skyladni objektowej aby przyspieszyc parametryzowanie
            /// </summary>
            public umsrBlockConnection Led_First_Pos_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_analog_ios__RGB_PROGRESS_BAR__nin__LED_FIRST_POS__Desc, BindingVar = "led_first_pos_var", BindingConnectionVar = "Led_First_Pos_Connection", InIndex = 9, IsIn = true, Label = "led first pos", conection_mem_offset_addr = 143, var_mem_offset_addr = 116, ConID = 44 };

            /// <summary>
            /// Offset 116, input valsel 9.
            /// </summary>
            public int led_first_pos_var_memaddr = 116;
            /// <summary>
            /// Default 0, matching Led_First_Pos_Connection's DefaultValue.
            /// </summary>
            private int _led_first_pos_var = 0;
            /// <summary>
            /// Wewnętrzna funckja pola danych Blok-Funkcji w telegramie download/upload
            /// </summary>
            public int led_first_pos_var
            {
                get { return _led_first_pos_var; }
                set 
                {
                    if(_led_first_pos_var != value)
                    {
                        if (Device != null)
                        {
                            if(Device.commands!=null)
                            {
                                // Sent as a four-byte int at Id*200+116; no range check is
                                // applied.
                                Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 116), 4, BitConverter.GetBytes((int)value));
                            }
                        }
                        _led_first_pos_var = value;
                        OnPropertyChanged(new PropertyChangedEventArgs("led_first_pos_var"));
                        
                    }                  
                }
            }
        #endregion


        #region led_cnt
            /// <summary>
            /// Definicja właściwości wejścia połączeń w skyladni objektowej aby przyspieszyc parametryzowanie
            /// </summary>
            public umsrBlockConnection Led_Cnt_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "5", ShowDiagramLine = false, Desc = API_Strings.BF_analog_ios__RGB_PROGRESS_BAR__nin__LED_CNT__Desc, BindingVar = "led_cnt_var", BindingConnectionVar = "Led_Cnt_Connection", InIndex = 10, IsIn = true, Label = "led cnt", conection_mem_offset_addr = 145, var_mem_offset_addr = 120, ConID = 45 };

            /// <summary>
            /// Offset 120, the last four-byte field; the layout continues with the single byte at
            /// 124.
            /// </summary>
            public int led_cnt_var_memaddr = 120;
            /// <summary>
            /// Default 5, matching Led_Cnt_Connection's DefaultValue "5".
            /// </summary>
            private int _led_cnt_var = 5;
            /// <summary>
            /// Wewnętrzna funckja pola danych Blok-Funkcji w telegramie download/upload
            /// </summary>
            public int led_cnt_var
            {
                get { return _led_cnt_var; }
                set 
                {
                    if(_led_cnt_var != value)
                    {
                        if (Device != null)
                        {
                            if(Device.commands!=null)
                            {
                                // Sent as a four-byte int at Id*200+120; with Id 2 that is address
                                // 520.
                                Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 120), 4, BitConverter.GetBytes((int)value));
                            }
                        }
                        _led_cnt_var = value;
                        OnPropertyChanged(new PropertyChangedEventArgs("led_cnt_var"));
                        
                    }                  
                }
            }
        #endregion


        #region rgbswap
            /// <summary>
            /// Offset 124 is the single-byte field between the four-byte fields (80 to 123) and the
            /// connection bytes that start at 125.
            /// </summary>
            public int rgbswap_var_memaddr = 124;
            /// <summary>
            /// Exposed only through Rgbswap_InternVarDesc as an internal variable, not as a
            /// connection. No valsel reaches it, and WriteInValaue never sends it.
            /// </summary>
            private byte _rgbswap_var = 0;
            /// <summary>
            /// Wewnętrzna funckja pola danych Blok-Funkcji w telegramie download/upload
            /// </summary>
            public byte rgbswap_var
            {
                get { return _rgbswap_var; }
                set 
                {
                    if(_rgbswap_var != value)
                    {
                        if (Device != null)
                        {
                            if(Device.commands!=null)
                            {
                                // Converts the byte through a short, which yields two bytes, but
                                // passes a length of 1 to the call, addressed at Id*200+124.
                                Device.commands.umsr_BlockSetBlockConfig((uint)(this.Id * 200 + 124), 1, BitConverter.GetBytes((short)value));
                            }
                        }
                        _rgbswap_var = value;
                        OnPropertyChanged(new PropertyChangedEventArgs("rgbswap_var"));
                        
                    }                  
                }
            }

            /// <summary>
            /// Definicja zmiennej wewnętrznej w skyladni objektowej aby przyspieszyc parametryzowanie
            /// </summary>
            public umsrInternVarDesc Rgbswap_InternVarDesc { get; set; }= new umsrInternVarDesc() { DataType = BlockConnectionDataTyp.rgbcode_type, DefaultValue = "0", BindingConnectionVar = "Rgbswap_InternVarDesc", Desc = API_Strings.BF_analog_ios__RGB_PROGRESS_BAR__setting__RGBSWAP__Desc, BindingVar = "rgbswap_var", CanEdit = true, Label = "rgbswap" };
        #endregion



       




        /// <summary>
        /// Default konstruktor klasy
        /// </summary>
        /// <param name="dev">Zawiera objekt urzadzenia /umsrDevice/ do którego należy dany blok</param>
        public umsrBlock_Analog_Ios_RGB_Progress_Bar(umsrDevice dev) : base(dev)
        {
            //wypełnienie pol bloku wartosciami domyslnymi
            SetDefaults();
        }
        /// <summary>
        /// Constructor for a block known from the device only by its id and extension code. Id is
        /// set first, so any setter writes during SetDefaults use this block's address.
        /// </summary>
        public umsrBlock_Analog_Ios_RGB_Progress_Bar(umsrDevice dev, byte id, int ExtCode = 0) : base(dev) //konstruktor używany przy odczycie urządzenia
        {
            this.Id = id;   // przypisanie id pola, odczytanego podczas przebiegania listy modulów podczas odczytu urzadzenia
            SetDefaults();  // wypelnienie pol bloku wartosciami domyslnymi
            // ExtCode is stored after SetDefaults, and SetDefaults already called InitByExtCode
            // with the previous code. The call below runs InitByExtCode again so it sees this
            // value.
            this.MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Konstruktor wypełnia pola bloku danymi pobranymi z urządzenia
        /// </summary>
        /// <param name="dev">Zawiera objekt urzadzenia /umsrDevice/ do którego należy dany blok</param>
        /// <param name="id">>nr, na którym pojawił sie blok w strukturze urzadzenia</param>
        /// <param name="ba">Próbka danych otrzymana z urzadzenia, zawierajaca reprezentacje danych bloku</param>
        public umsrBlock_Analog_Ios_RGB_Progress_Bar(umsrDevice dev, byte id, byte[] ba) : base(dev) //konstruktor używany przy odczycie urządzenia
        {
            // Id must be set before SetDefaults for the same reason as in the ExtCode constructor:
            // setters build their device addresses from this.Id.
            this.Id = id;   // przypisanie id pola, odczytanego podczas przebiegania listy modulów podczas odczytu urzadzenia
            // SetDefaults resets every connection to BlockId 255 and reassigns default values. It
            // therefore runs before BlockInit receives the device data; running it afterwards
            // would discard that data.
            SetDefaults();  // wypelnienie pol bloku wartosciami domyslnymi
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Wypełnienie pól bloku daymi po domyślnych
        /// </summary>
        public override void SetDefaults()
        {
            // Resets the static description fields, the parameter bits, the digital inputs, all
            // typed fields and the connection lists. The typed fields go through their setters, so
            // on an existing block whose values differ, each differing default is written to an
            // attached device.
            HasDoc = true;
            DocFileName = "rgb_led_ctrl";
            DataLength = 65;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOG_IOS;
            BlockName = API_Strings.BFGroup__analog_ios__Name;
            BlockLabel = "a";
            BlockDesc = API_Strings.BFGroup__analog_ios__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_PROGRESS_BAR;
            Name = API_Strings.BF_analog_ios__RGB_PROGRESS_BAR__Name;    //nazwa bloku   /
            Desc = API_Strings.BF_analog_ios__RGB_PROGRESS_BAR__Desc;    //opis bloku    /
            Label = "rgbSt";                                                            // etykieta nadawana blokowi przy dodawaniu do schematu
            SymbolFile = "block_image/rgbledprogressbar.png";
            SymbolFileOrg = "block_image/rgbledprogressbar.png";
            ValueVataTyp = 0x940;
            IsRealIO = true;
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_analog_ios__RGB_PROGRESS_BAR__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;
            // ParamBitField musi być tworzony z poziomu umsrBlock_..... poniewaz musi tworzony na nowo podczas aktualizacji po gstruct
            if (this.ParamBitField == null)
            {
                // Created only when missing, so later SetDefaults calls keep the same
                // ParamBitField instance while Param is reset below.
                this.ParamBitField = new Param_Analog_Ios_RGB_Progress_BarClass(this);
            }
            // Param is assigned after ParamBitField exists, and then AllPropertychanged is called
            // on that instance.
            this.Param = 0x38;
            this.ParamBitField?.AllPropertychanged();

            // Clears all digital input bits and then sets bit 0, so Enable starts on (digin_Enable
            // true) and Dir starts off. This matches the DefaultValue strings "1" and "0" of their
            // connections.
            DigiStateIn = 0;
            DigiStateIn = 0;
            DigiStateIn |= 0x1;
            // Assigned through the setters, so only fields that differ from these defaults cause a
            // device write and a PropertyChanged. On a new object the field initializers already
            // hold these values, so nothing is sent.
            value_var = (float)0;
            max_limit_var = (float)100;
            min_limit_var = (float)0;
            color_var = 255;
            bg_color_var = 0;
            percent_var = (float)0;
            current_color_var = 500;
            fg_led_cnt_var = 500;
            brightness_var = (float)50;
            led_first_pos_var = 0;
            led_cnt_var = 5;
            rgbswap_var = (byte)0;
            // Rebuilds the connection arrays and resets every input to BlockId 255 and ValSel 0.
            InitConnektionLists();
            // InitByExtCode runs last, after the defaults and connection lists are in place.
            InitByExtCode();
        }

        /// <summary>
        /// Funkcja do wypełnienia pola danymi reprezentującymi stan bloku w urzadzeniu
        /// </summary>
        /// <param name="id">>nr, na którym pojawił sie blok w strukturze urzadzenia</param>
        /// <param name="ba">Tablica danych pobrana z urządzenia o stanie bloku</param>
        /// <param name="pos">Pozycja w tablicy pod którą znajdują się dane interaktywne bloku</param>
        public override void InitBlockDetails(byte id, byte[] ba,ref int pos)
        {
            // Reads the block's state in the order of device offsets 80 to 146: eleven four-byte
            // values, the rgbswap byte, then a BlockId and a ValSel byte for each of the eleven
            // inputs, 67 bytes in all. Backing fields are written directly, so no device write and
            // no PropertyChanged occur. ba must hold 67 bytes from pos, or BitConverter or the
            // indexer throws; pos is left just past the last byte.
            _value_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _max_limit_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _min_limit_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _color_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _bg_color_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _percent_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _current_color_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _fg_led_cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _brightness_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _led_first_pos_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _led_cnt_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // Single byte, no conversion; pos advances by 1 instead of 4.
            _rgbswap_var = ba[pos];
            pos += 1;
            // Connection pairs follow in input order 0 to 10 (InIndex), two bytes each, matching
            // conection_mem_offset_addr 125 to 145 in steps of 2.
            Enable_Connection.BlockId = ba[pos]; pos += 1;
            Enable_Connection.ValSel = ba[pos]; pos += 1;
            Dir_Connection.BlockId = ba[pos]; pos += 1;
            Dir_Connection.ValSel = ba[pos]; pos += 1;
            Value_Connection.BlockId = ba[pos]; pos += 1;
            Value_Connection.ValSel = ba[pos]; pos += 1;
            Max_Limit_Connection.BlockId = ba[pos]; pos += 1;
            Max_Limit_Connection.ValSel = ba[pos]; pos += 1;
            Min_Limit_Connection.BlockId = ba[pos]; pos += 1;
            Min_Limit_Connection.ValSel = ba[pos]; pos += 1;
            Color_Connection.BlockId = ba[pos]; pos += 1;
            Color_Connection.ValSel = ba[pos]; pos += 1;
            Bg_Color_Connection.BlockId = ba[pos]; pos += 1;
            Bg_Color_Connection.ValSel = ba[pos]; pos += 1;
            Fg_Led_Cnt_Connection.BlockId = ba[pos]; pos += 1;
            Fg_Led_Cnt_Connection.ValSel = ba[pos]; pos += 1;
            Brightness_Connection.BlockId = ba[pos]; pos += 1;
            Brightness_Connection.ValSel = ba[pos]; pos += 1;
            Led_First_Pos_Connection.BlockId = ba[pos]; pos += 1;
            Led_First_Pos_Connection.ValSel = ba[pos]; pos += 1;
            Led_Cnt_Connection.BlockId = ba[pos]; pos += 1;
            Led_Cnt_Connection.ValSel = ba[pos]; pos += 1;
        }

        /// <summary>
        /// Do feature GroupRead. Funkcja służy do aktualizacji stanu/danych w systemie na podstawie nowych danych odczytanych z urządzenia.
        /// Na podstawie umsrDevice.grp_lastUpdateTime = DateTime.Now != updateTime można określić czy dany blok jest aktualizowany w systemie.
        /// (patrz DatGroupUpdateTimerClass.DatGroupElements.GroupUpdateData())
        /// </summary>
        /// <param name="ba">Nowe dane uzyskane z urządzenia podczas ciągłego odczytu stanu urządzenia</param>
        /// <param name="pos">Pozycja w tablicy pod którą znajdują się dane o stanie bloku</param>
        public override void BlockDataDetailsUpdate(byte[] ba,ref int pos)
        {
            // Polling refresh. It reads only the first 45 bytes of the InitBlockDetails layout
            // (eleven four-byte values and the rgbswap byte), not the connection pairs, so pos
            // ends 45 bytes further on. A field changes and raises PropertyChanged only when the
            // new value differs. The setters are bypassed, so nothing is written back to the
            // device.
            int ival;
            float fval;
            byte bval;

            // If value_var was 10 and these four bytes decode to 12.5, _value_var becomes 12.5 and
            // one value_var event fires; if they decode to 10 again, nothing fires.
            fval = BitConverter.ToSingle(ba, pos); pos += 4;
            if(_value_var != fval){_value_var = fval; OnPropertyChanged(new PropertyChangedEventArgs("value_var"));}
            fval = BitConverter.ToSingle(ba, pos); pos += 4;
            if(_max_limit_var != fval){_max_limit_var = fval; OnPropertyChanged(new PropertyChangedEventArgs("max_limit_var"));}
            fval = BitConverter.ToSingle(ba, pos); pos += 4;
            if(_min_limit_var != fval){_min_limit_var = fval; OnPropertyChanged(new PropertyChangedEventArgs("min_limit_var"));}
            ival = BitConverter.ToInt32(ba, pos); pos += 4;
            if(_color_var != ival){_color_var = ival; OnPropertyChanged(new PropertyChangedEventArgs("color_var"));}
            ival = BitConverter.ToInt32(ba, pos); pos += 4;
            if(_bg_color_var != ival){_bg_color_var = ival; OnPropertyChanged(new PropertyChangedEventArgs("bg_color_var"));}
            fval = BitConverter.ToSingle(ba, pos); pos += 4;
            if(_percent_var != fval){_percent_var = fval; OnPropertyChanged(new PropertyChangedEventArgs("percent_var"));}
            ival = BitConverter.ToInt32(ba, pos); pos += 4;
            if(_current_color_var != ival){_current_color_var = ival; OnPropertyChanged(new PropertyChangedEventArgs("current_color_var"));}
            ival = BitConverter.ToInt32(ba, pos); pos += 4;
            if(_fg_led_cnt_var != ival){_fg_led_cnt_var = ival; OnPropertyChanged(new PropertyChangedEventArgs("fg_led_cnt_var"));}
            fval = BitConverter.ToSingle(ba, pos); pos += 4;
            if(_brightness_var != fval){_brightness_var = fval; OnPropertyChanged(new PropertyChangedEventArgs("brightness_var"));}
            ival = BitConverter.ToInt32(ba, pos); pos += 4;
            if(_led_first_pos_var != ival){_led_first_pos_var = ival; OnPropertyChanged(new PropertyChangedEventArgs("led_first_pos_var"));}
            ival = BitConverter.ToInt32(ba, pos); pos += 4;
            if(_led_cnt_var != ival){_led_cnt_var = ival; OnPropertyChanged(new PropertyChangedEventArgs("led_cnt_var"));}
            // The rgbswap byte closes the polled data; the connection bytes that follow in the
            // full layout are not read here.
            bval = ba[pos]; pos += 1;
            if(_rgbswap_var != bval){_rgbswap_var = bval; OnPropertyChanged(new PropertyChangedEventArgs("rgbswap_var"));}
        }

        /// <summary>
        /// Wypełnianie tablicy reprezentującej blok danymi
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Writes the same 67-byte layout that InitBlockDetails reads, starting at pos, and
            // advances pos past it; ba must have room for all of it. The id parameter is not used
            // in this method.
            byte[] arr = BitConverter.GetBytes(value_var);
            Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(max_limit_var);
            Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(min_limit_var);
            Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(color_var);
            Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(bg_color_var);
            Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(percent_var);
            Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(current_color_var);
            Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(fg_led_cnt_var);
            Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(brightness_var);
            Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(led_first_pos_var);
            Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            arr = BitConverter.GetBytes(led_cnt_var);
            Buffer.BlockCopy(arr, 0, ba, pos, arr.Length);
            pos += 4;
            // Single rgbswap byte between the four-byte values and the connection pairs.
            ba[pos] = rgbswap_var;
            pos += 1;
            // Connection pairs go in the same input order InitBlockDetails reads them. The two
            // methods stay inverses of each other only while both are changed together.
            ba[pos] = Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = Enable_Connection.ValSel;
            pos += 1;
            ba[pos] = Dir_Connection.BlockId;
            pos += 1;
            ba[pos] = Dir_Connection.ValSel;
            pos += 1;
            ba[pos] = Value_Connection.BlockId;
            pos += 1;
            ba[pos] = Value_Connection.ValSel;
            pos += 1;
            ba[pos] = Max_Limit_Connection.BlockId;
            pos += 1;
            ba[pos] = Max_Limit_Connection.ValSel;
            pos += 1;
            ba[pos] = Min_Limit_Connection.BlockId;
            pos += 1;
            ba[pos] = Min_Limit_Connection.ValSel;
            pos += 1;
            ba[pos] = Color_Connection.BlockId;
            pos += 1;
            ba[pos] = Color_Connection.ValSel;
            pos += 1;
            ba[pos] = Bg_Color_Connection.BlockId;
            pos += 1;
            ba[pos] = Bg_Color_Connection.ValSel;
            pos += 1;
            ba[pos] = Fg_Led_Cnt_Connection.BlockId;
            pos += 1;
            ba[pos] = Fg_Led_Cnt_Connection.ValSel;
            pos += 1;
            ba[pos] = Brightness_Connection.BlockId;
            pos += 1;
            ba[pos] = Brightness_Connection.ValSel;
            pos += 1;
            ba[pos] = Led_First_Pos_Connection.BlockId;
            pos += 1;
            ba[pos] = Led_First_Pos_Connection.ValSel;
            pos += 1;
            ba[pos] = Led_Cnt_Connection.BlockId;
            pos += 1;
            ba[pos] = Led_Cnt_Connection.ValSel;
            pos += 1;
        }


        /// <summary>
        /// Bezpośredni dostęp do pola klasy odpowiadającej za dane wejściowe cyfrowe z danych interaktywnych 
        /// </summary>
        public Boolean digin_Enable
        {
            get
            {
                // Bit 0 of DigiStateIn is the enable input, the same bit GetInConValue and
                // SetInConValue use for valsel 0.
                return (DigiStateIn & 0x1) != 0 ? true : false;
            }
            set
            {
                // The old state is read first so the event below fires only on a real change.
                Boolean old_val;
                old_val = (DigiStateIn & 0x1) != 0 ? true : false;
                if (value != old_val)
                {
                    // Sets or clears only bit 0; the other bits, including Dir in bit 1, keep
                    // their state.
                    if (value) DigiStateIn |= 0x1;
                    else DigiStateIn &= 0xFFFE;
                    OnPropertyChanged("digin_Enable");
                }
            }
        }

        /// <summary>
        /// Reads enable through the base class's DigiStateIn_Bit0; assignments to this property are
        /// ignored.
        /// </summary>
        public override bool IsEnableInSet { get => DigiStateIn_Bit0 != 0 ? true : false; set { }}
        /// <summary>
        /// Bezpośredni dostęp do pola klasy odpowiadającej za dane wejściowe cyfrowe z danych interaktywnych 
        /// </summary>
        public Boolean digin_Dir
        {
            get
            {
                // Bit 1 of DigiStateIn is the dir input, used for valsel 1 in the get and set
                // methods.
                return (DigiStateIn & 0x2) != 0 ? true : false;
            }
            set
            {
                Boolean old_val;
                old_val = (DigiStateIn & 0x2) != 0 ? true : false;
                if (value != old_val)
                {
                    // The mask 0xFFFD clears bit 1 and leaves bit 0 (enable) as it is.
                    if (value) DigiStateIn |= 0x2;
                    else DigiStateIn &= 0xFFFD;
                    OnPropertyChanged("digin_Dir");
                }
            }
        }

        /// <summary>
        /// Inicjalizacja list koonektorów, oraz zmiennych wewnętrznych
        /// </summary>
        public void InitConnektionLists()
        {
            // Builds the input, output and internal-variable arrays from this block's connection
            // objects and derives the per-type counts from them. Inputs are added in InIndex order
            // 0 to 10, the same order used by the valsel switches, InitBlockDetails and
            // GetBlockDetails.
            List<umsrBlockConnection> _inconlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> _outconlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> _varlist = new List<umsrInternVarDesc>();

            // Every input is reset to BlockId 255 and ValSel 0 each time this runs, so values read
            // from a device must be applied after this call.
            Enable_Connection.BlockId = 255; Enable_Connection.ValSel = 0;
            _inconlist.Add(Enable_Connection);
            Dir_Connection.BlockId = 255; Dir_Connection.ValSel = 0;
            _inconlist.Add(Dir_Connection);
            Value_Connection.BlockId = 255; Value_Connection.ValSel = 0;
            _inconlist.Add(Value_Connection);
            Max_Limit_Connection.BlockId = 255; Max_Limit_Connection.ValSel = 0;
            _inconlist.Add(Max_Limit_Connection);
            Min_Limit_Connection.BlockId = 255; Min_Limit_Connection.ValSel = 0;
            _inconlist.Add(Min_Limit_Connection);
            Color_Connection.BlockId = 255; Color_Connection.ValSel = 0;
            _inconlist.Add(Color_Connection);
            Bg_Color_Connection.BlockId = 255; Bg_Color_Connection.ValSel = 0;
            _inconlist.Add(Bg_Color_Connection);
             Fg_Led_Cnt_Connection.BlockId = 255; Fg_Led_Cnt_Connection.ValSel = 0;
            _inconlist.Add(Fg_Led_Cnt_Connection);
            Brightness_Connection.BlockId = 255; Brightness_Connection.ValSel = 0;
            _inconlist.Add(Brightness_Connection);
            Led_First_Pos_Connection.BlockId = 255; Led_First_Pos_Connection.ValSel = 0;
            _inconlist.Add(Led_First_Pos_Connection);
            Led_Cnt_Connection.BlockId = 255; Led_Cnt_Connection.ValSel = 0;
            _inconlist.Add(Led_Cnt_Connection);
            // Outputs keep their BlockId and ValSel as they are; only inputs are reset above.
            _outconlist.Add(Percent_OutConnection);
            _outconlist.Add(Current_Color_OutConnection);
            _varlist.Add(Rgbswap_InternVarDesc);
            // With the types declared above, the counts come out as 2 numeric outputs, 0 digital
            // outputs, 9 numeric inputs and 2 digital inputs (Enable and Dir).
            NumericOutConnectionCount = _outconlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = _inconlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = _outconlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = _inconlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // Parent links are set on input and output connections; the internal variable
            // descriptor gets none here.
            foreach (umsrBlockConnection con in _inconlist)
            {
                con.parentblock = this;
            }
            foreach (umsrBlockConnection con in _outconlist)
            {
                con.parentblock = this;
            }
            // The arrays are replaced rather than updated in place, but they hold the same
            // connection objects, so references to those objects stay valid.
            InConnectionList = _inconlist.ToArray();
            OutConnectionList = _outconlist.ToArray();
            InternVariableList = _varlist.ToArray();
        }


        #region GetInConValue
        /// <summary>
        /// Wybieranie wartości wejścia w zależności od tego czy jest dopisany i jaki ma typ danych
        /// </summary>
        /// <param name="valsel">pole przechowujące nr wyjścia</param>
        /// <param name="val">odczytana wartość</param>
        /// <returns>true gdy metoda wykonała się poprawnie, false gdy wartość nie istnieje lub nie jest przypisana</returns>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Maps valsel to the input with the same InIndex and reports it as a bool. Digital
            // inputs give their bit; numeric inputs give true for any nonzero value, so 0.2 gives
            // true. An unknown valsel leaves val untouched and returns false.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0x1) != 0 ? true : false); return true;
                case 1:
                    val = ((DigiStateIn & 0x2) != 0 ? true : false); return true;
                case 2:
                    // A float compared with 0 here, so any value except 0 and -0 counts as true.
                    val = (value_var != 0); return true;
                case 3:
                    val = (max_limit_var != 0); return true;
                case 4:
                    val = (min_limit_var != 0); return true;
                case 5:
                    val = (color_var != 0); return true;
                case 6:
                    val = (bg_color_var != 0); return true;
                case 7:
                    val = (fg_led_cnt_var != 0); return true;
                case 8:
                    val = (brightness_var != 0); return true;
                case 9:
                    val = (led_first_pos_var != 0); return true;
                case 10:
                    val = (led_cnt_var != 0); return true;
                default:
                    break;
            }
            // Reached for valsel outside 0 to 10, including the output ids 40 and 41, which
            // GetConValue handles.
            return false;
        }
        /// <summary>
        /// Wybieranie wartości wejścia w zależności od tego czy jest dopisany i jaki ma typ danych
        /// </summary>
        /// <param name="valsel">pole przechowujące nr wyjścia</param>
        /// <param name="val">odczytana wartość</param>
        /// <returns>true gdy metoda wykonała się poprawnie, false gdy wartość nie istnieje lub nie jest przypisana</returns>
        public override bool GetInConValue(int valsel, ref int val)
        {
            // Int view of the inputs: bits give 1 or 0, and floats are cast with truncation toward
            // zero, so value_var 2.7 gives 2 and -2.7 gives -2.
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0x1) != 0 ?  1 :  0); return true;
                case 1:
                    val = ((DigiStateIn & 0x2) != 0 ?  1 :  0); return true;
                case 2:
                    val = (int)value_var; return true;
                case 3:
                    val = (int)max_limit_var; return true;
                case 4:
                    val = (int)min_limit_var; return true;
                case 5:
                    val = (int)color_var; return true;
                case 6:
                    val = (int)bg_color_var; return true;
                case 7:
                    val = (int)fg_led_cnt_var; return true;
                case 8:
                    // brightness_var 50.9 gives 50 here; the fraction is dropped.
                    val = (int)brightness_var; return true;
                case 9:
                    val = (int)led_first_pos_var; return true;
                case 10:
                    val = (int)led_cnt_var; return true;
                default:
                    break;
            }
            // False leaves val at whatever the caller passed in.
            return false;
        }
        /// <summary>
        /// Wybieranie wartości wejścia w zależności od tego czy jest dopisany i jaki ma typ danych
        /// </summary>
        /// <param name="valsel">pole przechowujące nr wyjścia</param>
        /// <param name="val">odczytana wartość</param>
        /// <returns>true gdy metoda wykonała się poprawnie, false gdy wartość nie istnieje lub nie jest przypisana</returns>
        public override bool GetInConValue(int valsel, ref float val)
        {
            // Float view of the inputs. Int fields convert exactly up to 16777216; larger
            // magnitudes round to the nearest representable float.
            switch (valsel)
            {
                case 0:
                    // Digital inputs come out as 1.0 or 0.0.
                    val = ((DigiStateIn & 0x1) != 0 ?  1 :  0); return true;
                case 1:
                    val = ((DigiStateIn & 0x2) != 0 ?  1 :  0); return true;
                case 2:
                    val = (float)value_var; return true;
                case 3:
                    val = (float)max_limit_var; return true;
                case 4:
                    val = (float)min_limit_var; return true;
                case 5:
                    // color_var 255 gives 255.0f.
                    val = (float)color_var; return true;
                case 6:
                    val = (float)bg_color_var; return true;
                case 7:
                    val = (float)fg_led_cnt_var; return true;
                case 8:
                    val = (float)brightness_var; return true;
                case 9:
                    val = (float)led_first_pos_var; return true;
                case 10:
                    val = (float)led_cnt_var; return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Wybieranie wartości wejścia w zależności od tego czy jest dopisany i jaki ma typ danych
        /// </summary>
        /// <param name="valsel">pole przechowujące nr wyjścia</param>
        /// <returns>odczytana wartość</returns>
        public override double GetInConValue(int valsel)
        {
            // Double view of the same inputs; float fields widen exactly. An unknown valsel
            // returns 0.0, which cannot be told apart from an input whose value is 0.
            switch (valsel)
            {
            case 0:
                return (((DigiStateIn & 0x1) != 0 ?  1 :  0));
            case 1:
                return (((DigiStateIn & 0x2) != 0 ?  1 :  0));
            case 2:
                return (double)(value_var);
            case 3:
                return (double)(max_limit_var);
            case 4:
                return (double)(min_limit_var);
            case 5:
                return (double)(color_var);
            case 6:
                return (double)(bg_color_var);
            case 7:
                return (double)(fg_led_cnt_var);
            case 8:
                return (double)(brightness_var);
            case 9:
                return (double)(led_first_pos_var);
            case 10:
                return (double)(led_cnt_var);
            default:
                    break;
            }
            // Fallback for any valsel outside 0 to 10.
            return 0.0;
        }
        #endregion

        #region SetInConValue
        /// <summary>
        /// Ustawianie wartości wejścia, gdy wartość jest przypisana bezpośrednio do objektu klasy
        /// </summary>
        /// <param name="valsel">pole przechowujące nr wyjścia</param>
        /// <param name="val">wartość wejścia</param>
        public override void SetInConValue(int valsel, bool val)
        {
            // Sets an input from a bool. Bits are set or cleared, and numeric fields get 1 or 0
            // through their setters, so a change reaches an attached device. An unknown valsel is
            // ignored without error.
            switch (valsel)
            {
                case 0:
                    // true sets bit 0 and false clears it; bit 1 is untouched.
                    if (val)
                        DigiStateIn |= 0x1;
                    else
                        DigiStateIn &= 0xFFFE;
                break;
                case 1:
                    if (val)
                        DigiStateIn |= 0x2;
                    else
                        DigiStateIn &= 0xFFFD;
                break;
                case 2:
                    // true becomes 1.0f; the setter sends it only if value_var was not already 1.
                    value_var = val == true ? (float)1 : (float)0;
                break;
                case 3:
                    max_limit_var = val == true ? (float)1 : (float)0;
                break;
                case 4:
                    min_limit_var = val == true ? (float)1 : (float)0;
                break;
                case 5:
                    // Setting color from a bool gives 1 or 0, replacing a colour value such as the
                    // default 255.
                    color_var = val == true ? 1 : 0;
                break;
                case 6:
                    bg_color_var = val == true ? 1 : 0;
                break;
                case 7:
                    fg_led_cnt_var = val == true ? 1 : 0;
                break;
                case 8:
                    brightness_var = val == true ? (float)1 : (float)0;
                break;
                case 9:
                    led_first_pos_var = val == true ? 1 : 0;
                break;
                case 10:
                    led_cnt_var = val == true ? 1 : 0;
                break;
            }
        }
        /// <summary>
        /// Ustawianie wartości wejścia, gdy wartość jest przypisana bezpośrednio do objektu klasy
        /// </summary>
        /// <param name="valsel">pole przechowujące nr wyjścia</param>
        /// <param name="val">wartość wejścia</param>
        public override void SetInConValue(int valsel, int val)
        {
            // Int input: any nonzero value sets the bit, so 2 or -1 both turn enable on. Numeric
            // fields are assigned through their setters, so a differing value is sent to an
            // attached device.
            switch (valsel)
            {
                case 0:
                    if (val != 0)
                        DigiStateIn |= 0x1;
                    else
                        DigiStateIn &= 0xFFFE;
                break;
                case 1:
                    if (val != 0)
                        DigiStateIn |= 0x2;
                    else
                        DigiStateIn &= 0xFFFD;
                break;
                case 2:
                    // Ints above 16777216 in magnitude may lose precision when cast to float here;
                    // for example, 16777217 becomes 16777216.
                    value_var = (float)val;
                break;
                case 3:
                    max_limit_var = (float)val;
                break;
                case 4:
                    min_limit_var = (float)val;
                break;
                case 5:
                    color_var = (int)val;
                break;
                case 6:
                    bg_color_var = (int)val;
                break;
                case 7:
                    fg_led_cnt_var = (int)val;
                break;
                case 8:
                    brightness_var = (float)val;
                break;
                case 9:
                    led_first_pos_var = (int)val;
                break;
                case 10:
                    led_cnt_var = (int)val;
                break;
            }
        }
        /// <summary>
        /// Ustawianie wartości wejścia, gdy wartość jest przypisana bezpośrednio do objektu klasy
        /// </summary>
        /// <param name="valsel">pole przechowujące nr wyjścia</param>
        /// <param name="val">wartość wejścia</param>
        public override void SetInConValue(int valsel, float val)
        {
            // Float input: float fields take val unchanged, and int fields get (int)val, which
            // truncates toward zero, so 3.9 sets color_var to 3 and -0.5 sets it to 0.
            switch (valsel)
            {
                case 0:
                    // Only an exact 0.0f (or -0.0f) clears the bit; 0.0001f sets it.
                    if (val != 0.0f)
                        DigiStateIn |= 0x1;
                    else
                        DigiStateIn &= 0xFFFE;
                break;
                case 1:
                    if (val != 0.0f)
                        DigiStateIn |= 0x2;
                    else
                        DigiStateIn &= 0xFFFD;
                break;
                case 2:
                    value_var = (float)val;
                break;
                case 3:
                    max_limit_var = (float)val;
                break;
                case 4:
                    min_limit_var = (float)val;
                break;
                case 5:
                    // Truncation happens before the setter's change check, so 255.7 against a
                    // stored 255 causes no write.
                    color_var = (int)val;
                break;
                case 6:
                    bg_color_var = (int)val;
                break;
                case 7:
                    fg_led_cnt_var = (int)val;
                break;
                case 8:
                    brightness_var = (float)val;
                break;
                case 9:
                    led_first_pos_var = (int)val;
                break;
                case 10:
                    led_cnt_var = (int)val;
                break;
            }
        }

        /// <summary>
        /// Wysyłanie wartości zmiennej do urządzenia
        /// </summary>
        /// <param name="valsel">id zmiennej wewnętrznej</param>
        public override void WriteInValaue(int valsel)
        {
            // Sends one input's current value to the device under the shared
            // umsrBlock.DataUpdateLock. If the lock is not taken within 1000 ms, the method
            // returns without sending and without any signal to the caller.
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return;
            try
            {
                // arr stays null for a valsel outside 0 to 10, which skips the send below.
                byte[] arr = null;
                int addr = 0;
                switch (valsel)
                {
                    // Both digital inputs live in DigiStateIn, so cases 0 and 1 send the whole
                    // field at DigiStateInAddrOffset, carrying the other bit's current state too.
                    case 0: // digin_Enable
                        arr = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 1: // digin_Dir
                        arr = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 2: // value_var
                        // The address comes from value_var_memaddr rather than the literal used in
                        // the setter; both are 80 as declared.
                        arr = BitConverter.GetBytes(value_var);
                        addr = value_var_memaddr;
                        break;
                    case 3: // max_limit_var
                        arr = BitConverter.GetBytes(max_limit_var);
                        addr = max_limit_var_memaddr;
                        break;
                    case 4: // min_limit_var
                        arr = BitConverter.GetBytes(min_limit_var);
                        addr = min_limit_var_memaddr;
                        break;
                    case 5: // color_var
                        arr = BitConverter.GetBytes(color_var);
                        addr = color_var_memaddr;
                        break;
                    case 6: // bg_color_var
                        arr = BitConverter.GetBytes(bg_color_var);
                        addr = bg_color_var_memaddr;
                        break;
                    case 7: // fg_led_cnt_var
                        arr = BitConverter.GetBytes(fg_led_cnt_var);
                        addr = fg_led_cnt_var_memaddr;
                        break;
                    case 8: // brightness_var
                        arr = BitConverter.GetBytes(brightness_var);
                        addr = brightness_var_memaddr;
                        break;
                    case 9: // led_first_pos_var
                        arr = BitConverter.GetBytes(led_first_pos_var);
                        addr = led_first_pos_var_memaddr;
                        break;
                    case 10: // led_cnt_var
                        arr = BitConverter.GetBytes(led_cnt_var);
                        addr = led_cnt_var_memaddr;
                        break;
                }
                // Address is Id*200 plus the *_memaddr field; for example, Id 2 and led_cnt_var
                // give 400+120 = 520. The length is taken from arr. Device.commands is used
                // directly here, so an attached device with commands is required.
                if (arr != null) Device.commands.umsr_BlockSetBlockConfig((uint)((this.Id * 200) + addr), (uint)arr.Length, arr);
            }
            finally
            {
                // Released in finally, so an exception from the send does not leave the lock held.
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        #endregion

        #region GetConValue

        /// <summary>
        /// GetConValue
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool GetConValue(int valsel, ref bool val)
        {
           
            // Reads an output by its ConID: 40 is percent_var, 41 is current_color_var, and 200 is
            // the block Status. As a bool, any nonzero value is true. Other ids return false with
            // val unchanged.
            switch (valsel)
            {
                case 40:
                    // A percent of 0.0 is the only value that gives false.
                    val = percent_var != 0.0f ? true : false; return true;
                case 41:
                    val = current_color_var != 0 ? true : false; return true;
                default:
                break;
            }
            // Status is checked after the switch, so id 200 works the same way in all three
            // overloads.
            if (valsel == 200)
            {
                val = Status != 0 ? true : false;
                return true;
            }
            // Input selectors 0 to 10 are not outputs and land here.
            return false;
        }
        /// <summary>
        /// GetConValue
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool GetConValue(int valsel, ref int val)
        {
           
            // Int view of the outputs; percent 99.6 becomes 99 by truncation.
            switch (valsel)
            {
                case 40:
                    val = (int)percent_var; return true;
                case 41:
                    val = (int)current_color_var; return true;
                default:
                break;
            }
            if (valsel == 200)
            {
                // Status is assigned to the int directly.
                val = Status;
                return true;
            }
            return false;
        }
        /// <summary>
        /// GetConValue
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool GetConValue(int valsel, ref float val)
        {
           
            // Float view of the outputs; current_color_var 500 gives 500.0f.
            switch (valsel)
            {
                case 40:
                    val = (float)percent_var; return true;
                case 41:
                    val = (float)current_color_var; return true;
                default:
                break;
            }
            if (valsel == 200)
            {
                // Status cast to float, so id 200 reports the same number in every overload.
                val = (float)Status;
                return true;
            }
            return false;
        }

        #endregion

        #region GetOutConnectionDataTyp
        /// <summary>
        /// Określa rodzaj zmiennej przypisanej do koonektora wyjścia numerycznego.
        /// </summary>
        /// <param name="valsel">nr numeru pola klasy odpowiadającego polu level danych interaktywnych</param>
        /// <returns>typ wartości połączenia</returns>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Reports the type behind each output id, matching the DataType on
            // Percent_OutConnection (float) and Current_Color_OutConnection (int). Id 200, the
            // Status, is int, and any other id gives No.
            switch (valsel)
            {
                case 40:
                    return BlockConnectionDataTyp.float_type;
                case 41:
                    return BlockConnectionDataTyp.int_type;
                default:
                break;
            }
            if (valsel == 200)
            {
                return BlockConnectionDataTyp.int_type;
            }
            // Input selectors and unknown ids have no output type.
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Określa rodzaj zmiennej przypisanej do koonektora wejścia.
        /// </summary>
        /// <param name="valsel">nr numeru pola klasy odpowiadającego polu level danych interaktywnych</param>
        /// <returns>typ wartości połączenia</returns>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Types of inputs 0 to 10 in InIndex order, matching the DataType of each connection
            // object. A change to a connection's DataType must be mirrored here and in the valsel
            // switches.
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                    return BlockConnectionDataTyp.dig_type;
                case 2:
                    return BlockConnectionDataTyp.float_type;
                case 3:
                    return BlockConnectionDataTyp.float_type;
                case 4:
                    return BlockConnectionDataTyp.float_type;
                case 5:
                    return BlockConnectionDataTyp.int_type;
                case 6:
                    return BlockConnectionDataTyp.int_type;
                case 7:
                    return BlockConnectionDataTyp.int_type;
                case 8:
                    return BlockConnectionDataTyp.float_type;
                case 9:
                    return BlockConnectionDataTyp.int_type;
                case 10:
                    return BlockConnectionDataTyp.int_type;
                default:
                break;
            }
            // valsel outside 0 to 10 has no input and yields No.
            return BlockConnectionDataTyp.No;
        }
        #endregion
    }
}
