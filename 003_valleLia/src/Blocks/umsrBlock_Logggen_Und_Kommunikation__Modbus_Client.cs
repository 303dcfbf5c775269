/*
 * Models a device function block with a rising-edge read input, a time input, an update pulse with
 * its negation, and five float values, and keeps local copies of the time and the five values.
 * These copies are filled and read in three ways. InitBlockDetails and GetBlockDetails read and
 * write them, together with the two input bindings, as a byte image. BlockDataDetailsUpdate
 * refreshes them from device data and raises change notifications. The property setters push a
 * single changed value to the device at Id * 200 plus that value's byte offset. The Get/Set
 * connection methods map each connection's selector code onto the digital state bits or these
 * values for the surrounding block wiring.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;


using valleLia.umsrSystem;
using valleLia.Converter;
using System.Runtime.InteropServices;
using System.Threading;


using System.Reflection.Emit;




namespace valleLia.Blocks
{
	///
	//<summary>Logggen  /  Kommunikation <para></para>Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen</summary>        
	///<param name="dev">Gerät (umsrSystem.umsrDevice), welches das umsrBlock_Logggen_Und_Kommunikation__Modbus_Client wird.</param>

    public class umsrBlock_Logggen_Und_Kommunikation__Modbus_Client : umsrBlock
    {
		/// <summary>
		/// Backing fields in the same order as the 4-byte layout used by the byte-image methods.
		/// Assigning them directly skips the device write that the public setters perform.
		/// </summary>
		int _time_var;
		float _wert_1_var;
		float _wert_2_var;
		float _wert_3_var;
		float _wert_4_var;
		float _wert_5_var;
             
            
		/// <summary>Eigenschaft Read_Connection: read</summary>
		public umsrBlockConnection Read_Connection { get; set; } = new umsrBlockConnection()
			{   DataType =  BlockConnectionDataTyp.dig_type
				, DefaultValue = "0"
				, Desc = "Mit steigender Flanke werden die Daten vom Server neu abgerufen."
				, RisingEdgeIn = true
				, BindingVar = "DigiStateIn_Bit0"
				, BindingConnectionVar = "Read_Connection"
				, InIndex = 0
				, IsIn = true
				, Label = "read"
			 }; 
		/// <summary>Eigenschaft Time_Connection: time</summary>
		public umsrBlockConnection Time_Connection { get; set; } = new umsrBlockConnection()
			{   DataType =  BlockConnectionDataTyp.intDT_type
				, DefaultValue = "0"
				, Desc = "Schaltzeitpunkt zum aktualisieren der Daten"
				, BindingVar = "time_var_text"
				, BindingConnectionVar = "Time_Connection"
				, InIndex = 1
				, IsIn = true
				, Label = "time"
			 }; 
			

		/// <summary>Eigenschaft Isread_OutConnection: IsRead</summary>
		public umsrBlockConnection Isread_OutConnection { get; set; } = new umsrBlockConnection()
			{   DataType =  BlockConnectionDataTyp.dig_type
				, DefaultValue = "0"
				, Desc = "Impuls, wenn Daten aktualisiert wurden"
				, BindingVar = "DigiStateIOut"
				, ImpulsOut = true
				, BindingConnectionVar = "Isread_OutConnection"
				, InIndex = 0
				, IsIn = false
				, Label = "IsRead"
			 }; 
		/// <summary>Eigenschaft NotIsread_Connection: ! IsRead</summary>
		public umsrBlockConnection NotIsread_Connection { get; set; } = new umsrBlockConnection()
			{   DataType =  BlockConnectionDataTyp.dig_type
				, DefaultValue = "0"
				, Desc = "NICHT  Impuls, wenn Daten aktualisiert wurden"
				, IsNot = true
				, BindingVar = "DigiStateIOut"
				, BindingConnectionVar = "NotIsread_OutConnection"
				, CanInSet = true
				, InIndex = 16
				, IsIn = false
				, Label = "! IsRead"
			 }; 
		/// <summary>Eigenschaft Wert_1_OutConnection: Wert 1</summary>
		public umsrBlockConnection Wert_1_OutConnection { get; set; } = new umsrBlockConnection()
			{   DataType =  BlockConnectionDataTyp.float_type
				, DefaultValue = "0"
				, BindingConnectionVar = "Wert_1_OutConnection"
				, Desc = "Eingangswerte 1 bis 5"
				, BindingVar = "wert_1_var"
				, InIndex = 33
				, IsIn = false
				, Label = "Wert 1"
			 }; 
		/// <summary>Eigenschaft Wert_2_OutConnection: Wert 2</summary>
		public umsrBlockConnection Wert_2_OutConnection { get; set; } = new umsrBlockConnection()
			{   DataType =  BlockConnectionDataTyp.float_type
				, DefaultValue = "0"
				, BindingConnectionVar = "Wert_2_OutConnection"
				, Desc = ""
				, BindingVar = "wert_2_var"
				, InIndex = 34
				, IsIn = false
				, Label = "Wert 2"
			 }; 
		/// <summary>Eigenschaft Wert_3_OutConnection: Wert 3</summary>
		public umsrBlockConnection Wert_3_OutConnection { get; set; } = new umsrBlockConnection()
			{   DataType =  BlockConnectionDataTyp.float_type
				, DefaultValue = "0"
				, BindingConnectionVar = "Wert_3_OutConnection"
				, Desc = ""
				, BindingVar = "wert_3_var"
				, InIndex = 35
				, IsIn = false
				, Label = "Wert 3"
			 }; 
		/// <summary>Eigenschaft Wert_4_OutConnection: Wert 4</summary>
		public umsrBlockConnection Wert_4_OutConnection { get; set; } = new umsrBlockConnection()
			{   DataType =  BlockConnectionDataTyp.float_type
				, DefaultValue = "0"
				, BindingConnectionVar = "Wert_4_OutConnection"
				, Desc = ""
				, BindingVar = "wert_4_var"
				, InIndex = 36
				, IsIn = false
				, Label = "Wert 4"
			 }; 
		/// <summary>Eigenschaft Wert_5_OutConnection: Wert 5</summary>
		public umsrBlockConnection Wert_5_OutConnection { get; set; } = new umsrBlockConnection()
			{   DataType =  BlockConnectionDataTyp.float_type
				, DefaultValue = "0"
				, BindingConnectionVar = "Wert_5_OutConnection"
				, Desc = ""
				, BindingVar = "wert_5_var"
				, InIndex = 37
				, IsIn = false
				, Label = "Wert 5"
			 }; 
             			/// <summary>
             			/// Byte offsets of each value inside the block's configuration area on the
             			/// device, 4 bytes apart. The property setters repeat these numbers as
             			/// literals, and WriteInValaue reads time_var_memaddr, so changing only one
             			/// place would send data to a different offset.
             			/// </summary>
             			public int time_var_memaddr = 68;
			public int wert_1_var_memaddr = 72;
			public int wert_2_var_memaddr = 76;
			public int wert_3_var_memaddr = 80;
			public int wert_4_var_memaddr = 84;
			public int wert_5_var_memaddr = 88;

		#region constructor

		///<summary>umsrBlock_Logggen_Und_Kommunikation__Modbus_Client ersten Constuctor C#</summary>
		///<param name="dev">Gerät (umsrSystem.umsrDevice), auf dem das Modul (umsrBlock_Logggen_Und_Kommunikation__Modbus_Client) bewohnen solll.</param>			
		public umsrBlock_Logggen_Und_Kommunikation__Modbus_Client(valleLia.umsrSystem.umsrDevice dev)
				: base(dev)
			{
				// Only defaults are applied; Id stays as the base class leaves it.
				SetDefaults();
			}
		/// <summary>
		/// Id is set before SetDefaults. ExtCode is stored only afterwards, so the InitByExtCode
		/// call inside SetDefaults runs before the code is stored, and the call at the end is the
		/// one that sees it.
		/// </summary>
		public umsrBlock_Logggen_Und_Kommunikation__Modbus_Client(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode=0)
				: base(dev)
			{
				Id = id;
				SetDefaults();
				MetaInfo.ExtCode = ExtCode;
				InitByExtCode();
			}

		/// <summary>
		/// Defaults are applied first and BlockInit runs after them, so values taken from the byte
		/// image are not replaced by defaults. InitByExtCode then runs again on the loaded state.
		/// </summary>
		public umsrBlock_Logggen_Und_Kommunikation__Modbus_Client(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba)
			: base(dev)
		{
			Id = id;
			SetDefaults();
			BlockInit(id, ba);
			InitByExtCode();
		}

		/// <summary>
		/// Sets the fixed names, codes and layout metadata of this block type, resets Param and the
		/// digital input state, then builds the connection arrays. MetaInfo.Format is the number of
		/// decimals GetBlockValueText rounds to.
		/// </summary>
		public void SetDefaults()
		{
			DataLength=  32;
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
			BlockName = "Loggen / Kommunikation ";
			BlockLabel = "dat";
			BlockDesc = "Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen";

			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__MODBUS_CLIENT;
			Name = "Modbus Client";
			Desc = "Holt Daten von einem Modbusserver. \n\n(In dieser Version nicht vorhanden!)";
			Label = "ModC";
			SymbolFile = "block_image2/il_modbus1.png";

			ValueVataTyp = 62;
			MetaInfo.Format = 3;
			MetaInfo.Name = "";
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Category = "";
			MetaInfo.Unit = "";
			MetaInfo.Setting = 65535;
			
			// DigiStateIn is cleared, so the read input starts low.
			Param = 0;
			DigiStateIn = 0;
			// The arrays hold the connection objects present at this moment, so replacing a
			// connection property later needs another call before the arrays see the new object.
			InitConnektionLists();
					
			InitByExtCode();
		}
			
		/// <summary>
		/// Reads an Int32 time value and five Singles, then one BlockId and one ValSel byte for
		/// each of the two inputs: 28 bytes in all, using the machine byte order BitConverter uses.
		/// For example, pos 10 on entry ends at 38. The order must match GetBlockDetails exactly.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{
			
			_time_var = BitConverter.ToInt32(ba, pos);
			pos += 4;
			_wert_1_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_wert_2_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_wert_3_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_wert_4_var = BitConverter.ToSingle(ba, pos);
			pos += 4;
			_wert_5_var = BitConverter.ToSingle(ba, pos);
			pos += 4;

			// Input bindings: the source block id and that block's output selector, first for
			// read, then for time.
			Read_Connection.BlockId = ba[pos];
			pos++;
			Read_Connection.ValSel =ba[pos];
			pos++;
			Time_Connection.BlockId = ba[pos];
			pos++;
			Time_Connection.ValSel =ba[pos];
			pos++;
		}
		/// <summary>
		/// Refreshes only the six values (24 bytes) and not the binding bytes. It writes the
		/// backing fields, so received values are not sent back to the device, and raises
		/// PropertyChanged only for values that differ.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			int tmp_1= 0;
			float tmp_2= 0;
			
			tmp_1 = BitConverter.ToInt32(ba, pos); pos += 4;
			if (_time_var != tmp_1)
			{
				_time_var = tmp_1;
				OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
				// time_var_text is derived from time_var, so bound displays of the text need their
				// own notification.
				OnPropertyChanged(new PropertyChangedEventArgs("time_var_text"));
			}
			
			// The float comparison uses !=, so a NaN value counts as changed on every update.
			tmp_2 = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_wert_1_var != tmp_2)
			{
				_wert_1_var = tmp_2;
				OnPropertyChanged(new PropertyChangedEventArgs("wert_1_var"));
			}
			
			tmp_2 = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_wert_2_var != tmp_2)
			{
				_wert_2_var = tmp_2;
				OnPropertyChanged(new PropertyChangedEventArgs("wert_2_var"));
			}
			
			tmp_2 = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_wert_3_var != tmp_2)
			{
				_wert_3_var = tmp_2;
				OnPropertyChanged(new PropertyChangedEventArgs("wert_3_var"));
			}
			
			tmp_2 = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_wert_4_var != tmp_2)
			{
				_wert_4_var = tmp_2;
				OnPropertyChanged(new PropertyChangedEventArgs("wert_4_var"));
			}
			
			tmp_2 = BitConverter.ToSingle(ba, pos); pos += 4;
			if (_wert_5_var != tmp_2)
			{
				_wert_5_var = tmp_2;
				OnPropertyChanged(new PropertyChangedEventArgs("wert_5_var"));
			}
			
		}

		/// <summary>
		/// Writes the same 28-byte layout that InitBlockDetails reads, starting at pos and
		/// advancing it. ba needs room for all of it, otherwise BlockCopy or the indexer throws.
		/// Values come through the getters, which return the backing fields as they are.
		/// </summary>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			byte[] bat = BitConverter.GetBytes(time_var);
			Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
			pos += bat.Length;
			bat = BitConverter.GetBytes(wert_1_var);
			Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
			pos += bat.Length;
			bat = BitConverter.GetBytes(wert_2_var);
			Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
			pos += bat.Length;
			bat = BitConverter.GetBytes(wert_3_var);
			Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
			pos += bat.Length;
			bat = BitConverter.GetBytes(wert_4_var);
			Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
			pos += bat.Length;
			bat = BitConverter.GetBytes(wert_5_var);
			Buffer.BlockCopy(bat, 0, ba, pos, bat.Length);
			pos += bat.Length;
			// Binding bytes for read, then for time, in the order InitBlockDetails expects.
			ba[pos] = Read_Connection.BlockId;
			pos++;
			ba[pos] = Read_Connection.ValSel;
			pos++;
			ba[pos] = Time_Connection.BlockId;
			pos++;
			ba[pos] = Time_Connection.ValSel;
			pos++;
			
		}
#endregion


	
		///<summary>
		///<para>Zeit sendung startne Zykluszeit in ms</para>
		///
		///</summary>
		public int time_var
			{
				get { return _time_var; }
				// Equal values return early, so nothing is sent and nothing is notified. Otherwise
				// the 4 bytes go to Id * 200 + 68 (Id 3 gives 668) when a command channel exists;
				// the local value is updated and notified even without one.
				set {
						if (_time_var == value) return;
			            if (Device != null && Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig (Id * 200 + (uint)(68), (uint)(4), BitConverter.GetBytes(value));             

		            _time_var = value;
						OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
						OnPropertyChanged(new PropertyChangedEventArgs("time_var_text"));
					}
			}	
		/// <summary>
		/// Display form of time_var produced by umsrDT.GetTimeText. Time_Connection binds to this
		/// name. The empty setter lets two-way bindings write without effect; changes arrive
		/// through the notifications raised for time_var.
		/// </summary>
		public string time_var_text
			{
				get { return umsrDT.GetTimeText(time_var); }
				set {}
			}
		///<summary>
		///<para>Text Wert 1</para>
		///
		///</summary>                 
		public float wert_1_var
			{
				get { return _wert_1_var; }
				// Same pattern as time_var at offset 72; for example, Id 3 writes to 672.
				set {
						if (_wert_1_var == value) return;
			            if (Device != null && Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig (Id * 200 + (uint)(72), (uint)(4), BitConverter.GetBytes(value));             

		            _wert_1_var = value;
						OnPropertyChanged(new PropertyChangedEventArgs("wert_1_var"));
					}
			}	
		///<summary>
		///<para>Wert 2</para>
		///
		///</summary>                 
		public float wert_2_var
			{
				get { return _wert_2_var; }
				// Same pattern at offset 76.
				set {
						if (_wert_2_var == value) return;
			            if (Device != null && Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig (Id * 200 + (uint)(76), (uint)(4), BitConverter.GetBytes(value));             

		            _wert_2_var = value;
						OnPropertyChanged(new PropertyChangedEventArgs("wert_2_var"));
					}
			}	
		///<summary>
		///<para>Wert 3</para>
		///
		///</summary>                 
		public float wert_3_var
			{
				get { return _wert_3_var; }
				// Same pattern at offset 80.
				set {
						if (_wert_3_var == value) return;
			            if (Device != null && Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig (Id * 200 + (uint)(80), (uint)(4), BitConverter.GetBytes(value));             

		            _wert_3_var = value;
						OnPropertyChanged(new PropertyChangedEventArgs("wert_3_var"));
					}
			}	
		///<summary>
		///<para>Wert 4</para>
		///
		///</summary>                 
		public float wert_4_var
			{
				get { return _wert_4_var; }
				// Same pattern at offset 84.
				set {
						if (_wert_4_var == value) return;
			            if (Device != null && Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig (Id * 200 + (uint)(84), (uint)(4), BitConverter.GetBytes(value));             

		            _wert_4_var = value;
						OnPropertyChanged(new PropertyChangedEventArgs("wert_4_var"));
					}
			}	
		///<summary>
		///<para>Wert 5</para>
		///
		///</summary>                 
		public float wert_5_var
			{
				get { return _wert_5_var; }
				// Same pattern at offset 88.
				set {
						if (_wert_5_var == value) return;
			            if (Device != null && Device.commands != null)
							Device.commands.umsr_BlockSetBlockConfig (Id * 200 + (uint)(88), (uint)(4), BitConverter.GetBytes(value));             

		            _wert_5_var = value;
						OnPropertyChanged(new PropertyChangedEventArgs("wert_5_var"));
					}
			} 
         


		/// <summary>
		/// Collects the two inputs and seven outputs in display order and derives the counts from
		/// the data types: numeric out 5, numeric in 1 (time), digital out 2, digital in 1. The
		/// internal variable list stays empty.
		/// </summary>
		public void InitConnektionLists()
		{
			List<umsrBlockConnection> inlist = new List<umsrBlockConnection>();
			List<umsrBlockConnection> outlist = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> inthrilist = new List<umsrInternVarDesc>();
            // init connetion lists
            inlist.Add(Read_Connection);
			inlist.Add(Time_Connection);
			
			outlist.Add(Isread_OutConnection);
			outlist.Add(NotIsread_Connection);
			outlist.Add(Wert_1_OutConnection);
			outlist.Add(Wert_2_OutConnection);
			outlist.Add(Wert_3_OutConnection);
			outlist.Add(Wert_4_OutConnection);
			outlist.Add(Wert_5_OutConnection);
            

            // NumericOutConnectionCount
            NumericOutConnectionCount = outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            // NumericInConnectionCout
            NumericInConnectionCout = inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();

            // DigitalOutConnectionCount
            DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // DigitalInConnectionCount
            DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

			// Each connection gets this block as its parent, on both sides.
			foreach (umsrBlockConnection bc in inlist)
				bc.parentblock = this;
			foreach (umsrBlockConnection bc in outlist)
				bc.parentblock = this;

			// The arrays are new copies of the lists but refer to the same connection objects.
			InConnectionList = inlist.ToArray<umsrBlockConnection>();
            OutConnectionList = outlist.ToArray<umsrBlockConnection>();
			InternVariableList = inthrilist.ToArray<umsrInternVarDesc>(); 
		}

		#region Get/Set Connection Value
		/// <summary>
		/// Selector 0 is bit 0 of DigiStateIn and selector 1 is time_var, here true when non-zero.
		/// Other selectors return false and leave val untouched.
		/// </summary>
		public override bool GetInConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				case 0x00: //Read_Connection"
					val = (DigiStateIn & 0x01) != 0; //Read_Connection
					return true;
                case 0x01: //Time_Connection"
					val = time_var != 0; //Time_Connection
					return true;
				default:
					return false;
			}                        
		}             
        /// <summary>
        /// Integer form: the read bit becomes 1 or 0, and time is returned as it is.
        /// </summary>
        public override bool GetInConValue(int valsel, ref Int32 val)
        {
           switch (valsel)
            {
                case 0x00: //Read_Connection"
					val = (DigiStateIn & 0x01) != 0 ? 1 : 0; //Read_Connection
					return true; 
                case 0x01: //Time_Connection"
					val = time_var; //Time_Connection
					return true;
				default:
					return false;
			}                        
		}
        /// <summary>
        /// Float form: the read bit becomes 1 or 0, and time is converted to float.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
           switch (valsel)
            {
                case 0x00: //Read_Connection"
					val = (DigiStateIn & 0x01) != 0 ? (float)1 : (float)0; //Read_Connection
					return true; 
                case 0x01: //Time_Connection"
					val = (float)time_var; //Time_Connection
					return true;
				default:
					return false;
			}                        
		}
		/// <summary>
		/// This form has no failure flag and returns 0 for unknown selectors, which cannot be told
		/// apart from a low input or a zero time.
		/// </summary>
		public override double GetInConValue(int valsel)
		{
		        switch (valsel)
			{
				case 0x00: //Read_Connection"
					return ((DigiStateIn & 0x01) != 0 ? (double)1 : (double)0); //Read_Connection
                case 0x01: //Time_Connection"
					return (double)time_var; //Time_Connection
				default:
					return 0;
			}                        
		}

        /// <summary>
        /// Output selector codes are 0x00, 0x10 and 0x21 to 0x25, which equal the InIndex values 0,
        /// 16 and 33 to 37 of the output connections. Unknown codes yield an empty label.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 0x00: return "IsRead";//Isread_OutConnection
				case 0x10: return "!IsRead";//NotIsread_Connection
				case 0x21: return "Wert 1";//Wert_1_OutConnection
				case 0x22: return "Wert 2";//Wert_2_OutConnection
				case 0x23: return "Wert 3";//Wert_3_OutConnection
				case 0x24: return "Wert 4";//Wert_4_OutConnection
				case 0x25: return "Wert 5";//Wert_5_OutConnection
				default: return ""; 
			}
		}

        /// <summary>
        /// Input selectors are 0 and 1, matching the InIndex of read and time.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                case 0x00: return "read";//Read_Connection
				case 0x01: return "time";//Time_Connection
				default: return ""; 
			}
		}

        /// <summary>
        /// Selector 0 sets or clears only bit 0 of DigiStateIn and keeps the other bits. Selector 1
        /// goes through the time_var setter, so true becomes 1 and is written to the device like
        /// any other change. Unknown selectors do nothing.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
		{
			switch (valsel)
			{
				case 0x00: //Read_Connection"
					if ( val )
						DigiStateIn = (UInt16)(DigiStateIn | 0x01); //Read_Connection
					else
						DigiStateIn = (UInt16)(DigiStateIn & (0xFFFF & (~(0x01)))); //Read_Connection
					break; 
                case 0x01: //Time_Connection"
					time_var = (val) ? 1 : 0; //Time_Connection
                    break;
                default:
					break;
			}                        
		}             


		/// <summary>
		/// Any non-zero integer sets the read bit; time takes the value as it is and is sent
		/// through the setter.
		/// </summary>
		public override void SetInConValue(int valsel, Int32 val)
        {
           switch (valsel)
            {
                case 0x00: //Read_Connection"
					if ((int)val != 0)
						DigiStateIn = (UInt16)(DigiStateIn | 0x01); //Read_Connection
					else
						DigiStateIn = (UInt16)(DigiStateIn & (0xFFFF & (~(0x01)))); //Read_Connection
					break; 
                case 0x01: //Time_Connection"
					time_var = (Int32)val; //Time_Connection
					break;
				default:
					break;
			}                       

        }
        
		/// <summary>
		/// The cast to Int32 drops the fraction toward zero, e.g. 2.9 gives 2 and -2.9 gives -2.
		/// Any non-zero float, including 0.5, sets the read bit.
		/// </summary>
		public override void SetInConValue(int valsel, float val)
        {
           switch (valsel)
            {
                case 0x00: //Read_Connection"
					if (val != 0)
						DigiStateIn = (UInt16)(DigiStateIn | 0x01); //Read_Connection
					else
						DigiStateIn = (UInt16)(DigiStateIn & (0xFFFF & (~(0x01)))); //Read_Connection
					break; 
                case 0x01: //Time_Connection"
					time_var = (Int32)val; //Time_Connection
                    break;
                default:
                    break;
            }                        
        }                  


		/// <summary>
		/// Sends the current value of one input under the shared DataUpdateLock. If the lock is not
		/// free within 1000 ms, the write is dropped without notice. Selector 0 sends DigiStateIn
		/// to DigiStateInAddrOffset and selector 1 sends time_var to time_var_memaddr, both
		/// relative to Id * 200; other selectors send nothing.
		/// </summary>
		public override void WriteInValaue(int valsel)
		{
			if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
			{
				
				return;
			}
			try {
				byte[] tmp = null;
                int aoffs = 0;

				switch (valsel)
				{
					case 0x00: //Read_Connection
						tmp = BitConverter.GetBytes (DigiStateIn); //1
                        aoffs = DigiStateInAddrOffset;
						break;
					case 0x01: //Time_Connection
						tmp = BitConverter.GetBytes (time_var); //2
                        aoffs = time_var_memaddr;
						break;
					}
					if (tmp != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (uint)(aoffs), (uint)(tmp.Length), tmp);          
			} finally
			{
				// The lock is released even when the send throws.
				Monitor.Exit (umsrBlock.DataUpdateLock);
            }
        }
		/// <summary>
		/// IsRead is bit 0 of DigiStateOut and !IsRead is the same bit inverted, so the two are
		/// always opposite. Values read as true when non-zero; NaN also counts as true, since NaN
		/// == 0 is false.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				case 0x00: //Isread_OutConnection"
					val = (DigiStateOut & 0x01) != 0; //Isread_OutConnection
					return true; 
                case 0x10: //NotIsread_Connection"
					val = (DigiStateOut & 0x01) == 0; //NotIsread_Connection
					return true; 

                case 0x21: //Wert_1_OutConnection"
					val = !(wert_1_var == 0); //Wert_1_OutConnection
					return true; 
                case 0x22: //Wert_2_OutConnection"
					val = !(wert_2_var == 0); //Wert_2_OutConnection
					return true; 
                case 0x23: //Wert_3_OutConnection"
					val = !(wert_3_var == 0); //Wert_3_OutConnection
					return true; 
                case 0x24: //Wert_4_OutConnection"
					val = !(wert_4_var == 0); //Wert_4_OutConnection
					return true; 
                case 0x25: //Wert_5_OutConnection"
					val = !(wert_5_var == 0); //Wert_5_OutConnection
					return true;
				default:
					return false;
			}                        
		}             
        /// <summary>
        /// The Int32 form truncates the float values toward zero, e.g. 3.7 gives 3 and -3.7 gives
        /// -3.
        /// </summary>
        public override bool GetConValue(int valsel, ref Int32 val)
        {
           switch (valsel)
            {       

                case 0x00: //Isread_OutConnection"
					val = (DigiStateOut & 0x01) != 0 ? 1 : 0; //Isread_OutConnection
					return true;
                case 0x10: //NotIsread_Connection"
					val = (DigiStateOut & 0x01) != 0 ? 0 : 1; //NotIsread_Connection
					return true; 


                case 0x21: //Wert_1_OutConnection"
					val = (Int32)wert_1_var; //Wert_1_OutConnection
					return true; 
                case 0x22: //Wert_2_OutConnection"
					val = (Int32)wert_2_var; //Wert_2_OutConnection
					return true; 
                case 0x23: //Wert_3_OutConnection"
					val = (Int32)wert_3_var; //Wert_3_OutConnection
					return true; 
                case 0x24: //Wert_4_OutConnection"
					val = (Int32)wert_4_var; //Wert_4_OutConnection
					return true; 
                case 0x25: //Wert_5_OutConnection"
					val = (Int32)wert_5_var; //Wert_5_OutConnection
					return true;
				default:
					return false;
			}                        
		}
        /// <summary>
        /// The float form passes the values unchanged and turns the digital outputs into 0 or 1.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
           switch (valsel)
            {

                case 0x00: //Isread_OutConnection"
					val = (DigiStateOut & 0x01) != 0 ? (float)1 : (float)0; //Isread_OutConnection
					return true; 
                case 0x10: //NotIsread_Connection"
					val = (DigiStateOut & 0x01) != 0 ? (float)0 : (float)1; //NotIsread_Connection
					return true; 

            case 0x21: //Wert_1_OutConnection"
					val = (float)wert_1_var; //Wert_1_OutConnection
					return true; 
                case 0x22: //Wert_2_OutConnection"
					val = (float)wert_2_var; //Wert_2_OutConnection
					return true; 
                case 0x23: //Wert_3_OutConnection"
					val = (float)wert_3_var; //Wert_3_OutConnection
					return true; 
                case 0x24: //Wert_4_OutConnection"
					val = (float)wert_4_var; //Wert_4_OutConnection
					return true; 
                case 0x25: //Wert_5_OutConnection"
					val = (float)wert_5_var; //Wert_5_OutConnection
					return true;
				default:
					return false;
			}                        
		}

		/// <summary>
		/// Types per output selector, matching the DataType of each output connection; unknown
		/// selectors get No.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 0x00: return BlockConnectionDataTyp.dig_type; //"IsRead"
				case 0x10: return BlockConnectionDataTyp.dig_type; //"!IsRead"
				case 0x21: return BlockConnectionDataTyp.float_type; //"Wert 1"
				case 0x22: return BlockConnectionDataTyp.float_type; //"Wert 2"
				case 0x23: return BlockConnectionDataTyp.float_type; //"Wert 3"
				case 0x24: return BlockConnectionDataTyp.float_type; //"Wert 4"
				case 0x25: return BlockConnectionDataTyp.float_type; //"Wert 5"
			default: break;
			}
			return BlockConnectionDataTyp.No;
		}
		/// <summary>
		/// The time input is reported as intDT_type, matching Time_Connection.
		/// </summary>
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
				case 0x00: return BlockConnectionDataTyp.dig_type; //"Read_Connection"
				case 0x01: return BlockConnectionDataTyp.intDT_type; //"Time_Connection"
			default: break;
			}
			return BlockConnectionDataTyp.No;
		}
	
	    /// <summary>
	    /// Shows Wert 1 rounded to MetaInfo.Format decimals (3 by default), e.g. 1.23456 gives
	    /// 1.235, written in the current culture's number format.
	    /// </summary>
	    public override string GetBlockValueText()
        {
			return Math.Round(wert_1_var, MetaInfo.Format).ToString();
        }
     	 #endregion

	}
    }
