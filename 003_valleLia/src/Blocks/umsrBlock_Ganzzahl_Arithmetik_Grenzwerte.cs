/*
 * Represents one integer limit block: three Int32 inputs x1, min and max, an Int32 output y, and
 * four digital outputs telling whether the minimum or maximum is reached, two of them inverted.
 * Neither y nor the digital state is computed in this class. y comes from the device record via
 * InitBlockDetails and BlockDataDetailsUpdate, and the flags are bits 0 and 1 of the inherited
 * DigiStateOut. GetBlockDetails writes 16 value bytes and 6 connection bytes in the order
 * InitBlockDetails reads them. Setters send a changed value to Id * 200 plus its offset before
 * storing it, and the selector-based overloads expose inputs 0 to 2 and outputs 0, 1, 16, 17 and
 * 35.
 */
#pragma warning disable 108 // new keyword hiding

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Runtime.CompilerServices;
using System.ComponentModel;


namespace valleLia.Blocks
{
    /// <summary>
    /// functions for int values
    /// integer, 32 bit
    /// </summary>
    public class umsrBlock_Ganzzahl_Arithmetik_Grenzwerte : umsrBlock
    {
        #region Konstruktor
        /// <summary>
        /// Builds a block with defaults only; Id is not assigned here.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Grenzwerte(valleLia.umsrSystem.umsrDevice dev)
            : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is set before SetDefaults runs. InitByExtCode runs again after ExtCode is stored,
        /// because the call inside SetDefaults saw the earlier ExtCode.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Grenzwerte(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            this.MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// SetDefaults runs before BlockInit, so anything BlockInit takes from ba overrides the
        /// defaults rather than being overwritten by them. InitByExtCode is repeated afterwards to
        /// see that state.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Grenzwerte(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }
        #endregion //*** Konstruktor 


        #region Eigenschaften 

        #endregion


        #region Defaults und initialisierung
        /// <summary>
        /// set default vals for this block
        /// initialiesieren der Connection-Listen
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the four
            // Int32 values (bytes 60..83). The connection bytes follow it.
            DataLength = (byte)(sizeof(Int32) * 4 + 8);
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            BlockName = "Ganzzahl Arithmetik";
            BlockLabel = "N";
            BlockDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            // BlockCode is shared with the division block and the other integer arithmetic blocks;
            // this FunctionCode is what marks the limit function.
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_GRENZWERTE;
            Name = "Grenzwerte";
            Desc = "Ausgabe von Grenzwerten";
            Label = "limit";

            SymbolFile = @"block_image2/function_int_limit.png";

            ValueVataTyp = 0;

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

            // The connection properties already hold their initialiser objects here, so the arrays
            // built from them refer to the same instances the block keeps.
            InitConnektionLists();
			InitByExtCode();
		}
        /// <summary>
        /// Reads four 4-byte Int32 values (x1, min, max, y) and then three BlockId/ValSel byte
        /// pairs for x1, min and max, moving pos 22 bytes forward. Fields are written directly, so
        /// nothing goes to the device and no PropertyChanged is raised. The order must match
        /// GetBlockDetails.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _x1_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _min_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _max_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _y_var = BitConverter.ToInt32(ba, pos);
            pos += 4;


            // Input connections follow the values in the order x1, min, max, two bytes each.
            X1_Connection.BlockId = ba[pos];
            pos += 1;
            X1_Connection.ValSel = ba[pos];
            pos += 1;
            Min_Connection.BlockId = ba[pos];
            pos += 1;
            Min_Connection.ValSel = ba[pos];
            pos += 1;
            Max_Connection.BlockId = ba[pos];
            pos += 1;
            Max_Connection.ValSel = ba[pos];
            pos += 1;


        }

        #endregion //*** Defaults und initialisierung


        #region Datenakues/Updates

        /// <summary>
        /// Reads only the four values, 16 bytes from pos; connection bytes are not part of a status
        /// update. Each differing value replaces its backing field and raises PropertyChanged under
        /// the property's name. Bypassing the setters keeps the update from being sent back to the
        /// device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32 v = 0;
            v = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_x1_var != v)
            {
                _x1_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
            }

            v = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_min_var != v)
            {
                _min_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("min_var"));
            }

            v = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_max_var != v)
            {
                _max_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("max_var"));
            }

            v = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_y_var != v)
            {
                _y_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }

        }

        #endregion //*** Datenakues/Updates

        #region Blockdatenverarbeitung
        /// <summary>
        /// Sendet/Schreibt die Blockdaten zum Device
        /// </summary>
        /// <param name="id">Index of block</param>
        /// <param name="ba">Buffer to write values into</param>
        /// <param name="pos">hier wird geschrieben</param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            //** Nutxdate false in Bytes wandeln und schreiben 

            Byte[] temp = BitConverter.GetBytes(_x1_var);
            // Writes the same 22-byte layout InitBlockDetails reads, so ba needs that much room
            // from pos. GetBytes uses the machine byte order, matching BitConverter.ToInt32 on the
            // reading side.
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(_min_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(_max_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(_y_var);
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            //** zweite Variable, const Value in IntVal1 Byte 1
            ba[pos] = X1_Connection.BlockId;
            pos += 1;
            ba[pos] = X1_Connection.ValSel;
            pos += 1;
            //** dritte Variable, const Value in IntVal2 Byte 2   
            ba[pos] = Min_Connection.BlockId;
            pos += 1;
            ba[pos] = Min_Connection.ValSel;
            pos += 1;
            //** vierte Variable, const Value in IntVal3 Byte 3   
            ba[pos] = Max_Connection.BlockId;
            pos += 1;
            ba[pos] = Max_Connection.ValSel;
            pos += 1;


        }



        #endregion Blockdatenverarbeitung 



        #region Blockvariablen Eigenschaften (Sollwerte)

        /// <summary>
        /// All four values start at 0, so a fresh block has min = max = 0.
        /// </summary>
        private Int32 _x1_var;
        private Int32 _min_var;
        private Int32 _max_var;
        private Int32 _y_var;
        /// <summary>
        /// These offsets feed WriteInValaue, while the setters below repeat them as literals (68,
        /// 72, 76, 80). With Id 4, for example, x1 sits at 4 * 200 + 68 = 868. Both places must
        /// change together.
        /// </summary>
        public int x1_var_memaddr = 68;
        public int min_var_memaddr = 72;
        public int max_var_memaddr = 76;
        public int y_var_memaddr = 80;

        /// <summary>
        /// An unchanged value returns at once. Otherwise the 4 bytes go to Id * 200 + 68 if a
        /// device with commands exists; then the field is stored and PropertyChanged raised.
        /// Without a device only the local copy changes. Example: with Id 2, x1 is written at 468.
        /// </summary>
        public Int32 x1_var
        {
            get
            {
                return _x1_var;
            }
            set
            {
                if (_x1_var == value)
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200 + 68, 4, BitConverter.GetBytes(value));
                }

                _x1_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
            }
        }

        /// <summary>
        /// Same pattern at offset 72; with Id 2, min goes to 472.
        /// </summary>
        public Int32 min_var
        {
            get
            {
                return _min_var;
            }
            set
            {
                if (_min_var == value)
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200 + 72, 4, BitConverter.GetBytes(value));
                }

                _min_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("min_var"));
            }
        }

        /// <summary>
        /// Same pattern at offset 76; with Id 2, max goes to 476.
        /// </summary>
        public Int32 max_var
        {
            get
            {
                return _max_var;
            }
            set
            {
                if (_max_var == value)
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200 + 76, 4, BitConverter.GetBytes(value));
                }

                _max_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("max_var"));
            }
        }

        /// <summary>
        /// Same pattern at offset 80; with Id 2, y goes to 480. y has no input selector, so
        /// WriteInValaue never sends it.
        /// </summary>
        public Int32 y_var
        {
            get
            {
                return _y_var;
            }
            set
            {
                if (_y_var == value)
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200 + 80, 4, BitConverter.GetBytes(value));
                }

                _y_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }



        #endregion // blockvariablen 

        #region Block Ein/Ausgänge

        /// <summary>
        /// BindingVar and BindingConnectionVar repeat property names as strings, so they must
        /// follow any rename.
        /// </summary>
        public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            Desc = "Eingangswert",
            BindingVar = "x1_var",
            BindingConnectionVar = "X1_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "x1"
        };
        /// <summary>
        /// Input selector 1. Min and max carry no ordering rule in this class; nothing here checks
        /// that min is at most max.
        /// </summary>
        public umsrBlockConnection Min_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            Desc = "Minimum",
            BindingVar = "min_var",
            BindingConnectionVar = "Min_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "min"
        };
        public umsrBlockConnection Max_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            Desc = "Maximum",
            BindingVar = "max_var",
            BindingConnectionVar = "Max_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "max"
        };
        /// <summary>
        /// Output selector 0. In GetConValue it reports bit 0x01 of DigiStateOut.
        /// </summary>
        public umsrBlockConnection Is_Min_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Ist der Minimumwert erreicht.",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Is_Min_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "is min"
        };

        /// <summary>
        /// Output selector 16 reports the inverse of bit 0x01, so it is true exactly when selector
        /// 0 is false.
        /// </summary>
        public umsrBlockConnection NotIs_Min_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "NICHT  Ist der Minimumwert erreicht.",
            IsNot = true,
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "NotIs_Min_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "! is min"
        };
        /// <summary>
        /// Output selector 1 reports bit 0x02 of DigiStateOut; it shares the number 1 with the min
        /// input, and the in and out methods keep the two apart.
        /// </summary>
        public umsrBlockConnection Is_Max_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Ist der Maximumwert erreicht.",
            BindingVar = "DigiStateIOut",
            BindingConnectionVar = "Is_Max_OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "is max"
		};

		/// <summary>
		/// Output selector 17 reports the inverse of bit 0x02.
		/// </summary>
		public umsrBlockConnection NotIs_Max_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "NICHT  Ist der Maximumwert erreicht.",
			IsNot = true,
			BindingVar = "DigiStateIOut",
			BindingConnectionVar = "NotIs_Max_OutConnection",
			CanInSet = true,
			InIndex = 17,
			IsIn = false,
			Label = "! is max"
		};
		/// <summary>
		/// Output selector 35 returns y, the limited value, as an int.
		/// </summary>
		public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = "Ausgabewert innerhalb der Grenzen von Minimum- und Maximumwert.",
            BindingVar = "y_var",
            InIndex = 35,
            IsIn = false,
            Label = "y"
        };


        /// <summary>
        /// Aufbau der Ein/Ausgänge erfolgt automatisch und wird in den jeweiligen Konstruktoren aufgerufen
        /// eine InConnectionList und eine OutConnectionList erstellen. Die werden bei der Blockinitialisierung und -konstruktion 
        /// aufgerufen. Danach ist alles verfügbar und automatisch für Sollwerte und Ausgaben verwendbar.
        /// Jede Blockfunktion soll immer gleiche Ein- und Ausgänge bereitstellen. 
        /// !!! gilt nicht für alle block, müssen für jede Funktion angegeben werden !!!
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> ConList = new List<umsrBlockConnection>();  // for initialisation
            List<umsrBlockConnection> OutConList = new List<umsrBlockConnection>();  // for initialisation
            List<umsrInternVarDesc> InternVarList = new List<umsrInternVarDesc>();  // for initialisation


            ConList.Add(X1_Connection);
            ConList.Add(Min_Connection);
            ConList.Add(Max_Connection);


            #region Aufbau Liste
            OutConList.Add(Is_Min_OutConnection);
            OutConList.Add(NotIs_Min_Connection);
            OutConList.Add(Is_Max_OutConnection);
			OutConList.Add(NotIs_Max_Connection);
			OutConList.Add(Y_OutConnection); 
            #endregion

            // For this block the counts are 1 numeric output (y), 4 digital outputs, 3 numeric
            // inputs and 0 digital inputs.
            NumericOutConnectionCount = OutConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = ConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = OutConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = ConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // Every connection gets this block as parentblock. The lists are then frozen into
            // arrays, so a connection added later appears only after this method runs again.
            // InternVariableList stays empty.
            foreach (umsrBlockConnection con in ConList)
            {
                con.parentblock = this;
            }


            foreach (umsrBlockConnection con in OutConList)
            {
                con.parentblock = this;
            }


            InConnectionList = ConList.ToArray();
            OutConnectionList = OutConList.ToArray();
            InternVariableList = InternVarList.ToArray();
        }
        #endregion Block Ein/Ausgänge

	        #region Blockspezifisch

        #region Eingänge
        /// <summary>
        /// Die Eingänge sind die Variablen, die auch Symbole im Interface liegen haben. Sind sie nicht verbunden, 
        /// liegen der Symboleingang im Interface, der Wert wird geschrieben.
        /// Idx = 0 ist der häufig ausgewertete Wert, der bei Mehrfach-Anschlüssen einfach an den Block kommt
        /// </summary>
        /// <param name="valsel"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool GetInConValue(int valsel, ref bool val)
        {

            // A nonzero value reads as true; for example, min = -3 gives true. Selectors above 2
            // return false and leave val unchanged.
            switch (valsel)
            {
                case 0:
                    val = (x1_var == 0) ? false : true;
                    return true;
                case 1:
                    val = (min_var == 0) ? false : true;
                    return true;
                case 2:
                    val = (max_var == 0) ? false : true;
                    return true;
                default:
                    return false;
            }
        }
        public override bool GetInConValue(int valsel, ref Int32 val)
        {

            switch (valsel)
            {
                case 0:
                    val = x1_var;
                    return true;
                case 1:
                    val = min_var;
                    return true;
                case 2:
                    val = max_var;
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// The int-to-float conversion is exact only up to 16777216 in magnitude; larger values are
        /// rounded.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {

            switch (valsel)
            {
                case 0:
                    val = x1_var;
                    return true;
                case 1:
                    val = min_var;
                    return true;
                case 2:
                    val = max_var;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Unknown selectors return 0, which looks the same as an input that is really 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {

            switch (valsel)
            {
                case 0:
                    return x1_var;
                case 1:
                    return min_var;
                case 2:
                    return max_var;
                default:
                    return 0;
            }
        }

		/// <summary>
		/// Output labels are keyed by output selectors, so 0 and 1 here mean the min and max flags,
		/// not the x1 and min inputs.
		/// </summary>
		public override string GetOutLabel(int valsel)
        {
			switch (valsel)
			{
				case 0:
					return "is min";
				case 16:
					return "!is min";
				case 1:
					return "is max";
				case 17:
					return "!is max";
				case 35:
					return "y";
				default:
					return "";
			}
		}

		public override string GetInLabel(int valsel)
		{

			switch (valsel)
			{
				case 0:
					return "x1";
				case 1:
					return "min";
				case 2:
					return "max";
				default:
					return "";
			}
		}

		/// <summary>
		/// true becomes 1 and false becomes 0. Assignment uses the setters, so a change is also
		/// sent to the device. Selectors above 2 are ignored.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
        {

            switch (valsel)
            {
                case 0:
                    this.x1_var = (val) ? 1 : 0;
                    break;
                case 1:
                    this.min_var = (val) ? 1 : 0;
                    break;
                case 2:
                    this.max_var = (val) ? 1 : 0;
                    break;
            }
        }

        /// <summary>
        /// Goes through the setters as well, so setting min to its current value sends nothing.
        /// </summary>
        public override void SetInConValue(int valsel, Int32 val)
        {

            switch (valsel)
            {
                case 0:
                    this.x1_var = val;
                    break;
                case 1:
                    this.min_var = val;
                    break;
                case 2:
                    this.max_var = val;
                    break;
            }
        }

        /// <summary>
        /// The cast truncates toward zero: 7.8 gives 7 and -7.8 gives -7.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {

            switch (valsel)
            {
                case 0:
                    this.x1_var = (Int32)val;
                    break;
                case 1:
                    this.min_var = (Int32)val;
                    break;
                case 2:
                    this.max_var = (Int32)val;
                    break;
            }
        }


        /// <summary>
        /// Sends the current x1, min or max under the shared DataUpdateLock. If the lock cannot be
        /// taken within 1000 ms, the call returns without sending. Other selectors leave ba null
        /// and send nothing. The finally block releases the lock on every path.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
            {
                return;
            }


            try
            {
                byte[] ba = null;
                int index = 0;
                switch (valsel)
                {
                    case 0:
                        ba = BitConverter.GetBytes(x1_var);
                        index = x1_var_memaddr;
                        break;
                    case 1:
                        ba = BitConverter.GetBytes(min_var);
                        index = min_var_memaddr;
                        break;
                    case 2:
                        ba = BitConverter.GetBytes(max_var);
                        index = max_var_memaddr;
                        break;

                }
                if (ba != null)
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200 + (uint)index, (uint)ba.Length, ba);
                return;
            }
            finally
            {
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }

        }
        #endregion



        #region Ausgänge
        /// <summary>
        /// Flags come from DigiStateOut: bit 0x01 for min, bit 0x02 for max, and 16 and 17
        /// inverted. With DigiStateOut = 0x02, selector 0 gives false, 16 true, 1 true and 17
        /// false. Other bits are ignored. Output 35 is true when y is nonzero.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((this.DigiStateOut & (byte)0x1) == 0) ? false : true;
                    return true;
                case 16:
                    val = ((this.DigiStateOut & (byte)0x1) != 0) ? false : true;
					return true;
				case 1:
                    val = ((this.DigiStateOut & (byte)0x02) == 0) ? false : true;
                    return true;
				case 17:
					val = ((this.DigiStateOut & (byte)0x02) != 0) ? false : true;
					return true;
				case 35:
                    val = (y_var == 0) ? false : true;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Same bit mapping as the bool overload, giving 1 or 0; with DigiStateOut = 0x01, selector
        /// 0 gives 1 and 16 gives 0. Selector 35 returns y unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref Int32 val)
        {

            switch (valsel)
            {
                case 0:
                    val = ((this.DigiStateOut & (byte)0x1) == 0) ? 0 : 1;
                    return true;
                case 16:
                    val = ((this.DigiStateOut & (byte)0x1) != 0) ? 0 : 1;
                    return true;
                case 1:
                    val = ((this.DigiStateOut & (byte)0x02) == 0) ? 0 : 1;
                    return true;
                case 17:
                    val = ((this.DigiStateOut & (byte)0x02) != 0) ? 0 : 1;
                    return true;
                case 35:
                    val = y_var;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// The flags become 0 or 1; y is converted to float, which is exact only up to 16777216 in
        /// magnitude.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {

            switch (valsel)
            {
                case 0:
                    val = ((this.DigiStateOut & (byte)0x1) == 0) ? 0 : 1;
                    return true;
                case 16:
                    val = ((this.DigiStateOut & (byte)0x1) != 0) ? 0 : 1;
                    return true;
                case 1:
                    val = ((this.DigiStateOut & (byte)0x02) == 0) ? 0 : 1;
                    return true;
                case 17:
                    val = ((this.DigiStateOut & (byte)0x02) != 0) ? 0 : 1;
                    return true;
                case 35:
                    val = y_var;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The four flag selectors are digital, 35 is int and anything else is No.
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
				case 35:
					return BlockConnectionDataTyp.int_type;
				default:
					return BlockConnectionDataTyp.No;
			}
		}

		/// <summary>
		/// Inputs 0 to 2 are int; any other selector, including negative ones, gives No.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			if (valsel >= 0 && valsel <= 2) return BlockConnectionDataTyp.int_type;
			return BlockConnectionDataTyp.No;
		}


		/// <summary>
		/// Shows the last y received or set, not a value derived here from x1, min and max.
		/// </summary>
		public override string GetBlockValueText()
        {
            return y_var.ToString();
        }

        #endregion

        #endregion
    }
}
