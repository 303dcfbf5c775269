/*
 * Models a logging block with one digital save input, one integer time input and five float value
 * inputs, and no outputs. InitBlockDetails loads a block image: six 4-byte values, then a
 * BlockId/ValSel byte pair for each input in InIndex order. GetBlockDetails writes back that same
 * layout. During polling, BlockDataDetailsUpdate refreshes only the six values and raises change
 * notifications. The public properties and WriteInValaue push values to the device at Id * 200
 * plus a per-value offset. The GetInConValue and SetInConValue overloads map valsel 0 to 6 onto
 * these inputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows;
using System.Threading;
using valleLia.Config;

namespace valleLia.Blocks
{
    // BlockCode = UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
    // FunctionCode =   UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__DB_LOGGER;

    public class umsrBlock_Logggen_Und_Kommunikation__DB_Logger : umsrBlock
    {
        /// <summary>
        /// Local copies of the device values. InitBlockDetails and BlockDataDetailsUpdate assign
        /// them directly, so those paths never send anything to the device; only the property
        /// setters write through.
        /// </summary>
        private int _time_var;
        private float _in1_var;
        private float _in2_var;
        private float _in3_var;
        private float _in4_var;
        private float _in5_var;

        /// <summary>
        /// Rising-edge digital input stored in bit 0 of DigiStateIn. Its InIndex 0 matches valsel 0
        /// in every switch below.
        /// </summary>
        public umsrBlockConnection Save_Connection { get; set; } =
                new umsrBlockConnection()
                {
                    DataType = BlockConnectionDataTyp.dig_type,
                    DefaultValue = "0",
                    Desc = "Daten werden bei einer steigenden Flanke gespeichert",
                    RisingEdgeIn = true,
                    BindingVar = "DigiStateIn_Bit0",
                    BindingConnectionVar = "Save_Connection",
                    InIndex = 0,
                    IsIn = true,
                    Label = "save"
                };

        /// <summary>
        /// Integer input at InIndex 1, backed by time_var.
        /// </summary>
        public umsrBlockConnection Time_Connection { get; set; } =
                new umsrBlockConnection()
                {
                    DataType = BlockConnectionDataTyp.int_type,
                    DefaultValue = "0",
                    Desc = "Eine Schaltzeit nach der gespeichert werden soll. ",
                    BindingVar = "time_var",
                    BindingConnectionVar = "Time_Connection",
                    InIndex = 1,
                    IsIn = true,
                    Label = "time"
                };

        /// <summary>
        /// In1 to In5 occupy InIndex 2 to 6 and are backed by in1_var to in5_var.
        /// </summary>
        public umsrBlockConnection In1_Connection { get; set; } =
                new umsrBlockConnection()
                {
                    DataType = BlockConnectionDataTyp.float_type,
                    DefaultValue = "0",
                    Desc = "Wert1 (nur verbundene Eingänge werden gespeichert)",
                    BindingVar = "in1_var",
                    BindingConnectionVar = "In1_Connection",
                    InIndex = 2,
                    IsIn = true,
                    Label = "In1"
                };

        public umsrBlockConnection In2_Connection { get; set; } =
                new umsrBlockConnection()
                {
                    DataType = BlockConnectionDataTyp.float_type,
                    DefaultValue = "0",
                    Desc = "Wert2 (nur verbundene Eingänge werden gespeichert)",
                    BindingVar = "in2_var",
                    BindingConnectionVar = "In2_Connection",
                    InIndex = 3,
                    IsIn = true,
                    Label = "In2"
                };

        public umsrBlockConnection In3_Connection { get; set; } =
                new umsrBlockConnection()
                {
                    DataType = BlockConnectionDataTyp.float_type,
                    DefaultValue = "0",
                    Desc = "Wert3 (nur verbundene Eingänge werden gespeichert)",
                    BindingVar = "in3_var",
                    BindingConnectionVar = "In3_Connection",
                    InIndex = 4,
                    IsIn = true,
                    Label = "In3"
                };

        public umsrBlockConnection In4_Connection { get; set; } =
                new umsrBlockConnection()
                {
                    DataType = BlockConnectionDataTyp.float_type,
                    DefaultValue = "0",
                    Desc = "Wert4 (nur verbundene Eingänge werden gespeichert)",
                    BindingVar = "in4_var",
                    BindingConnectionVar = "In4_Connection",
                    InIndex = 5,
                    IsIn = true,
                    Label = "In4"
                };

        public umsrBlockConnection In5_Connection { get; set; } =
                new umsrBlockConnection()
                {
                    DataType = BlockConnectionDataTyp.float_type,
                    DefaultValue = "0",
                    Desc = "Wert5 (nur verbundene Eingänge werden gespeichert)",
                    BindingVar = "in5_var",
                    BindingConnectionVar = "In5_Connection",
                    InIndex = 6,
                    IsIn = true,
                    Label = "In5"
                };

        /// <summary>
        /// Byte offsets of each value inside the block's config area, spaced 4 apart because every
        /// value takes 4 bytes. WriteInValaue adds them to Id * 200; for example, Id 3 and In2 give
        /// 600 + 76 = 676. The property setters use the same numbers as literals, so a change here
        /// must also be made there.
        /// </summary>
        public int time_var_memaddr = 68;

        public int in1_var_memaddr = 72;

        public int in2_var_memaddr = 76;

        public int in3_var_memaddr = 80;

        public int in4_var_memaddr = 84;

        public int in5_var_memaddr = 88;
 

        /// <summary>
        /// Builds a block from defaults only; Id and ExtCode keep whatever the base class and
        /// SetDefaults leave.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__DB_Logger(umsrSystem.umsrDevice dev) : base(dev)
        {
            
            SetDefaults();
           
        }

        /// <summary>
        /// SetDefaults already ran InitByExtCode with the previous ExtCode, so it is run again
        /// after the new ExtCode is stored.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__DB_Logger(umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// Defaults are set before BlockInit applies ba, so anything ba does not set keeps its
        /// default value. InitByExtCode then runs on the loaded state.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__DB_Logger(umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        public void SetDefaults()
        {

            // Number of block-specific bytes.
            DataLength = 32;

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            BlockName = "Loggen / Kommunikation ";
            BlockLabel = "dat";
            BlockDesc = "Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen";

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__DB_LOGGER;
            Name = "DB Logger";
            Desc = "Daten werden in einer SQL Datenbank gespeichert.\nNur verbundene Eingänge werden gespeichert.  \n(In dieser Version nicht vorhanden!)";
            Label = "dbLog";

            SymbolFile = "block_image2/il_sql.png";

            ValueVataTyp = 0x3E; // 0b0011 1110      bool, int, float, unten links


            MetaInfo.Format = 3;    // 2 Zeilen, 1 Blockzusatztinfo
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;   // kein Bild verfügbar, stattdessen folgende 3 Zeilen
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;

            // Zeroing DigiStateIn makes the save input start low, so the first rising edge comes
            // from a real transition.
            Param = 0;
            DigiStateIn = 0;

            // The connection arrays must exist before InitByExtCode runs and before any loader
            // assigns BlockId or ValSel on the connection objects.
            InitConnektionLists();

            InitByExtCode();
        }

        /// <summary>
        /// Reads 38 bytes starting at pos: an int and five floats (24 bytes), then seven
        /// BlockId/ValSel pairs (14 bytes). It advances pos past them for the caller. BitConverter
        /// uses the machine's byte order, and ba must hold at least pos + 38 bytes or the reads
        /// throw.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _in1_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _in2_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _in3_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _in4_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _in5_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            // The pairs follow InIndex order, from Save (0) to In5 (6), the same order
            // GetBlockDetails writes.
            Save_Connection.BlockId = ba[pos];
            pos++;
            Save_Connection.ValSel = ba[pos];
            pos++;
            Time_Connection.BlockId = ba[pos];
            pos++;
            Time_Connection.ValSel = ba[pos];
            pos++;
            In1_Connection.BlockId = ba[pos];
            pos++;
            In1_Connection.ValSel = ba[pos];
            pos++;
            In2_Connection.BlockId = ba[pos];
            pos++;
            In2_Connection.ValSel = ba[pos];
            pos++;
            In3_Connection.BlockId = ba[pos];
            pos++;
            In3_Connection.ValSel = ba[pos];
            pos++;
            In4_Connection.BlockId = ba[pos];
            pos++;
            In4_Connection.ValSel = ba[pos];
            pos++;
            In5_Connection.BlockId = ba[pos];
            pos++;
            In5_Connection.ValSel = ba[pos];
            pos++;
        }



        // DataRequest - loop
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int newval = 0;
            float newfval = 0.0f;
            newval = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_time_var != newval)
            {
                _time_var = newval;
                OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
            }
            newfval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // Float inequality is exact. A NaN read from the device compares unequal to itself, so
            // it raises a notification on every poll.
            if (_in1_var != newfval)
            {
                _in1_var = newfval;
                OnPropertyChanged(new PropertyChangedEventArgs("in1_var"));
            }
            newfval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_in2_var != newfval)
            {
                _in2_var = newfval;
                OnPropertyChanged(new PropertyChangedEventArgs("in2_var"));
            }
            newfval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_in3_var != newfval)
            {
                _in3_var = newfval;
                OnPropertyChanged(new PropertyChangedEventArgs("in3_var"));
            }
            newfval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_in4_var != newfval)
            {
                _in4_var = newfval;
                OnPropertyChanged(new PropertyChangedEventArgs("in4_var"));
            }
            newfval = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_in5_var != newfval)
            {
                _in5_var = newfval;
                OnPropertyChanged(new PropertyChangedEventArgs("in5_var"));
            }
           
        }




        /// <summary>
        /// Inverse of InitBlockDetails: writes the same 38-byte layout at pos and advances pos.
        /// Each GetBytes call on an int or float yields 4 bytes, which matches the fixed pos += 4.
        /// The caller must size ba to fit.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] baResult = BitConverter.GetBytes(time_var);
            Buffer.BlockCopy(baResult, 0, ba, pos, baResult.Length);
            pos += 4;

            baResult = BitConverter.GetBytes(in1_var);
            Buffer.BlockCopy(baResult, 0, ba, pos, baResult.Length);
            pos += 4;

            baResult = BitConverter.GetBytes(in2_var);
            Buffer.BlockCopy(baResult, 0, ba, pos, baResult.Length);
            pos += 4;

            baResult = BitConverter.GetBytes(in3_var);
            Buffer.BlockCopy(baResult, 0, ba, pos, baResult.Length);
            pos += 4;

            baResult = BitConverter.GetBytes(in4_var);
            Buffer.BlockCopy(baResult, 0, ba, pos, baResult.Length);
            pos += 4;

            baResult = BitConverter.GetBytes(in5_var);
            Buffer.BlockCopy(baResult, 0, ba, pos, baResult.Length);
            pos += 4;


            ba[pos] = Save_Connection.BlockId;   // Anschluss idx 0 
            pos++;
            ba[pos] = Save_Connection.ValSel;
            pos++;
            ba[pos] = Time_Connection.BlockId;   // Anschluss idx 1 
            pos++;
            ba[pos] = Time_Connection.ValSel;
            pos++;
            ba[pos] = In1_Connection.BlockId;   // Anschluss idx 2 
            pos++;
            ba[pos] = In1_Connection.ValSel;
            pos++;
            ba[pos] = In2_Connection.BlockId;   // Anschluss idx 3 
            pos++;
            ba[pos] = In2_Connection.ValSel;
            pos++;
            ba[pos] = In3_Connection.BlockId;   // Anschluss idx 4 
            pos++;
            ba[pos] = In3_Connection.ValSel;
            pos++;
            ba[pos] = In4_Connection.BlockId;   // Anschluss idx 5 
            pos++;
            ba[pos] = In4_Connection.ValSel;
            pos++;
            ba[pos] = In5_Connection.BlockId;   // Anschluss idx 6 
            pos++;
            ba[pos] = In5_Connection.ValSel;
            pos++;
        }


       

        


        /// propertys

        public int time_var
        {
            get
            {
                return _time_var;
            }

            set
            {
                // An unchanged value returns early, so no redundant device write and no
                // notification happen.
                if (_time_var == value)
                    return;

                // Without a Device or commands object, the value changes only locally. With one,
                // the device is written before the local field, at Id * 200 + 68; for example, Id
                // 2 gives 468.
                if (Device != null)
                {
                    if (Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 68), 4, BitConverter.GetBytes(value));
                }
                _time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
            }
        }

        public float in1_var
        {
            get
            {
                return _in1_var;
            }

            set
            {
                // The same write-through pattern as time_var, using offset 72. The offsets for In2
                // to In5 are 76, 80, 84 and 88.
                if (_in1_var == value)
                    return;

                if (Device != null)
                {
                    if (Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 72), 4, BitConverter.GetBytes(value));
                }
                _in1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("in1_var"));
            }
        }

        public float in2_var
        {
            get
            {
                return _in2_var;
            }

            set
            {
                if (_in2_var == value)
                    return;

                if (Device != null)
                {
                    if (Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 76), 4, BitConverter.GetBytes(value));
                }
                _in2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("in2_var"));
            }
        }

        public float in3_var
        {
            get
            {
                return _in3_var;
            }

            set
            {
                if (_in3_var == value)
                    return;

                if (Device != null)
                {
                    if (Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 80), 4, BitConverter.GetBytes(value));
                }
                _in3_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("in3_var"));
            }
        }

        public float in4_var
        {
            get
            {
                return _in4_var;
            }

            set
            {
                if (_in4_var == value)
                    return;

                if (Device != null)
                {
                    if (Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 84), 4, BitConverter.GetBytes(value));
                }
                _in4_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("in4_var"));
            }
        }

        public float in5_var
        {
            get
            {
                return _in5_var;
            }

            set
            {
                if (_in5_var == value)
                    return;

                if (Device != null)
                {
                    if (Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 88), 4, BitConverter.GetBytes(value));
                }
                _in5_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("in5_var"));
            }
        }


        /// <summary>
        /// Registers the seven inputs in InIndex order and gives each one a back reference to this
        /// block. The output list stays empty, and there are no internal variables.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inCon = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outCon = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> intVarDesc = new List<umsrInternVarDesc>();



            inCon.Add(Save_Connection);
            inCon.Add(Time_Connection);
            inCon.Add(In1_Connection);
            inCon.Add(In2_Connection);
            inCon.Add(In3_Connection);
            inCon.Add(In4_Connection);
            inCon.Add(In5_Connection);
         
           
            // With the inputs above, the counts come to 0 numeric outputs, 6 numeric inputs (time
            // plus In1 to In5), 0 digital outputs and 1 digital input.
            NumericOutConnectionCount = outCon.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inCon.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outCon.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inCon.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            foreach (umsrBlockConnection con in inCon)
            {
                con.parentblock = this;
            }
            foreach (umsrBlockConnection con in outCon)
            {
                con.parentblock = this;
            }

            InConnectionList = inCon.ToArray();
            OutConnectionList = outCon.ToArray();
            InternVariableList = intVarDesc.ToArray();
            

        }




        /// <summary>
        /// Any nonzero value reads as true; for the save input, only bit 0 of DigiStateIn is
        /// tested. An unknown valsel returns false and leaves val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: // Save_Connection
                    val = (DigiStateIn & 0x01) != 0;
                    return true;
                case 1: // Time_Connection
                    val = (time_var == 0) ? false : true;
                    return true;
                case 2: // In1
                    val = (in1_var == 0.0f) ? false : true;
                    return true;
                case 3: // In2
                    val = (in2_var == 0.0f) ? false : true;
                    return true;
                case 4: // In3
                    val = (in3_var == 0.0f) ? false : true;
                    return true;
                case 5: // In4
                    val = (in4_var == 0.0f) ? false : true;
                    return true;
                case 6: // In5
                    val = (in5_var == 0.0f) ? false : true;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Casting a float to int truncates toward zero, so 2.7 gives 2 and -2.7 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: // Save_Connection
                    val = ((DigiStateIn & 0x01) == 0) ? 0 : 1;
                    return true;
                case 1: // Time_Connection
                    val = time_var;
                    return true;
                case 2: // In1
                    val = (int)(in1_var);
                    return true;
                case 3: // In2
                    val = (int)(in2_var);
                    return true;
                case 4: // In3
                    val = (int)(in3_var);
                    return true;
                case 5: // In4
                    val = (int)(in4_var);
                    return true;
                case 6: // In5
                    val = (int)(in5_var);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// time_var is widened to float; integers above 16777216 (2^24) can lose precision.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: // Save_Connection
                    val = ((DigiStateIn & 0x01) == 0) ? 0.0f : 1.0f;
                    return true;
                case 1: // Time_Connection
                    val = time_var;
                    return true;
                case 2: // In1
                    val = (float)(in1_var);
                    return true;
                case 3: // In2
                    val = (float)(in2_var);
                    return true;
                case 4: // In3
                    val = (float)(in3_var);
                    return true;
                case 5: // In4
                    val = (float)(in4_var);
                    return true;
                case 6: // In5
                    val = (float)(in5_var);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// An unknown valsel returns 0.0, which cannot be told apart from a real zero input.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: // Save_Connection
                    return ((DigiStateIn & 0x01) == 0) ? 0.0 : 1.0;
                case 1: // Time_Connection
                    return time_var;
                case 2: // In1
                    return (double)(in1_var);
                case 3: // In2
                    return (double)(in2_var);
                case 4: // In3
                    return (double)(in3_var);
                case 5: // In4
                    return (double)(in4_var);
                case 6: // In5
                    return (double)(in5_var);
                default:
                    return 0.0;
            }
        }


        /// <summary>
        /// The block has no outputs, so every label is empty.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            
            return "";
        }

        /// <summary>
        /// These strings match the Label values of the connection objects.
        /// </summary>
        public override string GetInLabel(int valsel)
        {

            switch (valsel)
            {
                case 0: // Save_Connection
                    return "save";
                case 1: // Time_Connection
                    return "time";
                case 2: // In1
                    return "In1";
                case 3: // In2
                    return "In2";
                case 4: // In3
                    return "In3";
                case 5: // In4
                    return "In4";
                case 6: // In5
                    return "In5";

                default:
                    return "";
            }
        }

        /// <summary>
        /// The save case changes only bit 0 of DigiStateIn locally; masking with 0xfffe keeps bits
        /// 1 to 15. The other cases go through the property setters, so each change is written to
        /// the device at once.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {

            switch (valsel)
            {
                case 0: // Save_Connection
                    if (val)
                        DigiStateIn |= 0x01;
                    else
                        DigiStateIn &= 0xfffe;
                    break;
                case 1: // Time_Connection
                    time_var = (val) ? 1 : 0;
                    break;
                case 2: // In1
                    in1_var = (val) ? 1 : 0;
                    break;
                case 3: // In2
                    in2_var = (val) ? 1 : 0;
                    break;
                case 4: // In3
                    in3_var = (val) ? 1 : 0;
                    break;
                case 5: // In4
                    in4_var = (val) ? 1 : 0;
                    break;
                case 6: // In5
                    in5_var = (val) ? 1 : 0;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Any nonzero int sets the save bit.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0: // Save_Connection
                    if (val != 0)
                        DigiStateIn |= 0x01;
                    else
                        DigiStateIn &= 0xfffe;
                    break;
                case 1: // Time_Connection
                    time_var = val;
                    break;
                case 2: // In1
                    in1_var = (float)val;
                    break;
                case 3: // In2
                    in2_var = (float)val;
                    break;
                case 4: // In3
                    in3_var = (float)val;
                    break;
                case 5: // In4
                    in4_var = (float)val;
                    break;
                case 6: // In5
                    in5_var = (float)val;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// A float routed to time_var is truncated, so 3.9 stores 3.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: // Save_Connection
                    if (val != 0.0)
                        DigiStateIn |= 0x01;
                    else
                        DigiStateIn &= 0xfffe;
                    break;
                case 1: // Time_Connection
                    time_var = (int)val;
                    break;
                case 2: // In1
                    in1_var = (float)val;
                    break;
                case 3: // In2
                    in2_var = (float)val;
                    break;
                case 4: // In3
                    in3_var = (float)val;
                    break;
                case 5: // In4
                    in4_var = (float)val;
                    break;
                case 6: // In5
                    in5_var = (float)val;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Waits up to 1000 ms for DataUpdateLock and returns without writing if the lock is not
        /// obtained. The save input sends DigiStateIn at DigiStateInAddrOffset; the others send 4
        /// bytes at their memaddr. Because ba.Length is passed, the write size follows the value's
        /// type. An unknown valsel leaves ba null, so nothing is sent.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(DataUpdateLock, 1000))
                return;
            try
            {
                byte[] ba = null;
                int memaddr = 0;

                switch (valsel)
                {
                    case 0: // Save_Connection
                        ba = BitConverter.GetBytes(DigiStateIn);
                        memaddr = DigiStateInAddrOffset;
                        break;
                    case 1: // Time_Connection
                        ba = BitConverter.GetBytes(time_var);
                        memaddr = time_var_memaddr;
                        break;
                    case 2: // In1
                        ba = BitConverter.GetBytes(in1_var);
                        memaddr = in1_var_memaddr;
                        break;
                    case 3: // In2
                        ba = BitConverter.GetBytes(in2_var);
                        memaddr = in2_var_memaddr;
                        break;
                    case 4: // In3
                        ba = BitConverter.GetBytes(in3_var);
                        memaddr = in3_var_memaddr;
                        break;
                    case 5: // In4
                        ba = BitConverter.GetBytes(in4_var);
                        memaddr = in4_var_memaddr;
                        break;
                    case 6: // In5
                        ba = BitConverter.GetBytes(in5_var);
                        memaddr = in5_var_memaddr;
                        break;
                    default:
                        break;
                }


                if (ba != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + memaddr), (uint)ba.Length, ba);
                
            }
            finally
            {
                // The finally block releases the lock even when the device call throws.
                Monitor.Exit(DataUpdateLock);
            }
        }

        /// <summary>
        /// The block has no outputs, so every output read reports failure.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
           
            return false;
        }

        public override bool GetConValue(int valsel, ref int val)
        {
           
            return false;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            return false;
        }

        /// <summary>
        /// No outputs exist, so every output index reports the type No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            return BlockConnectionDataTyp.No;
        }
        /// <summary>
        /// Besides valsel 0, valsel 16 is also reported as digital. Indexes outside the listed
        /// cases report No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: // Save_Connection
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 1: // Time_Connection
                    return BlockConnectionDataTyp.int_type;
                case 2: // In1
                case 3: // In2
                case 4: // In3
                case 5: // In4
                case 6: // In5
                    return BlockConnectionDataTyp.float_type;

                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Shows only In1, for example "In1\n2.5", using the current culture's number format.
        /// </summary>
        public override string GetBlockParamText()
        {

              return "In1" + "\n" + in1_var.ToString();
        }
    
        
     
    }
}
