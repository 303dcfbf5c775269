/*
 * Represents one integer division block: two Int32 inputs, dividend x1 and divisor x2, and one
 * Int32 output y for the quotient. The quotient is not calculated in this class. Like the inputs,
 * y arrives from the device's byte record through InitBlockDetails and BlockDataDetailsUpdate.
 * GetBlockDetails writes the same 12 value bytes and 4 connection bytes back, in the same order.
 * Each property setter sends a changed value to the device at Id * 200 plus that value's offset
 * before storing it and raising PropertyChanged. The selector overloads map 0 and 1 to the inputs
 * and 34 to the output, so other blocks can read and drive them.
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
    public class umsrBlock_Ganzzahl_Arithmetik_Division : umsrBlock
    {
        #region Konstruktor
        /// <summary>
        /// Builds a block with defaults only; Id is not assigned here.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Division(valleLia.umsrSystem.umsrDevice dev)
            : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is assigned before SetDefaults runs. InitByExtCode is called a second time after
        /// ExtCode is stored, because the call inside SetDefaults still saw the earlier ExtCode.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Division(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0)
            : base(dev)
        {
            Id = id;
            SetDefaults();
            this.MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        /// <summary>
        /// SetDefaults runs before BlockInit, so anything BlockInit takes from ba overrides the
        /// defaults rather than being overwritten by them. InitByExtCode is repeated afterwards so
        /// it sees that state.
        /// </summary>
        public umsrBlock_Ganzzahl_Arithmetik_Division(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba)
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
            // DataLength is the live data from record offset 60: 8 state bytes and the three
            // Int32 values (bytes 60..79). The connection bytes follow it.
            DataLength = (byte)(sizeof(Int32) * 4 + 4);
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_GANZZAHL_ARITHMETIK;
            BlockName = "Ganzzahl Arithmetik";
            BlockLabel = "N";
            BlockDesc = "Berechnungsfunktionen mit natürlichen Zahlen (int32, 32 Bit).";
            // BlockCode is shared with the other integer arithmetic blocks; FunctionCode is what
            // marks this one as division.
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_GANZZAHL_ARITHMETIK_DIVISION;
            Name = "Division";
            Desc = "Division mit natürlichen Zahlen \nHinweis: Wenn der Devisor 0 ist, wird kein Fehler ausgelöst, " +
                "sondern der maximale Wert (2147483647) ausgegeben. ";
            Label = "/";

            SymbolFile = @"block_image2/function_int_div.png";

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

            // The connection properties already hold their initialiser objects at this point, so
            // the lists built here refer to the same instances the block keeps using.
            InitConnektionLists();
            InitByExtCode();
        }
        /// <summary>
        /// Reads the block-specific part of a record at pos. First come x1, x2 and y as three
        /// 4-byte Int32 values, then two bytes per input connection, which moves pos 16 bytes
        /// forward. Fields are set directly, so nothing is sent to the device and no
        /// PropertyChanged is raised. The byte order must stay identical to GetBlockDetails.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _x1_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _x2_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _y_var = BitConverter.ToInt32(ba, pos);
            pos += 4;


            // Each input connection is two bytes, BlockId followed by ValSel, with x1's pair
            // before x2's.
            X1_Connection.BlockId = ba[pos];
            pos += 1;
            X1_Connection.ValSel = ba[pos];
            pos += 1;
            X2_Connection.BlockId = ba[pos];
            pos += 1;
            X2_Connection.ValSel = ba[pos];
            pos += 1;


        }

        #endregion //*** Defaults und initialisierung


        #region Datenakues/Updates

        /// <summary>
        /// Refreshes the three values from a status record, reading 12 bytes from pos; connection
        /// bytes are not part of this record. A value is replaced and announced with
        /// PropertyChanged only when it differs from the stored one. The backing field is written
        /// instead of the property, so a refresh is not sent back to the device.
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
            if (_x2_var != v)
            {
                _x2_var = v;
                OnPropertyChanged(new PropertyChangedEventArgs("x2_var"));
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
            // Writes exactly the layout InitBlockDetails reads: x1, x2, y, then the BlockId/ValSel
            // pairs of x1 and x2, 16 bytes in total. ba must have room for them from pos. GetBytes
            // uses the machine byte order, matching BitConverter.ToInt32 on the reading side.
            Buffer.BlockCopy(temp, 0, ba, pos, temp.Length);
            pos += 4;

            temp = BitConverter.GetBytes(_x2_var);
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
            ba[pos] = X2_Connection.BlockId;
            pos += 1;
            ba[pos] = X2_Connection.ValSel;
            pos += 1;


        }



        #endregion Blockdatenverarbeitung 



        #region Blockvariablen Eigenschaften (Sollwerte)

        /// <summary>
        /// Values live on the device at Id * 200 + offset, so x1 of block 3 sits at 3 * 200 + 68 =
        /// 668.
        /// </summary>
        private Int32 _x1_var;
        /// <summary>
        /// WriteInValaue takes addresses from these fields, while the setters below use the
        /// literals 68, 72 and 76, so both places must be changed together.
        /// </summary>
        public int x1_var_memaddr = 68;
        /// <summary>
        /// x2 starts at 1, matching X2_Connection's DefaultValue "1", so a fresh block's divisor is
        /// not 0.
        /// </summary>
        private Int32 _x2_var = 1;
        public int x2_var_memaddr = 72;
        private Int32 _y_var;
        public int y_var_memaddr = 76;

        /// <summary>
        /// An unchanged value returns at once. Otherwise the 4 bytes go to Id * 200 + 68 if a
        /// device with commands is attached; the value is then stored and PropertyChanged is
        /// raised. Without a device only the local value changes. Example: with Id 2 and value 10,
        /// the bytes are written at 468.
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
        /// Same pattern at offset 72: with Id 2 the divisor is written at 472.
        /// </summary>
        public Int32 x2_var
        {
            get
            {
                return _x2_var;
            }
            set
            {
                if (_x2_var == value)
                    return;
                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200 + 72, 4, BitConverter.GetBytes(value));
                }

                _x2_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("x2_var"));
            }
        }

        /// <summary>
        /// Same pattern at offset 76 for the quotient: with Id 2 it is written at 476.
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
                    Device.commands.umsr_BlockSetBlockConfig(((uint)Id) * 200 + 76, 4, BitConverter.GetBytes(value));
                }

                _y_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("y_var"));
            }
        }



        #endregion // blockvariablen 

        #region Block Ein/Ausgänge

        /// <summary>
        /// BindingVar and BindingConnectionVar hold the names of x1_var and of this property as
        /// strings, so they must follow any rename.
        /// </summary>
        public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            Desc = "Dividend",
            BindingVar = "x1_var",
            BindingConnectionVar = "X1_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "x1"
        };
        public umsrBlockConnection X2_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "1",
            Desc = "Divisor",
            BindingVar = "x2_var",
            BindingConnectionVar = "X2_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "x2"
        };

        /// <summary>
        /// Its InIndex 34 is the selector that GetConValue, GetOutLabel and GetOutConnectionDataTyp
        /// answer for.
        /// </summary>
        public umsrBlockConnection Y_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Y_OutConnection",
            Desc = "Quotient",
            BindingVar = "y_var",
            InIndex = 34,
            IsIn = true,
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
            ConList.Add(X2_Connection);


            #region Aufbau Liste
            OutConList.Add(Y_OutConnection); 
            #endregion

            // For this block the counts are 1 numeric output, 2 numeric inputs and 0 digital
            // connections, since every connection here is int_type.
            NumericOutConnectionCount = OutConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = ConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = OutConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = ConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // Every connection gets this block as parentblock. The lists are copied into arrays,
            // so a connection added later only appears after this method runs again.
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

            // Any nonzero value reads as true, so x2 = -5 gives true. Selectors other than 0 and 1
            // return false and leave val unchanged.
            switch (valsel)
            {
                case 0:
                    val = (x1_var == 0) ? false : true;
                    return true;
                case 1:
                    val = (x2_var == 0) ? false : true;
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
                    val = x2_var;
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
                    val = x2_var;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Unknown selectors return 0, which cannot be told apart from an input that really is 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {

            switch (valsel)
            {
                case 0:
                    return x1_var;
                case 1:
                    return x2_var;
                default:
                    return 0;
            }
        }

		/// <summary>
		/// Only selector 34 has a label, matching Y_OutConnection.
		/// </summary>
		public override string GetOutLabel(int valsel)
        {
            if (valsel == 34)
                return "y";

			return "";
		}

		public override string GetInLabel(int valsel)
		{

			switch (valsel)
			{
				case 0:
					return "x1";
				case 1:
					return "x2";
				default:
					return "";
			}
		}

		/// <summary>
		/// true becomes 1 and false becomes 0. The assignment goes through the property setter, so
		/// a change is also sent to the device. Selectors other than 0 and 1 are ignored.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
        {

            switch (valsel)
            {
                case 0:
                    this.x1_var = (val) ? 1 : 0;
                    break;
                case 1:
                    this.x2_var = (val) ? 1 : 0;
                    break;
            }
        }

        public override void SetInConValue(int valsel, Int32 val)
        {

            switch (valsel)
            {
                case 0:
                    this.x1_var = val;
                    break;
                case 1:
                    this.x2_var = val;
                    break;
            }
        }

        /// <summary>
        /// The cast truncates toward zero: 2.9 gives 2 and -2.9 gives -2.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {

            switch (valsel)
            {
                case 0:
                    this.x1_var = (Int32)val;
                    break;
                case 1:
                    this.x2_var = (Int32)val;
                    break;
            }
        }


        /// <summary>
        /// Sends the current value of input 0 or 1 under the shared DataUpdateLock. If the lock is
        /// not free within 1000 ms, the method returns without sending anything. Any other selector
        /// leaves ba null, so nothing is sent. The finally block releases the lock on every path
        /// through the try.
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
                        ba = BitConverter.GetBytes(x2_var);
                        index = x2_var_memaddr;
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
        /// Output 34 reads as true when y is nonzero; any other selector returns false and leaves
        /// val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 34:
                    val = (y_var == 0) ? false : true;
                    return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref Int32 val)
        {

            switch (valsel)
            {
                case 34:
                    val = y_var;
                    return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref float val)
        {

            switch (valsel)
            {
                case 34:
                    val = y_var;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Only selector 34 exists as an output; every other value reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 34:
                    return BlockConnectionDataTyp.int_type;
				default:
					return BlockConnectionDataTyp.No;
            }
		}

		/// <summary>
		/// Both inputs (0 and 1) are int; every other selector returns No.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			if (valsel == 0 || valsel == 1) return BlockConnectionDataTyp.int_type;
			return BlockConnectionDataTyp.No;
		}


		/// <summary>
		/// Shows the last quotient received or set, not a value derived here from x1 and x2.
		/// </summary>
		public override string GetBlockValueText()
        {
            return y_var.ToString();
        }

        #endregion

        #endregion
    }
}
