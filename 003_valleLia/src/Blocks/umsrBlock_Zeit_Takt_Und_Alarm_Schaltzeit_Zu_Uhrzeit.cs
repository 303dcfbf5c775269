/*
 * Models one device function block that takes a single packed time value (indt) and exposes it as
 * month, day, hour, minute and second outputs, plus an IsWeek flag and its negation. The
 * constructors set descriptive defaults and build the connection lists; the byte-array constructor
 * then loads stored configuration. InitBlockDetails and GetBlockDetails read and write the same
 * 26-byte layout. BlockDataDetailsUpdate refreshes the cached values from a device buffer. Each
 * property setter pushes a changed value to the device at address Id*200 plus a fixed offset.
 * Output selectors 0 and 16 are digital and 33 to 37 are numeric, and every switch below is keyed
 * by these numbers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using valleLia.umsrSystem;
using valleLia.Converter;

namespace valleLia.Blocks
{
    public class umsrBlock_Zeit_Takt_Und_Alarm_Schaltzeit_Zu_Uhrzeit : umsrBlock
    {
        /// <summary>
        /// The only input. It binds to indt_var_text, so a view shows the formatted time text while
        /// the numeric value stays in indt_var.
        /// </summary>
        public umsrBlockConnection Indt_Connection { get; set; } = new  umsrBlockConnection()  {   DataType = BlockConnectionDataTyp.intDT_type,  DefaultValue ="0", Desc="", BindingVar="indt_var_text",BindingConnectionVar="Indt_Connection", InIndex = 0,IsIn=true, Label ="indt"};
        /// <summary>
        /// Digital output at selector 0; GetConValue derives its value from bit 0 of DigiStateOut.
        /// </summary>
        public umsrBlockConnection Isweek_OutConnection { get; set; } = new  umsrBlockConnection()  {   DataType = BlockConnectionDataTyp.dig_type,  DefaultValue ="0", Desc="Die Angabe des Tags bezieht sich auf einen Wochentag, sonst Tag des Monats. ", BindingVar="DigiStateIOut",BindingConnectionVar="Isweek_OutConnection", InIndex = 0,IsIn=false, Label ="IsWeek"};
        /// <summary>
        /// Same bit inverted, at selector 16; this InIndex must match case 16 in GetConValue,
        /// GetOutLabel and GetOutConnectionDataTyp.
        /// </summary>
        public umsrBlockConnection NotIsweek_Connection { get; set; } = new  umsrBlockConnection()  {   DataType = BlockConnectionDataTyp.dig_type,  DefaultValue ="0", Desc="NICHT  Die Angabe des Tags bezieht sich auf einen Wochentag, sonst Tag des Monats. ", IsNot =true, BindingVar="DigiStateIOut",BindingConnectionVar="NotIsweek_OutConnection",CanInSet=true, InIndex = 16,IsIn=false, Label ="! IsWeek"};
        /// <summary>
        /// Numeric outputs use InIndex 33 to 37, which must stay in step with the matching cases in
        /// GetConValue, GetOutLabel and GetOutConnectionDataTyp.
        /// </summary>
        public umsrBlockConnection Monat_OutConnection { get; set; } = new  umsrBlockConnection()  {   DataType = BlockConnectionDataTyp.int_type,  DefaultValue ="0", BindingConnectionVar="Monat_OutConnection",Desc="", BindingVar="monat_var", InIndex = 33,IsIn=true, Label ="Monat"};
        public umsrBlockConnection Tag_OutConnection { get; set; } = new  umsrBlockConnection()  {   DataType = BlockConnectionDataTyp.int_type,  DefaultValue ="0", BindingConnectionVar="Tag_OutConnection",Desc="", BindingVar="tag_var", InIndex = 34,IsIn=true, Label ="Tag"};
        public umsrBlockConnection Stunde_OutConnection { get; set; } = new  umsrBlockConnection()  {   DataType = BlockConnectionDataTyp.int_type,  DefaultValue ="0", BindingConnectionVar="Stunde_OutConnection",Desc="", BindingVar="stunde_var", InIndex = 35,IsIn=true, Label ="Stunde"};
        public umsrBlockConnection Minute_OutConnection { get; set; } = new  umsrBlockConnection()  {   DataType = BlockConnectionDataTyp.int_type,  DefaultValue ="0", BindingConnectionVar="Minute_OutConnection",Desc="", BindingVar="minute_var", InIndex = 36,IsIn=true, Label ="Minute"};
        public umsrBlockConnection Sekunde_OutConnection { get; set; } = new  umsrBlockConnection()  {   DataType = BlockConnectionDataTyp.int_type,  DefaultValue ="0", BindingConnectionVar="Sekunde_OutConnection",Desc="", BindingVar="sekunde_var", InIndex = 37,IsIn=true, Label ="Sekunde"};
		
        /// <summary>
        /// Byte offsets of the six 4-byte values inside the block's configuration area; the device
        /// address is Id*200 plus the offset, e.g. Id 3 and minute give 3*200+84 = 684. Only
        /// indt_var_memaddr is read (in WriteInValaue); the setters repeat these numbers literally,
        /// so a change must be made in both places.
        /// </summary>
        public int indt_var_memaddr =  68;
        public int monat_var_memaddr =  72;
        public int tag_var_memaddr =  76;
        public int stunde_var_memaddr =  80;
        public int minute_var_memaddr =  84;
        public int sekunde_var_memaddr =  88;

        public umsrBlock_Zeit_Takt_Und_Alarm_Schaltzeit_Zu_Uhrzeit(umsrDevice dev): base(dev)
        {
            SetDefaults();
        }
		
        /// <summary>
        /// Id is set before SetDefaults. SetDefaults already calls InitByExtCode, but at that point
        /// ExtCode is not yet the passed value, so InitByExtCode is called again after ExtCode is
        /// assigned.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Schaltzeit_Zu_Uhrzeit(umsrDevice dev, byte id, int ExtCode = 0): base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
        }

        /// <summary>
        /// Defaults come first so that BlockInit can overwrite them with the stored bytes;
        /// InitByExtCode runs again once the stored data is in place.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Schaltzeit_Zu_Uhrzeit(umsrDevice dev, byte id, byte[] ba): base(dev)
        {
			Id = id;
            SetDefaults();
            BlockInit(id, ba);
			InitByExtCode();
        }

        /// <summary>
        /// Resets all descriptive metadata and block and function codes, then rebuilds the
        /// connection lists from the current connection objects and applies InitByExtCode.
        /// </summary>
        public void SetDefaults()
        {
		
            DataLength = 32;
			
            BlockCode =  UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM ;   
            BlockName =  "Zeit-, Takt- und Alarmfunktionen" ;    
            BlockLabel =  "t" ;
            BlockDesc =  "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen." ;
            FunctionCode =  UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_SCHALTZEIT_ZU_UHRZEIT ;    
            Name =  "Schaltzeit zu Uhrzeit" ;    
            Desc =  "Diese Funktion wandelt eine Schaltzeitpunktangabe in  Monat, Tag, Stunde, Minute und Sekunde um." ;    
            Label =  "DT_T" ;    
            SymbolFile =  "block_image2/inttodt.png" ;    
            ValueVataTyp = 0;   
            MetaInfo.Format = 3;   
            MetaInfo.Name = "";   
            MetaInfo.PosX = 0;   
            MetaInfo.PosY = 0;   
            MetaInfo.ImgAlt = 0;   
            MetaInfo.SizeY = 100;   
            MetaInfo.Category = "";   
            MetaInfo.Unit = "";   
            MetaInfo.Setting = 0xFFFF;   
            Param = 0;   
            InitConnektionLists();
			InitByExtCode();

        }

        /// <summary>
        /// Reads six Int32 values (BitConverter uses machine byte order), then two single bytes
        /// naming the block and the output selector that feed the indt input; pos advances by 26 in
        /// total, so the caller can continue after this block. The backing fields are written
        /// directly, so loading neither sends anything to the device nor raises PropertyChanged.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {  

            _indt_var = (int)BitConverter.ToInt32(ba, pos);
            pos +=4;   
            _monat_var = (int)BitConverter.ToInt32(ba, pos);
            pos +=4;   
            _tag_var = (int)BitConverter.ToInt32(ba, pos);
            pos +=4;   
            _stunde_var = (int)BitConverter.ToInt32(ba, pos);
            pos +=4;   
            _minute_var = (int)BitConverter.ToInt32(ba, pos);
            pos +=4;   
            _sekunde_var = (int)BitConverter.ToInt32(ba, pos);
            pos +=4;   
            // Link source of the input: the id of the feeding block and which of its values is
            // selected.
            Indt_Connection.BlockId = (byte)ba[pos];
            pos +=1;   
            Indt_Connection.ValSel = (byte)ba[pos];
            pos +=1;   
        }        

        /// <summary>
        /// Reads only the six Int32 values (24 bytes), not the two link bytes that InitBlockDetails
        /// also reads, so the buffers passed here use a shorter layout. Fields are set directly
        /// rather than through the setters, so values received from the device are not written back
        /// to it. Events fire only for values that actually changed.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {  

            int newval = 0;

            
            newval = BitConverter.ToInt32(ba, pos);
            pos +=4;   
            if (_indt_var !=  newval)
            {
                _indt_var = newval;
                // indt_var_text is derived from indt_var, so it is refreshed together with it to
                // keep a bound text display current.
                OnPropertyChanged(new PropertyChangedEventArgs("indt_var"));  
                OnPropertyChanged(new PropertyChangedEventArgs("indt_var_text"));
            }

            
            newval = BitConverter.ToInt32(ba, pos);
            pos +=4;   
            if (_monat_var !=  newval)
            {
                _monat_var = newval;
                OnPropertyChanged(new PropertyChangedEventArgs("monat_var"));  
            }

            
            newval = BitConverter.ToInt32(ba, pos);
            pos +=4;   
            if (_tag_var !=  newval)
            {
                _tag_var = newval;
                OnPropertyChanged(new PropertyChangedEventArgs("tag_var"));  
            }

            
            newval = BitConverter.ToInt32(ba, pos);
            pos +=4;   
            if (_stunde_var !=  newval)
            {
                _stunde_var = newval;
                OnPropertyChanged(new PropertyChangedEventArgs("stunde_var"));  
            }

            
            newval = BitConverter.ToInt32(ba, pos);
            pos +=4;   
            if (_minute_var !=  newval)
            {
                _minute_var = newval;
                OnPropertyChanged(new PropertyChangedEventArgs("minute_var"));  
            }

            
            newval = BitConverter.ToInt32(ba, pos);
            pos +=4;   
            if (_sekunde_var !=  newval)
            {
                _sekunde_var = newval;
                OnPropertyChanged(new PropertyChangedEventArgs("sekunde_var"));  
            }

        }   

        /// <summary>
        /// Writes the same 26-byte layout that InitBlockDetails reads, in the same order: six Int32
        /// values, then the input's source block id and value selector. ba must have 26 bytes free
        /// from pos, or Buffer.BlockCopy throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {   
		
            byte[] b =BitConverter.GetBytes(indt_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos +=4;
			
            b =BitConverter.GetBytes(monat_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos +=4;
			
            b =BitConverter.GetBytes(tag_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos +=4;
			
            b =BitConverter.GetBytes(stunde_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos +=4;
			
            b =BitConverter.GetBytes(minute_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos +=4;
			
            b =BitConverter.GetBytes(sekunde_var);
            Buffer.BlockCopy(b, 0, ba, pos, b.Length);
            pos +=4;
			
            ba[pos] =  Indt_Connection.BlockId;
            pos +=1;
			
            ba[pos] =  Indt_Connection.ValSel;
            pos +=1;
			
        }


        int _indt_var;
		
		/// <summary>
		/// Setting an equal value returns early with no device write and no event. Otherwise the 4
		/// bytes go to the device at Id*200+68 when a device with a command interface is attached,
		/// and the cached value and events are updated even without a device. Id is a byte, so the
		/// largest base is 255*200 = 51000.
		/// </summary>
		public int indt_var
        {
            get
            {  
                return _indt_var;
            }
            set
            {
                if (_indt_var ==  value)
                {
                     return;
                }
				
                if (Device != null)
                {
                    if (Device.commands != null)
                    {
                        // The offset 68 must equal indt_var_memaddr, which WriteInValaue uses for
                        // the same value.
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+68, 4,BitConverter.GetBytes(value));
                    }
                }                
				
				
                _indt_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("indt_var"));
                OnPropertyChanged(new PropertyChangedEventArgs("indt_var_text"));

            }
        }
		
        /// <summary>
        /// Formatting is done by umsrDT.GetTimeText on the current indt_var. The setter ignores any
        /// assigned value, so edits through this property have no effect; changes must go through
        /// indt_var.
        /// </summary>
        public string indt_var_text
        {
            get
            {
                      return umsrDT.GetTimeText(indt_var) ;
			
            }
            set
            {
				
            }
        }
		
        int _monat_var;
		
		/// <summary>
		/// Same write-through pattern as indt_var, at offset 72 (monat_var_memaddr).
		/// </summary>
		public int monat_var
        {
            get
            {  
                return _monat_var;
            }
            set
            {
                if (_monat_var ==  value)
                {
                     return;
                }
				
                if (Device != null)
                {
                    if (Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+72, 4,BitConverter.GetBytes(value));
                    }
                }                
				
				
                _monat_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("monat_var"));

            }
        }
		
        int _tag_var;
		
		/// <summary>
		/// Same write-through pattern, at offset 76 (tag_var_memaddr).
		/// </summary>
		public int tag_var
        {
            get
            {  
                return _tag_var;
            }
            set
            {
                if (_tag_var ==  value)
                {
                     return;
                }
				
                if (Device != null)
                {
                    if (Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+76, 4,BitConverter.GetBytes(value));
                    }
                }                
				
				
                _tag_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("tag_var"));

            }
        }
		
        int _stunde_var;
		
		/// <summary>
		/// Same write-through pattern, at offset 80 (stunde_var_memaddr).
		/// </summary>
		public int stunde_var
        {
            get
            {  
                return _stunde_var;
            }
            set
            {
                if (_stunde_var ==  value)
                {
                     return;
                }
				
                if (Device != null)
                {
                    if (Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+80, 4,BitConverter.GetBytes(value));
                    }
                }                
				
				
                _stunde_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("stunde_var"));

            }
        }
		
        int _minute_var;
		
		/// <summary>
		/// Same write-through pattern, at offset 84 (minute_var_memaddr).
		/// </summary>
		public int minute_var
        {
            get
            {  
                return _minute_var;
            }
            set
            {
                if (_minute_var ==  value)
                {
                     return;
                }
				
                if (Device != null)
                {
                    if (Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+84, 4,BitConverter.GetBytes(value));
                    }
                }                
				
				
                _minute_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("minute_var"));

            }
        }
		
        int _sekunde_var;
		
		/// <summary>
		/// Same write-through pattern, at offset 88 (sekunde_var_memaddr).
		/// </summary>
		public int sekunde_var
        {
            get
            {  
                return _sekunde_var;
            }
            set
            {
                if (_sekunde_var ==  value)
                {
                     return;
                }
				
                if (Device != null)
                {
                    if (Device.commands != null)
                    {
                        Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+88, 4,BitConverter.GetBytes(value));
                    }
                }                
				
				
                _sekunde_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("sekunde_var"));

            }
        }

		

        /// <summary>
        /// Builds new arrays on each call, so repeated calls replace the earlier lists rather than
        /// appending to them. Every connection is given this block as parentblock. The internal
        /// variable list stays empty.
        /// </summary>
        public void InitConnektionLists()
        {

          var inlist =new List<umsrBlockConnection>();
          var outlist =new List<umsrBlockConnection>();
          var intlist =new List<umsrInternVarDesc>();

            inlist.Add(Indt_Connection);
          outlist.Add(Isweek_OutConnection);
          outlist.Add(NotIsweek_Connection);
          outlist.Add(Monat_OutConnection);
          outlist.Add(Tag_OutConnection);
          outlist.Add(Stunde_OutConnection);
          outlist.Add(Minute_OutConnection);
          outlist.Add(Sekunde_OutConnection);


            // Counting is by DataType: intDT_type and int_type count as numeric, so this block
            // reports 1 numeric input, 0 digital inputs, 5 numeric outputs and 2 digital outputs.
            NumericOutConnectionCount = outlist.Where(b=> b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout  = inlist.Where(b=> b.DataType != BlockConnectionDataTyp.dig_type).Count();

            DigitalOutConnectionCount = outlist.Where(b=> b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount  = inlist.Where(b=> b.DataType == BlockConnectionDataTyp.dig_type).Count();

                  foreach (var b in inlist)
                  {
                       b.parentblock = this;
                  }
			 
                  foreach (var b in outlist)
                  {
                       b.parentblock = this;
                  }
			 
          InConnectionList = inlist.ToArray();
          OutConnectionList = outlist.ToArray();
          InternVariableList = intlist.ToArray();
         }
        /// <summary>
        /// Only selector 0 exists; the bool view is true for any nonzero indt_var. For other
        /// selectors the method returns false and leaves val unchanged.
        /// </summary>
        public override  bool GetInConValue(int valsel, ref bool val)
        {
         bool res = true;

            switch (valsel)
            {

                case 0:
                    val =  indt_var!=0;
                    break;

                default:
                    res = false;
                    break;

            }

          return res;

        }

        public override bool GetInConValue(int valsel, ref int val)
        {
         bool res = true;

            switch (valsel)
            {

                case 0:
                    val =  indt_var;
                    break;

                default:
                    res = false;
                    break;

            }

          return res;

        }

        public override bool GetInConValue(int valsel, ref float val)
        {
         bool res = true;

            switch (valsel)
            {

                case 0:
                    // Implicit int-to-float conversion; values above 2^24 in magnitude may lose
                    // precision.
                    val =  indt_var;
                    break;

                default:
                    res = false;
                    break;

            }

          return res;

        }

        /// <summary>
        /// An unknown selector yields 0, which looks the same as a real value of 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch(valsel)
            {

                case 0:
                    return (double) indt_var;

            }
             return 0;
        }

		
        /// <summary>
        /// Keys are the InIndex values of the output connections; unknown selectors give an empty
        /// string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            switch(valsel)
            {

                case 0:
                    return "IsWeek";

                case 16:
                    return "!IsWeek";

                case 33:
                    return "Monat";

                case 34:
                    return "Tag";

                case 35:
                    return "Stunde";

                case 36:
                    return "Minute";

                case 37:
                    return "Sekunde";

                    default: return "";
            }
        }
		
        public override string GetInLabel(int valsel)
        {
            switch(valsel)
            {

                case 0:
                    return "indt";

                default: return "";
            }
        }

		
        /// <summary>
        /// Writes go through the indt_var setter, so a change is sent to the device at once when
        /// one is attached. Selectors other than 0 are ignored silently.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {

                case 0:
                    indt_var = val?1:0;
                    break;


            }
        }
	
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {

                case 0:
                    indt_var = val;
                    break;


            }
        }
	
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {

                case 0:
                    // The cast truncates toward zero: 12.9 becomes 12 and -1.5 becomes -1.
                    indt_var = (int)val;
                    break;


            }
        }

        /// <summary>
        /// Waits up to 1000 ms for DataUpdateLock. On timeout it returns without writing anything.
        /// Only selector 0 produces a buffer; for any other selector buf stays null and nothing is
        /// sent.
        /// </summary>
        public override void WriteInValaue(int valsel )
        {
            if(!Monitor.TryEnter(DataUpdateLock,1000))
            { 
                return;
            }
            try
            {
            byte[] buf = null;
            int addr = 0;

            switch (valsel)
            {

                case 0:
                    buf =BitConverter.GetBytes(indt_var);
                    addr = indt_var_memaddr;
                    break;


            }
            if (buf != null && Device != null && Device.commands != null)
            {
                // For selector 0 this targets Id*200+68, the same address the indt_var setter
                // uses.
                Device.commands.umsr_BlockSetBlockConfig((uint)Id*200+(uint)addr, (uint)(buf.Length), buf);
            }
            }
            finally
            {
                // Releasing in finally keeps the lock from staying held if the device call throws.
                Monitor.Exit(DataUpdateLock);
            }
        }

        /// <summary>
        /// IsWeek and its negation come from bit 0 of DigiStateOut. For example, DigiStateOut = 3
        /// gives IsWeek true and !IsWeek false. Numeric outputs read as bool are nonzero tests.
        /// Unknown selectors return false and leave val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
         bool res = true;

            switch (valsel)
            {

                case 0:
                    val =  (DigiStateOut & 1) != 0;
                    break;
                case 16:
                    val =  (DigiStateOut & 1) == 0;
                    break;
                case 33:
                    val =  monat_var!=0;
                    break;
                case 34:
                    val =  tag_var!=0;
                    break;
                case 35:
                    val =  stunde_var!=0;
                    break;
                case 36:
                    val =  minute_var!=0;
                    break;
                case 37:
                    val =  sekunde_var!=0;
                    break;

                default:
                    res = false;
                    break;

            }

          return res;

        }

        /// <summary>
        /// Digital outputs are mapped to 1 or 0, and numeric outputs return the cached values as
        /// they are.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
         bool res = true;

            switch (valsel)
            {

                case 0:
                    val =  (DigiStateOut & 1) != 0?1:0;
                    break;
                case 16:
                    val =  (DigiStateOut & 1) != 0?0:1;
                    break;
                case 33:
                    val =  monat_var;
                    break;
                case 34:
                    val =  tag_var;
                    break;
                case 35:
                    val =  stunde_var;
                    break;
                case 36:
                    val =  minute_var;
                    break;
                case 37:
                    val =  sekunde_var;
                    break;

                default:
                    res = false;
                    break;

            }

          return res;

        }

        /// <summary>
        /// Same mapping as the int overload, with digital outputs as 1.0 or 0.0.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
         bool res = true;

            switch (valsel)
            {

                case 0:
                    val =  (DigiStateOut & 1) != 0?1.0f:0;
                    break;
                case 16:
                    val =  (DigiStateOut & 1) != 0?0f:1;
                    break;
                case 33:
                    val =  monat_var;
                    break;
                case 34:
                    val =  tag_var;
                    break;
                case 35:
                    val =  stunde_var;
                    break;
                case 36:
                    val =  minute_var;
                    break;
                case 37:
                    val =  sekunde_var;
                    break;

                default:
                    res = false;
                    break;

            }

          return res;

        }



        /// <summary>
        /// Must agree with the DataType of the output connections; any selector not listed gives
        /// BlockConnectionDataTyp.No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {

                case 0:
                    return BlockConnectionDataTyp.dig_type;

                case 16:
                    return BlockConnectionDataTyp.dig_type;

                case 33:
                    return BlockConnectionDataTyp.int_type;

                case 34:
                    return BlockConnectionDataTyp.int_type;

                case 35:
                    return BlockConnectionDataTyp.int_type;

                case 36:
                    return BlockConnectionDataTyp.int_type;

                case 37:
                    return BlockConnectionDataTyp.int_type;

            }
             return BlockConnectionDataTyp.No;
        }


        /// <summary>
        /// The single input at selector 0 is intDT_type, matching Indt_Connection; any other
        /// selector gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.intDT_type;
            }
             return BlockConnectionDataTyp.No;
        }


    }
}
