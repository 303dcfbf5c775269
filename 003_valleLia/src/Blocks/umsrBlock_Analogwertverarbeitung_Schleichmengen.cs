/*
 * Mirrors on the host a device function block whose description says the output is set to 0 when
 * the input is below a limit. It keeps three floats (input x, output y, limit) that match the
 * block's device memory at offsets 68, 72 and 76 from Id*200, plus the source wiring of its two
 * inputs. Constructors fill defaults and build the connection lists; the byte-array constructor
 * then passes the raw record to the base BlockInit. InitBlockDetails and GetBlockDetails read and
 * write the same 16-byte layout of three floats and four connection bytes, while
 * BlockDataDetailsUpdate refreshes only the floats. Property setters push changed values to the
 * device before raising PropertyChanged, and valsel switches map inputs 0 and 1 and outputs 0x00,
 * 0x10 and 0x21 onto these values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using valleLia.umsrSystem;


//Pfad: Es gibt keinen vorgefertigten Sub-Block

//INFO: class umsrBlock_Analogwertverarbeitung_Schleichmengen beschreibt den UMSR Funktionsblock Schleichmengen 
//für die Funktionsgruppe <Analogwertverarbeitung> . 
//Der Code ist angelehnt an  PDF Datei:/target_umsr_150_blockbeschreibung.pdf

//BLOCK :: Schleichmengen
//Schleichmengenunterdrückung, d.h. ist der Eingangswert kleiner ↔ als die angegebene Grenze wird der Ausgangswert
//auf 0 gesetzt.


namespace valleLia.Blocks {
    public class umsrBlock_Analogwertverarbeitung_Schleichmengen : umsrBlock {

        /// <summary>
        /// Offsets of the three floats inside the block's device memory, used by WriteInValaue as
        /// Id*200 + offset; for Id 3, x_var lives at 668. The property setters repeat the same
        /// numbers as literals, so both places have to change together.
        /// </summary>
        public int x_var_memaddr = 68;
        public int y_var_memaddr = 72;
        public int limit_var_memaddr = 76;
        
        //Constructor_1
        public umsrBlock_Analogwertverarbeitung_Schleichmengen(umsrDevice dev) : base(dev) {
            SetDefaults();
        }
        
        //Constructor_2
        public umsrBlock_Analogwertverarbeitung_Schleichmengen(umsrDevice dev, byte id, int ExtCode = 0) : base(dev) {
            Id = id;

            SetDefaults();
            // SetDefaults already ran InitByExtCode before ExtCode was stored; running it again
            // here lets it act on the passed ExtCode.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        public umsrBlock_Analogwertverarbeitung_Schleichmengen(umsrDevice dev, byte id, byte[] ba) : base(dev) {
            Id = id;

            SetDefaults();

            // BlockInit runs after the defaults, so whatever it reads from the record replaces
            // them, and InitByExtCode then runs on the state BlockInit left.
            BlockInit(id, ba);
            
            //Eigene BlockInit Logik ausgelagert
            InitByExtCode();
        }

        //Defaultwerte 

        public void SetDefaults() {
            // DataLength is the live data from record offset 60: 8 state bytes and the three
            // floats (bytes 60..79). The connection bytes follow it.
            DataLength = 20;
            
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG; 
            BlockName = "Analogwertverarbeitung";             
            BlockLabel = "av";            
            BlockDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";            
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_SCHLEICHMENGEN; 
            Name = "Schleichmengen";
            Desc = "Schleichmengenunterdrückung, d.h. ist der Eingangswert kleiner " +
                "als die angegebene Grenze wird der Ausgangswert auf 0 gesetzt.";           
            Label = "x0";           
            SymbolFile = "block_image2/an_schleichmengen.png";            
            ValueVataTyp = 7;
                      
            // MetaInfo.Format is the number of decimals GetBlockValueText uses, so by default y is
            // shown with 3 decimals.
            MetaInfo.Format =  3;              
            MetaInfo.Name = "";              
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;              
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY =  100;             
            MetaInfo.Category = "";              
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;
            
            Param = 0;
            
            // Building the lists inside SetDefaults means every constructor has InConnectionList
            // and OutConnectionList filled before any record is parsed.
            InitConnektionLists();

            InitByExtCode();
        }

        /// <summary>
        /// Special Init Logic 
        /// </summary>
        /// <param name="pos">is absolute position</param>
        /// <param name="id">block id</param>
        /// <param name="ba">data array</param>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos) {
            //pos ist absolute PositionPointer, id ist die aktuell ermittelte Nr des Blocks
            _x_var = BitConverter.ToSingle(ba, pos);
            // The floats are read in machine byte order straight into the backing fields, so
            // loading a record neither writes to the device nor raises PropertyChanged; pos
            // advances 16 bytes in total, from p to p+16.
            pos += 4;
            _y_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            _limit_var = BitConverter.ToSingle(ba, pos);
            pos += 4;
            // The four bytes after the floats hold, for input x and then input limit, the source
            // block id and the source output selector; GetBlockDetails writes them in the same
            // order.
            X_Connection.BlockId = ba[pos];
            pos += 1;
            X_Connection.ValSel = ba[pos];
            pos += 1;
            Limit_Connection.BlockId = ba[pos];
            pos += 1;
            Limit_Connection.ValSel = ba[pos];
            pos += 1;
        }

        /// <summary>
        /// Refreshes only the three floats (12 bytes) from a live data record, not the connection
        /// bytes; a PropertyChanged event fires only for a value that differs, and the backing
        /// fields are set directly so nothing is sent back to the device.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos) {
            //pos ist absolute PositionPointer 

            float val32_D=0;

            val32_D = BitConverter.ToSingle(ba,pos);pos += 4;
            if(_x_var != val32_D){_x_var = val32_D; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x_var"));}

            val32_D = BitConverter.ToSingle(ba,pos);pos += 4;
            if(_y_var != val32_D){_y_var = val32_D; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("y_var"));}

            val32_D = BitConverter.ToSingle(ba,pos);pos += 4;
            if(_limit_var != val32_D){_limit_var = val32_D; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("limit_var"));}
        }

        /// <summary>
        /// Self Serialisation Methode
        /// </summary>
        /// <param name="id">id zur Kontrolle</param>
        /// <param name="ba">byte array buffer</param>
        /// <param name="pos">absoluter Positionpointer im byte-Array</param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos) {
            //pos ist absolute PositionPointer, id ist die aktuell ermittelte Nr des Blocks

            byte[] ta = BitConverter.GetBytes(x_var);
            // Writes the same 16-byte layout InitBlockDetails reads; ba needs room for pos+16,
            // otherwise BlockCopy or the index writes throw.
            Buffer.BlockCopy(ta, 0 , ba, pos , ta.Length);
            pos += 4;
            ta = BitConverter.GetBytes(y_var);
            Buffer.BlockCopy(ta, 0 , ba, pos , ta.Length);
            pos += 4;
            ta = BitConverter.GetBytes(limit_var);
            Buffer.BlockCopy(ta, 0 , ba, pos , ta.Length);
            pos += 4;
            ba[pos] = X_Connection.BlockId;
            pos += 1;
            ba[pos] = X_Connection.ValSel;
            pos += 1;
            ba[pos] = Limit_Connection.BlockId;
            pos += 1;
            ba[pos] = Limit_Connection.ValSel;
            pos += 1;
        }


        //----------------------------------------------------
        // Wrapped Properties 
        //----------------------------------------------------

        private float _x_var;          // offset = 68     
public float x_var {
	get { return _x_var; }
	set {
		// An unchanged value returns early, so repeated sets cause no device traffic and no
		// events. The device is written first, 4 bytes at Id*200 + 68 (Id 3 gives 668); if that
		// call throws, the local value stays as it was. Without a device or command object only
		// the local value and event change.
		if (_x_var == value) return; 
        if (Device != null && Device.commands != null) {
				Device.commands.umsr_BlockSetBlockConfig((uint)(Id*200 + 68), 4, BitConverter.GetBytes(value));}
		_x_var = value;
		OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("x_var"));
	}
}
        
        private float _y_var;          // offset = 72     
public float y_var {
	get { return _y_var; }
	set {
		if (_y_var == value) return; 
        // Same pattern at offset 72; within this class this setter is the only path that sends y
        // to the device.
        if (Device != null && Device.commands != null) {
				Device.commands.umsr_BlockSetBlockConfig((uint)(Id*200 + 72), 4, BitConverter.GetBytes(value));}
		_y_var = value;
		OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("y_var"));
	}
}
        
        private float _limit_var;          // offset = 76     
public float limit_var {
	get { return _limit_var; }
	set {
		if (_limit_var == value) return; 
        // Offset 76, so for Id 0 the limit is written to address 76.
        if (Device != null && Device.commands != null) {
				Device.commands.umsr_BlockSetBlockConfig((uint)(Id*200 + 76), 4, BitConverter.GetBytes(value));}
		_limit_var = value;
		OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("limit_var"));
	}
}



		//Connektions----------------------------------------------------------

        public umsrBlockConnection X_Connection {get; set;} = new umsrBlockConnection {
			 DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Eingangswert", BindingVar = "x_var", BindingConnectionVar = "X_Connection", InIndex = 0, IsIn = true, Label = "x"};
        public umsrBlockConnection Limit_Connection {get; set;} = new umsrBlockConnection {
			 DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", Desc = "Schleichmengengrenze", BindingVar = "limit_var", BindingConnectionVar = "Limit_Connection", InIndex = 1, IsIn = true, Label = "limit"};
        /// <summary>
        /// Output InIndex values 0x00, 0x10 and 0x21 match the valsel cases of GetConValue,
        /// GetOutLabel and GetOutConnectionDataTyp, so a new output needs a case in each.
        /// </summary>
        public umsrBlockConnection Isnull_OutConnection {get; set;} = new umsrBlockConnection {
			 DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Schleichmengengrenze unterschritten", BindingVar = "DigiStateIOut", BindingConnectionVar = "Isnull_OutConnection", InIndex = 0x00, IsIn = false, Label = "IsNull"};
        /// <summary>
        /// IsNot marks this output as the inverse of IsNull; for valsel 0x10 GetConValue returns
        /// the negated bit 0 of DigiStateOut.
        /// </summary>
        public umsrBlockConnection NotIsnull_Connection {get; set;} = new umsrBlockConnection {
			 DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT " + " Schleichmengengrenze unterschritten", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotIsnull_OutConnection", CanInSet = true, InIndex = 0x10, IsIn = false, Label = "! IsNull"};
        public umsrBlockConnection Y_OutConnection {get; set;} = new umsrBlockConnection {
			 DataType = BlockConnectionDataTyp.float_type, DefaultValue = "0", BindingConnectionVar = "Y_OutConnection", Desc = "Ausgangswert", BindingVar = "y_var", InIndex = 0x21, IsIn = true, Label = "y"};

        public void InitConnektionLists() {
      
            List<umsrBlockConnection> inList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> vList = new List<umsrInternVarDesc>();            

            // List order becomes the order of InConnectionList, with x first and limit second,
            // matching valsel 0 and 1.
            inList.Add(X_Connection);
            inList.Add(Limit_Connection);
                        
            outList.Add(Isnull_OutConnection);
            outList.Add(NotIsnull_Connection);
            outList.Add(Y_OutConnection);
            

            // The counts come from the lists just built: 1 numeric output (y), 2 numeric inputs, 2
            // digital outputs and 0 digital inputs.
            NumericOutConnectionCount = outList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            //damit beim senden der Connectionliste das BlockId mit drin ist ->
            foreach (umsrBlockConnection conw in inList) {
                conw.parentblock = this;
            }
            foreach (umsrBlockConnection conw in outList) {
                conw.parentblock = this;
            }

            InConnectionList = inList.ToArray();
            OutConnectionList = outList.ToArray();
            // No internal variables are declared, so InternVariableList becomes an empty array
            // rather than null.
            InternVariableList = vList.ToArray();
        }


		//Value Getters------------------------------------------------------------

        public override bool GetInConValue(int valsel, ref bool val) {
            // Any nonzero value counts as true, including negative numbers and NaN; an unknown
            // valsel returns false and leaves val unchanged.
            switch (valsel) {
                case (0): val = (x_var != 0)?true:false; return true;
                case (1): val = (limit_var != 0)?true:false; return true;
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref int val) {
            switch (valsel) {
                // The cast truncates toward zero, so 2.7 gives 2 and -2.7 gives -2.
                case (0): val = (int)x_var; return true;
                case (1): val = (int)limit_var; return true;
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref float val) {
            switch (valsel) {
                case (0): val = (float)x_var; return true;
                case (1): val = (float)limit_var; return true;
            }
            return false;
        }
        public override double GetInConValue(int valsel) {
            switch (valsel) {
                case (0): return (double)x_var ;
                case (1): return (double)limit_var ;
            }
            // An unknown valsel yields 0, the same as a real zero input.
            return 0;
        }

        public override string GetOutLabel(int valsel) {
            switch (valsel) {
                case (0x00): return "IsNull";
                case (0x10): return "!IsNull";
                case (0x21): return "y";
            }
            // Unknown selectors give an empty label.
            return "";
        }
        public override string GetInLabel(int valsel) {
            switch (valsel) {
                case (0x00): return "x";
                case (0x01): return "limit";
            }
            return "";
        }

		//Value Setters ------------------------------------------------------------

        public override void SetInConValue(int valsel, bool val) {
            switch (valsel) {
                // Assigning through the properties means each change is also sent to the device;
                // true becomes 1, false 0, and an unknown valsel is ignored.
                case (0): x_var = val == true ? 1 : 0; return;
                case (1): limit_var = val == true ? 1 : 0; return;
            }
        }
        public override void SetInConValue(int valsel, int val) {
            switch (valsel) {
                // The int is converted to float, so values above 2^24 lose precision, for example
                // 16777217 becomes 16777216.
                case (0): x_var = val; return;
                case (1): limit_var = val; return;
            }
        }
        public override void SetInConValue(int valsel, float val) {
            switch (valsel) {
                case (0): x_var = (float)val; return;
                case (1): limit_var = (float)val; return;
            }
        }

        public override void WriteInValaue(int valsel) {
            // If DataUpdateLock cannot be taken within 1000 ms the write is skipped without
            // notice; the finally block releases the lock even when the device call throws.
            if (!Monitor.TryEnter(DataUpdateLock, 1000)) {
                return;
            }
            try {

                byte[] ba = null;
                int memaddr = 0;

                switch (valsel) {
                    // Only inputs 0 and 1 are sent, using the current property value and the
                    // memaddr field; for Id 2 and valsel 1 the limit goes as 4 bytes to address
                    // 476.
                    case (0): ba = BitConverter.GetBytes(x_var); memaddr = x_var_memaddr; break;
                    case (1): ba = BitConverter.GetBytes(limit_var); memaddr = limit_var_memaddr; break;
                }

                // Any other valsel leaves ba null, so nothing is sent.
                if (ba != null) {
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + memaddr), (uint)ba.Length, ba);
                }
            }
            finally {
                Monitor.Exit(DataUpdateLock);
            }
        }

        //------------------------------------------
        // call BlockConnection Value Methodes
        // --------------------------------


        public override bool GetConValue(int valsel, ref bool val) {
            switch (valsel) {
                // IsNull is bit 0 of DigiStateOut and 0x10 is its inverse; with DigiStateOut 3,
                // output 0 is true and 0x10 false.
                case (0): val = ((DigiStateOut & 1) != 0) ? true : false; return true;
                case (0x10): val = ((DigiStateOut & 1) == 0) ? true : false; return true;
                case (0x21): val = (y_var != 0) ? true : false; return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref int val) {
            switch (valsel) {
                // The same bit as 1 or 0, with 0x10 inverted.
                case (0): val = ((DigiStateOut & 1) == 0) ? 0 : 1; return true;
                case (0x10): val = ((DigiStateOut & 1) != 0) ? 0 : 1; return true;
                case (0x21): val = (int)y_var; return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref float val) {
            switch (valsel) {
                case (0): val = ((DigiStateOut & 1) != 0) ? 1.0f : 0.0f; return true;
                case (0x10): val = ((DigiStateOut & 1) != 0) ? 0.0f : 1.0f; return true;
                case (0x21): val = (float)y_var; return true;
            }
            return false;
        }

        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel) {
            switch (valsel) {
                case (0): return BlockConnectionDataTyp.dig_type;
                case (0x10): return BlockConnectionDataTyp.dig_type;
                case (0x21): return BlockConnectionDataTyp.float_type;
                // Any other selector reports No, the same type every input reports.
                default: return BlockConnectionDataTyp.No;
            }
        }
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel) {
            //Alle IN-Connektions sind dynamisch und der Typ wird bei einer Connektion bestimmt
            return BlockConnectionDataTyp.No;
        }

        public override string GetBlockValueText() {
            // Rounds y to MetaInfo.Format decimals, so 1.23456 with Format 3 gives 1.235; the text
            // uses the current culture's decimal separator, and Math.Round throws for a Format
            // outside 0 to 15.
            return Math.Round(y_var, MetaInfo.Format).ToString();
        }
        
    } //cls
} //ns
