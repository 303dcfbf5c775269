/*
 * Models an analog comparator block on a device, with three float inputs (x1, x2, Intervall), four
 * digital outputs taken from bits of DigiStateOut, and a float difference output. Every
 * constructor calls SetDefaults, which builds the connection arrays through InitConnektionLists.
 * InitBlockDetails parses the block record, BlockDataDetailsUpdate refreshes the live floats, and
 * GetBlockDetails writes the record back in the same layout. Property setters and WriteInValaue
 * send one changed float to the device at address Id*200 plus that value's offset (68, 72, 76 or
 * 80). The valsel numbers map inputs to 0–2 and outputs to 0, 1, 16, 17 and 34.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Text;
using valleLia.umsrSystem;
using System.Threading;

namespace valleLia.Blocks
{
    public class umsrBlock_Analogwertverarbeitung_Analog_Komparator : umsrBlock
    {
        /// <summary>
        /// Backing fields. InitBlockDetails and BlockDataDetailsUpdate assign them directly, so
        /// those reads never write back to the device.
        /// </summary>
        private float _x1_var;
        private float _x2_var;
        private float _dif_var;
        private float _intervall_var;

        // #####################################################################
        // Eingang 1	x1	Eingangswert 1
        public umsrBlockConnection X1_Connection { get; set; } = new umsrBlockConnection() {
			DataType = BlockConnectionDataTyp.float_type,
			 DefaultValue = "0",
			 Desc = "Eingangswert 1",
			 BindingVar = "x1_var",
			 BindingConnectionVar = "X1_Connection",
			 InIndex = 0,
			 IsIn = true,
			 Label = "x1"};


        // Eingang 2	x2	Eingangswert 2
        public umsrBlockConnection X2_Connection { get; set; } = new umsrBlockConnection() {
			DataType = BlockConnectionDataTyp.float_type,
			 DefaultValue = "0",
			 Desc = "Eingangswert 2",
			 BindingVar = "x2_var",
			 BindingConnectionVar = "X2_Connection",
			 InIndex = 1,
			 IsIn = true,
			 Label = "x2"};


        // Eingang 3	Intervall	Intervall
        public umsrBlockConnection Intervall_Connection { get; set; } = new umsrBlockConnection() {
			DataType = BlockConnectionDataTyp.float_type,
			 DefaultValue = "0",
			 Desc = "Intervall",
			 BindingVar = "intervall_var",
			 BindingConnectionVar = "Intervall_Connection",
			 InIndex = 2,
			 IsIn = true,
			 Label = "Intervall"};


        // Ausgang 1	Out
        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection() {
			DataType = BlockConnectionDataTyp.dig_type,
			 DefaultValue = "0",
			 Desc = "",
			 BindingVar = "DigiStateIOut",
			 BindingConnectionVar = "Out_OutConnection",
			 InIndex = 0,
			 IsIn = false,
			 Label = "Out"};


        // Ausgang 2	!Out	NICHT
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection() {
			DataType = BlockConnectionDataTyp.dig_type,
			 DefaultValue = "0",
			 Desc = "NICHT  ",
			 IsNot = true,
			 BindingVar = "DigiStateIOut",
			 BindingConnectionVar = "NotOut_OutConnection",
			 CanInSet = true,
			 InIndex = 16,
			 IsIn = false,
			 Label = "! Out"};


        // Ausgang 3	InIntervall
        public umsrBlockConnection Inintervall_OutConnection { get; set; } = new umsrBlockConnection() {
			DataType = BlockConnectionDataTyp.dig_type,
			 DefaultValue = "0",
			 Desc = "",
			 BindingVar = "DigiStateIOut",
			 BindingConnectionVar = "Inintervall_OutConnection",
			 InIndex = 1,
			 IsIn = false,
			 Label = "InIntervall"};


        // Ausgang 4	!InIntervall	NICHT
        public umsrBlockConnection NotInintervall_Connection { get; set; } = new umsrBlockConnection() {
			DataType = BlockConnectionDataTyp.dig_type,
			 DefaultValue = "0",
			 Desc = "NICHT  ",
			 IsNot = true,
			 BindingVar = "DigiStateIOut",
			 BindingConnectionVar = "NotInintervall_OutConnection",
			 CanInSet = true,
			 InIndex = 17,
			 IsIn = false,
			 Label = "! InIntervall"};


        // Ausgang 5	dif	Differenz
        public umsrBlockConnection Dif_OutConnection { get; set; } = new umsrBlockConnection() {
			DataType = BlockConnectionDataTyp.float_type,
			 DefaultValue = "0",
			 BindingConnectionVar = "Dif_OutConnection",
			 Desc = "Differenz",
			 BindingVar = "dif_var",
			 InIndex = 34,
			 IsIn = true,
			 Label = "dif"};


        /// <summary>
        /// These are offsets added to Id*200 to form a device address. For example, block Id 3
        /// writes x2 at 3*200+72 = 672. Only WriteInValaue reads these fields; the property setters
        /// use the same numbers as literals.
        /// </summary>
        public int x1_var_memaddr = 68;
        public int x2_var_memaddr = 72;
        public int dif_var_memaddr = 76;
        public int intervall_var_memaddr = 80;
        /// <summary>
        /// Id keeps whatever value the base constructor gave it.
        /// </summary>
        public umsrBlock_Analogwertverarbeitung_Analog_Komparator(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }
        
        public umsrBlock_Analogwertverarbeitung_Analog_Komparator(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            // ExtCode is stored after SetDefaults and then InitByExtCode runs again, so any setup
            // that depends on ExtCode sees the new value.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        public umsrBlock_Analogwertverarbeitung_Analog_Komparator(umsrDevice dev, Byte id, Byte[] ba) : base(dev)
        {
            this.Id = id;
            SetDefaults();

            // BlockInit runs on the record only after the defaults are in place. InitByExtCode
            // then runs once more.
            BlockInit(id, ba);
            InitByExtCode();

        }

        /// <summary>
        /// DataLength 24 is the live data from record offset 60: 8 state bytes and the four
        /// floats (bytes 60..83). The connection bytes follow it.
        /// </summary>
        public void SetDefaults() {
			DataLength = 24;
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ANALOGWERTVERARBEITUNG;
			BlockName = "Analogwertverarbeitung";
			BlockLabel = "av";
			BlockDesc = "Funktionsgruppe zur Verarbeitung analoger Signale";
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ANALOGWERTVERARBEITUNG_ANALOG_KOMPARATOR;
			Name = "Analog Komparator";
			Desc = "Ist die Differenz größer als +Intervall wird der Ausgang Out auf 1 gesetzt. Ist die Differenz kleiner als -Intervall wird der Ausgang auf 0 gesetzt. Innerhalb des Intervalls bleibt der Ausgang unverändert.";
			Label = "comp";
			SymbolFile = "block_image2/an_komparator.png";
			ValueVataTyp = 15;
			MetaInfo.Format = 3;
			MetaInfo.Name = "";
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Category = "";
			MetaInfo.Unit = "";
			MetaInfo.Setting = 65535;
			Param = 0;

			// Every constructor reaches this point, so each instance builds its own connection
			// arrays from its own connection properties.
			InitConnektionLists();
			InitByExtCode();
        }


        /// <summary>
        /// Reads four floats (16 bytes) and then three BlockId/ValSel byte pairs for the inputs,
        /// advancing pos by 22 (for example, from 10 to 32). No bytes are read for the outputs.
        /// Fields are set without change notifications.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
			_x1_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_x2_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_dif_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_intervall_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			X1_Connection.BlockId = ba[pos];
			pos += 1;
			X1_Connection.ValSel = ba[pos];
			pos += 1;
			X2_Connection.BlockId = ba[pos];
			pos += 1;
			X2_Connection.ValSel = ba[pos];
			pos += 1;
			Intervall_Connection.BlockId = ba[pos];
			pos += 1;
			Intervall_Connection.ValSel = ba[pos];
			pos += 1;
        }

        /// <summary>
        /// Reads the same four floats as InitBlockDetails but skips the connection bytes, so pos
        /// advances by only 16. A notification is raised only when a value differs. Because NaN !=
        /// NaN is true, a NaN reading is reported as a change every time.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            float f = 0;

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_x1_var != f) {
				_x1_var = f;
				OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
            }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_x2_var != f) {
				_x2_var = f;
				OnPropertyChanged(new PropertyChangedEventArgs("x2_var"));
            }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_dif_var != f) {
				_dif_var = f;
				OnPropertyChanged(new PropertyChangedEventArgs("dif_var"));
            }

            f = BitConverter.ToSingle(ba, pos);
            pos += 4;
            if (_intervall_var != f) {
				_intervall_var = f;
				OnPropertyChanged(new PropertyChangedEventArgs("intervall_var"));
            }

        }

        /// <summary>
        /// Writes exactly the 22-byte layout that InitBlockDetails reads: four floats, then
        /// BlockId/ValSel for x1, x2 and Intervall. The array must have room from pos onward.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
			var bytesX1 = BitConverter.GetBytes(x1_var);
			Buffer.BlockCopy(bytesX1, 0, ba, pos, bytesX1.Length); pos += 4;
			var bytesX2 = BitConverter.GetBytes(x2_var);
			Buffer.BlockCopy(bytesX2, 0, ba, pos, bytesX2.Length); pos += 4;
			var bytesDif = BitConverter.GetBytes(dif_var);
			Buffer.BlockCopy(bytesDif, 0, ba, pos, bytesDif.Length); pos += 4;
			var bytesIntervall = BitConverter.GetBytes(intervall_var);
			Buffer.BlockCopy(bytesIntervall, 0, ba, pos, bytesIntervall.Length); pos += 4;
			ba[pos] = X1_Connection.BlockId;
			pos += 1;
			ba[pos] = X1_Connection.ValSel;
			pos += 1;
			ba[pos] = X2_Connection.BlockId;
			pos += 1;
			ba[pos] = X2_Connection.ValSel;
			pos += 1;
			ba[pos] = Intervall_Connection.BlockId;
			pos += 1;
			ba[pos] = Intervall_Connection.ValSel;
			pos += 1;
        }

        //*************************************************************************************
        // Eingang 1 x1  
        //
        public float x1_var {
            get {
                return _x1_var;
            }
            set {
                // Writing an equal value sends nothing to the device and raises no notification.
                if (_x1_var == value)
                    return;

                // Without a device or command object, the value is still stored locally and still
                // notified.
                if ((this.Device != null) && (Device.commands != null))
                {
                    // Example: with Id 2 this writes 4 bytes at 2*200+68 = 468. The local field
                    // changes only after this call returns, so an exception here leaves the old
                    // value in place.
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 68, 4, BitConverter.GetBytes(value));
                }

                _x1_var = value ;
                OnPropertyChanged(new PropertyChangedEventArgs("x1_var"));
            }
        }

        //*************************************************************************************
        // Eingang 2 x2  
        //
        public float x2_var {
            get {
                return _x2_var;
            }
            set {
                if (_x2_var == value)
                    return;

                // Behaves like the x1 setter but uses offset 72.
                if ((this.Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 72, 4, BitConverter.GetBytes(value));
                }

                _x2_var = value ;
                OnPropertyChanged(new PropertyChangedEventArgs("x2_var"));
            }
        }

        //*************************************************************************************
        // Ausgang 5   
        //
        public float dif_var {
            get {
                return _dif_var;
            }
            set {
                if (_dif_var == value)
                    return;

                // The difference value is also settable. It goes to offset 76 with the same
                // equality and device checks as the inputs.
                if ((this.Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 76, 4, BitConverter.GetBytes(value));
                }

                _dif_var = value ;
                OnPropertyChanged(new PropertyChangedEventArgs("dif_var"));
            }
        }

        //*************************************************************************************
        // Eingang 3 Intervall  
        //
        public float intervall_var {
            get {
                return _intervall_var;
            }
            set {
                if (_intervall_var == value)
                    return;

                // Offset 80. Like the other setters, this one runs when SetInConValue or a binding
                // assigns a value.
                if ((this.Device != null) && (Device.commands != null))
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + 80, 4, BitConverter.GetBytes(value));
                }

                _intervall_var = value ;
                OnPropertyChanged(new PropertyChangedEventArgs("intervall_var"));
            }
        }


    


		public void InitConnektionLists()
		{
	      // ol is never filled, so InternVariableList ends up as an empty array.
	      List<umsrBlockConnection> inl = new List<umsrBlockConnection>();
	      List<umsrBlockConnection> outl = new List<umsrBlockConnection>();
	      List<umsrInternVarDesc> ol = new List<umsrInternVarDesc>();


		// Eingänge
        inl.Add(X1_Connection);
        inl.Add(X2_Connection);
        inl.Add(Intervall_Connection);

		// Ausgänge
        outl.Add(Out_OutConnection);
        outl.Add(NotOut_Connection);
        outl.Add(Inintervall_OutConnection);
        outl.Add(NotInintervall_Connection);
        outl.Add(Dif_OutConnection);

        // For this block the counts are 1 numeric output (dif), 4 digital outputs, 3 numeric
        // inputs and 0 digital inputs.
        NumericOutConnectionCount = outl.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
		NumericInConnectionCout = inl.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

        DigitalOutConnectionCount = outl.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
		DigitalInConnectionCount = inl.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();


        // Each connection gets this block as its parentblock.
        foreach(var item in inl) {
                item.parentblock = this;
        }
        foreach(var item in outl) {
                item.parentblock = this;
        }

        InConnectionList = inl.ToArray();
		OutConnectionList = outl.ToArray();
		InternVariableList = ol.ToArray();
		}

		/// <summary>
		/// Any nonzero value gives true, so an input of 0.3 reads as true. An unknown selector
		/// returns false and leaves val unchanged.
		/// </summary>
		public override bool GetInConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				case 0 : val = x1_var != 0; return true; 
				case 1 : val = x2_var != 0; return true; 
				case 2 : val = intervall_var != 0; return true; 
			}
			return false;
		}

		/// <summary>
		/// The cast truncates toward zero: 2.7 becomes 2 and -2.7 becomes -2.
		/// </summary>
		public override bool GetInConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 0 : val = (int)x1_var; return true; 
				case 1 : val = (int)x2_var; return true; 
				case 2 : val = (int)intervall_var; return true; 
			}
			return false;
		}

		public override bool GetInConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 0 : val = (float)x1_var; return true; 
				case 1 : val = (float)x2_var; return true; 
				case 2 : val = (float)intervall_var; return true; 
			}
			return false;
		}

		/// <summary>
		/// An unknown selector returns 0, which cannot be told apart from a real input of 0.
		/// </summary>
		public override double GetInConValue(int valsel)
		{
			switch (valsel)
			{
				case 0 : return (double)x1_var;
				case 1 : return (double)x2_var;
				case 2 : return (double)intervall_var;
			}
			return 0;
		}

		/// <summary>
		/// Selectors 16 and 17 are the inverted outputs and 34 is dif, matching the InIndex values
		/// of the connections. Unknown selectors give an empty label.
		/// </summary>
		public override string GetOutLabel(int valsel)
		{
			switch (valsel)
			{
				case 0 : return "Out";
				case 16 : return "!Out";
				case 1 : return "InIntervall";
				case 17 : return "!InIntervall";
				case 34 : return "dif";
			}
			return "";
		}

		public override string GetInLabel(int valsel)
		{
			switch (valsel)
			{
				case 0 : return "x1";
				case 1 : return "x2";
				case 2 : return "Intervall";
			}
			return "";
		}

		/// <summary>
		/// true maps to 1 and false to 0. Assigning through the property setters means each change
		/// is also sent to the device.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
		{
			switch (valsel)
			{
				case 0 : x1_var = (val==true) ? 1 : 0; break; 
				case 1 : x2_var = (val==true) ? 1 : 0; break; 
				case 2 : intervall_var = (val==true) ? 1 : 0; break; 
			}
		}

		/// <summary>
		/// The int is converted to float, so values above 2^24 lose precision; for example,
		/// 16777217 is stored as 16777216.
		/// </summary>
		public override void SetInConValue(int valsel, int val)
		{
			switch (valsel)
			{
				case 0 : x1_var = val; break; 
				case 1 : x2_var = val; break; 
				case 2 : intervall_var = val; break; 
			}
		}

		public override void SetInConValue(int valsel, float val)
		{
			switch (valsel)
			{
				case 0 : x1_var = (float)val; break; 
				case 1 : x2_var = (float)val; break; 
				case 2 : intervall_var = (float)val; break; 
			}
		}

		/// <summary>
		/// Waits at most one second for DataUpdateLock and returns silently if it cannot get it, in
		/// which case nothing is sent.
		/// </summary>
		public override void WriteInValaue(int valsel)
		{
			if (!Monitor.TryEnter(DataUpdateLock, 1000)) // Wartezeit auf maximal 1 Sekunde
			{
				return;
			}
			try
			{
                byte[] byteArray = null;
                int memAddr = 0;
				// An unknown selector leaves byteArray null, so nothing is written.
				switch (valsel)
				{
					case 0 : // Eingang 1
                        byteArray = BitConverter.GetBytes(x1_var);
                        memAddr = x1_var_memaddr;
                        break; 
					case 1 : // Eingang 2
                        byteArray = BitConverter.GetBytes(x2_var);
                        memAddr = x2_var_memaddr;
                        break; 
					case 2 : // Eingang 3
                        byteArray = BitConverter.GetBytes(intervall_var);
                        memAddr = intervall_var_memaddr;
                        break; 
				}
                if (byteArray != null)
                {
                    // Sends the current float, not a changed one. With Id 1 and selector 2, this
                    // writes 4 bytes at 200+80 = 280.
                    Device.commands.umsr_BlockSetBlockConfig((uint)Id * 200 + (uint)memAddr, (uint)byteArray.Length, byteArray);
                }
			}
			finally
			{
				// The lock is released even when the send throws.
				Monitor.Exit(DataUpdateLock);
			}
		}

		/// <summary>
		/// Bit 0 of DigiStateOut is Out and bit 1 is InIntervall; selectors 16 and 17 invert them.
		/// For example, DigiStateOut = 2 gives Out false, !Out true, InIntervall true and
		/// !InIntervall false. dif is true whenever it is nonzero.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				case 0 : val = ((DigiStateOut & 1)!=0); return true; 
				case 16 : val = ((DigiStateOut & 1)==0); return true; 
				case 1 : val = ((DigiStateOut & 2)!=0); return true; 
				case 17 : val = ((DigiStateOut & 2)==0); return true; 
				case 34 : val = (dif_var != 0); return true; 
			}
			return false;
		}

		/// <summary>
		/// Digital outputs read as 0 or 1. dif is truncated toward zero.
		/// </summary>
		public override bool GetConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 0 : val = ((DigiStateOut & 1) == 0 ? 0 : 1); return true; 
				case 16 : val = ((DigiStateOut & 1) != 0 ? 0 : 1); return true; 
				case 1 : val = ((DigiStateOut & 2) == 0 ? 0 : 1); return true; 
				case 17 : val = ((DigiStateOut & 2) != 0 ? 0 : 1); return true; 
				case 34 : val = (int)dif_var; return true; 
			}
			return false;
		}

		/// <summary>
		/// Same mapping as the int version, but dif is returned without truncation.
		/// </summary>
		public override bool GetConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 0 : val = ((DigiStateOut & 1)!=0 ? 1 : 0); return true; 
				case 16 : val = ((DigiStateOut & 1)!=0 ? 0 : 1); return true; 
				case 1 : val = ((DigiStateOut & 2)!=0 ? 1 : 0); return true; 
				case 17 : val = ((DigiStateOut & 2)!=0 ? 0 : 1); return true; 
				case 34 : val = (float)dif_var; return true; 
			}
			return false;				
		}

		/// <summary>
		/// Unknown selectors return No, so callers can detect selectors that do not exist on this
		/// block.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 0 : return BlockConnectionDataTyp.dig_type;
				case 16 : return BlockConnectionDataTyp.dig_type;
				case 1 : return BlockConnectionDataTyp.dig_type;
				case 17 : return BlockConnectionDataTyp.dig_type;
				case 34 : return BlockConnectionDataTyp.float_type;
			}
			return BlockConnectionDataTyp.No;
		}

		/// <summary>
		/// The inputs (0 to 2) are float; every other selector returns No.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			if (valsel >= 0 && valsel <= 2) return BlockConnectionDataTyp.float_type;
			return BlockConnectionDataTyp.No;
		}

        public override string GetBlockValueText() {
            // Rounds dif to MetaInfo.Format decimal places (3 by default): 1.23456 becomes 1.235.
            // The text uses the current culture's decimal separator.
            return Math.Round(dif_var, MetaInfo.Format).ToString();
        }

    }
}
