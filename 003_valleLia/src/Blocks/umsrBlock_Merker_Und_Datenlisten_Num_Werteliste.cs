/*
 * Models a list block holding a default value, a select value, sixteen float inputs in0 to in15,
 * an index value and a float result, and keeps them in step with a connected device. Values come
 * in from device byte arrays in two ways: InitBlockDetails reads values plus input wiring, and
 * BlockDataDetailsUpdate reads values only and raises change notifications. GetBlockDetails writes
 * them back out in the same layout. Property setters and WriteInValaue send single 4-byte values
 * to the device at Id * 200 plus a fixed offset per field. The GetInConValue, SetInConValue and
 * GetConValue overloads map input numbers 0 to 18 and output numbers 33 and 34 onto these
 * properties, and every constructor runs SetDefaults first so the connection lists exist before
 * anything else touches them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    // ======================================= 
    // Merker und Datenlisten / num Werteliste 
    // =======================================
    public class umsrBlock_Merker_Und_Datenlisten_Num_Werteliste : umsrBlock
    {
        // ================================
        // ===   constructor / destructor
        // ================================
        public umsrBlock_Merker_Und_Datenlisten_Num_Werteliste(valleLia.umsrSystem.umsrDevice dev) : base(dev) { SetDefaults(); }

        /// <summary>
        /// Creates a block with an explicit id and extension code; when the caller omits ExtCode it
        /// is 0.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Num_Werteliste(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            // The order matters. SetDefaults already calls InitByExtCode with whatever ExtCode
            // MetaInfo held at that moment, so the given ExtCode is stored only afterwards and
            // InitByExtCode is called a second time to act on it.
            Id = id; SetDefaults();  MetaInfo.ExtCode = ExtCode; InitByExtCode();
        }

        /// <summary>
        /// Creates a block from a byte array, passing it to BlockInit together with the id.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Num_Werteliste(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            // Defaults are applied before BlockInit, so nothing BlockInit sets is replaced by a
            // default afterwards. InitByExtCode runs last and sees MetaInfo.ExtCode as BlockInit
            // left it.
            Id = id; SetDefaults(); BlockInit(id, ba); InitByExtCode();
        }

        /// <summary>
        /// Resets type codes, texts, symbol and display metadata, then rebuilds the connection
        /// arrays. Every constructor calls it first. It leaves the twenty value fields untouched.
        /// </summary>
        public void SetDefaults()
        {
            DataLength = 88;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            BlockName = "Merker und Datenlisten"; BlockLabel = "M";
            BlockDesc = "Funktionsgruppe der Merker und Datenlisten\n Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_NUM_WERTELISTE;
            Name = "num WerteListe"; Desc = "Digitale Liste von 16 numerischen Werten, welche über einen Ganzzahleingang ausgewählt werden können. Mehrere dieser Listen können verkettet werden."; Label = "nWL";
            SymbolFile = "block_image2/ulist.png";
            ValueVataTyp = 524283;

            // MetaInfo.Format is the number of decimal places GetBlockValueText rounds wert_var
            // to. With 3, a wert_var of 1.23456 is shown as 1.235.
            MetaInfo.Format = 3;
            MetaInfo.Name = "Liste"; MetaInfo.PosX = 0; MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0; MetaInfo.SizeY = 100; MetaInfo.Category = "";
            MetaInfo.Unit = ""; MetaInfo.Setting = 65535; Param = 0;

            // The connection objects already exist here because property initializers run before
            // any constructor body. InitConnektionLists can therefore collect them and set their
            // parentblock before BlockInit or anything else reads InConnectionList. InitByExtCode
            // follows it.
            InitConnektionLists(); InitByExtCode();
        }

        // ==========================================================================
        // initialization of block details after device communication / adding block
        // ==========================================================================
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // The value section is 20 fields of 4 bytes, 80 bytes in total: default, wert, select,
            // in0 to in15, index. The fields are filled directly, so nothing is echoed to the
            // device and no PropertyChanged is raised. BitConverter reads in host byte order, and
            // the field order must stay identical to GetBlockDetails and BlockDataDetailsUpdate.
            _default_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _wert_var = BitConverter.ToSingle(ba, pos); pos += 4;
            // select is decoded as Int32, not as a float. If one side of the layout changed its
            // type, the same four bytes would be read as a very different number.
            _select_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _in0_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in1_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in2_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in3_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in4_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in5_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in6_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in7_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in8_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in9_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in10_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in11_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in12_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in13_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in14_var = BitConverter.ToSingle(ba, pos); pos += 4;
            _in15_var = BitConverter.ToSingle(ba, pos); pos += 4;
            // index is the second Int32 and closes the value section; at this point pos has moved
            // 80 bytes from where it started.
            _index_var = BitConverter.ToInt32(ba, pos); pos += 4;
            {
                // Next come 19 two-byte wiring records, one for each input in the order of the In_
                // constants 0 to 18, each BlockId followed by ValSel. That makes 80 + 38 = 118
                // bytes in all, and ba must hold that many from the starting pos or the reads
                // throw. The two outputs have no record here.
                Default_Connection.BlockId = ba[pos]; pos++;
                Default_Connection.ValSel = ba[pos]; pos++;
Select_Connection.BlockId = ba[pos]; pos++;
                Select_Connection.ValSel = ba[pos]; pos++;
In0_Connection.BlockId = ba[pos]; pos++;
                In0_Connection.ValSel = ba[pos]; pos++;
In1_Connection.BlockId = ba[pos]; pos++;
                In1_Connection.ValSel = ba[pos]; pos++;
In2_Connection.BlockId = ba[pos]; pos++;
                In2_Connection.ValSel = ba[pos]; pos++;
In3_Connection.BlockId = ba[pos]; pos++;
                In3_Connection.ValSel = ba[pos]; pos++;
In4_Connection.BlockId = ba[pos]; pos++;
                In4_Connection.ValSel = ba[pos]; pos++;
In5_Connection.BlockId = ba[pos]; pos++;
                In5_Connection.ValSel = ba[pos]; pos++;
In6_Connection.BlockId = ba[pos]; pos++;
                In6_Connection.ValSel = ba[pos]; pos++;
In7_Connection.BlockId = ba[pos]; pos++;
                In7_Connection.ValSel = ba[pos]; pos++;
In8_Connection.BlockId = ba[pos]; pos++;
                In8_Connection.ValSel = ba[pos]; pos++;
In9_Connection.BlockId = ba[pos]; pos++;
                In9_Connection.ValSel = ba[pos]; pos++;
In10_Connection.BlockId = ba[pos]; pos++;
                In10_Connection.ValSel = ba[pos]; pos++;
In11_Connection.BlockId = ba[pos]; pos++;
                In11_Connection.ValSel = ba[pos]; pos++;
In12_Connection.BlockId = ba[pos]; pos++;
                In12_Connection.ValSel = ba[pos]; pos++;
In13_Connection.BlockId = ba[pos]; pos++;
                In13_Connection.ValSel = ba[pos]; pos++;
In14_Connection.BlockId = ba[pos]; pos++;
                In14_Connection.ValSel = ba[pos]; pos++;
In15_Connection.BlockId = ba[pos]; pos++;
                In15_Connection.ValSel = ba[pos]; pos++;
// Index is the last record; pos now ends 118 bytes past its starting value, which the caller
// relies on to find the next data.
Index_Connection.BlockId = ba[pos]; pos++;
                Index_Connection.ValSel = ba[pos]; pos++;
            }
        }

        // ============================
        // update data block details
        // ============================
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Reads only the 80-byte value section, without wiring records, in the same field
            // order as InitBlockDetails. The caller's pos advances by exactly 80.
            int intval;
            float flval;
            // Each value is compared with its backing field, and only a changed value is stored
            // and announced. A repeated update with identical data therefore raises no events.
            // Writing the backing field rather than the property keeps the update from being sent
            // straight back to the device.
            flval = (float)BitConverter.ToSingle(ba, pos);  pos += 4;
            // The event name must match the property name exactly, lower case included, or
            // bindings to that property will not refresh.
            if(_default_var != flval) { _default_var = flval; OnPropertyChanged(new PropertyChangedEventArgs("default_var")); }
            flval = (float)BitConverter.ToSingle(ba, pos);  pos += 4;
            // wert_var, the result, arrives only from the device through this update or
            // InitBlockDetails; nothing in this class derives it from the inputs.
            if(_wert_var != flval) { _wert_var = flval; OnPropertyChanged(new PropertyChangedEventArgs("wert_var")); }
            // select and, at the end, index take the Int32 path. Decoding either as a float would
            // reinterpret the bits.
            intval = (int)BitConverter.ToInt32(ba, pos);  pos += 4;
            if(_select_var != intval) { _select_var = intval; OnPropertyChanged(new PropertyChangedEventArgs("select_var")); }
            flval = (float)BitConverter.ToSingle(ba, pos);  pos += 4;
            if(_in0_var != flval) { _in0_var = flval; OnPropertyChanged(new PropertyChangedEventArgs("in0_var")); }
            flval = (float)BitConverter.ToSingle(ba, pos);  pos += 4;
            if(_in1_var != flval) { _in1_var = flval; OnPropertyChanged(new PropertyChangedEventArgs("in1_var")); }
            flval = (float)BitConverter.ToSingle(ba, pos);  pos += 4;
            if(_in2_var != flval) { _in2_var = flval; OnPropertyChanged(new PropertyChangedEventArgs("in2_var")); }
            flval = (float)BitConverter.ToSingle(ba, pos);  pos += 4;
            if(_in3_var != flval) { _in3_var = flval; OnPropertyChanged(new PropertyChangedEventArgs("in3_var")); }
            flval = (float)BitConverter.ToSingle(ba, pos);  pos += 4;
            if(_in4_var != flval) { _in4_var = flval; OnPropertyChanged(new PropertyChangedEventArgs("in4_var")); }
            flval = (float)BitConverter.ToSingle(ba, pos);  pos += 4;
            if(_in5_var != flval) { _in5_var = flval; OnPropertyChanged(new PropertyChangedEventArgs("in5_var")); }
            flval = (float)BitConverter.ToSingle(ba, pos);  pos += 4;
            if(_in6_var != flval) { _in6_var = flval; OnPropertyChanged(new PropertyChangedEventArgs("in6_var")); }
            flval = (float)BitConverter.ToSingle(ba, pos);  pos += 4;
            if(_in7_var != flval) { _in7_var = flval; OnPropertyChanged(new PropertyChangedEventArgs("in7_var")); }
            flval = (float)BitConverter.ToSingle(ba, pos);  pos += 4;
            if(_in8_var != flval) { _in8_var = flval; OnPropertyChanged(new PropertyChangedEventArgs("in8_var")); }
            flval = (float)BitConverter.ToSingle(ba, pos);  pos += 4;
            if(_in9_var != flval) { _in9_var = flval; OnPropertyChanged(new PropertyChangedEventArgs("in9_var")); }
            flval = (float)BitConverter.ToSingle(ba, pos);  pos += 4;
            if(_in10_var != flval) { _in10_var = flval; OnPropertyChanged(new PropertyChangedEventArgs("in10_var")); }
            flval = (float)BitConverter.ToSingle(ba, pos);  pos += 4;
            if(_in11_var != flval) { _in11_var = flval; OnPropertyChanged(new PropertyChangedEventArgs("in11_var")); }
            flval = (float)BitConverter.ToSingle(ba, pos);  pos += 4;
            if(_in12_var != flval) { _in12_var = flval; OnPropertyChanged(new PropertyChangedEventArgs("in12_var")); }
            flval = (float)BitConverter.ToSingle(ba, pos);  pos += 4;
            if(_in13_var != flval) { _in13_var = flval; OnPropertyChanged(new PropertyChangedEventArgs("in13_var")); }
            flval = (float)BitConverter.ToSingle(ba, pos);  pos += 4;
            if(_in14_var != flval) { _in14_var = flval; OnPropertyChanged(new PropertyChangedEventArgs("in14_var")); }
            flval = (float)BitConverter.ToSingle(ba, pos);  pos += 4;
            if(_in15_var != flval) { _in15_var = flval; OnPropertyChanged(new PropertyChangedEventArgs("in15_var")); }
            intval = (int)BitConverter.ToInt32(ba, pos);  pos += 4;
            if(_index_var != intval) { _index_var = intval; OnPropertyChanged(new PropertyChangedEventArgs("index_var")); }
        }

        // ============================================
        // get binary block representation for storage 
        // ============================================
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Writes the same 118-byte layout that InitBlockDetails reads, taking values through
            // the public getters, which return the backing fields. BitConverter.GetBytes yields 4
            // bytes for both float and int, which is why each step adds a fixed 4. ba must have
            // room for pos + 118 bytes, otherwise Buffer.BlockCopy throws.
            byte[] data;
            data = BitConverter.GetBytes(default_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
            data = BitConverter.GetBytes(wert_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
            // select_var is an int, so the int overload of GetBytes runs here and writes the Int32
            // bytes that ToInt32 later reads back.
            data = BitConverter.GetBytes(select_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
            data = BitConverter.GetBytes(in0_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
            data = BitConverter.GetBytes(in1_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
            data = BitConverter.GetBytes(in2_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
            data = BitConverter.GetBytes(in3_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
            data = BitConverter.GetBytes(in4_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
            data = BitConverter.GetBytes(in5_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
            data = BitConverter.GetBytes(in6_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
            data = BitConverter.GetBytes(in7_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
            data = BitConverter.GetBytes(in8_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
            data = BitConverter.GetBytes(in9_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
            data = BitConverter.GetBytes(in10_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
            data = BitConverter.GetBytes(in11_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
            data = BitConverter.GetBytes(in12_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
            data = BitConverter.GetBytes(in13_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
            data = BitConverter.GetBytes(in14_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
            data = BitConverter.GetBytes(in15_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
            data = BitConverter.GetBytes(index_var); Buffer.BlockCopy(data, 0, ba, pos, data.Length); pos += 4;
            {
                // The wiring records follow in the same input order as in InitBlockDetails.
                // Swapping two lines here would swap the wiring of those two inputs once the data
                // is read back.
                ba[pos] = Default_Connection.BlockId; pos++;
                ba[pos] = Default_Connection.ValSel; pos++;
ba[pos] = Select_Connection.BlockId; pos++;
                ba[pos] = Select_Connection.ValSel; pos++;
ba[pos] = In0_Connection.BlockId; pos++;
                ba[pos] = In0_Connection.ValSel; pos++;
ba[pos] = In1_Connection.BlockId; pos++;
                ba[pos] = In1_Connection.ValSel; pos++;
ba[pos] = In2_Connection.BlockId; pos++;
                ba[pos] = In2_Connection.ValSel; pos++;
ba[pos] = In3_Connection.BlockId; pos++;
                ba[pos] = In3_Connection.ValSel; pos++;
ba[pos] = In4_Connection.BlockId; pos++;
                ba[pos] = In4_Connection.ValSel; pos++;
ba[pos] = In5_Connection.BlockId; pos++;
                ba[pos] = In5_Connection.ValSel; pos++;
ba[pos] = In6_Connection.BlockId; pos++;
                ba[pos] = In6_Connection.ValSel; pos++;
ba[pos] = In7_Connection.BlockId; pos++;
                ba[pos] = In7_Connection.ValSel; pos++;
ba[pos] = In8_Connection.BlockId; pos++;
                ba[pos] = In8_Connection.ValSel; pos++;
ba[pos] = In9_Connection.BlockId; pos++;
                ba[pos] = In9_Connection.ValSel; pos++;
ba[pos] = In10_Connection.BlockId; pos++;
                ba[pos] = In10_Connection.ValSel; pos++;
ba[pos] = In11_Connection.BlockId; pos++;
                ba[pos] = In11_Connection.ValSel; pos++;
ba[pos] = In12_Connection.BlockId; pos++;
                ba[pos] = In12_Connection.ValSel; pos++;
ba[pos] = In13_Connection.BlockId; pos++;
                ba[pos] = In13_Connection.ValSel; pos++;
ba[pos] = In14_Connection.BlockId; pos++;
                ba[pos] = In14_Connection.ValSel; pos++;
ba[pos] = In15_Connection.BlockId; pos++;
                ba[pos] = In15_Connection.ValSel; pos++;
ba[pos] = Index_Connection.BlockId; pos++;
                ba[pos] = Index_Connection.ValSel; pos++;
            }
        }


        /// <summary>
        /// The *_memaddr fields hold each value's byte offset within the block's 200-byte slot,
        /// from 4 * 17 = 68 for default_var up to 4 * 36 = 144 for index_var. WriteInValaue reads
        /// these fields, while the setters repeat the same products as literals, so an offset must
        /// be changed in both places. Because the fields are public and writable, changing one from
        /// outside affects only WriteInValaue.
        /// </summary>
        public int default_var_memaddr = 4 * 17;
        private float _default_var;
        public float default_var
        {
            get { return _default_var; }
            // All twenty properties follow the same setter pattern. An unchanged value does
            // nothing; otherwise the device is written first, then the field is stored and
            // PropertyChanged is raised. Assigning a value already held never reaches the device.
            set { if (_default_var != value)
                {
                    // With no device or command object the value is only kept locally. For Id 3
                    // the write goes to 3 * 200 + 68 = 668 with length 4. Since Id is a byte, Id *
                    // 200 is at most 51000, and offsets up to 144 keep each block inside its own
                    // slot.
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 4 * 17, 4, BitConverter.GetBytes(value));
                    _default_var = value; OnPropertyChanged(new PropertyChangedEventArgs("default_var"));
                }
            }
        }

        public int wert_var_memaddr = 4 * 18;
        private float _wert_var;
        /// <summary>
        /// The result value, at offset 72. Output 33 reads it, and the setter sends any change to
        /// the device like the inputs do.
        /// </summary>
        public float wert_var
        {
            get { return _wert_var; }
            set { if (_wert_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 4 * 18, 4, BitConverter.GetBytes(value));
                    _wert_var = value; OnPropertyChanged(new PropertyChangedEventArgs("wert_var"));
                }
            }
        }

        public int select_var_memaddr = 4 * 19;
        private int _select_var;
        /// <summary>
        /// select_var sits at offset 76 and is an int. It also backs output 34 through
        /// Select_OutConnection, so that output always shows the current select input.
        /// </summary>
        public int select_var
        {
            get { return _select_var; }
            set { if (_select_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 4 * 19, 4, BitConverter.GetBytes(value));
                    _select_var = value; OnPropertyChanged(new PropertyChangedEventArgs("select_var"));
                }
            }
        }

        public int in0_var_memaddr = 4 * 20;
        private float _in0_var;
        /// <summary>
        /// The sixteen inputs occupy consecutive offsets: input n is at 80 + 4 * n, so in0 is at
        /// 80, in5 at 100 and in15 at 140.
        /// </summary>
        public float in0_var
        {
            get { return _in0_var; }
            set { if (_in0_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 4 * 20, 4, BitConverter.GetBytes(value));
                    _in0_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in0_var"));
                }
            }
        }

        public int in1_var_memaddr = 4 * 21;
        private float _in1_var;
        public float in1_var
        {
            get { return _in1_var; }
            set { if (_in1_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 4 * 21, 4, BitConverter.GetBytes(value));
                    _in1_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in1_var"));
                }
            }
        }

        public int in2_var_memaddr = 4 * 22;
        private float _in2_var;
        public float in2_var
        {
            get { return _in2_var; }
            set { if (_in2_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 4 * 22, 4, BitConverter.GetBytes(value));
                    _in2_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in2_var"));
                }
            }
        }

        public int in3_var_memaddr = 4 * 23;
        private float _in3_var;
        public float in3_var
        {
            get { return _in3_var; }
            set { if (_in3_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 4 * 23, 4, BitConverter.GetBytes(value));
                    _in3_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in3_var"));
                }
            }
        }

        public int in4_var_memaddr = 4 * 24;
        private float _in4_var;
        public float in4_var
        {
            get { return _in4_var; }
            set { if (_in4_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 4 * 24, 4, BitConverter.GetBytes(value));
                    _in4_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in4_var"));
                }
            }
        }

        public int in5_var_memaddr = 4 * 25;
        private float _in5_var;
        public float in5_var
        {
            get { return _in5_var; }
            set { if (_in5_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 4 * 25, 4, BitConverter.GetBytes(value));
                    _in5_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in5_var"));
                }
            }
        }

        public int in6_var_memaddr = 4 * 26;
        private float _in6_var;
        public float in6_var
        {
            get { return _in6_var; }
            set { if (_in6_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 4 * 26, 4, BitConverter.GetBytes(value));
                    _in6_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in6_var"));
                }
            }
        }

        public int in7_var_memaddr = 4 * 27;
        private float _in7_var;
        public float in7_var
        {
            get { return _in7_var; }
            set { if (_in7_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 4 * 27, 4, BitConverter.GetBytes(value));
                    _in7_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in7_var"));
                }
            }
        }

        public int in8_var_memaddr = 4 * 28;
        private float _in8_var;
        public float in8_var
        {
            get { return _in8_var; }
            set { if (_in8_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 4 * 28, 4, BitConverter.GetBytes(value));
                    _in8_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in8_var"));
                }
            }
        }

        public int in9_var_memaddr = 4 * 29;
        private float _in9_var;
        public float in9_var
        {
            get { return _in9_var; }
            set { if (_in9_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 4 * 29, 4, BitConverter.GetBytes(value));
                    _in9_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in9_var"));
                }
            }
        }

        public int in10_var_memaddr = 4 * 30;
        private float _in10_var;
        public float in10_var
        {
            get { return _in10_var; }
            set { if (_in10_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 4 * 30, 4, BitConverter.GetBytes(value));
                    _in10_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in10_var"));
                }
            }
        }

        public int in11_var_memaddr = 4 * 31;
        private float _in11_var;
        public float in11_var
        {
            get { return _in11_var; }
            set { if (_in11_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 4 * 31, 4, BitConverter.GetBytes(value));
                    _in11_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in11_var"));
                }
            }
        }

        public int in12_var_memaddr = 4 * 32;
        private float _in12_var;
        public float in12_var
        {
            get { return _in12_var; }
            set { if (_in12_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 4 * 32, 4, BitConverter.GetBytes(value));
                    _in12_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in12_var"));
                }
            }
        }

        public int in13_var_memaddr = 4 * 33;
        private float _in13_var;
        public float in13_var
        {
            get { return _in13_var; }
            set { if (_in13_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 4 * 33, 4, BitConverter.GetBytes(value));
                    _in13_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in13_var"));
                }
            }
        }

        public int in14_var_memaddr = 4 * 34;
        private float _in14_var;
        public float in14_var
        {
            get { return _in14_var; }
            set { if (_in14_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 4 * 34, 4, BitConverter.GetBytes(value));
                    _in14_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in14_var"));
                }
            }
        }

        public int in15_var_memaddr = 4 * 35;
        private float _in15_var;
        public float in15_var
        {
            get { return _in15_var; }
            set { if (_in15_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 4 * 35, 4, BitConverter.GetBytes(value));
                    _in15_var = value; OnPropertyChanged(new PropertyChangedEventArgs("in15_var"));
                }
            }
        }

        public int index_var_memaddr = 4 * 36;
        private int _index_var;
        /// <summary>
        /// index_var, the second int field, sits at offset 144, the last value of the block.
        /// SetInConValue stores it as an int whichever overload is used.
        /// </summary>
        public int index_var
        {
            get { return _index_var; }
            set { if (_index_var != value)
                {
                    if (Device != null && Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 4 * 36, 4, BitConverter.GetBytes(value));
                    _index_var = value; OnPropertyChanged(new PropertyChangedEventArgs("index_var"));
                }
            }
        }


        /// <summary>
        /// Each input connection's InIndex equals its In_ constant. That number is the valsel the
        /// GetInConValue and SetInConValue switches and GetInLabel use. BindingVar names the
        /// property the connection reads and writes, and BindingConnectionVar names the connection
        /// property itself. Using the const before its declaration is fine because C# constants are
        /// resolved at compile time.
        /// </summary>
        public umsrBlockConnection Default_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0", Desc = "Dieser Wert wird auf den Ausgang übertragen, wenn der select Eingang kleiner als der Indexwert bzw. größer als Indexwert + 16 ist. ", BindingVar = "default_var", BindingConnectionVar = "Default_Connection", InIndex = In_default, IsIn = true,  Label = "default" };
		public const int In_default = 0;
		
		/// <summary>
		/// Select is declared int_type, matching the int select_var it binds to;
		/// GetInConnectionDataTyp reports the same type for valsel 1.
		/// </summary>
		public umsrBlockConnection Select_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type,  DefaultValue = "0", Desc = "Auswahl eines Werts. Der kleinste Index ist entsprechend den Einstellungen am Index-Eingang. ", BindingVar = "select_var", BindingConnectionVar = "Select_Connection", InIndex = In_select, IsIn = true,  Label = "select" };
		public const int In_select = 1;
/// <summary>
/// in0 to in15 take InIndex 2 to 17, so input n has valsel n + 2; for example in9 is valsel 11.
/// Only in0 carries a description text.
/// </summary>
public umsrBlockConnection In0_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0", Desc = "Eingangswerte", BindingVar = "in0_var", BindingConnectionVar = "In0_Connection", InIndex = In_in0, IsIn = true,  Label = "in0" };
		public const int In_in0 = 2;
public umsrBlockConnection In1_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0", Desc = "", BindingVar = "in1_var", BindingConnectionVar = "In1_Connection", InIndex = In_in1, IsIn = true,  Label = "in1" };
		public const int In_in1 = 3;
public umsrBlockConnection In2_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0", Desc = "", BindingVar = "in2_var", BindingConnectionVar = "In2_Connection", InIndex = In_in2, IsIn = true,  Label = "in2" };
		public const int In_in2 = 4;
public umsrBlockConnection In3_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0", Desc = "", BindingVar = "in3_var", BindingConnectionVar = "In3_Connection", InIndex = In_in3, IsIn = true,  Label = "in3" };
		public const int In_in3 = 5;
public umsrBlockConnection In4_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0", Desc = "", BindingVar = "in4_var", BindingConnectionVar = "In4_Connection", InIndex = In_in4, IsIn = true,  Label = "in4" };
		public const int In_in4 = 6;
public umsrBlockConnection In5_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0", Desc = "", BindingVar = "in5_var", BindingConnectionVar = "In5_Connection", InIndex = In_in5, IsIn = true,  Label = "in5" };
		public const int In_in5 = 7;
public umsrBlockConnection In6_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0", Desc = "", BindingVar = "in6_var", BindingConnectionVar = "In6_Connection", InIndex = In_in6, IsIn = true,  Label = "in6" };
		public const int In_in6 = 8;
public umsrBlockConnection In7_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0", Desc = "", BindingVar = "in7_var", BindingConnectionVar = "In7_Connection", InIndex = In_in7, IsIn = true,  Label = "in7" };
		public const int In_in7 = 9;
public umsrBlockConnection In8_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0", Desc = "", BindingVar = "in8_var", BindingConnectionVar = "In8_Connection", InIndex = In_in8, IsIn = true,  Label = "in8" };
		public const int In_in8 = 10;
public umsrBlockConnection In9_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0", Desc = "", BindingVar = "in9_var", BindingConnectionVar = "In9_Connection", InIndex = In_in9, IsIn = true,  Label = "in9" };
		public const int In_in9 = 11;
public umsrBlockConnection In10_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0", Desc = "", BindingVar = "in10_var", BindingConnectionVar = "In10_Connection", InIndex = In_in10, IsIn = true,  Label = "in10" };
		public const int In_in10 = 12;
public umsrBlockConnection In11_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0", Desc = "", BindingVar = "in11_var", BindingConnectionVar = "In11_Connection", InIndex = In_in11, IsIn = true,  Label = "in11" };
		public const int In_in11 = 13;
public umsrBlockConnection In12_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0", Desc = "", BindingVar = "in12_var", BindingConnectionVar = "In12_Connection", InIndex = In_in12, IsIn = true,  Label = "in12" };
		public const int In_in12 = 14;
public umsrBlockConnection In13_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0", Desc = "", BindingVar = "in13_var", BindingConnectionVar = "In13_Connection", InIndex = In_in13, IsIn = true,  Label = "in13" };
		public const int In_in13 = 15;
public umsrBlockConnection In14_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0", Desc = "", BindingVar = "in14_var", BindingConnectionVar = "In14_Connection", InIndex = In_in14, IsIn = true,  Label = "in14" };
		public const int In_in14 = 16;
public umsrBlockConnection In15_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0", Desc = "", BindingVar = "in15_var", BindingConnectionVar = "In15_Connection", InIndex = In_in15, IsIn = true,  Label = "in15" };
		public const int In_in15 = 17;
/// <summary>
/// Index is the last input, valsel 18, and is int-typed like select.
/// </summary>
public umsrBlockConnection Index_Connection { get; set; } = new umsrBlockConnection() { DataType = BlockConnectionDataTyp.int_type,  DefaultValue = "0", Desc = "Bestimmt die Indexnummer des Eingangs in0.", BindingVar = "index_var", BindingConnectionVar = "Index_Connection", InIndex = In_index, IsIn = true,  Label = "index" };
		public const int In_index = 18;
/// <summary>
/// The two outputs use the literal numbers 33 and 34, which is also what GetConValue, GetOutLabel
/// and GetOutConnectionDataTyp switch on. Changing either number means changing all of those
/// switches too.
/// </summary>
public umsrBlockConnection Wert_OutConnection { get; set; } = new umsrBlockConnection() {  DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0", BindingConnectionVar = "Wert_OutConnection", Desc = "Ausgabewert entsprechend der select-Auswahl oder der Defaultwert.", BindingVar = "wert_var", InIndex = 33, IsIn = true, Label = "Wert" };
/// <summary>
/// This output binds to select_var, the same property as Select_Connection, so input and output
/// select always show one value.
/// </summary>
public umsrBlockConnection Select_OutConnection { get; set; } = new umsrBlockConnection() {  DataType = BlockConnectionDataTyp.int_type,  DefaultValue = "0", BindingConnectionVar = "Select_OutConnection", Desc = "Auswahl eines Werts. Der kleinste Index ist entsprechend den Einstellungen am Index-Eingang. ", BindingVar = "select_var", InIndex = 34, IsIn = true, Label = "select" };


        public void InitConnektionLists()
        {
			// Builds fresh arrays each call but reuses the same connection objects, so any
			// settings already made on those objects survive a call to SetDefaults.
			List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
			List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> vlist = new List<umsrInternVarDesc>();
// Inputs are added in In_ constant order, so InConnectionList[i] is the connection whose InIndex
// is i for i from 0 to 18. Any reordering would break that match.
inlist.Add(Default_Connection);
inlist.Add(Select_Connection);
inlist.Add(In0_Connection);
inlist.Add(In1_Connection);
inlist.Add(In2_Connection);
inlist.Add(In3_Connection);
inlist.Add(In4_Connection);
inlist.Add(In5_Connection);
inlist.Add(In6_Connection);
inlist.Add(In7_Connection);
inlist.Add(In8_Connection);
inlist.Add(In9_Connection);
inlist.Add(In10_Connection);
inlist.Add(In11_Connection);
inlist.Add(In12_Connection);
inlist.Add(In13_Connection);
inlist.Add(In14_Connection);
inlist.Add(In15_Connection);
inlist.Add(Index_Connection);
outlist.Add( Wert_OutConnection );outlist.Add( Select_OutConnection );
            // Every input and output here is float_type or int_type, so the numeric counts come to
            // 19 inputs and 2 outputs and both digital counts to 0.
            NumericOutConnectionCount = outlist.Where((umsrBlockConnection b) => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            NumericInConnectionCout = inlist.Where((umsrBlockConnection b) => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            DigitalOutConnectionCount = outlist.Where((umsrBlockConnection b) => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            DigitalInConnectionCount = inlist.Where((umsrBlockConnection b) => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
// Each connection is linked to this block through parentblock, for inputs and outputs alike.
foreach(umsrBlockConnection b in inlist) { b.parentblock = this; }foreach(umsrBlockConnection b in outlist) { b.parentblock = this; }
            InConnectionList = inlist.ToArray();
            OutConnectionList = outlist.ToArray();
            InternVariableList = vlist.ToArray();  //not used for this Block
        }

        /// <summary>
        /// Bool view of an input: any nonzero value reads as true, so 0.001 and -1 both give true.
        /// For an unknown valsel the method returns false and leaves val as it was.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val) { switch (valsel) {
case In_default: val = default_var != 0; return true;
case In_select: val = select_var != 0; return true;
case In_in0: val = in0_var != 0; return true;
case In_in1: val = in1_var != 0; return true;
case In_in2: val = in2_var != 0; return true;
case In_in3: val = in3_var != 0; return true;
case In_in4: val = in4_var != 0; return true;
case In_in5: val = in5_var != 0; return true;
case In_in6: val = in6_var != 0; return true;
case In_in7: val = in7_var != 0; return true;
case In_in8: val = in8_var != 0; return true;
case In_in9: val = in9_var != 0; return true;
case In_in10: val = in10_var != 0; return true;
case In_in11: val = in11_var != 0; return true;
case In_in12: val = in12_var != 0; return true;
case In_in13: val = in13_var != 0; return true;
case In_in14: val = in14_var != 0; return true;
case In_in15: val = in15_var != 0; return true;
case In_index: val = index_var != 0; return true;
 default: return false; } }
        /// <summary>
        /// Int view: float inputs are truncated toward zero, so 2.9 gives 2 and -2.9 gives -2.
        /// select and index pass through unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val) {
            switch (valsel) {
case In_default: val = (int)default_var; return true;
case In_select: val = (int)select_var; return true;
case In_in0: val = (int)in0_var; return true;
case In_in1: val = (int)in1_var; return true;
case In_in2: val = (int)in2_var; return true;
case In_in3: val = (int)in3_var; return true;
case In_in4: val = (int)in4_var; return true;
case In_in5: val = (int)in5_var; return true;
case In_in6: val = (int)in6_var; return true;
case In_in7: val = (int)in7_var; return true;
case In_in8: val = (int)in8_var; return true;
case In_in9: val = (int)in9_var; return true;
case In_in10: val = (int)in10_var; return true;
case In_in11: val = (int)in11_var; return true;
case In_in12: val = (int)in12_var; return true;
case In_in13: val = (int)in13_var; return true;
case In_in14: val = (int)in14_var; return true;
case In_in15: val = (int)in15_var; return true;
case In_index: val = (int)index_var; return true;
                default: return false;
            }
        }
        /// <summary>
        /// Float view: select_var and index_var are converted from int, which is exact only up to
        /// 16777216 in magnitude.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val) {
            switch (valsel) {
case In_default: val = (float)default_var; return true;
case In_select: val = (float)select_var; return true;
case In_in0: val = (float)in0_var; return true;
case In_in1: val = (float)in1_var; return true;
case In_in2: val = (float)in2_var; return true;
case In_in3: val = (float)in3_var; return true;
case In_in4: val = (float)in4_var; return true;
case In_in5: val = (float)in5_var; return true;
case In_in6: val = (float)in6_var; return true;
case In_in7: val = (float)in7_var; return true;
case In_in8: val = (float)in8_var; return true;
case In_in9: val = (float)in9_var; return true;
case In_in10: val = (float)in10_var; return true;
case In_in11: val = (float)in11_var; return true;
case In_in12: val = (float)in12_var; return true;
case In_in13: val = (float)in13_var; return true;
case In_in14: val = (float)in14_var; return true;
case In_in15: val = (float)in15_var; return true;
case In_index: val = (float)index_var; return true;
                default: return false;
            }
        }
        /// <summary>
        /// Double view with no success flag: an unknown valsel returns 0, the same as a real zero,
        /// so callers cannot detect a bad number through this overload.
        /// </summary>
        public override double GetInConValue(int valsel) {
            switch (valsel) {
case In_default: return default_var;
case In_select: return select_var;
case In_in0: return in0_var;
case In_in1: return in1_var;
case In_in2: return in2_var;
case In_in3: return in3_var;
case In_in4: return in4_var;
case In_in5: return in5_var;
case In_in6: return in6_var;
case In_in7: return in7_var;
case In_in8: return in8_var;
case In_in9: return in9_var;
case In_in10: return in10_var;
case In_in11: return in11_var;
case In_in12: return in12_var;
case In_in13: return in13_var;
case In_in14: return in14_var;
case In_in15: return in15_var;
case In_index: return index_var;
                    default: return 0;
            }
        }

        
        
        /// <summary>
        /// Labels for the two outputs, 33 and 34; any other number yields an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)         {
            switch (valsel) {
case 33: return "Wert";
case 34: return "select";
                    default: return "";
            }
        }
        
        /// <summary>
        /// The literal cases 0 to 18 equal the In_ constants and the Label texts of the
        /// connections, and must be kept in step with both.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
case 0: return "default";
case 1: return "select";
case 2: return "in0";
case 3: return "in1";
case 4: return "in2";
case 5: return "in3";
case 6: return "in4";
case 7: return "in5";
case 8: return "in6";
case 9: return "in7";
case 10: return "in8";
case 11: return "in9";
case 12: return "in10";
case 13: return "in11";
case 14: return "in12";
case 15: return "in13";
case 16: return "in14";
case 17: return "in15";
case 18: return "index";
                default: return "";
            }
        }
        /// <summary>
        /// true becomes 1 and false becomes 0. The assignment goes through the property setters, so
        /// a changed value is also sent to the device at once. An unknown valsel is ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val) {
            switch (valsel) {
case In_default: default_var = val ? 1 : 0; break;
case In_select: select_var = val ? 1 : 0; break;
case In_in0: in0_var = val ? 1 : 0; break;
case In_in1: in1_var = val ? 1 : 0; break;
case In_in2: in2_var = val ? 1 : 0; break;
case In_in3: in3_var = val ? 1 : 0; break;
case In_in4: in4_var = val ? 1 : 0; break;
case In_in5: in5_var = val ? 1 : 0; break;
case In_in6: in6_var = val ? 1 : 0; break;
case In_in7: in7_var = val ? 1 : 0; break;
case In_in8: in8_var = val ? 1 : 0; break;
case In_in9: in9_var = val ? 1 : 0; break;
case In_in10: in10_var = val ? 1 : 0; break;
case In_in11: in11_var = val ? 1 : 0; break;
case In_in12: in12_var = val ? 1 : 0; break;
case In_in13: in13_var = val ? 1 : 0; break;
case In_in14: in14_var = val ? 1 : 0; break;
case In_in15: in15_var = val ? 1 : 0; break;
case In_index: index_var = val ? 1 : 0; break;
                default: break;
            }
        }
        /// <summary>
        /// Assigning an int to a float field can round it: 16777217 is stored as 16777216. The
        /// (int) casts here change nothing.
        /// </summary>
        public override void SetInConValue(int valsel, int val) {
            switch (valsel) {
case In_default: default_var = (int)val; break;
case In_select: select_var = (int)val; break;
case In_in0: in0_var = (int)val; break;
case In_in1: in1_var = (int)val; break;
case In_in2: in2_var = (int)val; break;
case In_in3: in3_var = (int)val; break;
case In_in4: in4_var = (int)val; break;
case In_in5: in5_var = (int)val; break;
case In_in6: in6_var = (int)val; break;
case In_in7: in7_var = (int)val; break;
case In_in8: in8_var = (int)val; break;
case In_in9: in9_var = (int)val; break;
case In_in10: in10_var = (int)val; break;
case In_in11: in11_var = (int)val; break;
case In_in12: in12_var = (int)val; break;
case In_in13: in13_var = (int)val; break;
case In_in14: in14_var = (int)val; break;
case In_in15: in15_var = (int)val; break;
case In_index: index_var = (int)val; break;
                default: break;
            }
        }
        /// <summary>
        /// select and index are truncated toward zero: setting 3.7 stores 3, and the float view
        /// then reads back 3.0.
        /// </summary>
        public override void SetInConValue(int valsel, float val) {
            switch (valsel) {
case In_default: default_var = (float)val; break;
case In_select: select_var = (int)val; break;
case In_in0: in0_var = (float)val; break;
case In_in1: in1_var = (float)val; break;
case In_in2: in2_var = (float)val; break;
case In_in3: in3_var = (float)val; break;
case In_in4: in4_var = (float)val; break;
case In_in5: in5_var = (float)val; break;
case In_in6: in6_var = (float)val; break;
case In_in7: in7_var = (float)val; break;
case In_in8: in8_var = (float)val; break;
case In_in9: in9_var = (float)val; break;
case In_in10: in10_var = (float)val; break;
case In_in11: in11_var = (float)val; break;
case In_in12: in12_var = (float)val; break;
case In_in13: in13_var = (float)val; break;
case In_in14: in14_var = (float)val; break;
case In_in15: in15_var = (float)val; break;
case In_index: index_var = (int)val; break;
                default: break;
            }
        }

        /// <summary>
        /// Sends the current value of one input to the device even if it has not changed, unlike
        /// the setters, which only send on a change. It waits up to 1000 ms for DataUpdateLock; if
        /// the lock is not obtained it returns without writing and without telling the caller.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!System.Threading.Monitor.TryEnter(DataUpdateLock, 1000)) return;
            try
            {
                // b stays null for a valsel outside 0 to 18, so nothing is sent, but the finally
                // block still releases the lock.
                byte[] b = null; int addr = 0;
                switch (valsel)
                {
// The offset comes from the memaddr field rather than a literal, so changing that field here
// changes where this method writes.
case In_default: b = BitConverter.GetBytes(default_var); addr = default_var_memaddr; break;
case In_select: b = BitConverter.GetBytes(select_var); addr = select_var_memaddr; break;
case In_in0: b = BitConverter.GetBytes(in0_var); addr = in0_var_memaddr; break;
case In_in1: b = BitConverter.GetBytes(in1_var); addr = in1_var_memaddr; break;
case In_in2: b = BitConverter.GetBytes(in2_var); addr = in2_var_memaddr; break;
case In_in3: b = BitConverter.GetBytes(in3_var); addr = in3_var_memaddr; break;
case In_in4: b = BitConverter.GetBytes(in4_var); addr = in4_var_memaddr; break;
case In_in5: b = BitConverter.GetBytes(in5_var); addr = in5_var_memaddr; break;
case In_in6: b = BitConverter.GetBytes(in6_var); addr = in6_var_memaddr; break;
case In_in7: b = BitConverter.GetBytes(in7_var); addr = in7_var_memaddr; break;
case In_in8: b = BitConverter.GetBytes(in8_var); addr = in8_var_memaddr; break;
case In_in9: b = BitConverter.GetBytes(in9_var); addr = in9_var_memaddr; break;
case In_in10: b = BitConverter.GetBytes(in10_var); addr = in10_var_memaddr; break;
case In_in11: b = BitConverter.GetBytes(in11_var); addr = in11_var_memaddr; break;
case In_in12: b = BitConverter.GetBytes(in12_var); addr = in12_var_memaddr; break;
case In_in13: b = BitConverter.GetBytes(in13_var); addr = in13_var_memaddr; break;
case In_in14: b = BitConverter.GetBytes(in14_var); addr = in14_var_memaddr; break;
case In_in15: b = BitConverter.GetBytes(in15_var); addr = in15_var_memaddr; break;
case In_index: b = BitConverter.GetBytes(index_var); addr = index_var_memaddr; break;
}
                if (b != null && Device != null && Device.commands != null)
                {
                    // For Id 5 and in3 (offset 92) the write goes to 5 * 200 + 92 = 1092 with
                    // b.Length = 4.
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)addr, (uint)b.Length, b);
                }
            }
            finally
            {
                // The lock is released only on the path where TryEnter succeeded, since a failed
                // TryEnter returns before the try block is entered.
                System.Threading.Monitor.Exit(DataUpdateLock);
            }
        }

        /// <summary>
        /// Outputs read as bool: 33 maps to wert_var and 34 to select_var, with any nonzero value
        /// giving true; other numbers return false.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val) { switch (valsel) {
case 33: val = wert_var != 0; return true;
case 34: val = select_var != 0; return true;
default: return false; } }
        /// <summary>
        /// Int view of the outputs: wert_var is truncated toward zero, so 4.8 gives 4.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val) {
            switch (valsel) {
case 33: val = (int)wert_var; return true;
case 34: val = (int)select_var; return true;
                default: return false;
            }
        }
        /// <summary>
        /// Float view of the outputs: select_var is converted from int, so 34 yields a whole
        /// number.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val) { switch (valsel) {
case 33: val = (float)wert_var; return true;
case 34: val = (float)select_var; return true;
default: return false; } }

        /// <summary>
        /// These types must match the DataType of Wert_OutConnection and Select_OutConnection; any
        /// other number gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel) {
            switch (valsel) {
case 33: return BlockConnectionDataTyp.float_type;
case 34: return BlockConnectionDataTyp.int_type;
                default: return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// Case 1 is In_select written as a number. Select and index are int-typed, all other
        /// inputs from 0 to 18 are float, and anything else is No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel) {
            switch (valsel) {
case 1: return BlockConnectionDataTyp.int_type;
case In_index: return BlockConnectionDataTyp.int_type;
case In_default: case In_in0: case In_in1: case In_in2: case In_in3: case In_in4: case In_in5: case In_in6: case In_in7:
case In_in8: case In_in9: case In_in10: case In_in11: case In_in12: case In_in13: case In_in14: case In_in15: return BlockConnectionDataTyp.float_type;
                default: return BlockConnectionDataTyp.No;
            }
        }
		
		        /// <summary>
		        /// wert_var is widened to double and rounded to MetaInfo.Format digits using
		        /// Math.Round's default round-half-to-even, so 2.5 with 0 digits gives 2. ToString
		        /// uses the current culture, so the decimal separator may be a comma. A Format
		        /// outside 0 to 15 makes Math.Round throw ArgumentOutOfRangeException.
		        /// </summary>
		        public override String GetBlockValueText()
        {
            return Math.Round(wert_var, MetaInfo.Format).ToString();
        }
    }
}
