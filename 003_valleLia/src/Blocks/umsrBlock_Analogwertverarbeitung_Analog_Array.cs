/*
 * Describes one analog-array function block of a device: ten float inputs x1 to x10 and six result
 * values (minimum, maximum, mean, delta, and the channel numbers of the minimum and maximum), each
 * kept in a private field behind a public property; this class only stores and reports the results
 * and never computes them. The block's state travels as a fixed binary layout of sixteen 4-byte
 * values followed by ten BlockId/ValSel byte pairs. InitBlockDetails reads the whole layout,
 * BlockDataDetailsUpdate refreshes only the values and raises PropertyChanged, and GetBlockDetails
 * writes the layout back out. Property setters and WriteInValaue push single values to the device
 * at address Id * 200 plus that value's offset. The switch-based accessor and label methods map a
 * selector, 0 to 9 for inputs and 42 to 47 for outputs, onto these properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using valleLia.Blocks;
using System.Windows;
using valleLia.umsrSystem;
using System.ComponentModel;


namespace valleLia.Blocks
{
    /// <summary>
    /// Selectors tie the members together: an input connection's InIndex (0 to 9) and an output
    /// connection's InIndex (42 to 47) are the valsel values that the GetInConValue, SetInConValue,
    /// GetConValue, label and data-type methods accept.
    /// </summary>
    public class umsrBlock_Analogwertverarbeitung_Analog_Array : umsrBlock
    {
        #region properties

        /// <summary>
        /// Each input descriptor names its value property through BindingVar (x1_var and so on) and
        /// itself through BindingConnectionVar. InIndex 0 to 9 is its selector, and Label is the
        /// same text that GetInLabel returns for that selector.
        /// </summary>
        public umsrBlockConnection X1_Connection { set; get; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "1. Eingangswert", BindingVar = "x1_var", BindingConnectionVar = "X1_Connection", InIndex= 0, IsIn = true, Label = "x1" };
        public umsrBlockConnection X2_Connection { set; get; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "2. Eingangswert", BindingVar = "x2_var", BindingConnectionVar = "X2_Connection", InIndex = 1, IsIn = true, Label = "x2" };
        public umsrBlockConnection X3_Connection { set; get; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "3. Eingangswert", BindingVar = "x3_var", BindingConnectionVar = "X3_Connection", InIndex = 2, IsIn = true, Label = "x3" };
        public umsrBlockConnection X4_Connection { set; get; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "4. Eingangswert", BindingVar = "x4_var", BindingConnectionVar = "X4_Connection", InIndex = 3, IsIn = true, Label = "x4" };
        public umsrBlockConnection X5_Connection { set; get; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "5. Eingangswert", BindingVar = "x5_var", BindingConnectionVar = "X5_Connection", InIndex = 4, IsIn = true, Label = "x5" };
        public umsrBlockConnection X6_Connection { set; get; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "6. Eingangswert", BindingVar = "x6_var", BindingConnectionVar = "X6_Connection", InIndex = 5, IsIn = true, Label = "x6" };
        public umsrBlockConnection X7_Connection { set; get; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "7. Eingangswert", BindingVar = "x7_var", BindingConnectionVar = "X7_Connection", InIndex = 6, IsIn = true, Label = "x7" };
        public umsrBlockConnection X8_Connection { set; get; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "8. Eingangswert", BindingVar = "x8_var", BindingConnectionVar = "X8_Connection", InIndex = 7, IsIn = true, Label = "x8" };
        public umsrBlockConnection X9_Connection { set; get; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "9. Eingangswert", BindingVar = "x9_var", BindingConnectionVar = "X9_Connection", InIndex = 8, IsIn = true, Label = "x9" };
        /// <summary>
        /// x10 is the last input, with InIndex 9; GetInConnectionDataTyp treats exactly selectors 0
        /// to 9 as inputs, so the two must stay aligned.
        /// </summary>
        public umsrBlockConnection X10_Connection { set; get; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "10. Eingangswert", BindingVar = "x10_var", BindingConnectionVar = "X10_Connection", InIndex = 9, IsIn = true, Label = "x10" };

        /// <summary>
        /// Output descriptors use InIndex 42 to 47, the selectors answered by GetConValue,
        /// GetOutLabel and GetOutConnectionDataTyp. Their DataType must agree with
        /// GetOutConnectionDataTyp: float for 42 to 45 and int for 46 and 47.
        /// </summary>
        public umsrBlockConnection Min_OutConnection { set; get; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Min_OutConnection", Desc = "Minimum", BindingVar = "min_var", InIndex = 42, IsIn = true, Label = "min" };
        public umsrBlockConnection Max_OutConnection { set; get; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Max_OutConnection", Desc = "Maximum", BindingVar = "max_var", InIndex = 43, IsIn = true, Label = "max" };
        public umsrBlockConnection Mean_OutConnection { set; get; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Mean_OutConnection", Desc = "Mittelwert", BindingVar = "mean_var", InIndex = 44, IsIn = true, Label = "mean" };
        /// <summary>
        /// The delta value reaches this class only through the device data layout or its setter;
        /// nothing here subtracts min from max.
        /// </summary>
        public umsrBlockConnection Delta_OutConnection { set; get; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Delta_OutConnection", Desc = "Delta (Maximum - Minimum)", BindingVar = "delta_var", InIndex = 45, IsIn = true, Label = "delta" };
        /// <summary>
        /// The channel-number outputs are int_type rather than dig_type, so InitConnektionLists
        /// counts them as numeric outputs.
        /// </summary>
        public umsrBlockConnection Min_Ch_OutConnection { set; get; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Min_Ch_OutConnection", Desc = "Kanalnummer des kleinsten Werts", BindingVar = "min_ch_var", InIndex = 46, IsIn = true, Label = "min ch" };
        public umsrBlockConnection Max_Ch_OutConnection { set; get; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Max_Ch_OutConnection", Desc = "Kanalnummer des größten Werts", BindingVar = "max_ch_var", InIndex = 47, IsIn = true, Label = "max ch" };

        /// <summary>
        /// These are the backing fields. InitBlockDetails and BlockDataDetailsUpdate write them
        /// directly, so values parsed from device data are not sent back to the device through the
        /// setters.
        /// </summary>
        private float _x1_var;
        private float _x2_var;
        private float _x3_var;
        private float _x4_var;
        private float _x5_var;
        private float _x6_var;
        private float _x7_var;
        private float _x8_var;
        private float _x9_var;
        private float _x10_var;
        /// <summary>
        /// The result fields are filled from device data in the same way as the inputs and are
        /// never derived from x1 to x10 in this class.
        /// </summary>
        private float _min_var;
        private float _max_var;
        private float _mean_var;
        private float _delta_var;
        /// <summary>
        /// The two channel numbers are the only int values; they are read and written as Int32 in
        /// 4-byte slots, not as float.
        /// </summary>
        private int _min_ch_var;
        private int _max_ch_var;

 
        /// <summary>
        /// These are byte offsets of each value inside the block's device memory, 4 bytes apart and
        /// in the same order as the serialized values. The absolute address is Id * 200 + offset;
        /// for example, Id 5 with x3 gives 1000 + 76 = 1076. WriteInValaue reads these public
        /// fields, while the property setters use the same numbers as literals, so editing a field
        /// here does not move the setter's address.
        /// </summary>
        public int x1_var_memaddr = 68;
        public int x2_var_memaddr = 72;
        public int x3_var_memaddr = 76;
        public int x4_var_memaddr = 80;
        public int x5_var_memaddr = 84;
        public int x6_var_memaddr = 88;
        public int x7_var_memaddr = 92;
        public int x8_var_memaddr = 96;
        public int x9_var_memaddr = 100;
        public int x10_var_memaddr = 104;
        public int min_var_memaddr = 108;
        public int max_var_memaddr = 112;
        public int mean_var_memaddr = 116;
        public int delta_var_memaddr = 120;
        public int min_ch_var_memaddr = 124;
        /// <summary>
        /// max_ch is the last value and occupies offsets 128 to 131 of the block's memory.
        /// </summary>
        public int max_ch_var_memaddr = 128;
        #endregion

        #region ctor


        /// <summary>
        /// Builds a block with defaults only; Id keeps whatever value the base constructor leaves.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Analog_Array(umsrDevice dev) : base(dev)
        {
            SetDefaults();

        }

        /// <summary>
        /// Id is set before SetDefaults runs. SetDefaults already calls InitByExtCode once with the
        /// ExtCode as it stood, so the call is repeated after the given ExtCode is stored; that way
        /// the ExtCode-dependent setup matches the argument.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Analog_Array(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            // ExtCode defaults to 0 when the caller omits it.
            this.MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Defaults are set first, so BlockInit works on a block whose connections and lists
        /// already exist. InitByExtCode runs last, so it sees ExtCode as it stands after BlockInit
        /// has processed ba.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Analog_Array(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        #endregion


        /// <summary>
        /// Resets the block's fixed identity, texts and meta info, then rebuilds the connection
        /// arrays. Calling it again replaces InConnectionList and OutConnectionList with new arrays
        /// that hold the same connection objects. The value fields and connection bytes are not
        /// touched.
        /// </summary>
        public void SetDefaults()
        {

            //feste Konstanten setzen
            DataLength = 72;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            BlockName = "Analogwertverarbeitung";
            BlockLabel = "av";
            BlockDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";


            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ANALOG_ARRAY;
            Name = "Analog Array";
            Desc = "Bis zu 10 analoge Eingangswerte werden statistisch ausgewertet. Im Ergebnis steht der Mittelwert, der Max. bzw. Min-Wert und das Delta bereit. Nicht verbundene Anschlüsse werden Ignoriert.";

            Label = "aa";

            SymbolFile = "block_image2/an_array.png";

            // Nothing in this class reads the ValueVataTyp or MetaInfo.Setting bit masks; they are
            // only set here.
            ValueVataTyp = 0B0011111111111111;
            // Format is the number of decimals GetBlockValueText rounds the mean to.
            MetaInfo.Format = 3;
            MetaInfo.Name = "array";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";

            // This mask is set once here and not changed anywhere in this class.
            MetaInfo.Setting = 0B1111111111111111;

            Param = 0;

            //Listen für Connections Initialisieren
            InitConnektionLists();

            InitByExtCode();

        }




        /// <summary>
        /// Parses this block's part of a configuration image, starting at pos. The image holds
        /// sixteen 4-byte values (x1 to x10, min, max, mean and delta as float, then the two
        /// channel numbers as Int32), followed by a BlockId byte and a ValSel byte for each input:
        /// 84 bytes in all. pos ends just past them. Fields are set directly, so no event is raised
        /// and nothing is sent to the device. BitConverter uses the machine's byte order, and ba
        /// must hold 84 bytes from pos or BitConverter or the indexer throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            #region Init vars
            // Each value advances pos by 4. For example, starting at pos 10, x1 occupies bytes 10
            // to 13 and max_ch ends at byte 73.
            _x1_var = BitConverter.ToSingle(ba, pos); pos += 4;

            _x2_var = BitConverter.ToSingle(ba, pos); pos += 4;

            _x3_var = BitConverter.ToSingle(ba, pos); pos += 4;

            _x4_var = BitConverter.ToSingle(ba, pos); pos += 4;

            _x5_var = BitConverter.ToSingle(ba, pos); pos += 4;

            _x6_var = BitConverter.ToSingle(ba, pos); pos += 4;

            _x7_var = BitConverter.ToSingle(ba, pos); pos += 4;

            _x8_var = BitConverter.ToSingle(ba, pos); pos += 4;

            _x9_var = BitConverter.ToSingle(ba, pos); pos += 4;

            _x10_var = BitConverter.ToSingle(ba, pos); pos += 4;

            _min_var = BitConverter.ToSingle(ba, pos); pos += 4;

            _max_var = BitConverter.ToSingle(ba, pos); pos += 4;

            _mean_var = BitConverter.ToSingle(ba, pos); pos += 4;

            _delta_var = BitConverter.ToSingle(ba, pos); pos += 4;

            // The same 4-byte slots are decoded as Int32 for the two channel numbers.
            _min_ch_var = BitConverter.ToInt32(ba, pos); pos += 4;

            _max_ch_var = BitConverter.ToInt32(ba, pos); pos += 4;

            #endregion

            #region Init InputConnections
            // The connection bytes follow the 64 value bytes. For input k, BlockId sits at 64 + 2k
            // and ValSel right after it, counting from where the method started; x3 (k = 2), for
            // example, uses bytes 68 and 69.
            X1_Connection.BlockId = ba[pos]; pos += 1;
            X1_Connection.ValSel = ba[pos]; pos += 1;
            X2_Connection.BlockId = ba[pos]; pos += 1;
            X2_Connection.ValSel = ba[pos]; pos += 1;
            X3_Connection.BlockId = ba[pos]; pos += 1;
            X3_Connection.ValSel = ba[pos]; pos += 1;
            X4_Connection.BlockId = ba[pos]; pos += 1;
            X4_Connection.ValSel = ba[pos]; pos += 1;
            X5_Connection.BlockId = ba[pos]; pos += 1;
            X5_Connection.ValSel = ba[pos]; pos += 1;
            X6_Connection.BlockId = ba[pos]; pos += 1;
            X6_Connection.ValSel = ba[pos]; pos += 1;
            X7_Connection.BlockId = ba[pos]; pos += 1;
            X7_Connection.ValSel = ba[pos]; pos += 1;
            X8_Connection.BlockId = ba[pos]; pos += 1;
            X8_Connection.ValSel = ba[pos]; pos += 1;
            X9_Connection.BlockId = ba[pos]; pos += 1;
            X9_Connection.ValSel = ba[pos]; pos += 1;
            X10_Connection.BlockId = ba[pos]; pos += 1;
            X10_Connection.ValSel = ba[pos]; pos += 1;
            #endregion



        }



        /// <summary>
        /// Refreshes only the sixteen values from a data update: 64 bytes in the same order and
        /// types as InitBlockDetails, with the connection bytes neither expected nor touched. Each
        /// value is compared with its field, and PropertyChanged is raised only on a change, named
        /// like the public property so bindings refresh. Fields are set directly, so nothing is
        /// written back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            //das schreiben der vars wird beim client nicht erwartet

            int templ;
            float tempf;

            // Because NaN never equals itself, a NaN value makes the != test true and raises the
            // event on every update.
            tempf = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_x1_var != tempf)
            {
                _x1_var = tempf;
                OnPropertyChanged(new PropertyChangedEventArgs($"x1_var"));
            }

            tempf = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_x2_var != tempf)
            {
                _x2_var = tempf;
                OnPropertyChanged(new PropertyChangedEventArgs($"x2_var"));
            }

            tempf = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_x3_var != tempf)
            {
                _x3_var = tempf;
                OnPropertyChanged(new PropertyChangedEventArgs($"x3_var"));
            }

            tempf = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_x4_var != tempf)
            {
                _x4_var = tempf;
                OnPropertyChanged(new PropertyChangedEventArgs($"x4_var"));
            }

            tempf = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_x5_var != tempf)
            {
                _x5_var = tempf;
                OnPropertyChanged(new PropertyChangedEventArgs($"x5_var"));
            }

            tempf = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_x6_var != tempf)
            {
                _x6_var = tempf;
                OnPropertyChanged(new PropertyChangedEventArgs($"x6_var"));
            }

            tempf = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_x7_var != tempf)
            {
                _x7_var = tempf;
                OnPropertyChanged(new PropertyChangedEventArgs($"x7_var"));
            }

            tempf = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_x8_var != tempf)
            {
                _x8_var = tempf;
                OnPropertyChanged(new PropertyChangedEventArgs($"x8_var"));
            }

            tempf = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_x9_var != tempf)
            {
                _x9_var = tempf;
                OnPropertyChanged(new PropertyChangedEventArgs($"x9_var"));
            }

            tempf = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_x10_var != tempf)
            {
                _x10_var = tempf;
                OnPropertyChanged(new PropertyChangedEventArgs($"x10_var"));
            }

            // The results follow the ten inputs in the same stream, so a change in min, max, mean
            // or delta notifies only its own property.
            tempf = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_min_var != tempf)
            {
                _min_var = tempf;
                OnPropertyChanged(new PropertyChangedEventArgs($"min_var"));
            }

            tempf = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_max_var != tempf)
            {
                _max_var = tempf;
                OnPropertyChanged(new PropertyChangedEventArgs($"max_var"));
            }

            tempf = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_mean_var != tempf)
            {
                _mean_var = tempf;
                OnPropertyChanged(new PropertyChangedEventArgs($"mean_var"));
            }

            tempf = BitConverter.ToSingle(ba, pos); pos += 4;
            if (_delta_var != tempf)
            {
                _delta_var = tempf;
                OnPropertyChanged(new PropertyChangedEventArgs($"delta_var"));
            }

            // The channel numbers use the separate int temporary because they are decoded as
            // Int32.
            templ = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_min_ch_var != templ)
            {
                _min_ch_var = templ;
                OnPropertyChanged(new PropertyChangedEventArgs($"min_ch_var"));
            }

            templ = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_max_ch_var != templ)
            {
                _max_ch_var = templ;
                OnPropertyChanged(new PropertyChangedEventArgs($"max_ch_var"));
            }

        }



        /// <summary>
        /// Serializes the block into ba at pos in exactly the 84-byte layout that InitBlockDetails
        /// reads, advancing pos past it. Values are taken through the public getters, which return
        /// the fields unchanged. ba must have room for 84 bytes from pos.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] temp;

            #region vars kopieren
            // GetBytes of a float or an int always yields 4 bytes, which matches the fixed pos +=
            // 4 step.
            temp = BitConverter.GetBytes(x1_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;

            temp = BitConverter.GetBytes(x2_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;

            temp = BitConverter.GetBytes(x3_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;

            temp = BitConverter.GetBytes(x4_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;

            temp = BitConverter.GetBytes(x5_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;

            temp = BitConverter.GetBytes(x6_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;

            temp = BitConverter.GetBytes(x7_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;

            temp = BitConverter.GetBytes(x8_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;

            temp = BitConverter.GetBytes(x9_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;

            temp = BitConverter.GetBytes(x10_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;

            temp = BitConverter.GetBytes(min_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;

            temp = BitConverter.GetBytes(max_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;

            temp = BitConverter.GetBytes(mean_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;

            temp = BitConverter.GetBytes(delta_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;

            // The channel numbers go out as Int32 bytes, so a reader must decode these two slots
            // with ToInt32.
            temp = BitConverter.GetBytes(min_ch_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;

            temp = BitConverter.GetBytes(max_ch_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length); pos += 4;

            #endregion


            #region Block Connections kopieren

            // Each input's BlockId and ValSel are written as one byte each, in x1 to x10 order,
            // mirroring the read order in InitBlockDetails.
            ba[pos] = X1_Connection.BlockId; pos += 1;
            ba[pos] = X1_Connection.ValSel; pos += 1;
            ba[pos] = X2_Connection.BlockId; pos += 1;
            ba[pos] = X2_Connection.ValSel; pos += 1;
            ba[pos] = X3_Connection.BlockId; pos += 1;
            ba[pos] = X3_Connection.ValSel; pos += 1;
            ba[pos] = X4_Connection.BlockId; pos += 1;
            ba[pos] = X4_Connection.ValSel; pos += 1;
            ba[pos] = X5_Connection.BlockId; pos += 1;
            ba[pos] = X5_Connection.ValSel; pos += 1;
            ba[pos] = X6_Connection.BlockId; pos += 1;
            ba[pos] = X6_Connection.ValSel; pos += 1;
            ba[pos] = X7_Connection.BlockId; pos += 1;
            ba[pos] = X7_Connection.ValSel; pos += 1;
            ba[pos] = X8_Connection.BlockId; pos += 1;
            ba[pos] = X8_Connection.ValSel; pos += 1;
            ba[pos] = X9_Connection.BlockId; pos += 1;
            ba[pos] = X9_Connection.ValSel; pos += 1;
            ba[pos] = X10_Connection.BlockId; pos += 1;
            ba[pos] = X10_Connection.ValSel; pos += 1;

            #endregion

        }

        #region data properties

        /// <summary>
        /// The setter's order matters. An equal value returns at once, with no device write and no
        /// event. Otherwise the 4 bytes go to the device at Id * 200 + 68 (Id 2 gives 468) when a
        /// device with commands exists, and only then are the field and PropertyChanged updated.
        /// Without a device, the value changes locally only.
        /// </summary>
        public float x1_var
        {

            get { return _x1_var; }
            set
            {
                if (_x1_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    // The device call comes first, so if it throws, the field keeps its old value
                    // and no event is raised. Id is a byte, and the 200u makes the arithmetic
                    // unsigned; the highest address is 255 * 200 + 128 = 51128.
                    Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 68u, 4, BitConverter.GetBytes(value));
                }
                _x1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs($"x1_var"));
            }

        }


        /// <summary>
        /// Same pattern as x1_var, at offset 72; Id 3 writes to 672.
        /// </summary>
        public float x2_var
        {

            get { return _x2_var; }
            set
            {
                if (_x2_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 72u, 4, BitConverter.GetBytes(value));
                }
                _x2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs($"x2_var"));
            }

        }


        /// <summary>
        /// Offset 76, matching x3_var_memaddr.
        /// </summary>
        public float x3_var
        {

            get { return _x3_var; }
            set
            {
                if (_x3_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 76u, 4, BitConverter.GetBytes(value));
                }
                _x3_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs($"x3_var"));
            }

        }


        /// <summary>
        /// Offset 80; Id 1 gives address 280.
        /// </summary>
        public float x4_var
        {

            get { return _x4_var; }
            set
            {
                if (_x4_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 80u, 4, BitConverter.GetBytes(value));
                }
                _x4_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs($"x4_var"));
            }

        }


        /// <summary>
        /// Offset 84, matching x5_var_memaddr.
        /// </summary>
        public float x5_var
        {

            get { return _x5_var; }
            set
            {
                if (_x5_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 84u, 4, BitConverter.GetBytes(value));
                }
                _x5_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs($"x5_var"));
            }

        }


        public float x6_var
        {

            get { return _x6_var; }
            set
            {
                if (_x6_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 88u, 4, BitConverter.GetBytes(value));
                }
                _x6_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs($"x6_var"));
            }

        }


        /// <summary>
        /// Offset 92; each input sits 4 bytes after the previous one.
        /// </summary>
        public float x7_var
        {

            get { return _x7_var; }
            set
            {
                if (_x7_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 92u, 4, BitConverter.GetBytes(value));
                }
                _x7_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs($"x7_var"));
            }

        }


        public float x8_var
        {

            get { return _x8_var; }
            set
            {
                if (_x8_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 96u, 4, BitConverter.GetBytes(value));
                }
                _x8_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs($"x8_var"));
            }

        }


        public float x9_var
        {

            get { return _x9_var; }
            set
            {
                if (_x9_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 100u, 4, BitConverter.GetBytes(value));
                }
                _x9_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs($"x9_var"));
            }

        }


        /// <summary>
        /// Offset 104 is the last input slot; the results start at 108.
        /// </summary>
        public float x10_var
        {

            get { return _x10_var; }
            set
            {
                if (_x10_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 104u, 4, BitConverter.GetBytes(value));
                }
                _x10_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs($"x10_var"));
            }

        }


        /// <summary>
        /// Result values have setters too, so assigning one, for example from code, writes it to
        /// the device at offset 108 just as an input does.
        /// </summary>
        public float min_var
        {

            get { return _min_var; }
            set
            {
                if (_min_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 108u, 4, BitConverter.GetBytes(value));
                }
                _min_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs($"min_var"));
            }

        }


        public float max_var
        {

            get { return _max_var; }
            set
            {
                if (_max_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 112u, 4, BitConverter.GetBytes(value));
                }
                _max_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs($"max_var"));
            }

        }


        public float mean_var
        {

            get { return _mean_var; }
            set
            {
                if (_mean_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 116u, 4, BitConverter.GetBytes(value));
                }
                _mean_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs($"mean_var"));
            }

        }


        /// <summary>
        /// delta is stored as given and is not checked against max - min.
        /// </summary>
        public float delta_var
        {

            get { return _delta_var; }
            set
            {
                if (_delta_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 120u, 4, BitConverter.GetBytes(value));
                }
                _delta_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs($"delta_var"));
            }

        }


        /// <summary>
        /// The channel number is written as a 4-byte Int32 at offset 124, not as a float.
        /// </summary>
        public int min_ch_var
        {

            get { return _min_ch_var; }
            set
            {
                if (_min_ch_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 124u, 4, BitConverter.GetBytes(value));
                }
                _min_ch_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs($"min_ch_var"));
            }

        }


        /// <summary>
        /// Offset 128 is the last value slot of the block.
        /// </summary>
        public int max_ch_var
        {

            get { return _max_ch_var; }
            set
            {
                if (_max_ch_var == value) return;
                if ((Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 128u, 4, BitConverter.GetBytes(value));
                }
                _max_ch_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs($"max_ch_var"));
            }

        }


        #endregion


        /// <summary>
        /// Collects the ten input and six output descriptors in selector order and counts numeric
        /// versus digital ones. All sixteen are float or int, so the counts come out as 10 numeric
        /// inputs, 6 numeric outputs and 0 digital. It then sets each connection's parentblock to
        /// this block and stores the lists as arrays. The internal-variable array stays empty.
        /// </summary>
        public void InitConnektionLists()
        {
            var incal = new List<umsrBlockConnection>();
            var outcal = new List<umsrBlockConnection>();
            var intcal = new List<umsrInternVarDesc>();

            incal.Add(X1_Connection);
            incal.Add(X2_Connection);
            incal.Add(X3_Connection);
            incal.Add(X4_Connection);
            incal.Add(X5_Connection);
            incal.Add(X6_Connection);
            incal.Add(X7_Connection);
            incal.Add(X8_Connection);
            incal.Add(X9_Connection);
            incal.Add(X10_Connection);
            outcal.Add(Min_OutConnection);
            outcal.Add(Max_OutConnection);
            outcal.Add(Mean_OutConnection);
            outcal.Add(Delta_OutConnection);
            outcal.Add(Min_Ch_OutConnection);
            outcal.Add(Max_Ch_OutConnection);

            // Any DataType other than dig_type counts as numeric here.
            NumericOutConnectionCount = outcal.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = incal.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outcal.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = incal.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Each connection gets a reference back to this block through parentblock.
            foreach (var v in incal)
            {
                v.parentblock = this;
            }
            foreach (var v in outcal)
            {
                v.parentblock = this;
            }
            // Assigning new arrays replaces the previous ones; the connection objects inside are
            // the same instances held by the properties above.
            InConnectionList = incal.ToArray();
            OutConnectionList = outcal.ToArray();
            InternVariableList = intcal.ToArray();


        }

        /// <summary>
        /// Boolean view of an input. Any nonzero value, including 0.001 or NaN, gives true; exactly
        /// 0 or -0 gives false. The method returns false only for selectors outside 0 to 9, and
        /// then val is left unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (x1_var == 0) ? false : true; return true;
                case 1: val = (x2_var == 0) ? false : true; return true;
                case 2: val = (x3_var == 0) ? false : true; return true;
                case 3: val = (x4_var == 0) ? false : true; return true;
                case 4: val = (x5_var == 0) ? false : true; return true;
                case 5: val = (x6_var == 0) ? false : true; return true;
                case 6: val = (x7_var == 0) ? false : true; return true;
                case 7: val = (x8_var == 0) ? false : true; return true;
                case 8: val = (x9_var == 0) ? false : true; return true;
                case 9: val = (x10_var == 0) ? false : true; return true;

            }
            return false;
        }

        /// <summary>
        /// The cast truncates toward zero, so 2.7 gives 2 and -2.7 gives -2. Selectors outside 0 to
        /// 9 return false without touching val.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (int)(x1_var); return true;
                case 1: val = (int)(x2_var); return true;
                case 2: val = (int)(x3_var); return true;
                case 3: val = (int)(x4_var); return true;
                case 4: val = (int)(x5_var); return true;
                case 5: val = (int)(x6_var); return true;
                case 6: val = (int)(x7_var); return true;
                case 7: val = (int)(x8_var); return true;
                case 8: val = (int)(x9_var); return true;
                case 9: val = (int)(x10_var); return true;

            }
            return false;
        }

        /// <summary>
        /// The stored float is returned as is; the cast changes nothing.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (float)(x1_var); return true;
                case 1: val = (float)(x2_var); return true;
                case 2: val = (float)(x3_var); return true;
                case 3: val = (float)(x4_var); return true;
                case 4: val = (float)(x5_var); return true;
                case 5: val = (float)(x6_var); return true;
                case 6: val = (float)(x7_var); return true;
                case 7: val = (float)(x8_var); return true;
                case 8: val = (float)(x9_var); return true;
                case 9: val = (float)(x10_var); return true;

            }
            return false;
        }

        /// <summary>
        /// An unknown selector returns 0, which a caller cannot tell apart from an input whose
        /// value is 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return x1_var;
                case 1: return x2_var;
                case 2: return x3_var;
                case 3: return x4_var;
                case 4: return x5_var;
                case 5: return x6_var;
                case 6: return x7_var;
                case 7: return x8_var;
                case 8: return x9_var;
                case 9: return x10_var;
            }
            return 0;
        }


        /// <summary>
        /// Returns labels for selectors 42 to 47, the same texts as the output connections' Label
        /// values; any other selector gives an empty string.
        /// </summary>
        public override String GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 42: return "min";
                case 43: return "max";
                case 44: return "mean";
                case 45: return "delta";
                case 46: return "min ch";
                case 47: return "max ch";

            }
            return "";
        }

        /// <summary>
        /// Returns labels for selectors 0 to 9, matching the input connections' Label values; any
        /// other selector gives an empty string.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0: return "x1";
                case 1: return "x2";
                case 2: return "x3";
                case 3: return "x4";
                case 4: return "x5";
                case 5: return "x6";
                case 6: return "x7";
                case 7: return "x8";
                case 8: return "x9";
                case 9: return "x10";

            }
            return "";
        }

        /// <summary>
        /// Writes go through the public setters, so each change is also sent to the device. true
        /// becomes 1 and false becomes 0, and selectors outside 0 to 9 are ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                default:
                    break;

                case 0: x1_var = (val) ? 1 : 0; break;
                case 1: x2_var = (val) ? 1 : 0; break;
                case 2: x3_var = (val) ? 1 : 0; break;
                case 3: x4_var = (val) ? 1 : 0; break;
                case 4: x5_var = (val) ? 1 : 0; break;
                case 5: x6_var = (val) ? 1 : 0; break;
                case 6: x7_var = (val) ? 1 : 0; break;
                case 7: x8_var = (val) ? 1 : 0; break;
                case 8: x9_var = (val) ? 1 : 0; break;
                case 9: x10_var = (val) ? 1 : 0; break;

            }

        }

        /// <summary>
        /// The int converts implicitly to float. Above 16777216 (2^24), not every int can be
        /// represented, so 16777217, for example, is stored as 16777216.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                default:
                    break;

                case 0: x1_var = (val); break;
                case 1: x2_var = (val); break;
                case 2: x3_var = (val); break;
                case 3: x4_var = (val); break;
                case 4: x5_var = (val); break;
                case 5: x6_var = (val); break;
                case 6: x7_var = (val); break;
                case 7: x8_var = (val); break;
                case 8: x9_var = (val); break;
                case 9: x10_var = (val); break;

            }
        }

        /// <summary>
        /// Selectors outside 0 to 9 fall to default and change nothing. Valid ones use the setters,
        /// so equal values cause no device write.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                default:
                    break;

                case 0: x1_var = (float)val; break;
                case 1: x2_var = (float)val; break;
                case 2: x3_var = (float)val; break;
                case 3: x4_var = (float)val; break;
                case 4: x5_var = (float)val; break;
                case 5: x6_var = (float)val; break;
                case 6: x7_var = (float)val; break;
                case 7: x8_var = (float)val; break;
                case 8: x9_var = (float)val; break;
                case 9: x10_var = (float)val; break;

            }
        }

        /// <summary>
        /// Sends the current value of one input to the device at Id * 200 + its memaddr field. It
        /// waits up to 1000 ms for the shared DataUpdateLock and returns without writing if the
        /// lock is not obtained; the finally block releases the lock only on the path that acquired
        /// it. Unlike the setters, it writes even when the value has not changed.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return;
            }
            try
            {
                byte[] regdata = null;
                int memadr = 0;
                // Only selectors 0 to 9 are handled, so output values can never be sent through
                // this method.
                switch (valsel)
                {
                    case 0:
                        regdata = BitConverter.GetBytes(x1_var);
                        memadr = x1_var_memaddr;
                        break;
                    case 1:
                        regdata = BitConverter.GetBytes(x2_var);
                        memadr = x2_var_memaddr;
                        break;
                    case 2:
                        regdata = BitConverter.GetBytes(x3_var);
                        memadr = x3_var_memaddr;
                        break;
                    case 3:
                        regdata = BitConverter.GetBytes(x4_var);
                        memadr = x4_var_memaddr;
                        break;
                    case 4:
                        regdata = BitConverter.GetBytes(x5_var);
                        memadr = x5_var_memaddr;
                        break;
                    case 5:
                        regdata = BitConverter.GetBytes(x6_var);
                        memadr = x6_var_memaddr;
                        break;
                    case 6:
                        regdata = BitConverter.GetBytes(x7_var);
                        memadr = x7_var_memaddr;
                        break;
                    case 7:
                        regdata = BitConverter.GetBytes(x8_var);
                        memadr = x8_var_memaddr;
                        break;
                    case 8:
                        regdata = BitConverter.GetBytes(x9_var);
                        memadr = x9_var_memaddr;
                        break;
                    case 9:
                        regdata = BitConverter.GetBytes(x10_var);
                        memadr = x10_var_memaddr;
                        break;

                }
                // regdata stays null for unknown selectors, and that is what skips the write.
                if (regdata != null)
                {
                    // The length is 4 for every input, so the write covers memadr through memadr +
                    // 3 of the block's memory.
                    Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + (uint)memadr, (uint)(regdata.Length), regdata);
                }
            }
            finally { Monitor.Exit(umsrBlock.DataUpdateLock); }

        }

        /// <summary>
        /// Boolean view of the outputs for selectors 42 to 47: nonzero gives true. Any other
        /// selector returns false with val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 42: val = (min_var == 0) ? false : true; return true;
                case 43: val = (max_var == 0) ? false : true; return true;
                case 44: val = (mean_var == 0) ? false : true; return true;
                case 45: val = (delta_var == 0) ? false : true; return true;
                case 46: val = (min_ch_var == 0) ? false : true; return true;
                case 47: val = (max_ch_var == 0) ? false : true; return true;

            }
            return false;
        }

        /// <summary>
        /// Float results are truncated toward zero, so a mean of 3.9 gives 3; the channel numbers
        /// pass through unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 42: val = (int)(min_var); return true;
                case 43: val = (int)(max_var); return true;
                case 44: val = (int)(mean_var); return true;
                case 45: val = (int)(delta_var); return true;
                case 46: val = (int)(min_ch_var); return true;
                case 47: val = (int)(max_ch_var); return true;

            }
            return false;
        }

        /// <summary>
        /// The channel numbers are converted to float here; small ints convert exactly.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 42: val = (float)(min_var); return true;
                case 43: val = (float)(max_var); return true;
                case 44: val = (float)(mean_var); return true;
                case 45: val = (float)(delta_var); return true;
                case 46: val = (float)(min_ch_var); return true;
                case 47: val = (float)(max_ch_var); return true;

            }
            return false;
        }

        /// <summary>
        /// Must agree with the DataType of the output connections declared at the top of the class.
        /// Selectors outside 42 to 47 give No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 42: return BlockConnectionDataTyp.float_type;
                case 43: return BlockConnectionDataTyp.float_type;
                case 44: return BlockConnectionDataTyp.float_type;
                case 45: return BlockConnectionDataTyp.float_type;
                case 46: return BlockConnectionDataTyp.int_type;
                case 47: return BlockConnectionDataTyp.int_type;

            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// The ten inputs (0 to 9) are float; every other selector returns No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            if (valsel >= 0 && valsel <= 9) return BlockConnectionDataTyp.float_type;
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// The display text is the mean rounded to MetaInfo.Format decimals (3 by default), so
        /// 2.34567 gives 2.346. Math.Round requires Format between 0 and 15 and rounds midpoints to
        /// even. ToString uses the current culture, so the decimal separator may be a comma.
        /// </summary>
        public override string GetBlockValueText()
        {
            return (Math.Round(mean_var, MetaInfo.Format)).ToString();
        }
    }
}
