/*
 * Keeps a host-side copy of one device block's values and moves them between a byte array,
 * change-notifying properties and device writes. The values are an input x1, a time base, an
 * output y, twenty float slots t1 to t20 and an integer ptr. InitBlockDetails loads the 24
 * four-byte values plus the two input links from a byte array, BlockDataDetailsUpdate refreshes
 * the same 24 values and raises PropertyChanged only for those that differ, and GetBlockDetails
 * writes them back in the same order. Each property setter sends a changed value to
 * Device.commands at address Id * 200 plus that value's offset before storing it locally. The
 * connection methods map selectors 0 and 1 to the inputs and 34 and 55 to the outputs; the
 * constructors run SetDefaults first and then apply the ExtCode or byte-array contents.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using norvavan;
using valleLia.umsrSystem;
using System.Threading;

namespace valleLia.Blocks
{
    /// <summary>
    /// Serialized layout shared by InitBlockDetails, BlockDataDetailsUpdate and GetBlockDetails: x1
    /// float, time Int32, y float, t1 to t20 float, ptr Int32, 24 × 4 = 96 bytes, followed in the
    /// two full-image methods by four link bytes (BlockId and ValSel of x1, then of time). A value
    /// added or moved must change in the same position in all three methods, in the memaddr fields
    /// and in the setter offsets.
    /// </summary>
    public class umsrBlock_Analogwertverarbeitung_Totzeit : umsrBlock
    {

        #region ConnectionListes

        // interne Variablen
        private System.Single _x1_var  ;
        /// <summary>
        /// The byte-array readers assign these backing fields directly, which bypasses the setters,
        /// so loading never sends anything to the device; only the public properties issue device
        /// writes.
        /// </summary>
        private System.Single _y_var  ;
        /// <summary>
        /// The slots t1 to t20 and ptr are only read and written as a group by the byte-array
        /// methods and their own setters; nothing in this class derives their contents from x1.
        /// </summary>
        private System.Single _t1_var  ;
        private System.Single _t2_var  ;
        private System.Single _t3_var  ;
        private System.Single _t4_var  ;
        private System.Single _t5_var  ;
        private System.Single _t6_var  ;
        private System.Single _t7_var  ;
        private System.Single _t8_var  ;
        private System.Single _t9_var  ;
        private System.Single _t10_var  ;
        private System.Single _t11_var  ;
        private System.Single _t12_var  ;
        private System.Single _t13_var  ;
        private System.Single _t14_var  ;
        private System.Single _t15_var  ;
        private System.Single _t16_var  ;
        private System.Single _t17_var  ;
        private System.Single _t18_var  ;
        private System.Single _t19_var  ;
        private System.Single _t20_var  ;
        /// <summary>
        /// Int32 like _time_var; both are serialized with the int overloads of BitConverter, so
        /// changing either to float would reinterpret the same four bytes rather than convert the
        /// number.
        /// </summary>
        private System.Int32 _ptr_var  ;




        // InConnections

        public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "x1_var", BindingConnectionVar = "X1_Connection", InIndex = 0, IsIn = true, Label = "x1" };

        /// <summary>
        /// DefaultValue "100" agrees with the initial _time_var, so a fresh block and its
        /// connection description show the same time base.
        /// </summary>
        public umsrBlockConnection Time_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "100", Desc = "Zeitbasis in ms.", BindingVar = "time_var", BindingConnectionVar = "Time_Connection", InIndex = 1, IsIn = true, Label = "time" };

        // Out Connections

        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Y_OutConnection", Desc = "Ausgangswert", BindingVar = "y_var", InIndex = 34, IsIn = true, Label = "y" };

        /// <summary>
        /// InIndex 55 here and 34 on Y_OutConnection are the selectors that GetOutLabel,
        /// GetConValue and GetOutConnectionDataTyp switch on; changing one without those switches
        /// leaves the output unreachable through them.
        /// </summary>
        public umsrBlockConnection Ptr_OutConnection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type, DefaultValue = "0", BindingConnectionVar = "Ptr_OutConnection", Desc = "Zeiger auf Position im Ringspeicher", BindingVar = "ptr_var", InIndex = 55, IsIn = true, Label = "ptr" };


        // Variable memory adresses

        public int x1_var_memaddr = 4 + 8 * 8;

        /// <summary>
        /// Only this value field has a non-zero initializer; it holds until InitBlockDetails or
        /// BlockDataDetailsUpdate overwrites it from the byte image.
        /// </summary>
        private int _time_var = 100; // so we have a default different to typ default
        /// <summary>
        /// Each memaddr is 4 * (n + 1) + 64, where n is the value's position in the serialized
        /// order: x1 (n = 0) gives 68, time 72, y 76, t1 80 and so on up to t20 at 156.
        /// WriteInValaue adds Id * 200 to these, and the property setters use the same numbers as
        /// literals, so both must change together.
        /// </summary>
        public int time_var_memaddr = 8 + 8 * 8;

        public int y_var_memaddr = 12 + 8 * 8;

        /// <summary>
        /// t1 to t20 are spaced 4 bytes apart, equal to sizeof(float), so the slots are contiguous
        /// with no gap between them.
        /// </summary>
        public int t1_var_memaddr = 16 + 8 * 8;

        public int t2_var_memaddr = 20 + 8 * 8;

        public int t3_var_memaddr = 24 + 8 * 8;

        public int t4_var_memaddr = 28 + 8 * 8;

        public int t5_var_memaddr = 32 + 8 * 8;

        public int t6_var_memaddr = 36 + 8 * 8;

        public int t7_var_memaddr = 40 + 8 * 8;

        public int t8_var_memaddr = 44 + 8 * 8;

        public int t9_var_memaddr = 48 + 8 * 8;

        public int t10_var_memaddr = 52 + 8 * 8;

        public int t11_var_memaddr = 56 + 8 * 8;

        public int t12_var_memaddr = 60 + 8 * 8;

        public int t13_var_memaddr = 64 + 8 * 8;

        public int t14_var_memaddr = 68 + 8 * 8;

        public int t15_var_memaddr = 72 + 8 * 8;

        public int t16_var_memaddr = 76 + 8 * 8;

        public int t17_var_memaddr = 80 + 8 * 8;

        public int t18_var_memaddr = 84 + 8 * 8;

        public int t19_var_memaddr = 88 + 8 * 8;

        public int t20_var_memaddr = 92 + 8 * 8;

        /// <summary>
        /// 96 + 64 = 160, the last 4-byte slot; together with the 8 state bytes DataLength is 8 +
        /// 96 = 104 bytes.
        /// </summary>
        public int ptr_var_memaddr = 96 + 8 * 8;


        #endregion

        #region constructors
        /// <summary>
        /// Builds a block from defaults only; Id is not assigned here, so the setter addresses
        /// computed from Id * 200 use whatever Id holds until it is set.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Totzeit(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is set before SetDefaults and ExtCode is stored after it; InitByExtCode then runs a
        /// second time (SetDefaults already ran it once) so the supplied ExtCode is the one
        /// applied.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Totzeit(umsrDevice dev, byte id, Int32 ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }


        /// <summary>
        /// BlockInit runs after SetDefaults, so whatever it sets is not reset by the defaults;
        /// InitByExtCode runs last to act on the ExtCode in place at that point.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Totzeit(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }
        #endregion

        #region method overrides


        /// <summary>
        /// Resets the identity strings, metadata and Param, then rebuilds the connection arrays; it
        /// does not touch the value fields, so calling it again keeps x1, time, y, the slots and
        /// ptr.
        /// </summary>
        public void SetDefaults()
        {
            // The 8 state bytes plus 24 values of 4 bytes each give 8 + 96 = 104.
            DataLength = 8 + 96;

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
            BlockName = "Analogwertverarbeitung";
            BlockLabel = "av";
            BlockDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_TOTZEIT;
            Name = "Totzeit";
            // The text gives the total delay as time base × 20, e.g. the default 100 ms × 20 = 2
            // s; this class stores that time base in time_var but does not compute the delay
            // itself.
            Desc = "Über eine Liste mit 20 Werten wird das Eingangssignal verzögert auf die Ausgabe gegeben.\n Initialisiert ist die Liste mit 0 Werten.\nDie geamte Verzögerungszeit ergibt sich aus dem Wert Zeitbasis x 20.";
            Label = "tot";
            SymbolFile = @"block_image2/an_totzeit.png";
            ValueVataTyp = 8388605u;


            // Format is the digit count GetBlockValueText passes to Math.Round, so the default 3
            // shows y with at most three decimals, e.g. 1.23456 becomes 1.235.
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;

            Param = 0;

            // InitConnektionLists runs before InitByExtCode, so the connection arrays and the
            // connection counts are already in place when InitByExtCode is called.
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Reads 96 value bytes and then 4 link bytes starting at pos, advancing pos by 100 in all.
        /// ba must hold at least pos + 100 bytes, or BitConverter or the array index throws. The
        /// value order must match GetBlockDetails exactly. Only the two inputs get a BlockId and a
        /// ValSel; the output connections are not touched.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Fields are assigned directly, so loading raises no PropertyChanged and sends nothing
            // back to the device.
            _x1_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _time_var = BitConverter.ToInt32(ba, pos); pos += 4; // Int32
            _y_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _t1_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _t2_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _t3_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _t4_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _t5_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _t6_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _t7_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _t8_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _t9_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _t10_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _t11_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _t12_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _t13_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _t14_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _t15_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _t16_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _t17_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _t18_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _t19_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _t20_var = BitConverter.ToSingle(ba, pos); pos += 4; // float
            _ptr_var = BitConverter.ToInt32(ba, pos); pos += 4; // Int32


            // Each input link is two bytes, the source block id followed by its value selector,
            // with x1's pair before time's.
            X1_Connection.BlockId = ba[pos]; pos += 1;
            X1_Connection.ValSel = ba[pos]; pos += 1;
            Time_Connection.BlockId = ba[pos]; pos += 1;
            Time_Connection.ValSel = ba[pos]; pos += 1;
        }

        /// <summary>
        /// Reads only the 96 value bytes and not the four link bytes, so pos ends 96 past its
        /// start. Each value raises PropertyChanged under its property name only when it differs
        /// from the stored one, and no write goes back to the device because the fields are set
        /// directly.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32 vi; float vf;

            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            // With float inequality, 0.0 and -0.0 compare equal, so a sign flip of zero is not
            // reported, while a NaN compares unequal to itself and is stored and reported again on
            // every update.
            if (_x1_var != vf) { _x1_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("x1_var")); }
            vi = BitConverter.ToInt32(ba, pos); pos += 4; // Int32
            if (_time_var != vi) { _time_var = vi; OnPropertyChanged(new PropertyChangedEventArgs("time_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_y_var != vf) { _y_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("y_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_t1_var != vf) { _t1_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("t1_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_t2_var != vf) { _t2_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("t2_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_t3_var != vf) { _t3_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("t3_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_t4_var != vf) { _t4_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("t4_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_t5_var != vf) { _t5_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("t5_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_t6_var != vf) { _t6_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("t6_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_t7_var != vf) { _t7_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("t7_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_t8_var != vf) { _t8_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("t8_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_t9_var != vf) { _t9_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("t9_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_t10_var != vf) { _t10_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("t10_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_t11_var != vf) { _t11_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("t11_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_t12_var != vf) { _t12_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("t12_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_t13_var != vf) { _t13_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("t13_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_t14_var != vf) { _t14_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("t14_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_t15_var != vf) { _t15_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("t15_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_t16_var != vf) { _t16_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("t16_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_t17_var != vf) { _t17_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("t17_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_t18_var != vf) { _t18_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("t18_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_t19_var != vf) { _t19_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("t19_var")); }
            vf = BitConverter.ToSingle(ba, pos); pos += 4; // float
            if (_t20_var != vf) { _t20_var = vf; OnPropertyChanged(new PropertyChangedEventArgs("t20_var")); }
            vi = BitConverter.ToInt32(ba, pos); pos += 4; // Int32
            if (_ptr_var != vi) { _ptr_var = vi; OnPropertyChanged(new PropertyChangedEventArgs("ptr_var")); }

        }

        /// <summary>
        /// Writes through the public getters into ba at pos, in the same order InitBlockDetails
        /// reads, 100 bytes in all; ba must already be large enough. BitConverter uses the host's
        /// byte order for both GetBytes and ToSingle/ToInt32, so this writer and the two readers
        /// agree with each other on any one host.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] vb;
            vb = BitConverter.GetBytes(x1_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            // GetBytes(time_var) picks the Int32 overload and yields 4 bytes; the fixed pos += 4
            // on every line relies on each value being exactly 4 bytes long.
            vb = BitConverter.GetBytes(time_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // Int32
            vb = BitConverter.GetBytes(y_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(t1_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(t2_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(t3_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(t4_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(t5_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(t6_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(t7_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(t8_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(t9_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(t10_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(t11_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(t12_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(t13_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(t14_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(t15_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(t16_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(t17_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(t18_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(t19_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(t20_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // float
            vb = BitConverter.GetBytes(ptr_var); Buffer.BlockCopy(vb, 0, ba, pos, vb.Length); pos += 4; // Int32


            // Link bytes are written for the two inputs only, in the order InitBlockDetails reads
            // them.
            ba[pos] = X1_Connection.BlockId; pos += 1;
            ba[pos] = X1_Connection.ValSel; pos += 1;
            ba[pos] = Time_Connection.BlockId; pos += 1;
            ba[pos] = Time_Connection.ValSel; pos += 1;
        }

        // Property wrappers for all config registers. They write to the device immediately if they are changed.


        public float x1_var
        {
            get
            {
                return _x1_var;
            }
            set
            {
                // An equal value ends the setter early, so setting the same number twice sends
                // nothing to the device and raises no event.
                if (_x1_var != value)
                {
                    // The device write comes before the local field changes and is skipped when
                    // there is no device or command interface; in that case the value is still
                    // stored and announced locally. The address is Id * 200 + 68, e.g. Id 2 gives
                    // 468, matching x1_var_memaddr.
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, sizeof(float), BitConverter.GetBytes(value));
                    _x1_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
                };
            }
        }


        public Int32 time_var
        {
            get
            {
                return _time_var;
            }
            set
            {
                if (_time_var != value)
                {
                    // Sent as sizeof(Int32) = 4 bytes at offset 72; the float SetInConValue
                    // overload has already truncated the number by the time it reaches here.
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, sizeof(Int32), BitConverter.GetBytes(value));
                    _time_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
                };
            }
        }


        public float y_var
        {
            get
            {
                return _y_var;
            }
            set
            {
                if (_y_var != value)
                {
                    // y can be written from the host as well; the value goes to Id * 200 + 76 like
                    // any other slot.
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 76u, sizeof(float), BitConverter.GetBytes(value));
                    _y_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
                };
            }
        }


        public float t1_var
        {
            get
            {
                return _t1_var;
            }
            set
            {
                if (_t1_var != value)
                {
                    // t1 sits at offset 80 and each later slot 4 bytes higher, ending with t20 at
                    // 156; e.g. Id 1 with t1 writes at 280.
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 80u, sizeof(float), BitConverter.GetBytes(value));
                    _t1_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t1_var"));
                };
            }
        }


        public float t2_var
        {
            get
            {
                return _t2_var;
            }
            set
            {
                if (_t2_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 84u, sizeof(float), BitConverter.GetBytes(value));
                    _t2_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t2_var"));
                };
            }
        }


        public float t3_var
        {
            get
            {
                return _t3_var;
            }
            set
            {
                if (_t3_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 88u, sizeof(float), BitConverter.GetBytes(value));
                    _t3_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t3_var"));
                };
            }
        }


        public float t4_var
        {
            get
            {
                return _t4_var;
            }
            set
            {
                if (_t4_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 92u, sizeof(float), BitConverter.GetBytes(value));
                    _t4_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t4_var"));
                };
            }
        }


        public float t5_var
        {
            get
            {
                return _t5_var;
            }
            set
            {
                if (_t5_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 96u, sizeof(float), BitConverter.GetBytes(value));
                    _t5_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t5_var"));
                };
            }
        }


        public float t6_var
        {
            get
            {
                return _t6_var;
            }
            set
            {
                if (_t6_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 100u, sizeof(float), BitConverter.GetBytes(value));
                    _t6_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t6_var"));
                };
            }
        }


        public float t7_var
        {
            get
            {
                return _t7_var;
            }
            set
            {
                if (_t7_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 104u, sizeof(float), BitConverter.GetBytes(value));
                    _t7_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t7_var"));
                };
            }
        }


        public float t8_var
        {
            get
            {
                return _t8_var;
            }
            set
            {
                if (_t8_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 108u, sizeof(float), BitConverter.GetBytes(value));
                    _t8_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t8_var"));
                };
            }
        }


        public float t9_var
        {
            get
            {
                return _t9_var;
            }
            set
            {
                if (_t9_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 112u, sizeof(float), BitConverter.GetBytes(value));
                    _t9_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t9_var"));
                };
            }
        }


        public float t10_var
        {
            get
            {
                return _t10_var;
            }
            set
            {
                if (_t10_var != value)
                {
                    // Offset 116 = 80 + 9 × 4; with Id 3 the write goes to 716.
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 116u, sizeof(float), BitConverter.GetBytes(value));
                    _t10_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t10_var"));
                };
            }
        }


        public float t11_var
        {
            get
            {
                return _t11_var;
            }
            set
            {
                if (_t11_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 120u, sizeof(float), BitConverter.GetBytes(value));
                    _t11_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t11_var"));
                };
            }
        }


        public float t12_var
        {
            get
            {
                return _t12_var;
            }
            set
            {
                if (_t12_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 124u, sizeof(float), BitConverter.GetBytes(value));
                    _t12_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t12_var"));
                };
            }
        }


        public float t13_var
        {
            get
            {
                return _t13_var;
            }
            set
            {
                if (_t13_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 128u, sizeof(float), BitConverter.GetBytes(value));
                    _t13_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t13_var"));
                };
            }
        }


        public float t14_var
        {
            get
            {
                return _t14_var;
            }
            set
            {
                if (_t14_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 132u, sizeof(float), BitConverter.GetBytes(value));
                    _t14_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t14_var"));
                };
            }
        }


        public float t15_var
        {
            get
            {
                return _t15_var;
            }
            set
            {
                if (_t15_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 136u, sizeof(float), BitConverter.GetBytes(value));
                    _t15_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t15_var"));
                };
            }
        }


        public float t16_var
        {
            get
            {
                return _t16_var;
            }
            set
            {
                if (_t16_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 140u, sizeof(float), BitConverter.GetBytes(value));
                    _t16_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t16_var"));
                };
            }
        }


        public float t17_var
        {
            get
            {
                return _t17_var;
            }
            set
            {
                if (_t17_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 144u, sizeof(float), BitConverter.GetBytes(value));
                    _t17_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t17_var"));
                };
            }
        }


        public float t18_var
        {
            get
            {
                return _t18_var;
            }
            set
            {
                if (_t18_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 148u, sizeof(float), BitConverter.GetBytes(value));
                    _t18_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t18_var"));
                };
            }
        }


        public float t19_var
        {
            get
            {
                return _t19_var;
            }
            set
            {
                if (_t19_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 152u, sizeof(float), BitConverter.GetBytes(value));
                    _t19_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t19_var"));
                };
            }
        }


        public float t20_var
        {
            get
            {
                return _t20_var;
            }
            set
            {
                if (_t20_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 156u, sizeof(float), BitConverter.GetBytes(value));
                    _t20_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("t20_var"));
                };
            }
        }


        public Int32 ptr_var
        {
            get
            {
                return _ptr_var;
            }
            set
            {
                if (_ptr_var != value)
                {
                    // ptr is the last slot, at offset 160; even Id 255 gives 255 * 200 + 160 =
                    // 51160, well inside uint, so the address cannot overflow.
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 160u, sizeof(Int32), BitConverter.GetBytes(value));
                    _ptr_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("ptr_var"));
                };
            }
        }




        /// <summary>
        /// Collects the two inputs and two outputs into new arrays, sets this block as each
        /// connection's parent and counts the connections by kind. Calling it again replaces the
        /// arrays but reuses the same connection objects.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> alInConnections = new List<umsrBlockConnection>();
            List<umsrBlockConnection> alOutConnections = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> alInternVariables = new List<umsrInternVarDesc>();


            alInConnections.Add(X1_Connection);
            alInConnections.Add(Time_Connection);

            alOutConnections.Add(Y_OutConnection);
            alOutConnections.Add(Ptr_OutConnection);

            // kleine Optimierung für die IntProp-Datenabfrage für die Verschaltungen.
            NumericOutConnectionCount = alOutConnections.Where(b => b.DataType != BlockConnectionDataTyp.dig_type ).Count();
            // With only float and int connections, the numeric counts come to 2 in and 2 out and
            // both digital counts to 0.
            NumericInConnectionCout = alInConnections.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = alOutConnections.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = alInConnections.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Parent links are set on the connection objects themselves, so each connection can
            // reach this block from either array.
            foreach (umsrBlockConnection InConn in alInConnections) InConn.parentblock = this;
            foreach (umsrBlockConnection OutConn in alOutConnections) OutConn.parentblock = this;

            InConnectionList = alInConnections.ToArray();
            OutConnectionList = alOutConnections.ToArray();
            // No internal variables are added, so InternVariableList becomes an empty array rather
            // than null.
            InternVariableList = alInternVariables.ToArray();
        }

        /// <summary>
        /// Any non-zero x1 gives true, including 0.1 or NaN, since NaN == 0 is false; -0.0 gives
        /// false. Selectors other than 0 and 1 return false and leave val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = !(x1_var == 0);
                    return true;
                case 1:
                    val = (time_var != 0);
                    return true;
            }
            return false;
        }


        /// <summary>
        /// (int)x1_var truncates toward zero: 2.7 gives 2 and -2.7 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (int)x1_var;
                    return true;
                case 1:
                    val = time_var;
                    return true;
            }
            return false;
        }


        /// <summary>
        /// time is widened to float, which is exact for magnitudes up to 16777216 (2^24).
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (float)x1_var;
                    return true;
                case 1:
                    val = (float)time_var;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike the ref overloads this one has no success flag: any selector other than 0 or 1
        /// returns 0.0, the same as a zero input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return Convert.ToDouble(x1_var);
                case 1:
                    return Convert.ToDouble(time_var);
            }
            return 0.0;
        }


        /// <summary>
        /// Keys are the outputs' InIndex values 34 and 55; any other selector gives an empty
        /// string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 34:
                    return "y";
                case 55:
                    return "ptr";
            }
            return "";
        }

        /// <summary>
        /// Labels for selectors 0 and 1 match the Label of X1_Connection and Time_Connection.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return "x1";
                case 1:
                    return "time";
            }
            return "";
        }

        /// <summary>
        /// Goes through the property setters, so a changed value is written to the device at once;
        /// true becomes 1 and false becomes 0.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    x1_var = val ? 1 : 0;
                    break;
                case 1:
                    time_var = val ? 1 : 0;
                    break;
            }
        }

        /// <summary>
        /// Converting int to float for x1 is implicit and rounds above 2^24, e.g. 16777217 becomes
        /// 16777216.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    x1_var = val;
                    break;
                case 1:
                    time_var = val;
                    break;
            }
        }
        /// <summary>
        /// (Int32)val truncates toward zero, so 150.9 becomes a time base of 150.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    x1_var = (float)val;
                    break;
                case 1:
                    time_var = (Int32)val;
                    break;
            }
        }

        /// <summary>
        /// Re-sends the stored input value to Id * 200 + memaddr without checking whether it
        /// changed; e.g. Id 3 with selector 1 writes 4 bytes at 672. If DataUpdateLock cannot be
        /// taken within 1000 ms, the method returns without writing.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(DataUpdateLock, 1000))
                return;

            try
            {
                byte[] data = null;
                int memaddr = 0;
                switch (valsel)
                {
                    case 0:
                        data = BitConverter.GetBytes(x1_var);
                        memaddr = x1_var_memaddr;
                        break;
                    case 1:
                        data = BitConverter.GetBytes(time_var);
                        memaddr = time_var_memaddr;
                        break;
                }

                // Selectors other than 0 and 1 leave data null, so nothing is sent.
                if (data != null)
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200u + (uint)memaddr, (uint)data.Length, data);
            }

            finally
            {
                // Exit runs only after a successful TryEnter, because the early return comes
                // before the try block.
                Monitor.Exit(DataUpdateLock);
            }
        }


        /// <summary>
        /// Output truth values use the InIndex selectors: a non-zero y or ptr gives true, and
        /// unknown selectors return false with val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 34:
                    val = !(y_var == 0);
                    return true;
                case 55:
                    val = (ptr_var != 0);
                    return true;
            }
            return false;
        }


        /// <summary>
        /// (int)y_var truncates toward zero, the same as the input overload.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 34:
                    val = (int)y_var;
                    return true;
                case 55:
                    val = ptr_var;
                    return true;
            }
            return false;
        }


        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 34:
                    val = (float)y_var;
                    return true;
                case 55:
                    val = (float)ptr_var;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The result must agree with the DataType set on Y_OutConnection and Ptr_OutConnection;
        /// unknown selectors give No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 34:
                    return BlockConnectionDataTyp.float_type;
                case 55:
                    return BlockConnectionDataTyp.int_type;
            }

            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// x1 (0) is float and time (1) is int; every other selector returns No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            if (valsel == 0) return BlockConnectionDataTyp.float_type;
            if (valsel == 1) return BlockConnectionDataTyp.int_type;
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Rounds y to MetaInfo.Format decimals after widening it to double, then formats it with
        /// the current culture, so the decimal separator depends on the host. Math.Round accepts 0
        /// to 15 digits and throws outside that range. With the default Format 3, y = 2.5 gives
        /// "2.5" and 1.23456 gives "1.235".
        /// </summary>
        public override string GetBlockValueText()
        {
            return Math.Round(y_var, MetaInfo.Format).ToString();
        }


        #endregion


    }
}
