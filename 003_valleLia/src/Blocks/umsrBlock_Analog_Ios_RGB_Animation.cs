/*
 * Models one device block with twelve inputs, seven outputs and three internal variables, and
 * mirrors its values into that block's device memory. SetDefaults assigns every value through its
 * property setter and then rebuilds the connection lists with InitConnektionLists.
 * InitBlockDetails and GetBlockDetails read and write the same 85-byte layout: fifteen 4-byte
 * fields, one byte, then twelve BlockId/ValSel pairs. BlockDataDetailsUpdate refreshes only the 61
 * value bytes. Each value setter and WriteInValaue send changed values to address Id * 200 plus a
 * fixed offset, and the GetInConValue, SetInConValue and GetConValue overloads expose the values
 * by valsel number.
 */
using valleLia.Resources;
using valleLia.umsrSystem;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace valleLia.Blocks
{
    #region class umsrBlock_Analog_Ios_RGB_Animation

    /// <summary>
    /// UMSR_BLOCKCODE_ANALOG_IOS   UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_ANIMATION
    /// </summary>
    public class umsrBlock_Analog_Ios_RGB_Animation : umsrBlock
    {
        #region Init Status Description

        /// <summary>
        /// gibt die Status-Bescheibung etc zurück
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            // Maps an init status code to a display text. Only 0x10 is handled here. It looks up a
            // block-specific key in API_Strings using API_Strings.Culture, and
            // ResourceManager.GetString yields null if that key is absent. Every other code,
            // including 0, falls through to the base class, so shared codes keep their common
            // texts. A new block-specific code needs its own case placed ahead of the default.
            string ret = null;

            switch (code) 
            { 
                case 0x10:
                    ret = API_Strings.ResourceManager.GetString("BF_analog_ios__RGB_ANIMATION__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
                    break;
                default:
                    ret = base.GetInitStatusDescription(code);
                    break;
            }

            return ret;
        }

#endregion

        /// <summary>
        /// Backing fields for the values stored in device memory from offset 80 onward. Their
        /// initializers equal the values SetDefaults assigns. On a fresh instance the setters
        /// called from SetDefaults therefore find no difference, and they neither send anything to
        /// the device nor raise PropertyChanged. If a default is changed here, also change the
        /// matching SetDefaults line and the connection DefaultValue. Otherwise the first
        /// SetDefaults call can push a device write.
        /// </summary>
        private float _value_var;
        private float _min_limit_var;
        private int _bg_color_var;
        private float _percent_var;
        private int _max_time_ms_var;
        private int _current_pos_var;
        private int _led_first_pos_var;
        private UInt32 _anim_timedode_var;
        private byte _rgbswap_var;
        private float _max_limit_var = 100f;
        private int _color_var = 255;
        private int _current_color_var = 500;
        private int _fg_led_cnt_var = 500;
        private float _brightness_var = 50f;
        private int _led_cnt_var = 5;
        private int _intern_dir_var = 1;

        /// <summary>
        /// Creates a block with default values only. Id keeps whatever the base constructor left in
        /// it.
        /// </summary>
        public umsrBlock_Analog_Ios_RGB_Animation(umsrDevice dev)
            : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is assigned before SetDefaults, so any setter that sends a value while defaulting
        /// already targets Id * 200 + offset for this block. ExtCode is stored only after
        /// SetDefaults, whose own InitByExtCode call still sees the previous ExtCode. InitByExtCode
        /// therefore runs a second time here to apply the new one.
        /// </summary>
        public umsrBlock_Analog_Ios_RGB_Animation(umsrDevice dev, byte id, int ExtCode = 0)
            : base(dev)
        {
            this.Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Builds a block from a stored byte array. SetDefaults runs first and, through
        /// InitConnektionLists, resets every input connection to BlockId 0xff and ValSel 0.
        /// BlockInit is called afterwards with the same id and array, so that reset does not
        /// overwrite data BlockInit loads. InitByExtCode then runs once more after loading.
        /// </summary>
        public umsrBlock_Analog_Ios_RGB_Animation(umsrDevice dev, byte id, byte[] ba)
            : base(dev)
        {
            this.Id = id;
            SetDefaults();

            BlockInit(id, ba);
            InitByExtCode();
        }


        /// <summary>
        /// Restores identity, metadata, the parameter object and every value to its default, then
        /// rebuilds the connection lists. Values are assigned through the public properties. When
        /// Device and Device.commands are both present and a value differs from its field, the
        /// default is written to the device and PropertyChanged is raised. Calling this on a live
        /// block therefore resets the device-side values as well, not only the local copy.
        /// </summary>
        public override void SetDefaults()
        {
            HasDoc = true;
            DocFileName = "rgb_led_ctrl";
            DataLength = 81;// (value_var + max_limit_var + min_limit_var + color_var + bg_color_var + percent_var, current_color_var + max_time_ms_var + fg_led_cnt_var + brightness_var + current_pos_var + led_first_pos_var + led_cnt_var + anim_timedode_var + intern_dir_var + rgbswap_var)
            //                                                  4                  4            4            4             4             4               4                4                4                4               4                4                 4                4                4              1 = 61
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOG_IOS;
            BlockName = API_Strings.BFGroup__analog_ios__Name;
            BlockLabel = "a";
            BlockDesc = API_Strings.BFGroup__analog_ios__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOG_IOS_RGB_ANIMATION;
            Name = API_Strings.BF_analog_ios__RGB_ANIMATION__Name;
            Desc = API_Strings.BF_analog_ios__RGB_ANIMATION__Desc;
            Label = "rgbSt";
            SymbolFile = "block_image/rgbledanimation.png";
            SymbolFileOrg = "block_image/rgbledanimation.png";
            ValueVataTyp = 0x00001138;
            IsRealIO = true;

            #region init MetaInfo
            {
                // MetaInfo receives fixed layout defaults: position 0,0, height 100, an empty unit
                // and the default name from API_Strings. A later BlockInit or ExtCode step may
                // replace these.
                MetaInfo.Format = (byte)0x03;
                MetaInfo.Name = API_Strings.BF_analog_ios__RGB_ANIMATION__DefaultName;
                MetaInfo.PosX = (UInt16)0;
                MetaInfo.PosY = (UInt16)0;
                MetaInfo.ImgAlt = 0;
                MetaInfo.SizeY = (byte)100;
                MetaInfo.Unit = "";
                MetaInfo.Setting = 0xFFFF;
            }
            #endregion init MetaInfo
            #region init ParamBitField
            {
                // The parameter object is created only on the first call, so later calls keep the
                // same instance and any reference to it stays valid. Param is then set, and
                // AllPropertychanged is called through a null-conditional access.
                if (this.ParamBitField == null)
                {
                    ParamBitField = new Param_Analog_Ios_RGB_AnimationClass(this);
                }

                Param = 216;
                ParamBitField?.AllPropertychanged();
            }
            #endregion init ParamBitField
            #region init Value_Output
            {
                #region init DigiStateIn
                // DigiStateIn ends as 0x01: bit 0 (enable) is set and bit 1 (dir) is clear. This
                // matches the DefaultValue of Enable_Connection ("1") and Dir_Connection ("0"),
                // and it makes digin_Enable read true right after defaults.
                DigiStateIn = 0;
                DigiStateIn = 0;
                DigiStateIn |= 0x01;
                #endregion init DigiStateIn
                #region init value_var
                // The defaults below follow device memory order, offsets 80 through 140. Each
                // equals the DefaultValue string of its connection: value 0, max limit 100, color
                // 255, fg led cnt 500, brightness 50, led cnt 5. Every assignment goes through its
                // setter, so it has an effect only when the current value differs.
                this.value_var = 0;
                #endregion init value_var
                #region init max_limit_var
                this.max_limit_var = 100;
                #endregion init max_limit_var
                #region init min_limit_var
                this.min_limit_var = 0;
                #endregion init min_limit_var
                #region init color_var
                this.color_var = 255;
                #endregion init color_var
                #region init bg_color_var
                this.bg_color_var = 0;
                #endregion init bg_color_var
                #region init percent_var
                this.percent_var = 0;
                #endregion init percent_var
                #region init current_color_var
                this.current_color_var = 500;
                #endregion init current_color_var
                #region init max_time_ms_var
                this.max_time_ms_var = 0;
                #endregion init max_time_ms_var
                #region init fg_led_cnt_var
                this.fg_led_cnt_var = 500;
                #endregion init fg_led_cnt_var
                #region init brightness_var
                this.brightness_var = 50;
                #endregion init brightness_var
                #region init current_pos_var
                this.current_pos_var = 0;
                #endregion init current_pos_var
                #region init led_first_pos_var
                this.led_first_pos_var = 0;
                #endregion init led_first_pos_var
                #region init led_cnt_var
                this.led_cnt_var = 5;
                #endregion init led_cnt_var
                #region init anim_timedode_var
                this.anim_timedode_var = 0;
                #endregion init anim_timedode_var
                #region init intern_dir_var
                this.intern_dir_var = 1;
                #endregion init intern_dir_var
                #region init rgbswap_var
                this.rgbswap_var = 0;
                #endregion init rgbswap_var
            }
            #endregion init Value_Output

            // This must come after the value defaults and before any stored data is loaded. It
            // sets every input connection back to BlockId 0xff and ValSel 0, replaces
            // InConnectionList, OutConnectionList and InternVariableList with new arrays, and
            // recomputes the four connection counts.
            InitConnektionLists();

            // InitByExtCode is the last step of defaulting. The constructors that take an id call
            // it again after their own setup.
            InitByExtCode();
        }


        #region init value methods

        /// <summary>
        /// Loads the block's state from ba starting at pos and advances pos past what it read: 61
        /// value bytes, then 24 connection bytes, 85 in total. Fields are written directly,
        /// bypassing the setters, so nothing is sent to the device and no PropertyChanged is
        /// raised. The read order is the exact inverse of GetBlockDetails. Adding or moving a field
        /// means changing both methods and the offsets in the setters together. BitConverter throws
        /// if too few bytes remain, and pos is then not advanced past the failing field.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            this._value_var = BitConverter.ToSingle(ba, pos); pos += sizeof(Single);
            this._max_limit_var = BitConverter.ToSingle(ba, pos); pos += sizeof(Single);
            this._min_limit_var = BitConverter.ToSingle(ba, pos); pos += sizeof(Single);
            this._color_var = BitConverter.ToInt32(ba, pos); pos += sizeof(Int32);
            this._bg_color_var = BitConverter.ToInt32(ba, pos); pos += sizeof(Int32);
            this._percent_var = BitConverter.ToSingle(ba, pos); pos += sizeof(Single);
            this._current_color_var = BitConverter.ToInt32(ba, pos); pos += sizeof(Int32);
            this._max_time_ms_var = BitConverter.ToInt32(ba, pos); pos += sizeof(Int32);
            this._fg_led_cnt_var = BitConverter.ToInt32(ba, pos); pos += sizeof(Int32);
            this._brightness_var = BitConverter.ToSingle(ba, pos); pos += sizeof(Single);
            this._current_pos_var = BitConverter.ToInt32(ba, pos); pos += sizeof(Int32);
            this._led_first_pos_var = BitConverter.ToInt32(ba, pos); pos += sizeof(Int32);
            this._led_cnt_var = BitConverter.ToInt32(ba, pos); pos += sizeof(Int32);
            this._anim_timedode_var = BitConverter.ToUInt32(ba, pos); pos += sizeof(UInt32);
            this._intern_dir_var = BitConverter.ToInt32(ba, pos); pos += sizeof(Int32);
            // rgbswap is the only single-byte value. It sits at relative byte 60 of the value
            // section, which matches memory offset 140 (80 + 60), and it closes that section.
            this._rgbswap_var = ba[pos]; pos += 1;

            // Twelve BlockId/ValSel byte pairs follow. They are in the order of the inputs'
            // InIndex 0 to 11, matching conection_mem_offset_addr 141, 143 through 163. Output
            // connections are not stored.
            this.Enable_Connection.BlockId = ba[pos]; pos += 1;
            this.Enable_Connection.ValSel = ba[pos]; pos += 1;
            this.Dir_Connection.BlockId = ba[pos]; pos += 1;
            this.Dir_Connection.ValSel = ba[pos]; pos += 1;
            this.Value_Connection.BlockId = ba[pos]; pos += 1;
            this.Value_Connection.ValSel = ba[pos]; pos += 1;
            this.Max_Limit_Connection.BlockId = ba[pos]; pos += 1;
            this.Max_Limit_Connection.ValSel = ba[pos]; pos += 1;
            this.Min_Limit_Connection.BlockId = ba[pos]; pos += 1;
            this.Min_Limit_Connection.ValSel = ba[pos]; pos += 1;
            this.Color_Connection.BlockId = ba[pos]; pos += 1;
            this.Color_Connection.ValSel = ba[pos]; pos += 1;
            this.Bg_Color_Connection.BlockId = ba[pos]; pos += 1;
            this.Bg_Color_Connection.ValSel = ba[pos]; pos += 1;
            this.Max_Time_Ms_Connection.BlockId = ba[pos]; pos += 1;
            this.Max_Time_Ms_Connection.ValSel = ba[pos]; pos += 1;
            this.Fg_Led_Cnt_Connection.BlockId = ba[pos]; pos += 1;
            this.Fg_Led_Cnt_Connection.ValSel = ba[pos]; pos += 1;
            this.Brightness_Connection.BlockId = ba[pos]; pos += 1;
            this.Brightness_Connection.ValSel = ba[pos]; pos += 1;
            this.Led_First_Pos_Connection.BlockId = ba[pos]; pos += 1;
            this.Led_First_Pos_Connection.ValSel = ba[pos]; pos += 1;
            this.Led_Cnt_Connection.BlockId = ba[pos]; pos += 1;
            this.Led_Cnt_Connection.ValSel = ba[pos]; pos += 1;
        }

        /// <summary>
        /// Refreshes the 61 value bytes from a data read, in the same order as InitBlockDetails,
        /// and advances pos by exactly 61. Fields are written directly, so the update is never sent
        /// back to the device. PropertyChanged is raised only for fields whose value actually
        /// changed. Connection bytes are not part of this update and are not consumed.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32 i;
            Single f;
            byte b;
            UInt32 u32;

            #region value_var
            // Floats are compared with !=. A NaN that is read compares unequal even to a stored
            // NaN, so such a field raises PropertyChanged on every update. 0.0 and -0.0 compare
            // equal and raise nothing.
            f = BitConverter.ToSingle(ba, pos); pos += sizeof(Single);
            if (this._value_var != f)
            {
                this._value_var = f;
                OnPropertyChanged(new PropertyChangedEventArgs("value_var"));
            }
            #endregion value_var
            #region max_limit_var
            f = BitConverter.ToSingle(ba, pos); pos += sizeof(Single);
            if (this._max_limit_var != f)
            {
                this._max_limit_var = f;
                OnPropertyChanged(new PropertyChangedEventArgs("max_limit_var"));
            }
            #endregion max_limit_var
            #region min_limit_var
            f = BitConverter.ToSingle(ba, pos); pos += sizeof(Single);
            if (this._min_limit_var != f)
            {
                this._min_limit_var = f;
                OnPropertyChanged(new PropertyChangedEventArgs("min_limit_var"));
            }
            #endregion min_limit_var
            #region color_var
            i = BitConverter.ToInt32(ba, pos); pos += sizeof(Int32);
            if (this._color_var != i)
            {
                this._color_var = i;
                OnPropertyChanged(new PropertyChangedEventArgs("color_var"));
            }
            #endregion color_var
            #region bg_color_var
            i = BitConverter.ToInt32(ba, pos); pos += sizeof(Int32);
            if (this._bg_color_var != i)
            {
                this._bg_color_var = i;
                OnPropertyChanged(new PropertyChangedEventArgs("bg_color_var"));
            }
            #endregion bg_color_var
            #region percent_var
            f = BitConverter.ToSingle(ba, pos); pos += sizeof(Single);
            if (this._percent_var != f)
            {
                this._percent_var = f;
                OnPropertyChanged(new PropertyChangedEventArgs("percent_var"));
            }
            #endregion percent_var
            #region current_color_var
            i = BitConverter.ToInt32(ba, pos); pos += sizeof(Int32);
            if (this._current_color_var != i)
            {
                this._current_color_var = i;
                OnPropertyChanged(new PropertyChangedEventArgs("current_color_var"));
            }
            #endregion current_color_var
            #region max_time_ms_var
            i = BitConverter.ToInt32(ba, pos); pos += sizeof(Int32);
            if (this._max_time_ms_var != i)
            {
                this._max_time_ms_var = i;
                OnPropertyChanged(new PropertyChangedEventArgs("max_time_ms_var"));
            }
            #endregion max_time_ms_var
            #region fg_led_cnt_var
            i = BitConverter.ToInt32(ba, pos); pos += sizeof(Int32);
            if (this._fg_led_cnt_var != i)
            {
                this._fg_led_cnt_var = i;
                OnPropertyChanged(new PropertyChangedEventArgs("fg_led_cnt_var"));
            }
            #endregion fg_led_cnt_var
            #region brightness_var
            f = BitConverter.ToSingle(ba, pos); pos += sizeof(Single);
            if (this._brightness_var != f)
            {
                this._brightness_var = f;
                OnPropertyChanged(new PropertyChangedEventArgs("brightness_var"));
            }
            #endregion brightness_var
            #region current_pos_var
            i = BitConverter.ToInt32(ba, pos); pos += sizeof(Int32);
            if (this._current_pos_var != i)
            {
                this._current_pos_var = i;
                OnPropertyChanged(new PropertyChangedEventArgs("current_pos_var"));
            }
            #endregion current_pos_var
            #region led_first_pos_var
            i = BitConverter.ToInt32(ba, pos); pos += sizeof(Int32);
            if (this._led_first_pos_var != i)
            {
                this._led_first_pos_var = i;
                OnPropertyChanged(new PropertyChangedEventArgs("led_first_pos_var"));
            }
            #endregion led_first_pos_var
            #region led_cnt_var
            i = BitConverter.ToInt32(ba, pos); pos += sizeof(Int32);
            if (this._led_cnt_var != i)
            {
                this._led_cnt_var = i;
                OnPropertyChanged(new PropertyChangedEventArgs("led_cnt_var"));
            }
            #endregion led_cnt_var
            #region anim_timedode_var
            u32 = BitConverter.ToUInt32(ba, pos); pos += sizeof(UInt32);
            if (this._anim_timedode_var != u32)
            {
                this._anim_timedode_var = u32;
                OnPropertyChanged(new PropertyChangedEventArgs("anim_timedode_var"));
            }
            #endregion anim_timedode_var
            #region intern_dir_var
            i = BitConverter.ToInt32(ba, pos); pos += sizeof(Int32);
            if (this._intern_dir_var != i)
            {
                this._intern_dir_var = i;
                OnPropertyChanged(new PropertyChangedEventArgs("intern_dir_var"));
            }
            #endregion intern_dir_var
            #region rgbswap_var
            // The last value is one raw byte, so pos moves by 1 and ends 61 bytes after where it
            // started.
            b = ba[pos]; pos += 1;
            if (this._rgbswap_var != b)
            {
                this._rgbswap_var = b;
                OnPropertyChanged(new PropertyChangedEventArgs("rgbswap_var"));
            }
            #endregion rgbswap_var

        }
        /// <summary>
        /// Serializes the block into ba at pos in the same 85-byte layout InitBlockDetails reads:
        /// the values through their public getters, then the twelve input connection pairs. ba must
        /// have room for 85 bytes from pos, or Buffer.BlockCopy and the index writes throw.
        /// BitConverter.GetBytes uses the machine's byte order, as reported by
        /// BitConverter.IsLittleEndian, and InitBlockDetails reads with the same order.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] tmp;

            #region value_var
            tmp = BitConverter.GetBytes(this.value_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += sizeof(Single);
            #endregion value_var
            #region max_limit_var
            tmp = BitConverter.GetBytes(this.max_limit_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += sizeof(Single);
            #endregion max_limit_var
            #region min_limit_var
            tmp = BitConverter.GetBytes(this.min_limit_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += sizeof(Single);
            #endregion min_limit_var
            #region color_var
            tmp = BitConverter.GetBytes(this.color_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += sizeof(Int32);
            #endregion color_var
            #region bg_color_var
            tmp = BitConverter.GetBytes(this.bg_color_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += sizeof(Int32);
            #endregion bg_color_var
            #region percent_var
            tmp = BitConverter.GetBytes(this.percent_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += sizeof(Single);
            #endregion percent_var
            #region current_color_var
            tmp = BitConverter.GetBytes(this.current_color_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += sizeof(Int32);
            #endregion current_color_var
            #region max_time_ms_var
            tmp = BitConverter.GetBytes(this.max_time_ms_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += sizeof(Int32);
            #endregion max_time_ms_var
            #region fg_led_cnt_var
            tmp = BitConverter.GetBytes(this.fg_led_cnt_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += sizeof(Int32);
            #endregion fg_led_cnt_var
            #region brightness_var
            tmp = BitConverter.GetBytes(this.brightness_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += sizeof(Single);
            #endregion brightness_var
            #region current_pos_var
            tmp = BitConverter.GetBytes(this.current_pos_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += sizeof(Int32);
            #endregion current_pos_var
            #region led_first_pos_var
            tmp = BitConverter.GetBytes(this.led_first_pos_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += sizeof(Int32);
            #endregion led_first_pos_var
            #region led_cnt_var
            tmp = BitConverter.GetBytes(this.led_cnt_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += sizeof(Int32);
            #endregion led_cnt_var
            #region anim_timedode_var
            tmp = BitConverter.GetBytes(this.anim_timedode_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += sizeof(UInt32);
            #endregion anim_timedode_var
            #region intern_dir_var
            tmp = BitConverter.GetBytes(this.intern_dir_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length); pos += sizeof(Int32);
            #endregion intern_dir_var
            #region rgbswap_var
            // Written as one raw byte without BitConverter, mirroring the ba[pos] read in
            // InitBlockDetails.
            ba[pos] = this.rgbswap_var; pos += 1;
            #endregion rgbswap_var

            // Connection pairs follow in input order. A pair still holding the InitConnektionLists
            // reset is written as 0xff, 0.
            ba[pos] = this.Enable_Connection.BlockId; pos += 1;
            ba[pos] = this.Enable_Connection.ValSel; pos += 1;
            ba[pos] = this.Dir_Connection.BlockId; pos += 1;
            ba[pos] = this.Dir_Connection.ValSel; pos += 1;
            ba[pos] = this.Value_Connection.BlockId; pos += 1;
            ba[pos] = this.Value_Connection.ValSel; pos += 1;
            ba[pos] = this.Max_Limit_Connection.BlockId; pos += 1;
            ba[pos] = this.Max_Limit_Connection.ValSel; pos += 1;
            ba[pos] = this.Min_Limit_Connection.BlockId; pos += 1;
            ba[pos] = this.Min_Limit_Connection.ValSel; pos += 1;
            ba[pos] = this.Color_Connection.BlockId; pos += 1;
            ba[pos] = this.Color_Connection.ValSel; pos += 1;
            ba[pos] = this.Bg_Color_Connection.BlockId; pos += 1;
            ba[pos] = this.Bg_Color_Connection.ValSel; pos += 1;
            ba[pos] = this.Max_Time_Ms_Connection.BlockId; pos += 1;
            ba[pos] = this.Max_Time_Ms_Connection.ValSel; pos += 1;
            ba[pos] = this.Fg_Led_Cnt_Connection.BlockId; pos += 1;
            ba[pos] = this.Fg_Led_Cnt_Connection.ValSel; pos += 1;
            ba[pos] = this.Brightness_Connection.BlockId; pos += 1;
            ba[pos] = this.Brightness_Connection.ValSel; pos += 1;
            ba[pos] = this.Led_First_Pos_Connection.BlockId; pos += 1;
            ba[pos] = this.Led_First_Pos_Connection.ValSel; pos += 1;
            ba[pos] = this.Led_Cnt_Connection.BlockId; pos += 1;
            ba[pos] = this.Led_Cnt_Connection.ValSel; pos += 1;
        }


        #endregion init value methods

        /// <summary>
        /// digital: gibt digitalen Input zurück wenn HasEnableFunction == true.
        /// !Input wird nicht gesetzt
        /// </summary>
        public bool digin_Enable
        {
            // Reads bit 0 of DigiStateIn, the same bit used by valsel 0 in the GetInConValue and
            // SetInConValue overloads and by WriteInValaue case 0. The setter changes only that
            // bit, leaving bit 1 and any other bits alone. It raises PropertyChanged only when the
            // bit flips and sends nothing to the device; WriteInValaue(0) does the sending.
            get
            {
                return ((this.DigiStateIn & (UInt16)0x01) != 0);
            }
            set
            {
                bool old = ((this.DigiStateIn & (UInt16)0x01) != 0);
                if (value != old)
                {
                    if (value)
                    {
                        this.DigiStateIn = (UInt16)(this.DigiStateIn | (UInt16)0x01);
                    }
                    else
                    {
                        // 0xfffe keeps every bit except bit 0, so for example DigiStateIn 0x03
                        // becomes 0x02.
                        this.DigiStateIn = (UInt16)(this.DigiStateIn & (UInt16)0xfffe);
                    }
                    OnPropertyChanged("digin_Enable");
                }
            }
        }
        /// <summary>
        /// Reports the enable input from DigiStateIn_Bit0. The setter is empty, so assignments to
        /// this property have no effect. The enable state changes only through DigiStateIn, for
        /// example via digin_Enable or SetInConValue with valsel 0.
        /// </summary>
        public override bool IsEnableInSet
        {
            get
            {
                return (this.DigiStateIn_Bit0 != 0);
            }
            set
            {

            }
        }
        /// <summary>
        /// digital: gibt digitalen Input zurück.
        /// !Input wird nicht gesetzt
        /// </summary>
        public bool digin_Dir
        {
            // Works like digin_Enable but on bit 1. 0xfffd clears only bit 1, so 0x03 becomes
            // 0x01, and PropertyChanged("digin_Dir") fires only on a real change.
            get
            {
                return ((this.DigiStateIn & (UInt16)0x02) != 0);
            }
            set
            {
                bool old = ((this.DigiStateIn & (UInt16)0x02) != 0);
                if (value != old)
                {
                    if (value)
                    {
                        this.DigiStateIn = (UInt16)(this.DigiStateIn | (UInt16)0x02);
                    }
                    else
                    {
                        this.DigiStateIn = (UInt16)(this.DigiStateIn & (UInt16)0xfffd);
                    }
                    OnPropertyChanged("digin_Dir");
                }
            }
        }
        /// <summary>
        /// digital: gibt digitalen Output zurück.
        /// </summary>
        public bool digout_First_Pos
        {
            // Read-only view of bit 0 of DigiStateOut; this class only reads DigiStateOut and
            // never writes it. digout_Last_Pos reads bit 1, and GetConValue derives the inverted
            // outputs 16 and 17 from these same two bits.
            get
            {
                return ((this.DigiStateOut & (UInt16)0x01) != 0);
            }
        }
        /// <summary>
        /// digital: gibt digitalen Output zurück.
        /// </summary>
        public bool digout_Last_Pos
        {
            get
            {
                return ((this.DigiStateOut & (UInt16)0x02) != 0);
            }
        }

        #region Value_Output
        #region value_var

        /// <summary>
        /// Every value property follows one pattern. On a real change it first sends the new
        /// value's bytes to address Id * 200 + its offset, then updates the field and raises
        /// PropertyChanged. If Device or Device.commands is null, the value is only stored locally.
        /// Because the send comes first, an exception from umsr_BlockSetBlockConfig leaves the
        /// field and listeners unchanged. Assigning the current value does nothing, which is how
        /// SetDefaults avoids writes on a fresh block.
        /// </summary>
        public Single value_var
        {
            get
            {
                return _value_var;
            }
            set
            {
                if (_value_var != value)
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            // Offset 80 starts the value area. For example, block Id 3 writes
                            // value_var to 3 * 200 + 80 = 680. This offset must equal
                            // value_var_memaddr and Value_Connection.var_mem_offset_addr.
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)this.Id * 200) + 80, 4, BitConverter.GetBytes(value));
                        }
                    }
                    _value_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("value_var"));
                }
            }
        }

        #endregion value_var
        #region max_limit_var

        public Single max_limit_var
        {
            get
            {
                return _max_limit_var;
            }
            set
            {
                if (_max_limit_var != value)
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            // Offset 84 lies 4 bytes after value_var. Each following 4-byte value
                            // adds 4, so these offsets track the order in which InitBlockDetails
                            // reads the fields.
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)this.Id * 200) + 84, 4, BitConverter.GetBytes(value));
                        }
                    }
                    _max_limit_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("max_limit_var"));
                }
            }
        }

        #endregion max_limit_var
        #region min_limit_var

        public Single min_limit_var
        {
            get
            {
                return _min_limit_var;
            }
            set
            {
                if (_min_limit_var != value)
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)this.Id * 200) + 88, 4, BitConverter.GetBytes(value));
                        }
                    }
                    _min_limit_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("min_limit_var"));
                }
            }
        }

        #endregion min_limit_var
        #region color_var

        public Int32 color_var
        {
            get
            {
                return _color_var;
            }
            set
            {
                if (_color_var != value)
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)this.Id * 200) + 92, 4, BitConverter.GetBytes(value));
                        }
                    }
                    _color_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("color_var"));
                }
            }
        }

        #endregion color_var
        #region bg_color_var

        public Int32 bg_color_var
        {
            get
            {
                return _bg_color_var;
            }
            set
            {
                if (_bg_color_var != value)
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)this.Id * 200) + 96, 4, BitConverter.GetBytes(value));
                        }
                    }
                    _bg_color_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("bg_color_var"));
                }
            }
        }

        #endregion bg_color_var
        #region percent_var

        public Single percent_var
        {
            get
            {
                return _percent_var;
            }
            set
            {
                if (_percent_var != value)
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            // percent_var is output valsel 40 and is not in the input list. It can
                            // still be written locally and to offset 100 like the inputs.
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)this.Id * 200) + 100, 4, BitConverter.GetBytes(value));
                        }
                    }
                    _percent_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("percent_var"));
                }
            }
        }

        #endregion percent_var
        #region current_color_var

        public Int32 current_color_var
        {
            get
            {
                return _current_color_var;
            }
            set
            {
                if (_current_color_var != value)
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)this.Id * 200) + 104, 4, BitConverter.GetBytes(value));
                        }
                    }
                    _current_color_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("current_color_var"));
                }
            }
        }

        #endregion current_color_var
        #region max_time_ms_var

        public Int32 max_time_ms_var
        {
            get
            {
                return _max_time_ms_var;
            }
            set
            {
                if (_max_time_ms_var != value)
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)this.Id * 200) + 108, 4, BitConverter.GetBytes(value));
                        }
                    }
                    _max_time_ms_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("max_time_ms_var"));
                }
            }
        }

        #endregion max_time_ms_var
        #region fg_led_cnt_var

        public Int32 fg_led_cnt_var
        {
            get
            {
                return _fg_led_cnt_var;
            }
            set
            {
                if (_fg_led_cnt_var != value)
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)this.Id * 200) + 112, 4, BitConverter.GetBytes(value));
                        }
                    }
                    _fg_led_cnt_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("fg_led_cnt_var"));
                }
            }
        }

        #endregion fg_led_cnt_var
        #region brightness_var

        public Single brightness_var
        {
            get
            {
                return _brightness_var;
            }
            set
            {
                if (_brightness_var != value)
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)this.Id * 200) + 116, 4, BitConverter.GetBytes(value));
                        }
                    }
                    _brightness_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("brightness_var"));
                }
            }
        }

        #endregion brightness_var
        #region current_pos_var

        public Int32 current_pos_var
        {
            get
            {
                return _current_pos_var;
            }
            set
            {
                if (_current_pos_var != value)
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)this.Id * 200) + 120, 4, BitConverter.GetBytes(value));
                        }
                    }
                    _current_pos_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("current_pos_var"));
                }
            }
        }

        #endregion current_pos_var
        #region led_first_pos_var

        public Int32 led_first_pos_var
        {
            get
            {
                return _led_first_pos_var;
            }
            set
            {
                if (_led_first_pos_var != value)
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)this.Id * 200) + 124, 4, BitConverter.GetBytes(value));
                        }
                    }
                    _led_first_pos_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("led_first_pos_var"));
                }
            }
        }

        #endregion led_first_pos_var
        #region led_cnt_var

        public Int32 led_cnt_var
        {
            get
            {
                return _led_cnt_var;
            }
            set
            {
                if (_led_cnt_var != value)
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)this.Id * 200) + 128, 4, BitConverter.GetBytes(value));
                        }
                    }
                    _led_cnt_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("led_cnt_var"));
                }
            }
        }

        #endregion led_cnt_var
        #region anim_timedode_var

        public UInt32 anim_timedode_var
        {
            get
            {
                return _anim_timedode_var;
            }
            set
            {
                if (_anim_timedode_var != value)
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            // The internal timestamp at offset 132 is a UInt32 and is sent as 4
                            // bytes like the other values. Its InternVarDesc marks it as not
                            // editable.
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)this.Id * 200) + 132, 4, BitConverter.GetBytes(value));
                        }
                    }
                    _anim_timedode_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("anim_timedode_var"));
                }
            }
        }

        #endregion anim_timedode_var
        #region intern_dir_var

        public Int32 intern_dir_var
        {
            get
            {
                return _intern_dir_var;
            }
            set
            {
                if (_intern_dir_var != value)
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)this.Id * 200) + 136, 4, BitConverter.GetBytes(value));
                        }
                    }
                    _intern_dir_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("intern_dir_var"));
                }
            }
        }

        #endregion intern_dir_var
        #region rgbswap_var

        public byte rgbswap_var
        {
            get
            {
                return _rgbswap_var;
            }
            set
            {
                if (_rgbswap_var != value)
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            // rgbswap occupies the single byte at offset 140, and the call passes
                            // length 1. The byte is widened to short before BitConverter.GetBytes,
                            // which yields 2 bytes. On a little-endian machine the first of those
                            // bytes holds the value itself, so 5 gives 05 00.
                            Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)this.Id * 200) + 140, 1, BitConverter.GetBytes((short)value));
                        }
                    }
                    _rgbswap_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("rgbswap_var"));
                }
            }
        }

        #endregion rgbswap_var
        #endregion Value_Output

        #region Connektions

        /// <summary>
        /// Enable input: digital, InIndex and valsel 0, bound to bit 0 of DigiStateIn. Its
        /// BlockId/ValSel pair sits at offsets 141/142 of the block's memory. Both digital inputs
        /// and all digital outputs use var_mem_offset_addr 60. Property initializers run before the
        /// constructor body, so SetDefaults can add this object to the lists.
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection() {
          DataType = BlockConnectionDataTyp.dig_type,
          DefaultValue = "1",
          Desc = API_Strings.BF_analog_ios__RGB_ANIMATION__din__ENABLE_Desc,
          BindingVar = "DigiStateIn_Bit0",
          BindingConnectionVar = "Enable_Connection",
          InIndex = 0,
          IsIn = true,
          Label = "enable",
          conection_mem_offset_addr = 141,
          var_mem_offset_addr = 60,
          ConID = 0
        };

        /// <summary>
        /// Marks this block as having an enable input; IsEnableInSet reports that input's state.
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;
        /// <summary>
        /// Dir input: digital, valsel 1, bit 1 of DigiStateIn, default 0, with its connection pair
        /// at offsets 143/144.
        /// </summary>
        public umsrBlockConnection Dir_Connection { get; set; } = new umsrBlockConnection() {
          DataType = BlockConnectionDataTyp.dig_type,
          DefaultValue = "0",
          Desc = API_Strings.BF_analog_ios__RGB_ANIMATION__din__DIR_Desc,
          BindingVar = "DigiStateIn_Bit1",
          BindingConnectionVar = "Dir_Connection",
          InIndex = 1,
          IsIn = true,
          Label = "dir",
          conection_mem_offset_addr = 143,
          var_mem_offset_addr = 60,
          ConID = 1
        };
        /// <summary>
        /// The numeric inputs, valsel 2 to 11, start here. Each has InIndex equal to its valsel in
        /// GetInConValue, SetInConValue and WriteInValaue. Its connection pair sits at 141 + 2 *
        /// InIndex, so value (InIndex 2) uses 145. Its ConID and value offset agree as offset = 80
        /// + (ConID - 35) * 4, so ConID 35 gives 80 here.
        /// </summary>
        public umsrBlockConnection Value_Connection { get; set; } = new umsrBlockConnection() {
          DataType = BlockConnectionDataTyp.float_type,
          DefaultValue = "0",
          ShowDiagramLine = false,
          Desc = API_Strings.BF_analog_ios__RGB_ANIMATION__nin__VALUE__Desc,
          BindingVar = "value_var",
          BindingConnectionVar = "Value_Connection",
          InIndex = 2,
          IsIn = true,
          Label = "value",
          conection_mem_offset_addr = 145,
          var_mem_offset_addr = 80,
          ConID = 35
        };
        /// <summary>
        /// Offset used by WriteInValaue case 2. The same 80 appears in the value_var setter and in
        /// Value_Connection, so all three must change together; the same holds for every *_memaddr
        /// field below.
        /// </summary>
        public int value_var_memaddr = 80;

        public umsrBlockConnection Max_Limit_Connection { get; set; } = new umsrBlockConnection() {
          DataType = BlockConnectionDataTyp.float_type,
          DefaultValue = "100",
          ShowDiagramLine = false,
          Desc = API_Strings.BF_analog_ios__RGB_ANIMATION__nin__MAX_LIMIT__Desc,
          BindingVar = "max_limit_var",
          BindingConnectionVar = "Max_Limit_Connection",
          InIndex = 3,
          IsIn = true,
          Label = "max limit",
          conection_mem_offset_addr = 147,
          var_mem_offset_addr = 84,
          ConID = 36
        };
        public int max_limit_var_memaddr = 84;

        public umsrBlockConnection Min_Limit_Connection { get; set; } = new umsrBlockConnection() {
          DataType = BlockConnectionDataTyp.float_type,
          DefaultValue = "0",
          ShowDiagramLine = false,
          Desc = API_Strings.BF_analog_ios__RGB_ANIMATION__nin__MIN_LIMIT__Desc,
          BindingVar = "min_limit_var",
          BindingConnectionVar = "Min_Limit_Connection",
          InIndex = 4,
          IsIn = true,
          Label = "min limit",
          conection_mem_offset_addr = 149,
          var_mem_offset_addr = 88,
          ConID = 37
        };
        public int min_limit_var_memaddr = 88;

        public umsrBlockConnection Color_Connection { get; set; } = new umsrBlockConnection() {
          DataType = BlockConnectionDataTyp.int_type,
          DefaultValue = "255",
          ShowDiagramLine = false,
          Desc = API_Strings.BF_analog_ios__RGB_ANIMATION__nin__COLOR__Desc,
          BindingVar = "color_var",
          BindingConnectionVar = "Color_Connection",
          InIndex = 5,
          IsIn = true,
          Label = "color",
          conection_mem_offset_addr = 151,
          var_mem_offset_addr = 92,
          ConID = 38
        };
        public int color_var_memaddr = 92;

        public umsrBlockConnection Bg_Color_Connection { get; set; } = new umsrBlockConnection() {
          DataType = BlockConnectionDataTyp.int_type,
          DefaultValue = "0",
          ShowDiagramLine = false,
          Desc = API_Strings.BF_analog_ios__RGB_ANIMATION__nin__BG_COLOR__Desc,
          BindingVar = "bg_color_var",
          BindingConnectionVar = "Bg_Color_Connection",
          InIndex = 6,
          IsIn = true,
          Label = "bg color",
          conection_mem_offset_addr = 153,
          var_mem_offset_addr = 96,
          ConID = 39
        };
        public int bg_color_var_memaddr = 96;

        /// <summary>
        /// ConIDs jump from 39 to 42 here because 40 and 41 belong to the percent and current color
        /// outputs. Their values sit at offsets 100 and 104, between bg color and max time. The
        /// same gap occurs at 45 for current pos. InIndex stays continuous at 7, so input valsel
        /// numbering has no gaps.
        /// </summary>
        public umsrBlockConnection Max_Time_Ms_Connection { get; set; } = new umsrBlockConnection() {
          DataType = BlockConnectionDataTyp.int_type,
          DefaultValue = "0",
          ShowDiagramLine = false,
          Desc = API_Strings.BF_analog_ios__RGB_ANIMATION__nin__MAX_TIME_MS__Desc,
          BindingVar = "max_time_ms_var",
          BindingConnectionVar = "Max_Time_Ms_Connection",
          InIndex = 7,
          IsIn = true,
          Label = "max time ms",
          conection_mem_offset_addr = 155,
          var_mem_offset_addr = 108,
          ConID = 42
        };
        public int max_time_ms_var_memaddr = 108;

        public umsrBlockConnection Fg_Led_Cnt_Connection { get; set; } = new umsrBlockConnection() {
          DataType = BlockConnectionDataTyp.int_type,
          DefaultValue = "500",
          ShowDiagramLine = false,
          Desc = API_Strings.BF_analog_ios__RGB_ANIMATION__nin__FG_LED_CNT__Desc,
          BindingVar = "fg_led_cnt_var",
          BindingConnectionVar = "Fg_Led_Cnt_Connection",
          InIndex = 8,
          IsIn = true,
          Label = "fg led cnt",
          conection_mem_offset_addr = 157,
          var_mem_offset_addr = 112,
          ConID = 43
        };
        public int fg_led_cnt_var_memaddr = 112;

        public umsrBlockConnection Brightness_Connection { get; set; } = new umsrBlockConnection() {
          DataType = BlockConnectionDataTyp.float_type,
          DefaultValue = "50",
          ShowDiagramLine = false,
          Desc = API_Strings.BF_analog_ios__RGB_ANIMATION__nin__BRIGHTNESS__Desc,
          BindingVar = "brightness_var",
          BindingConnectionVar = "Brightness_Connection",
          InIndex = 9,
          IsIn = true,
          Label = "brightness",
          conection_mem_offset_addr = 159,
          var_mem_offset_addr = 116,
          ConID = 44
        };
        public int brightness_var_memaddr = 116;

        public umsrBlockConnection Led_First_Pos_Connection { get; set; } = new umsrBlockConnection() {
          DataType = BlockConnectionDataTyp.int_type,
          DefaultValue = "0",
          ShowDiagramLine = false,
          Desc = API_Strings.BF_analog_ios__RGB_ANIMATION__nin__LED_FIRST_POS__Desc,
          BindingVar = "led_first_pos_var",
          BindingConnectionVar = "Led_First_Pos_Connection",
          InIndex = 10,
          IsIn = true,
          Label = "led first pos",
          conection_mem_offset_addr = 161,
          var_mem_offset_addr = 124,
          ConID = 46
        };
        public int led_first_pos_var_memaddr = 124;

        public umsrBlockConnection Led_Cnt_Connection { get; set; } = new umsrBlockConnection() {
          DataType = BlockConnectionDataTyp.int_type,
          DefaultValue = "5",
          ShowDiagramLine = false,
          Desc = API_Strings.BF_analog_ios__RGB_ANIMATION__nin__LED_CNT__Desc,
          BindingVar = "led_cnt_var",
          BindingConnectionVar = "Led_Cnt_Connection",
          InIndex = 11,
          IsIn = true,
          Label = "led cnt",
          conection_mem_offset_addr = 163,
          var_mem_offset_addr = 128,
          ConID = 47
        };
        public int led_cnt_var_memaddr = 128;

        /// <summary>
        /// GetConValue addresses outputs by ConID: 0 and 1 for the two position bits of
        /// DigiStateOut, 16 and 17 for their inverted forms, and 40, 41 and 45 for the numeric
        /// values. Output connections have no conection_mem_offset_addr and are not serialized by
        /// GetBlockDetails.
        /// </summary>
        public umsrBlockConnection First_Pos_OutConnection { get; set; } = new umsrBlockConnection() {
          DataType = BlockConnectionDataTyp.dig_type,
          DefaultValue = "0",
          Desc = API_Strings.BF_analog_ios__RGB_ANIMATION__dout__FIRST_POS_Desc,
          BindingVar = "DigiStateOut_Bit0",
          BindingConnectionVar = "First_Pos_OutConnection",
          InIndex = 0,
          IsIn = false,
          Label = "first pos",
          var_mem_offset_addr = 60,
          ConID = 0
        };
        /// <summary>
        /// Inverted first-pos output, with IsNot set and InIndex 16. GetConValue computes it as the
        /// negation of DigiStateOut bit 0, so it reads false with DigiStateOut 0x01 and true with
        /// 0x00. Its label is empty.
        /// </summary>
        public umsrBlockConnection NotFirst_Pos_Connection { get; set; } = new umsrBlockConnection() {
          DataType = BlockConnectionDataTyp.dig_type,
          DefaultValue = "0",
          Desc = "Inverted: " + API_Strings.BF_analog_ios__RGB_ANIMATION__dout__FIRST_POS_Desc,
          ShowDiagramLine = false,
          IsNot = true,
          BindingVar = "DigiStateOut_Bit16",
          BindingConnectionVar = "NotFirst_Pos_OutConnection",
          CanInSet = true,
          InIndex = 16,
          IsIn = false,
          Label = "",
          var_mem_offset_addr = 60,
          ConID = 16
        };

        public umsrBlockConnection Last_Pos_OutConnection { get; set; } = new umsrBlockConnection() {
          DataType = BlockConnectionDataTyp.dig_type,
          DefaultValue = "0",
          Desc = API_Strings.BF_analog_ios__RGB_ANIMATION__dout__LAST_POS_Desc,
          ShowDiagramLine = false,
          BindingVar = "DigiStateOut_Bit1",
          BindingConnectionVar = "Last_Pos_OutConnection",
          InIndex = 1,
          IsIn = false,
          Label = "last pos",
          var_mem_offset_addr = 60,
          ConID = 1
        };
        /// <summary>
        /// Inverted last-pos output, ConID 17. GetConValue computes it as the negation of
        /// DigiStateOut bit 1.
        /// </summary>
        public umsrBlockConnection NotLast_Pos_Connection { get; set; } = new umsrBlockConnection() {
          DataType = BlockConnectionDataTyp.dig_type,
          DefaultValue = "0",
          Desc = "Inverted: " + API_Strings.BF_analog_ios__RGB_ANIMATION__dout__LAST_POS_Desc,
          ShowDiagramLine = false,
          IsNot = true,
          BindingVar = "DigiStateOut_Bit17",
          BindingConnectionVar = "NotLast_Pos_OutConnection",
          CanInSet = true,
          InIndex = 17,
          IsIn = false,
          Label = "",
          var_mem_offset_addr = 60,
          ConID = 17
        };

        /// <summary>
        /// The numeric outputs are bound to fields that BlockDataDetailsUpdate fills from device
        /// reads: percent at offset 100, current color at 104 (default 500), current pos at 120.
        /// For each, InIndex equals ConID and the valsel that GetConValue accepts.
        /// </summary>
        public umsrBlockConnection Percent_OutConnection { get; set; } = new umsrBlockConnection() {
          DataType = BlockConnectionDataTyp.float_type,
          DefaultValue = "0",
          BindingConnectionVar = "Percent_OutConnection",
          Desc = API_Strings.BF_analog_ios__RGB_ANIMATION__nout__PERCENT__Desc,
          BindingVar = "percent_var",
          InIndex = 40,
          IsIn = true,
          Label = "percent",
          var_mem_offset_addr = 100,
          ConID = 40
        };
        public int percent_var_memaddr = 100;

        public umsrBlockConnection Current_Color_OutConnection { get; set; } = new umsrBlockConnection() {
          DataType = BlockConnectionDataTyp.int_type,
          DefaultValue = "500",
          BindingConnectionVar = "Current_Color_OutConnection",
          Desc = API_Strings.BF_analog_ios__RGB_ANIMATION__nout__CURRENT_COLOR__Desc,
          ShowDiagramLine = false,
          BindingVar = "current_color_var",
          InIndex = 41,
          IsIn = true,
          Label = "current color",
          var_mem_offset_addr = 104,
          ConID = 41
        };
        public int current_color_var_memaddr = 104;

        public umsrBlockConnection Current_Pos_OutConnection { get; set; } = new umsrBlockConnection() {
          DataType = BlockConnectionDataTyp.int_type,
          DefaultValue = "0",
          BindingConnectionVar = "Current_Pos_OutConnection",
          Desc = API_Strings.BF_analog_ios__RGB_ANIMATION__nout__CURRENT_POS__Desc,
          ShowDiagramLine = false,
          BindingVar = "current_pos_var",
          InIndex = 45,
          IsIn = true,
          Label = "current pos",
          var_mem_offset_addr = 120,
          ConID = 45
        };
        public int current_pos_var_memaddr = 120;
        /// <summary>
        /// Offsets of the three internal variables, continuing the layout after led cnt at 128:
        /// anim timedode at 132, intern dir at 136 and the single rgbswap byte at 140. The
        /// connection pairs start right after, at 141.
        /// </summary>
        public int anim_timedode_var_memaddr = 132;
        public int intern_dir_var_memaddr = 136;
        public int rgbswap_var_memaddr = 140;

        /// <summary>
        /// Internal variables are held in InternVariableList, separate from the in/out connection
        /// lists and not included in the connection counts. Anim timedode and intern dir are not
        /// editable; rgbswap is editable and has type rgbcode_type.
        /// </summary>
        public umsrInternVarDesc Anim_Timedode_InternVarDesc { get; set; } = new umsrInternVarDesc() {
          DataType = BlockConnectionDataTyp.uint32_type,
          DefaultValue = "0",
          BindingConnectionVar = "Anim_Timedode_InternVarDesc",
          Desc = "Interner Zeitstempel zur zeitlichen Steuerung der Animation.",
          BindingVar = "anim_timedode_var",
          CanEdit = false,
          Label = "anim timedode"
        };
        public umsrInternVarDesc Intern_Dir_InternVarDesc { get; set; } = new umsrInternVarDesc() {
          DataType = BlockConnectionDataTyp.int_type,
          DefaultValue = "1",
          BindingConnectionVar = "Intern_Dir_InternVarDesc",
          Desc = "Interne Bewegungsrichtung für den Pendelbetrieb.",
          BindingVar = "intern_dir_var",
          CanEdit = false,
          Label = "intern dir"
        };
        public umsrInternVarDesc Rgbswap_InternVarDesc { get; set; } = new umsrInternVarDesc() {
          DataType = BlockConnectionDataTyp.rgbcode_type,
          DefaultValue = "0",
          BindingConnectionVar = "Rgbswap_InternVarDesc",
          Desc = API_Strings.BF_analog_ios__RGB_ANIMATION__setting__RGBSWAP__Desc,
          BindingVar = "rgbswap_var",
          CanEdit = true,
          Label = "rgbswap"
        };

        #endregion Connektions


        #region InitConnektionLists methods

        /// <summary>
        /// Rebuilds the three connection arrays from the connection properties. Each input's
        /// BlockId/ValSel is reset to 0xff/0, so calling this after stored data has been loaded
        /// discards the loaded links. List order defines array positions. Inputs go in InIndex
        /// order 0 to 11. Outputs go as first pos, its inverse, last pos, its inverse, percent,
        /// current color, current pos. New lists and arrays are built on every call, but they hold
        /// the same connection objects.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> ic = new List<umsrBlockConnection>();
            List<umsrBlockConnection> oc = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> va = new List<umsrInternVarDesc>();


            #region fill ic connekions list

            #region Enable_Connection [dig_type]
            // 0xff and 0 are the values every input gets on each rebuild. InitBlockDetails and
            // GetBlockDetails carry these bytes through unchanged, so an input whose pair is never
            // set afterwards is stored as 0xff, 0.
            Enable_Connection.BlockId = 0xff;
            Enable_Connection.ValSel = 0;
            ic.Add(Enable_Connection);
            #endregion Enable_Connection 
            #region Dir_Connection [dig_type]
            Dir_Connection.BlockId = 0xff;
            Dir_Connection.ValSel = 0;
            ic.Add(Dir_Connection);
            #endregion Dir_Connection 
            #region Value_Connection [float_type]
            Value_Connection.BlockId = 0xff;
            Value_Connection.ValSel = 0;
            ic.Add(Value_Connection);
            #endregion Value_Connection 
            #region Max_Limit_Connection [float_type]
            Max_Limit_Connection.BlockId = 0xff;
            Max_Limit_Connection.ValSel = 0;
            ic.Add(Max_Limit_Connection);
            #endregion Max_Limit_Connection 
            #region Min_Limit_Connection [float_type]
            Min_Limit_Connection.BlockId = 0xff;
            Min_Limit_Connection.ValSel = 0;
            ic.Add(Min_Limit_Connection);
            #endregion Min_Limit_Connection 
            #region Color_Connection [int_type]
            Color_Connection.BlockId = 0xff;
            Color_Connection.ValSel = 0;
            ic.Add(Color_Connection);
            #endregion Color_Connection 
            #region Bg_Color_Connection [int_type]
            Bg_Color_Connection.BlockId = 0xff;
            Bg_Color_Connection.ValSel = 0;
            ic.Add(Bg_Color_Connection);
            #endregion Bg_Color_Connection 
            #region Max_Time_Ms_Connection [int_type]
            Max_Time_Ms_Connection.BlockId = 0xff;
            Max_Time_Ms_Connection.ValSel = 0;
            ic.Add(Max_Time_Ms_Connection);
            #endregion Max_Time_Ms_Connection 
            #region Fg_Led_Cnt_Connection [int_type]
            Fg_Led_Cnt_Connection.BlockId = 0xff;
            Fg_Led_Cnt_Connection.ValSel = 0;
            ic.Add(Fg_Led_Cnt_Connection);
            #endregion Fg_Led_Cnt_Connection 
            #region Brightness_Connection [float_type]
            Brightness_Connection.BlockId = 0xff;
            Brightness_Connection.ValSel = 0;
            ic.Add(Brightness_Connection);
            #endregion Brightness_Connection 
            #region Led_First_Pos_Connection [int_type]
            Led_First_Pos_Connection.BlockId = 0xff;
            Led_First_Pos_Connection.ValSel = 0;
            ic.Add(Led_First_Pos_Connection);
            #endregion Led_First_Pos_Connection 
            #region Led_Cnt_Connection [int_type]
            Led_Cnt_Connection.BlockId = 0xff;
            Led_Cnt_Connection.ValSel = 0;
            ic.Add(Led_Cnt_Connection);
            #endregion Led_Cnt_Connection 
            #endregion fill ic connekions list
            #region fill out Connekions list

            #region First_Pos_OutConnection [dig_type]
            {

                // Output connections are added as they are; their state is not reset here.
                oc.Add(First_Pos_OutConnection);
            }
            #endregion First_Pos_OutConnection 
            #region NotFirst_Pos_Connection [dig type]
            {
                oc.Add(NotFirst_Pos_Connection);
            }
            #endregion NotFirst_Pos_Connection
            #region Last_Pos_OutConnection [dig_type]
            {

                oc.Add(Last_Pos_OutConnection);
            }
            #endregion Last_Pos_OutConnection 
            #region NotLast_Pos_Connection [dig type]
            {
                oc.Add(NotLast_Pos_Connection);
            }
            #endregion NotLast_Pos_Connection
            #region Percent_OutConnection [float_type]
            {

                oc.Add(Percent_OutConnection);
            }
            #endregion Percent_OutConnection 
            #region Current_Color_OutConnection [int_type]
            {

                oc.Add(Current_Color_OutConnection);
            }
            #endregion Current_Color_OutConnection 
            #region Current_Pos_OutConnection [int_type]
            {

                oc.Add(Current_Pos_OutConnection);
            }
            #endregion Current_Pos_OutConnection 
            #endregion fill out Connekions list
            #region fill InternVarDesc Connekions list

            #region Anim_Timedode_InternVarDesc
            // The internal variables are added in the order of their memory offsets: 132, 136,
            // 140.
            va.Add(Anim_Timedode_InternVarDesc);
            #endregion Anim_Timedode_InternVarDesc 
            #region Intern_Dir_InternVarDesc
            va.Add(Intern_Dir_InternVarDesc);
            #endregion Intern_Dir_InternVarDesc 
            #region Rgbswap_InternVarDesc
            va.Add(Rgbswap_InternVarDesc);
            #endregion Rgbswap_InternVarDesc 
            #endregion fill InternVarDesc Connekions list
            #region init count
            // Counts are split by data type. With 12 inputs (2 digital, 10 numeric) and 7 outputs
            // (4 digital, 3 numeric), NumericInConnectionCout is 10, NumericOutConnectionCount 3,
            // DigitalInConnectionCount 2 and DigitalOutConnectionCount 4. Every type other than
            // dig_type counts as numeric.
            this.NumericOutConnectionCount = oc.Where<umsrBlockConnection>((umsrBlockConnection b) => { return (b.DataType != BlockConnectionDataTyp.dig_type); }).Count();
            this.NumericInConnectionCout = ic.Where<umsrBlockConnection>((umsrBlockConnection b) => { return (b.DataType != BlockConnectionDataTyp.dig_type); }).Count();

            this.DigitalOutConnectionCount = oc.Where<umsrBlockConnection>((umsrBlockConnection b) => { return (b.DataType == BlockConnectionDataTyp.dig_type); }).Count();
            this.DigitalInConnectionCount = ic.Where<umsrBlockConnection>((umsrBlockConnection b) => { return (b.DataType == BlockConnectionDataTyp.dig_type); }).Count();
            #endregion init count
            #region init connections block/val_sel
            // Only input and output connections get parentblock set; the InternVarDesc entries in
            // va are left as they are.
            foreach (var u in ic)
            {
                u.parentblock = this;
            }
            foreach (var u in oc)
            {
                u.parentblock = this;
            }
            #endregion init connections block/val_sel
            // The arrays are published only after the counts and parent links are set.
            this.InConnectionList = ic.ToArray();
            this.OutConnectionList = oc.ToArray();
            this.InternVariableList = va.ToArray();
        }
        /// <summary>
        /// Reads input valsel as a bool, with valsel equal to the input's InIndex. Valsel 0 and 1
        /// test bits 0 and 1 of DigiStateIn. Valsel 2 to 11 test the numeric value for non-zero, so
        /// max limit 100 gives true and brightness 0.0 gives false. Any other valsel, including the
        /// output ConIDs, returns false and leaves val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    {
                        val = (this.DigiStateIn & 0x01) != 0;
                        return (true);
                    }
                case 1:
                    {
                        val = (this.DigiStateIn & 0x02) != 0;
                        return (true);
                    }
                case 2:
                    {
                        val = (value_var != 0.0F) ? (true) : (false);
                        return (true);
                    }
                case 3:
                    {
                        val = (max_limit_var != 0.0F) ? (true) : (false);
                        return (true);
                    }
                case 4:
                    {
                        val = (min_limit_var != 0.0F) ? (true) : (false);
                        return (true);
                    }
                case 5:
                    {
                        val = (color_var != 0) ? (true) : (false);
                        return (true);
                    }
                case 6:
                    {
                        val = (bg_color_var != 0) ? (true) : (false);
                        return (true);
                    }
                case 7:
                    {
                        val = (max_time_ms_var != 0) ? (true) : (false);
                        return (true);
                    }
                case 8:
                    {
                        val = (fg_led_cnt_var != 0) ? (true) : (false);
                        return (true);
                    }
                case 9:
                    {
                        val = (brightness_var != 0.0F) ? (true) : (false);
                        return (true);
                    }
                case 10:
                    {
                        val = (led_first_pos_var != 0) ? (true) : (false);
                        return (true);
                    }
                case 11:
                    {
                        val = (led_cnt_var != 0) ? (true) : (false);
                        return (true);
                    }
                default:
                    {
                        return (false);
                    }
            }
        }

        public override bool GetInConValue(int valsel, ref int val)
        {
            // Integer variant of the same mapping. Digital inputs give 1 or 0. Float inputs are
            // truncated toward zero by the cast, so value 2.9 gives 2, -2.9 gives -2 and
            // brightness 50.0 gives 50. Unknown valsel values return false with val unchanged.
            switch (valsel)
            {
                case 0:
                    {
                        val = ((this.DigiStateIn & 0x01) != 0) ? 1 : 0;
                        return (true);
                    }
                case 1:
                    {
                        val = ((this.DigiStateIn & 0x02) != 0) ? 1 : 0;
                        return (true);
                    }
                case 2:
                    {
                        val = (int)(value_var);
                        return (true);
                    }
                case 3:
                    {
                        val = (int)(max_limit_var);
                        return (true);
                    }
                case 4:
                    {
                        val = (int)(min_limit_var);
                        return (true);
                    }
                case 5:
                    {
                        val = (int)(color_var);
                        return (true);
                    }
                case 6:
                    {
                        val = (int)(bg_color_var);
                        return (true);
                    }
                case 7:
                    {
                        val = (int)(max_time_ms_var);
                        return (true);
                    }
                case 8:
                    {
                        val = (int)(fg_led_cnt_var);
                        return (true);
                    }
                case 9:
                    {
                        val = (int)(brightness_var);
                        return (true);
                    }
                case 10:
                    {
                        val = (int)(led_first_pos_var);
                        return (true);
                    }
                case 11:
                    {
                        val = (int)(led_cnt_var);
                        return (true);
                    }
                default:
                    {
                        return (false);
                    }
            }
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            // Float variant. Digital inputs become 1 or 0. Int values are converted to float,
            // which is exact only up to 16777216 in magnitude, so a color of 16777217 comes back
            // as 16777216.
            switch (valsel)
            {
                case 0:
                    {
                        val = ((this.DigiStateIn & 0x01) != 0) ? 1 : 0;
                        return (true);
                    }
                case 1:
                    {
                        val = ((this.DigiStateIn & 0x02) != 0) ? 1 : 0;
                        return (true);
                    }
                case 2:
                    {
                        val = (float)(value_var);
                        return (true);
                    }
                case 3:
                    {
                        val = (float)(max_limit_var);
                        return (true);
                    }
                case 4:
                    {
                        val = (float)(min_limit_var);
                        return (true);
                    }
                case 5:
                    {
                        val = (float)(color_var);
                        return (true);
                    }
                case 6:
                    {
                        val = (float)(bg_color_var);
                        return (true);
                    }
                case 7:
                    {
                        val = (float)(max_time_ms_var);
                        return (true);
                    }
                case 8:
                    {
                        val = (float)(fg_led_cnt_var);
                        return (true);
                    }
                case 9:
                    {
                        val = (float)(brightness_var);
                        return (true);
                    }
                case 10:
                    {
                        val = (float)(led_first_pos_var);
                        return (true);
                    }
                case 11:
                    {
                        val = (float)(led_cnt_var);
                        return (true);
                    }
                default:
                    {
                        return (false);
                    }
            }
        }

        /// <summary>
        /// gibt den numerischen Wert der Connektion valsel zurück
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            // Double variant without a success flag. Valsel 0 to 11 return their value widened to
            // double. Any other valsel returns 0, which a caller cannot tell apart from a real
            // zero.
            switch (valsel)
            {
                case 0:
                    {
                        return ((this.DigiStateIn & 0x01) != 0) ? 1 : 0;
                    }
                case 1:
                    {
                        return ((this.DigiStateIn & 0x02) != 0) ? 1 : 0;
                    }
                case 2:
                    {
                        return (value_var);
                    }
                case 3:
                    {
                        return (max_limit_var);
                    }
                case 4:
                    {
                        return (min_limit_var);
                    }
                case 5:
                    {
                        return (color_var);
                    }
                case 6:
                    {
                        return (bg_color_var);
                    }
                case 7:
                    {
                        return (max_time_ms_var);
                    }
                case 8:
                    {
                        return (fg_led_cnt_var);
                    }
                case 9:
                    {
                        return (brightness_var);
                    }
                case 10:
                    {
                        return (led_first_pos_var);
                    }
                case 11:
                    {
                        return (led_cnt_var);
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// setzt den Wert der Konnektion zurück
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            // Writes input valsel from a bool. For valsel 0 and 1 only the matching DigiStateIn
            // bit changes: true ORs the mask in, and false ANDs with 0xffff ^ mask, which is
            // 0xfffe or 0xfffd. So DigiStateIn 0x03 with (1, false) becomes 0x01. These cases
            // bypass digin_Enable and digin_Dir and their PropertyChanged. Numeric inputs receive
            // 1 or 0 through their setters, so a change is also sent when a device is attached.
            // Unknown valsel values are ignored.
            switch (valsel)
            {
                case 0:
                    {
                        if (val == true) { this.DigiStateIn |= 0x01; return; }
                        this.DigiStateIn &= 0xffff ^ 0x01; break;
                    }
                case 1:
                    {
                        if (val == true) { this.DigiStateIn |= 0x02; return; }
                        this.DigiStateIn &= 0xffff ^ 0x02; break;
                    }
                case 2:
                    {
                        this.value_var = (val == true) ? 1 : 0; break;
                    }
                case 3:
                    {
                        this.max_limit_var = (val == true) ? 1 : 0; break;
                    }
                case 4:
                    {
                        this.min_limit_var = (val == true) ? 1 : 0; break;
                    }
                case 5:
                    {
                        this.color_var = (val == true) ? 1 : 0; break;
                    }
                case 6:
                    {
                        this.bg_color_var = (val == true) ? 1 : 0; break;
                    }
                case 7:
                    {
                        this.max_time_ms_var = (val == true) ? 1 : 0; break;
                    }
                case 8:
                    {
                        this.fg_led_cnt_var = (val == true) ? 1 : 0; break;
                    }
                case 9:
                    {
                        this.brightness_var = (val == true) ? 1 : 0; break;
                    }
                case 10:
                    {
                        this.led_first_pos_var = (val == true) ? 1 : 0; break;
                    }
                case 11:
                    {
                        this.led_cnt_var = (val == true) ? 1 : 0; break;
                    }
            }
        }


        /// <summary>
        /// setzt den Wert der Konnektion zurück
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            // Integer variant. A non-zero val sets the digital bit and zero clears it. Float-typed
            // inputs (value, both limits, brightness) receive val converted to float, which is
            // exact only up to 16777216 in magnitude. Int inputs take val unchanged. The setters
            // do the device write, so setting the current value sends nothing.
            switch (valsel)
            {
                case 0:
                    {
                        if (val != 0) { this.DigiStateIn |= 0x01; return; }
                        this.DigiStateIn &= 0xffff ^ 0x01; break;
                    }
                case 1:
                    {
                        if (val != 0) { this.DigiStateIn |= 0x02; return; }
                        this.DigiStateIn &= 0xffff ^ 0x02; break;
                    }
                case 2:
                    {
                        this.value_var = val; break;
                    }
                case 3:
                    {
                        this.max_limit_var = val; break;
                    }
                case 4:
                    {
                        this.min_limit_var = val; break;
                    }
                case 5:
                    {
                        this.color_var = val; break;
                    }
                case 6:
                    {
                        this.bg_color_var = val; break;
                    }
                case 7:
                    {
                        this.max_time_ms_var = val; break;
                    }
                case 8:
                    {
                        this.fg_led_cnt_var = val; break;
                    }
                case 9:
                    {
                        this.brightness_var = val; break;
                    }
                case 10:
                    {
                        this.led_first_pos_var = val; break;
                    }
                case 11:
                    {
                        this.led_cnt_var = val; break;
                    }
            }
        }


        public override void SetInConValue(int valsel, float val)
        {
            // Float variant. For int-typed inputs (color, bg color, max time, fg led cnt, led
            // first pos, led cnt) the cast truncates toward zero, so 255.9 becomes 255 and -0.5
            // becomes 0. Any non-zero float, including 0.1 and NaN, sets a digital bit.
            switch (valsel)
            {
                case 0:
                    {
                        if (val != 0) { this.DigiStateIn |= 0x01; return; }
                        this.DigiStateIn &= 0xffff ^ 0x01; break;
                    }
                case 1:
                    {
                        if (val != 0) { this.DigiStateIn |= 0x02; return; }
                        this.DigiStateIn &= 0xffff ^ 0x02; break;
                    }
                case 2:
                    {
                        this.value_var = (Single)val; break;
                    }
                case 3:
                    {
                        this.max_limit_var = (Single)val; break;
                    }
                case 4:
                    {
                        this.min_limit_var = (Single)val; break;
                    }
                case 5:
                    {
                        this.color_var = (int)val; break;
                    }
                case 6:
                    {
                        this.bg_color_var = (int)val; break;
                    }
                case 7:
                    {
                        this.max_time_ms_var = (int)val; break;
                    }
                case 8:
                    {
                        this.fg_led_cnt_var = (int)val; break;
                    }
                case 9:
                    {
                        this.brightness_var = (Single)val; break;
                    }
                case 10:
                    {
                        this.led_first_pos_var = (int)val; break;
                    }
                case 11:
                    {
                        this.led_cnt_var = (int)val; break;
                    }
            }
        }


        /// <summary>
        /// schreibt das dem valsel entsprechede Werteobjeckt auf den Bus
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Sends the current local value of input valsel to the device while holding
            // umsrBlock.DataUpdateLock, waiting at most 1000 ms for it. If the lock is not
            // obtained, the method returns without sending and without signalling it. The bytes
            // come from whatever the field holds at that moment.
            bool islock = false;
            try
            {
                // The lock is a static member of umsrBlock, so one object serves all instances.
                // Monitor locks are reentrant, so a thread that already holds this lock gets it
                // again at once.
                islock = System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000);
                if (islock == false)
                {
                    return;
                }
                byte[] ba = null; int memaddr=0;
                switch (valsel)
                {
                    case 0:
                        {
                            // Both digital inputs send the whole DigiStateIn word to
                            // DigiStateInAddrOffset. Writing valsel 0 therefore also transmits the
                            // current dir bit, and the reverse holds for valsel 1.
                            ba = BitConverter.GetBytes(this.DigiStateIn); memaddr = DigiStateInAddrOffset;
                            break;
                        }
                    case 1:
                        {
                            ba = BitConverter.GetBytes(this.DigiStateIn); memaddr = DigiStateInAddrOffset;
                            break;
                        }
                    case 2:
                        {
                            ba = BitConverter.GetBytes(value_var); memaddr = value_var_memaddr;
                            break;
                        }
                    case 3:
                        {
                            ba = BitConverter.GetBytes(max_limit_var); memaddr = max_limit_var_memaddr;
                            break;
                        }
                    case 4:
                        {
                            ba = BitConverter.GetBytes(min_limit_var); memaddr = min_limit_var_memaddr;
                            break;
                        }
                    case 5:
                        {
                            ba = BitConverter.GetBytes(color_var); memaddr = color_var_memaddr;
                            break;
                        }
                    case 6:
                        {
                            ba = BitConverter.GetBytes(bg_color_var); memaddr = bg_color_var_memaddr;
                            break;
                        }
                    case 7:
                        {
                            ba = BitConverter.GetBytes(max_time_ms_var); memaddr = max_time_ms_var_memaddr;
                            break;
                        }
                    case 8:
                        {
                            ba = BitConverter.GetBytes(fg_led_cnt_var); memaddr = fg_led_cnt_var_memaddr;
                            break;
                        }
                    case 9:
                        {
                            ba = BitConverter.GetBytes(brightness_var); memaddr = brightness_var_memaddr;
                            break;
                        }
                    case 10:
                        {
                            ba = BitConverter.GetBytes(led_first_pos_var); memaddr = led_first_pos_var_memaddr;
                            break;
                        }
                    case 11:
                        {
                            ba = BitConverter.GetBytes(led_cnt_var); memaddr = led_cnt_var_memaddr;
                            break;
                        }
                }
                // ba stays null for any valsel outside 0 to 11, and then nothing is sent.
                // Otherwise the address is Id * 200 + memaddr with a length of 4 bytes for the
                // numeric inputs. For example, Id 2 and led cnt give 400 + 128 = 528.
                if (ba != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)((UInt32)this.Id * 200) + (UInt32)memaddr, (UInt32)ba.Length, ba);
                }
            }
            finally
            {
                // Exit runs only when TryEnter succeeded, because Monitor.Exit on a lock the
                // thread does not hold throws SynchronizationLockException. The finally block also
                // releases the lock if the send throws.
                if (islock == true)
                {
                    System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
                }
            }
        }

        /// <summary>
        /// gibt den Wert der OutConnection valsel zurück
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            // Reads output valsel as a bool. Valsel 200 is the block Status, true when non-zero.
            // Valsel 0 and 1 are DigiStateOut bits 0 and 1, and 16 and 17 are their negations.
            // Valsel 40, 41 and 45 test percent, current color and current pos for non-zero. With
            // DigiStateOut 0x02, 0 is false, 16 true, 1 true and 17 false. Other valsel values
            // return false and leave val unchanged.
            switch (valsel)
            {
                case 200:
                    {
                        val = (this.Status != 0);
                        return (true);
                    }
                case 0:
                    {
                        val = (this.DigiStateOut & (UInt16)0x01) != 0;
                        return (true);
                    }
                case 16:
                    {
                        val = (this.DigiStateOut & (UInt16)0x01) == 0;
                        return (true);
                    }
                case 1:
                    {
                        val = (this.DigiStateOut & (UInt16)0x02) != 0;
                        return (true);
                    }
                case 17:
                    {
                        val = (this.DigiStateOut & (UInt16)0x02) == 0;
                        return (true);
                    }
                case 40:
                    {
                        val = (percent_var != 0.0F) ? (true) : (false);
                        return (true);
                    }
                case 41:
                    {
                        val = (current_color_var != 0) ? (true) : (false);
                        return (true);
                    }
                case 45:
                    {
                        val = (current_pos_var != 0) ? (true) : (false);
                        return (true);
                    }
                default:
                    {
                        return (false);
                    }
            }
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            // Integer variant of the output mapping. Status is returned as is, and bits come back
            // as 1 or 0, inverted for 16 and 17. Percent is truncated, so 42.7 gives 42, while
            // current color keeps its full value, 500 by default.
            switch (valsel)
            {
                case 200:
                    {
                        val = this.Status;
                        return (true);
                    }
                case 0:
                    {
                        val = ((this.DigiStateOut & (UInt16)0x01) != 0) ? 1 : 0;
                        return (true);
                    }
                case 16:
                    {
                        val = ((this.DigiStateOut & (UInt16)0x01) != 0) ? 0 : 1;
                        return (true);
                    }
                case 1:
                    {
                        val = ((this.DigiStateOut & (UInt16)0x02) != 0) ? 1 : 0;
                        return (true);
                    }
                case 17:
                    {
                        val = ((this.DigiStateOut & (UInt16)0x02) != 0) ? 0 : 1;
                        return (true);
                    }
                case 40:
                    {
                        val = (int)(percent_var);
                        return (true);
                    }
                case 41:
                    {
                        val = (int)(current_color_var);
                        return (true);
                    }
                case 45:
                    {
                        val = (int)(current_pos_var);
                        return (true);
                    }
                default:
                    {
                        return (false);
                    }
            }
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            // Float variant: the same valsel set, with Status, the bits and the int outputs
            // converted to float.
            switch (valsel)
            {
                case 200:
                    {
                        val = this.Status;
                        return (true);
                    }
                case 0:
                    {
                        val = ((this.DigiStateOut & (UInt16)0x01) != 0) ? 1 : 0;
                        return (true);
                    }
                case 16:
                    {
                        val = ((this.DigiStateOut & (UInt16)0x01) != 0) ? 0 : 1;
                        return (true);
                    }
                case 1:
                    {
                        val = ((this.DigiStateOut & (UInt16)0x02) != 0) ? 1 : 0;
                        return (true);
                    }
                case 17:
                    {
                        val = ((this.DigiStateOut & (UInt16)0x02) != 0) ? 0 : 1;
                        return (true);
                    }
                case 40:
                    {
                        val = (float)(percent_var);
                        return (true);
                    }
                case 41:
                    {
                        val = (float)(current_color_var);
                        return (true);
                    }
                case 45:
                    {
                        val = (float)(current_pos_var);
                        return (true);
                    }
                default:
                    {
                        return (false);
                    }
            }
        }

        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            // Data type per output valsel, matching the ConIDs that GetConValue serves: 200 is
            // int, 0, 1, 16 and 17 are digital, 40 is float, 41 and 45 are int. Any other valsel
            // reports No. A new output needs a case here, in all three GetConValue overloads and
            // in InitConnektionLists.
            switch (valsel)
            {
                case 200:
                    { return BlockConnectionDataTyp.int_type; }
                case 0:
                    { return BlockConnectionDataTyp.dig_type; }
                case 16:
                    { return BlockConnectionDataTyp.dig_type; }
                case 1:
                    { return BlockConnectionDataTyp.dig_type; }
                case 17:
                    { return BlockConnectionDataTyp.dig_type; }
                case 40:
                    { return BlockConnectionDataTyp.float_type; }
                case 41:
                    { return BlockConnectionDataTyp.int_type; }
                case 45:
                    { return BlockConnectionDataTyp.int_type; }
            }
            return BlockConnectionDataTyp.No;
        }
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            // Data type per input valsel, matching each input connection's DataType: 0 and 1 are
            // digital, 2 to 4 and 9 are float, and 5 to 8, 10 and 11 are int. Anything else is No.
            // These types match the SetInConValue float branches, which truncate only for the int
            // inputs.
            switch (valsel)
            {
                case 0:
                    { return BlockConnectionDataTyp.dig_type; }
                case 1:
                    { return BlockConnectionDataTyp.dig_type; }
                case 2:
                    { return BlockConnectionDataTyp.float_type; }
                case 3:
                    { return BlockConnectionDataTyp.float_type; }
                case 4:
                    { return BlockConnectionDataTyp.float_type; }
                case 5:
                    { return BlockConnectionDataTyp.int_type; }
                case 6:
                    { return BlockConnectionDataTyp.int_type; }
                case 7:
                    { return BlockConnectionDataTyp.int_type; }
                case 8:
                    { return BlockConnectionDataTyp.int_type; }
                case 9:
                    { return BlockConnectionDataTyp.float_type; }
                case 10:
                    { return BlockConnectionDataTyp.int_type; }
                case 11:
                    { return BlockConnectionDataTyp.int_type; }
            }
            return BlockConnectionDataTyp.No;
        }


        #endregion InitConnektionLists methods

    }
    #endregion class umsrBlock_Analog_Ios_RGB_Animation
}
