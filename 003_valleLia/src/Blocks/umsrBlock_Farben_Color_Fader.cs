/*
 * Models a color-fader function block of a device on the host side. It holds three 32-bit values
 * (input color, output color and interval in ms) that mirror the device's data. Values arrive
 * through InitBlockDetails at init and through BlockDataDetailsUpdate periodically, and
 * GetBlockDetails serializes them in the same order. Local changes made through the properties are
 * written to device memory at Id*200 plus a per-value offset. Two input connections (selectors 0
 * and 1) and two outputs (selectors 33 and 34, plus 200 for Status) expose these values through
 * typed getters and setters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using valleLia.Resources;
using valleLia.umsrSystem;


namespace valleLia.Blocks
{
    /// <summary>
    /// Block of group FARBEN with function code COLOR_FADER. Its state is the three backing ints
    /// below, and the connection objects describe how each value is wired and where it lives in
    /// block memory.
    /// </summary>
    public class umsrBlock_Farben_Color_Fader : umsrBlock
    {
		#region Variables
		/// <summary>
		/// Backing fields that InitBlockDetails and BlockDataDetailsUpdate assign directly, so data
		/// read from the device never triggers a write back; the properties are the path that sends
		/// values to the device.
		/// </summary>
		private int _in_color_var;
		private int _out_color_var;
		/// <summary>
		/// Starts at 10 to match the DefaultValue of both interval connections and the value
		/// SetDefaults restores.
		/// </summary>
		private int _intervall_time_ms_var = 10;

		/// <summary>
		/// Byte offsets inside the block's memory window, spaced 4 apart because each value is a
		/// 32-bit int. WriteInValaue reads these fields, but the property setters use the literal
		/// offsets 68, 72 and 76, so changing a field here only affects WriteInValaue.
		/// </summary>
		public int in_color_var_memaddr = 68;
		public int out_color_var_memaddr = 72;
		public int intervall_time_ms_var_memaddr = 76;
		#endregion

		#region Block lokale Status-Beschreibungen
		/// <summary>
		/// Gives code 0x10 a block-specific text and passes every other code on to the base class.
		/// </summary>
		protected override string GetInitStatusDescription(byte code)
		{
			switch (code)
			{
			//eigene...
			case 0x10:
					return API_Strings.BF_farben__COLOR_FADER__Status_FUNCTION_UNAVAILABLE;
			}

			return base.GetInitStatusDescription(code);
		}
		#endregion

		#region IN-Block Connektoren

		/// <summary>
		/// IN Connektor In Color
		/// </summary>
		public umsrBlockConnection In_Color_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type,
                                                                                                 DefaultValue = "0",
                                                                                                 ShowDiagramLine = false,
                                                                                                 Desc = API_Strings.BF_farben__COLOR_FADER__nin__IN_COLOR__Desc,
                                                                                                 BindingVar = "in_color_var",
                                                                                                 BindingConnectionVar = "In_Color_Connection",
                                                                                                 InIndex = 0,
                                                                                                 IsIn = true,
                                                                                                 Label = "in color",
                                                                                                 conection_mem_offset_addr = 80,
                                                                                                 var_mem_offset_addr = 68,
                                                                                                 ConID = 32 };

		/// <summary>
		/// IN Connektor Intervall Time Ms
		/// </summary>
		public umsrBlockConnection Intervall_Time_Ms_Connection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type,
                                                                                                         DefaultValue = "10",
                                                                                                         ShowDiagramLine = false,
                                                                                                         Desc = API_Strings.BF_farben__COLOR_FADER__nin__INTERVALL_TIME_MS__Desc,
                                                                                                         BindingVar = "intervall_time_ms_var",
                                                                                                         BindingConnectionVar = "Intervall_Time_Ms_Connection",
                                                                                                         InIndex = 1,
                                                                                                         IsIn = true,
                                                                                                         Label = "intervall time ms",
                                                                                                         conection_mem_offset_addr = 82,
                                                                                                         var_mem_offset_addr = 76,
                                                                                                         ConID = 34 };
		#endregion

		#region OUT-Block Connektoren

		/// <summary>
		/// OUT Connektor Out Color
		/// </summary>
		public umsrBlockConnection Out_Color_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type,
                                                                                                     DefaultValue = "0",
                                                                                                     BindingConnectionVar = "Out_Color_OutConnection",
                                                                                                     Desc = API_Strings.BF_farben__COLOR_FADER__nout__OUT_COLOR__Desc,
                                                                                                     BindingVar = "out_color_var",
                                                                                                     InIndex = 33,
                                                                                                     IsIn = true,
                                                                                                     Label = "out color",
                                                                                                     var_mem_offset_addr = 72,
                                                                                                     ConID = 33 };

		/// <summary>
		/// OUT Connektor Intervall Time Ms
		/// </summary>
		public umsrBlockConnection Intervall_Time_Ms_OutConnection { get; set; } = new umsrBlockConnection { DataType = BlockConnectionDataTyp.int_type,
                                                                                                             DefaultValue = "10",
                                                                                                             BindingConnectionVar = "Intervall_Time_Ms_OutConnection",
                                                                                                             Desc = API_Strings.BF_farben__COLOR_FADER__nout__INTERVALL_TIME_MS__Desc,
                                                                                                             ShowDiagramLine = false,
                                                                                                             BindingVar = "intervall_time_ms_var",
                                                                                                             InIndex = 34,
                                                                                                             IsIn = true,
                                                                                                             Label = "intervall time ms",
                                                                                                             var_mem_offset_addr = 76,
                                                                                                             ConID = 34 };
		#endregion

		#region Create Methoden
		/// <summary>
		/// Standart-Konstruktor, setzt die Standartwerte ohne die im Construktor angegebenen Extended-Code
		/// </summary>
		/// <param name="dev">Gehoert zum Device</param>
		public umsrBlock_Farben_Color_Fader(umsrDevice dev) : base(dev)
		{
			// Neither Id nor ExtCode is set here, so the InitByExtCode call inside SetDefaults
			// runs with whatever ExtCode MetaInfo already holds.
			SetDefaults();
		}

		/// <summary>
		/// Konstruktor, setzt die im Construktor angegebenen Extended-Code ein
		/// </summary>
		/// <param name="dev">Gehoert zum Device</param>
		/// <param name="id">ID im Device-IO-Image</param>
		/// <param name="ExtCode">Extended-Code des Functionblocks</param>
		public umsrBlock_Farben_Color_Fader(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
		{
			Id = id;
			SetDefaults();
			// ExtCode is assigned after SetDefaults, so the InitByExtCode call inside SetDefaults
			// saw the previous value; the explicit call below reruns the extended-code handling
			// with the new one.
			MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
		}

		/// <summary>
		/// Konstruktor, initialisiert die Instazn mit den Inhalt des Byte-Arrays, setzt aber alle nicht init-relevante Daten im Byte-Array auf Standard
		/// </summary>
		/// <param name="dev">Gehoert zum Device</param>
		/// <param name="id">ID im Device-IO-Image</param>
		/// <param name="ba">Byte-Array mit Block init Daten</param>
		public umsrBlock_Farben_Color_Fader(umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			Id = id;
			// Defaults must come first because SetDefaults resets both connection sources and all
			// three values; running it after BlockInit would discard what was loaded from ba.
			SetDefaults();
			BlockInit(id, ba);
			InitByExtCode();
		}

		/// <summary>
		/// Setzt die Standart-Werte der Instanz
		/// </summary>
		public override void SetDefaults()
		{
			//Basis Blockeigenschaften
			DataLength = 20;
			//Codes
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_FARBEN;
			BlockName = API_Strings.BFGroup__farben__Name;
			BlockLabel = "col";
			BlockDesc = API_Strings.BFGroup__farben__Desc;
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_FARBEN_COLOR_FADER;
			Name = API_Strings.BF_farben__COLOR_FADER__Name;
			Desc = API_Strings.BF_farben__COLOR_FADER__Desc;
			Label = "fad";
			SymbolFile = "block_image2/an_rgb.png";
			SymbolFileOrg = "block_image2/an_rgb.png";
			ValueVataTyp = 0;
			//allgemeine Metainfo
			MetaInfo.Format = 3;
			MetaInfo.Name = API_Strings.BF_farben__COLOR_FADER__DefaultName;
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Unit = "";
			MetaInfo.Setting = 65535;
			//Confugurtion-Parameter
			Param = 0;
			// The null-conditional call skips the notification when ParamBitField is null.
			ParamBitField?.AllPropertychanged();
			//Block-Sonderdaten
			in_color_var = 0;
			// These assignments go through the property setters. When Device and its commands
			// exist and a value differs from the current one, SetDefaults therefore also writes
			// that value to device memory.
			out_color_var = 0;
			intervall_time_ms_var = 10;

			// Rebuilds the connection arrays and resets both input sources, so any wiring set
			// before this call is lost; InitByExtCode runs afterwards, once the lists exist.
			InitConnektionLists();
			//Extended-Code-Sonderabhandlungen
			InitByExtCode();
		}
		#endregion

		#region Block communications Functions
		/// <summary>
		/// Block IO-Data-Init: Behandelt den Datenteil der beim Init zum Device gesendet wird
		/// </summary>
		/// <param name="id">Block ID im IO-Image</param>
		/// <param name="ba">ByteArray</param>
		/// <param name="pos">refferenz Position im Array (wird mitgezaehlt)</param>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{
			// Layout read from pos: bytes 0-3 hold in color, 4-7 out color and 8-11 the interval,
			// each an Int32 in machine byte order. Bytes 12-13 are BlockId and ValSel of
			// In_Color_Connection, and 14-15 are those of Intervall_Time_Ms_Connection. pos ends
			// 16 bytes further on, so 40 becomes 56.
			_in_color_var = BitConverter.ToInt32(ba, pos);
			pos += 4;
			_out_color_var = BitConverter.ToInt32(ba, pos);
			pos += 4;
			_intervall_time_ms_var = BitConverter.ToInt32(ba, pos);
			pos += 4;
			In_Color_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In_Color_Connection.ValSel = ba[pos];
			pos = pos + 1;
			Intervall_Time_Ms_Connection.BlockId = ba[pos];
			pos = pos + 1;
			Intervall_Time_Ms_Connection.ValSel = ba[pos];
			pos = pos + 1;
		}

		/// <summary>
		/// Block IO-Data-Update für specific Data: Behandelt den Datenteil der periodische vom Device gesendet wird
		/// </summary>
		/// <param name="ba">ByteArray</param>
		/// <param name="pos">refferenz Position im Array (wird mitgezaehlt)</param>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
            // Reads the same three Int32 values as InitBlockDetails but not the four connection
            // bytes, so pos advances by 12 only.
            int newvalue = 0;

            newvalue = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            // Comparing before assigning keeps repeated identical updates silent. The backing
            // field is set instead of the property, so the value is not written back to the
            // device.
            if(_in_color_var != newvalue)
            {
                _in_color_var = newvalue;
                OnPropertyChanged(new PropertyChangedEventArgs("in_color_var"));
            }
            newvalue = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if(_out_color_var != newvalue)
            {
                _out_color_var = newvalue;
                OnPropertyChanged(new PropertyChangedEventArgs("out_color_var"));
            }
            newvalue = BitConverter.ToInt32(ba, pos);
            pos = pos + 4;
            if(_intervall_time_ms_var != newvalue)
            {
                _intervall_time_ms_var = newvalue;
                OnPropertyChanged(new PropertyChangedEventArgs("intervall_time_ms_var"));
            }
		}

		/// <summary>
		/// Block Konfiguration erzeugen: Behandelt den Datenteil der erzeugt wird, um ihn zum MC zu senden
		/// </summary>
		/// <param name="id">Block ID im IO-Image</param>
		/// <param name="ba">ByteArray</param>
		/// <param name="pos">refferenz Position im Array (wird mitgezaehlt)</param>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
            // Writes exactly the 16-byte layout that InitBlockDetails reads, so the two methods
            // must change together; each GetBytes call yields 4 bytes in machine byte order.
            byte[] dt;

            dt = BitConverter.GetBytes(in_color_var);
            Buffer.BlockCopy(dt, 0, ba, pos, dt.Length);
            pos = pos + 4;
            dt = BitConverter.GetBytes(out_color_var);
            Buffer.BlockCopy(dt, 0, ba, pos, dt.Length);
            pos = pos + 4;
            dt = BitConverter.GetBytes(intervall_time_ms_var);
            Buffer.BlockCopy(dt, 0, ba, pos, dt.Length);
            pos = pos + 4;
            // The connection source bytes follow the three values. After InitConnektionLists, and
            // until something else sets them, they are 0xff and 0.
            ba[pos] = In_Color_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = In_Color_Connection.ValSel;
            pos = pos + 1;
            ba[pos] = Intervall_Time_Ms_Connection.BlockId;
            pos = pos + 1;
            ba[pos] = Intervall_Time_Ms_Connection.ValSel;
            pos = pos + 1;
		}
		#endregion

		#region Block Properties
		/// <summary>
		/// Setter order: return on an equal value, send the 4 bytes to device address Id*200+68
		/// when a device and command object exist (Id 3 gives 668), then store locally and notify.
		/// With no device the value only changes locally.
		/// </summary>
		public int in_color_var
        {
            get
            {
                return _in_color_var;
            }
            set
            {
                if (_in_color_var == value) return;
                if(Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + 68), 4, BitConverter.GetBytes(value));
                _in_color_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("in_color_var"));
            }
        }
        /// <summary>
        /// Same pattern at offset 72. This value has no input connection; it is read only through
        /// output selector 33 and changes through device updates or direct assignment.
        /// </summary>
        public int out_color_var
        {
            get
            {
                return _out_color_var;
            }
            set
            {
                if (_out_color_var == value) return;
                if(Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + 72), 4, BitConverter.GetBytes(value));
                _out_color_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("out_color_var"));
            }
        }
        /// <summary>
        /// Same pattern at offset 76. The interval input (selector 1) and the interval output
        /// (selector 34) share this value, so both always show the same number.
        /// </summary>
        public int intervall_time_ms_var
        {
            get
            {
                return _intervall_time_ms_var;
            }
            set
            {
                if (_intervall_time_ms_var == value) return;
                if(Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + 76), 4, BitConverter.GetBytes(value));
                _intervall_time_ms_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("intervall_time_ms_var"));
            }
        }
        #endregion

        /// <summary>
        /// Builds new lists on every call, so calling it again replaces the arrays instead of
        /// adding duplicate entries.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> varlist = new List<umsrInternVarDesc>();

            #region erzeuge InConnektionList
            // Each build resets both inputs to BlockId 0xff and ValSel 0.
            In_Color_Connection.BlockId = 0xff;
            In_Color_Connection.ValSel = 0;
            inlist.Add(In_Color_Connection);
            Intervall_Time_Ms_Connection.BlockId = 0xff;
            Intervall_Time_Ms_Connection.ValSel = 0;
            inlist.Add(Intervall_Time_Ms_Connection);
            #endregion
            #region erzeuge OutPutConnektionList
            // The interval output binds the same variable as the interval input.
            outlist.Add(Out_Color_OutConnection);
            outlist.Add(Intervall_Time_Ms_OutConnection);
            #endregion
            #region zaehle Datatypen ein und bestell die Listen global
            //Kount Numeric 
            NumericOutConnectionCount = outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            // All four connections are int_type, so the numeric counts come out as 2 and 2 and
            // both digital counts as 0.
            NumericInConnectionCout = inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            //Kount Digital
            DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            // Every connection in both lists gets this block as its parentblock.
            foreach (var con in inlist)
            {
                con.parentblock = this;
            }
            foreach (var con in outlist)
            {
                con.parentblock = this;
            }
            InConnectionList = inlist.ToArray();
            OutConnectionList = outlist.ToArray();
            // varlist stays empty, so InternVariableList becomes an empty array rather than null.
            InternVariableList = varlist.ToArray();
            #endregion
        }

        #region virtuell: Evaluate Output _outconnection and _in put connection values.
        /// <summary>
        /// Evaluete the _inconnection
        /// </summary>
        /// <param name="valsel">enum index...</param>
        /// <param name="val"></param>
        /// <returns>ok</returns>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Input selectors match InIndex: 0 is in color and 1 is the interval. The bool is true
            // for any nonzero value, so an interval of 10 gives true. Unknown selectors return
            // false and leave val untouched.
            switch(valsel)
            {
                case 0:
                    val = in_color_var != 0;
                    return true;
                case 1:
                    val = intervall_time_ms_var != 0;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Evaluete the _inconnection
        /// </summary>
        /// <param name="valsel">enum index...</param>
        /// <param name="val"></param>
        /// <returns>ok</returns>
        public override bool GetInConValue(int valsel, ref int val)
        {
            // Returns the raw ints. Unknown selectors return false and leave val as it was.
            switch(valsel)
            {
                case 0:
                    val = in_color_var;
                    return true;
                case 1:
                    val = intervall_time_ms_var;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Evaluete the _inconnection
        /// </summary>
        /// <param name="valsel">enum index...</param>
        /// <param name="val"></param>
        /// <returns>ok</returns>
        public override bool GetInConValue(int valsel, ref float val)
        {
            // Int-to-float conversion can lose low bits above 2^24 in magnitude; for example,
            // 16777217 becomes 16777216.
            switch(valsel)
            {
                case 0:
                    val = in_color_var;
                    return true;
                case 1:
                    val = intervall_time_ms_var;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike the ref overloads, this one cannot signal failure, so an unknown selector yields
        /// 0.0, which looks the same as a stored zero.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch(valsel)
            {
                case 0:
                    return (double)in_color_var;
                case 1:
                    return (double)intervall_time_ms_var;
            }
            return 0.0;
        }
        public override void SetInConValue(int valsel, bool val)
        {
            // true maps to 1 and false to 0 for either input, so setting the interval this way
            // gives 1 or 0. Assignments go through the property setters and so also reach the
            // device; unknown selectors are ignored.
            switch(valsel)
            {
                case 0:
                    in_color_var = val ? 1 : 0;
                    break;
                case 1:
                    intervall_time_ms_var = val ? 1 : 0;
                    break;
            }
        }

        public override void SetInConValue(int valsel, int val)
        {
            // Assigns through the property setters, so a changed value is also sent to the device;
            // unknown selectors change nothing.
            switch(valsel)
            {
                case 0:
                    in_color_var = val;
                    break;
                case 1:
                    intervall_time_ms_var = val;
                    break;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {
            // The cast truncates toward zero: 2.9 becomes 2 and -2.9 becomes -2.
            switch(valsel)
            {
                case 0:
                    in_color_var = (int)val;
                    break;
                case 1:
                    intervall_time_ms_var = (int)val;
                    break;
            }
        }

        public override void WriteInValaue(int valsel)
        {
            byte[] ba = null;
            int addr = 0;

            // Waits up to 1000 ms for DataUpdateLock. If the lock cannot be taken, the method
            // returns without writing and without reporting.
            var locked = Monitor.TryEnter(DataUpdateLock, 1000);
            if (!locked) return;
            try
            {
	            // Sends the current value even when it has not changed, unlike the property
	            // setters, and takes the offset from the public memaddr fields. For example, Id 2
	            // with selector 1 writes 4 bytes at 2*200+76 = 476.
	            switch(valsel)
	            {
	                case 0:
	                    ba = BitConverter.GetBytes(in_color_var);
	                    addr = this.in_color_var_memaddr;
	                    break;			
	                case 1:
	                    ba = BitConverter.GetBytes(intervall_time_ms_var);
	                    addr = this.intervall_time_ms_var_memaddr;
	                    break;			
	            }
	            // An unknown selector leaves ba null, so nothing is sent.
	            if(ba != null) Device.commands.umsr_BlockSetBlockConfig((UInt32)(Id * 200 + addr), (UInt32)ba.Length, ba);
			}
	        finally
	        {
	            // Released in finally so that an exception from the command call does not leave
	            // the lock held.
	            Monitor.Exit(DataUpdateLock);
	        }
        }
        #endregion

        #region virtuell: Evaluate OutputConnection values
        /// <summary>
        /// Evaluete the _outconnection
        /// </summary>
        /// <param name="valsel">enum index...</param>
        /// <param name="val"></param>
        /// <returns>ok</returns>
        public override bool GetConValue(int valsel, ref bool val)
        {
            // Output selectors are the ConIDs 33 and 34, and 200 reads the block Status, giving
            // true when it is nonzero. Any other selector returns false with val unchanged.
            switch(valsel)
            {
                case 33:
                    val = out_color_var != 0;
                    return true;
                case 34:
                    val = intervall_time_ms_var != 0;
                    return true;
            }
            if(valsel == 200)
            {
                val = Status != 0;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Evaluete the _outconnection
        /// </summary>
        /// <param name="valsel">enum index...</param>
        /// <param name="val"></param>
        /// <returns>ok</returns>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch(valsel)
            {
                case 33:
                    val = out_color_var;
                    return true;
                case 34:
                    val = intervall_time_ms_var;
                    return true;
            }
            // Selector 200 is checked after the switch and returns the block Status as an int.
            if(valsel == 200)
            {
                val = Status;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Evaluete the _outconnection
        /// </summary>
        /// <param name="valsel">enum index...</param>
        /// <param name="val"></param>
        /// <returns>ok</returns>
        public override bool GetConValue(int valsel, ref float val)
        {
            // Converts to float as in the input getters, with the same loss of precision for very
            // large values.
            switch(valsel)
            {
                case 33:
                    val = out_color_var;
                    return true;
                case 34:
                    val = intervall_time_ms_var;
                    return true;
            }
            if(valsel == 200)
            {
                val = Status;
                return true;
            }
            return false;
        }
        #endregion

        #region virtuell: DataTyp Selector
        /// <summary>
        /// Covers the same selectors that GetConValue answers, all int_type, and returns No for any
        /// other selector.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch(valsel)
            {
                case 33:
                    return BlockConnectionDataTyp.int_type;
                case 34:
                    return BlockConnectionDataTyp.int_type;
            }
            if(valsel == 200)
            {
                return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Input selectors 0 and 1 are both int_type; every other selector gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch(valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.int_type;
                case 1:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }
        #endregion
    }
}
