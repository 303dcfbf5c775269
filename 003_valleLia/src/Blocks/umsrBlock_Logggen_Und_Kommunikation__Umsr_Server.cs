/*
 * Keeps five float inputs and no outputs in step between a byte record and the device.
 * InitBlockDetails parses the five values and each input's BlockId/ValSel pair from a record.
 * GetBlockDetails writes the same 30-byte layout back, and BlockDataDetailsUpdate refreshes only
 * the values from live data. The wert_N_var setters, the SetInConValue overloads and WriteInValaue
 * send values to the device at Id * 200 plus the value's offset (68, 72, 76, 80, 84). Throughout,
 * a valsel of 0..4 picks the input; any other selector falls to a default result.
 */
using System;
using System.Collections.Generic;
using valleLia;
using valleLia.Converter;
using valleLia.umsrSystem;
using System.Linq;
using System.Threading;

namespace valleLia.Blocks
{
    /// <summary>
    /// Each input's InIndex (0..4) is the valsel that the getters, setters, label and type methods
    /// below switch on, so these indices and those switch cases must stay aligned.
    /// </summary>
    public class umsrBlock_Logggen_Und_Kommunikation__Umsr_Server : umsrBlock
    {



        //////////////////////////////////////////
        public umsrBlockConnection Wert_1_Connection { get; set;} = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0",  Desc = "",  BindingVar = "wert_1_var",  BindingConnectionVar = "Wert_1_Connection",  InIndex = 0,  IsIn = true,  Label = "Wert 1" 
        };

        /// <summary>
        /// BindingVar holds the same string that the matching property raises in PropertyChanged,
        /// here "wert_2_var".
        /// </summary>
        public umsrBlockConnection Wert_2_Connection { get; set;} = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0",  Desc = "",  BindingVar = "wert_2_var",  BindingConnectionVar = "Wert_2_Connection",  InIndex = 1,  IsIn = true,  Label = "Wert 2" 
        };

        public umsrBlockConnection Wert_3_Connection { get; set;} = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0",  Desc = "",  BindingVar = "wert_3_var",  BindingConnectionVar = "Wert_3_Connection",  InIndex = 2,  IsIn = true,  Label = "Wert 3" 
        };

        public umsrBlockConnection Wert_4_Connection { get; set;} = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0",  Desc = "",  BindingVar = "wert_4_var",  BindingConnectionVar = "Wert_4_Connection",  InIndex = 3,  IsIn = true,  Label = "Wert 4" 
        };

        public umsrBlockConnection Wert_5_Connection { get; set;} = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.float_type,  DefaultValue = "0",  Desc = "",  BindingVar = "wert_5_var",  BindingConnectionVar = "Wert_5_Connection",  InIndex = 4,  IsIn = true,  Label = "Wert 5" 
        };




        /// <summary>
        /// The backing fields hold the last value parsed, received or set. InitBlockDetails and
        /// BlockDataDetailsUpdate write them directly, bypassing the device write in the setters.
        /// </summary>
        private float _wert_1_var;
        private float _wert_2_var;
        private float _wert_3_var;
        private float _wert_4_var;
        private float _wert_5_var;




        /// <summary>
        /// These are byte offsets of the five floats in the block's region, 4 apart because each
        /// float takes sizeof(Single) = 4 bytes. WriteInValaue adds them to Id * 200, while the
        /// property setters repeat the same numbers as literals, so both must change together.
        /// </summary>
        public int wert_1_var_memaddr = 68; 
        public int wert_2_var_memaddr = 72; 
        public int wert_3_var_memaddr = 76; 
        public int wert_4_var_memaddr = 80; 
        public int wert_5_var_memaddr = 84; 








        #region Constructor

        /// <summary>
        /// This constructor does not assign Id; it only applies the defaults and builds the
        /// connection lists.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Umsr_Server(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// SetDefaults already ran InitByExtCode with the previous ExtCode. It runs again once the
        /// new ExtCode is stored, so that code takes effect.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Umsr_Server(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();

            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();          
        }

        /// <summary>
        /// SetDefaults runs before BlockInit, so nothing BlockInit assigns is reset by the
        /// defaults. InitByExtCode then runs last, on the resulting state.
        /// </summary>
        public umsrBlock_Logggen_Und_Kommunikation__Umsr_Server(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets the descriptive fields and metadata, rebuilds the connection arrays and reapplies
        /// InitByExtCode. The five stored values and the connections' BlockId/ValSel are left as
        /// they are.
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the five
            // floats (bytes 60..87). The connection bytes follow it.
            DataLength				= 28;
            BlockCode				= UMSR_BLOCKCODE.UMSR_BLOCKCODE_LOGGGEN_UND_KOMMUNIKATION_;
            BlockName				= "Loggen / Kommunikation ";
            BlockLabel				= "dat";
            BlockDesc				= "Funktionsgruppe zur Datenaufzeichnung, Kommunikation / Anbindung von Schnittstellen und Datenanbindungen";
            FunctionCode			= UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_LOGGGEN_UND_KOMMUNIKATION__UMSR_SERVER;
            Name					= "umsr Server";
            Desc					= "Stellt anderen µMSR Geräten Daten bereit. \n\n(In dieser Version nicht vorhanden!)";
            Label					= "umsrS";	  		
            SymbolFile				= "block_image2/il_umsr2.png";
            ValueVataTyp			= 31;	  		
            MetaInfo.Format			= 3;
            MetaInfo.Name 			= "";
            MetaInfo.PosX 			= 0;
            MetaInfo.PosY 			= 0;
            MetaInfo.ImgAlt 		= 0;
            MetaInfo.SizeY			= 100;
            MetaInfo.Category 		= "";
            MetaInfo.Unit 			= "";
            MetaInfo.Setting 		= 65535;
            Param           		= 0;

            // Each call creates new arrays that hold the same five connection objects, so calling
            // SetDefaults again replaces InConnectionList without losing connection settings.
            InitConnektionLists();
            
            InitByExtCode();
        }

        #endregion











        ///////////////////////////////////////////////////////////////////

        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Reads five consecutive 4-byte floats in BitConverter's machine byte order. Starting
            // at pos = p, the values come from bytes p..p+19 and pos ends at p+20. BitConverter
            // throws if ba is too short.
            _wert_1_var = System.BitConverter.ToSingle(ba,pos); pos += sizeof(Single);
            _wert_2_var = System.BitConverter.ToSingle(ba,pos); pos += sizeof(Single);
            _wert_3_var = System.BitConverter.ToSingle(ba,pos); pos += sizeof(Single);
            _wert_4_var = System.BitConverter.ToSingle(ba,pos); pos += sizeof(Single);
            _wert_5_var = System.BitConverter.ToSingle(ba,pos); pos += sizeof(Single);



            // Each input then takes two bytes, BlockId then ValSel, for 30 bytes in total.
            // GetBlockDetails writes this exact order, so the two methods must change together.
            Wert_1_Connection.BlockId  = ba[pos]; pos++;
            Wert_1_Connection.ValSel   = ba[pos]; pos++;

            Wert_2_Connection.BlockId  = ba[pos]; pos++;
            Wert_2_Connection.ValSel   = ba[pos]; pos++;

            Wert_3_Connection.BlockId  = ba[pos]; pos++;
            Wert_3_Connection.ValSel   = ba[pos]; pos++;

            Wert_4_Connection.BlockId  = ba[pos]; pos++;
            Wert_4_Connection.ValSel   = ba[pos]; pos++;

            Wert_5_Connection.BlockId  = ba[pos]; pos++;
            Wert_5_Connection.ValSel   = ba[pos]; pos++;

        }








        /// <summary>
        /// Aktualiesiert die Daten des Blocks auf Basis des Datenbytes-Array.
        /// </summary>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Reads the same five floats as InitBlockDetails but no connection bytes, so pos
            // advances by 20 only.
            float value = 0;

            value = System.BitConverter.ToSingle(ba,pos); pos += sizeof(Single);
            // The value is compared with the backing field and assigned to it directly.
            // PropertyChanged therefore fires only on a real change, and a value that came from
            // the device is not sent back through the wert_1_var setter. A NaN never equals the
            // stored value, so it raises the event on every update.
            if (_wert_1_var != value)
            {
            _wert_1_var =  value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_1_var"));
            }

            value = System.BitConverter.ToSingle(ba,pos); pos += sizeof(Single);
            if (_wert_2_var != value)
            {
            _wert_2_var =  value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_2_var"));
            }

            value = System.BitConverter.ToSingle(ba,pos); pos += sizeof(Single);
            if (_wert_3_var != value)
            {
            _wert_3_var =  value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_3_var"));
            }

            value = System.BitConverter.ToSingle(ba,pos); pos += sizeof(Single);
            if (_wert_4_var != value)
            {
            _wert_4_var =  value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_4_var"));
            }

            value = System.BitConverter.ToSingle(ba,pos); pos += sizeof(Single);
            if (_wert_5_var != value)
            {
            _wert_5_var =  value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_5_var"));
            }

        }









        /// <summary>
        /// Serialises in the order InitBlockDetails reads: five floats, then BlockId and ValSel per
        /// input, advancing pos by 30. The caller must size ba so that pos + 30 fits; otherwise
        /// BlockCopy or an index write throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] tba;

            tba = BitConverter.GetBytes(_wert_1_var);
            // tba is the 4-byte float from GetBytes, so exactly sizeof(Single) bytes are copied.
            System.Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
            pos += sizeof(Single);

            tba = BitConverter.GetBytes(_wert_2_var);
            System.Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
            pos += sizeof(Single);

            tba = BitConverter.GetBytes(_wert_3_var);
            System.Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
            pos += sizeof(Single);

            tba = BitConverter.GetBytes(_wert_4_var);
            System.Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
            pos += sizeof(Single);

            tba = BitConverter.GetBytes(_wert_5_var);
            System.Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
            pos += sizeof(Single);



            // The connection pairs start at the initial pos + 20, directly after the floats.
            ba[pos] = Wert_1_Connection.BlockId;
            pos++;
            ba[pos] = Wert_1_Connection.ValSel;
            pos++;

            ba[pos] = Wert_2_Connection.BlockId;
            pos++;
            ba[pos] = Wert_2_Connection.ValSel;
            pos++;

            ba[pos] = Wert_3_Connection.BlockId;
            pos++;
            ba[pos] = Wert_3_Connection.ValSel;
            pos++;

            ba[pos] = Wert_4_Connection.BlockId;
            pos++;
            ba[pos] = Wert_4_Connection.ValSel;
            pos++;

            ba[pos] = Wert_5_Connection.BlockId;
            pos++;
            ba[pos] = Wert_5_Connection.ValSel;
            pos++;
        }












        /// <summary>
        /// The getter returns the cached value and does not query the device.
        /// </summary>
        public float wert_1_var
        {
            get
            {
                return this._wert_1_var;
            }

            set
            {
                // An unchanged value skips both the device write and the notification; setting 1.5
                // twice sends only one command.
                if (_wert_1_var == value)
                    return;

                // Without a device or command object, only the cached value and the notification
                // change.
                if (Device != null && Device.commands != null)
                {
                    // Writes 4 bytes at the block base Id * 200 plus offset 68, the same value as
                    // wert_1_var_memaddr; for Id 3 that is address 668.
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)Id * 200 + 68, 4, BitConverter.GetBytes(value));
                }

                // The field is assigned only after the device call, so if that call throws, the
                // cached value stays old and no notification fires.
                _wert_1_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_1_var"));




            }
        }
        public float wert_2_var
        {
            get
            {
                return this._wert_2_var;
            }

            set
            {
                if (_wert_2_var == value)
                    return;

                if (Device != null && Device.commands != null)
                {
                    // Uses offset 72, matching wert_2_var_memaddr; for Id 3 the address is 672.
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)Id * 200 + 72, 4, BitConverter.GetBytes(value));
                }

                _wert_2_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_2_var"));




            }
        }
        public float wert_3_var
        {
            get
            {
                return this._wert_3_var;
            }

            set
            {

                if (_wert_3_var == value)
                    return;

                if (Device != null && Device.commands != null)
                {
                    // Uses offset 76, matching wert_3_var_memaddr.
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)Id * 200 + 76, 4, BitConverter.GetBytes(value));
                }

                _wert_3_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_3_var"));




            }
        }
        public float wert_4_var
        {
            get
            {
                return this._wert_4_var;
            }

            set
            {
                if (_wert_4_var == value)
                    return;

                if (Device != null && Device.commands != null)
                {
                    // Uses offset 80, matching wert_4_var_memaddr.
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)Id * 200 + 80, 4, BitConverter.GetBytes(value));
                }

                _wert_4_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_4_var"));




            }
        }
        public float wert_5_var
        {
            get
            {
                return this._wert_5_var;
            }

            set
            {
                if (_wert_5_var == value)
                    return;

                if (Device != null && Device.commands != null)
                {
                    // Uses offset 84, matching wert_5_var_memaddr; together with 4 bytes this ends
                    // at base + 88.
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)Id * 200 + 84, 4, BitConverter.GetBytes(value));
                }

                _wert_5_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("wert_5_var"));




            }
        }





        /// <summary>
        /// ocl collects the five inputs and becomes InConnectionList. icl stays empty and becomes
        /// OutConnectionList, and no internal variables are listed.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> ocl = new List<umsrBlockConnection>();
            List<umsrBlockConnection> icl = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> vl = new List<umsrInternVarDesc>();

            ocl.Add(Wert_1_Connection);
            ocl.Add(Wert_2_Connection);
            ocl.Add(Wert_3_Connection);
            ocl.Add(Wert_4_Connection);
            ocl.Add(Wert_5_Connection);


            // Any type other than dig_type counts as numeric. With five float_type inputs and no
            // outputs, NumericInConnectionCout becomes 5 and the other three counts become 0.
            NumericOutConnectionCount = icl.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count<umsrBlockConnection>();
            NumericInConnectionCout = ocl.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count<umsrBlockConnection>();
            DigitalOutConnectionCount = icl.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count<umsrBlockConnection>();
            DigitalInConnectionCount = ocl.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count<umsrBlockConnection>();


            //Setze den Zeiger auf den aktuelle Block
            foreach (var c in ocl)
                c.parentblock = this;

            // icl is empty here, so this loop assigns nothing.
            foreach (var c in icl)
                c.parentblock = this;


            // ToArray copies the lists, but the elements are the same objects as the
            // Wert_N_Connection properties. BlockId/ValSel set later by InitBlockDetails therefore
            // also appear in InConnectionList.
            InConnectionList = ocl.ToArray();
            OutConnectionList = icl.ToArray();
            InternVariableList = vl.ToArray();


        }









        /// <summary>
        /// Any nonzero value maps to true: 0.5 and -3 give true, 0 gives false. Selectors outside
        /// 0..4 return false and leave val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {


                case 0: val = (wert_1_var == 0 ? false : true); return true;
                case 1: val = (wert_2_var == 0 ? false : true); return true;
                case 2: val = (wert_3_var == 0 ? false : true); return true;
                case 3: val = (wert_4_var == 0 ? false : true); return true;
                case 4: val = (wert_5_var == 0 ? false : true); return true;
                default: return false;
            }
        }
        /// <summary>
        /// The cast truncates toward zero, so 2.7 gives 2 and -2.7 gives -2.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {


                case 0: val = ((int)(wert_1_var)); return true;
                case 1: val = ((int)(wert_2_var)); return true;
                case 2: val = ((int)(wert_3_var)); return true;
                case 3: val = ((int)(wert_4_var)); return true;
                case 4: val = ((int)(wert_5_var)); return true;
                default: return false;
            }
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {


                case 0: val = ((float)(wert_1_var)); return true;
                case 1: val = ((float)(wert_2_var)); return true;
                case 2: val = ((float)(wert_3_var)); return true;
                case 3: val = ((float)(wert_4_var)); return true;
                case 4: val = ((float)(wert_5_var)); return true;
                default: return false;
            }
        }
        /// <summary>
        /// Unknown selectors return 0, which cannot be told apart from a stored 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {


                case 0: return wert_1_var;
                case 1: return wert_2_var;
                case 2: return wert_3_var;
                case 3: return wert_4_var;
                case 4: return wert_5_var;
                default: return 0;
            }
        }








        /// <summary>
        /// The block has no outputs, so every selector yields an empty label.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            return "";
        }
        /// <summary>
        /// These labels match the Label of each Wert_N_Connection; any other selector gives an
        /// empty string.
        /// </summary>
        public override string GetInLabel(int valsel)
        {
            if (valsel == 0)
                return "Wert 1";
            else if (valsel == 1)
                return "Wert 2";
            else if (valsel == 2)
                return "Wert 3";
            else if (valsel == 3)
                return "Wert 4";
            else if (valsel == 4)
                return "Wert 5";
            else
                return "";
        }








        /// <summary>
        /// Goes through the property setters, so a changed value is also sent to the device. false
        /// stores 0 and true stores 1.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {

                case 0: wert_1_var = (val == false ? 0 : 1); break;
                case 1: wert_2_var = (val == false ? 0 : 1); break;
                case 2: wert_3_var = (val == false ? 0 : 1); break;
                case 3: wert_4_var = (val == false ? 0 : 1); break;
                case 4: wert_5_var = (val == false ? 0 : 1); break;
                default: break;
            }
        }
        /// <summary>
        /// Ints beyond 2^24 lose precision as floats; for example, 16777217 is stored as 16777216.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {

                case 0: wert_1_var = ((float)(val)); break;
                case 1: wert_2_var = ((float)(val)); break;
                case 2: wert_3_var = ((float)(val)); break;
                case 3: wert_4_var = ((float)(val)); break;
                case 4: wert_5_var = ((float)(val)); break;
                default: break;
            }
        }
        /// <summary>
        /// Unknown selectors are ignored without error or device traffic.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {

                case 0: wert_1_var = ((float)(val)); break;
                case 1: wert_2_var = ((float)(val)); break;
                case 2: wert_3_var = ((float)(val)); break;
                case 3: wert_4_var = ((float)(val)); break;
                case 4: wert_5_var = ((float)(val)); break;
                default: break;
            }
        }






        /// <summary>
        /// Sends the cached value of one input to the device even if it has not changed, unlike the
        /// setters, which send only on change.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to 1000 ms for DataUpdateLock; if the lock is not acquired, the write is
            // skipped without notice.
            if (!Monitor.TryEnter(DataUpdateLock, 1000))
                return;

            try
            {
                byte[] tba = null;
                int addr = 0;

                // Picks the backing value and its memaddr field. For example, valsel 2 on block Id
                // 3 sends 4 bytes to 3 * 200 + 76 = 676.
                switch (valsel)
                {

                    case 0:
                        tba = BitConverter.GetBytes(_wert_1_var);
                        addr = this.wert_1_var_memaddr;
                        break;

                    case 1:
                        tba = BitConverter.GetBytes(_wert_2_var);
                        addr = this.wert_2_var_memaddr;
                        break;

                    case 2:
                        tba = BitConverter.GetBytes(_wert_3_var);
                        addr = this.wert_3_var_memaddr;
                        break;

                    case 3:
                        tba = BitConverter.GetBytes(_wert_4_var);
                        addr = this.wert_4_var_memaddr;
                        break;

                    case 4:
                        tba = BitConverter.GetBytes(_wert_5_var);
                        addr = this.wert_5_var_memaddr;
                        break;

                    default:
                        break;
                }

                // An unknown selector leaves tba null, so nothing is sent, and the finally block
                // still releases the lock.
                if (tba != null)
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)Id * 200 + (UInt32)addr, (UInt32)tba.Length, tba);
            }
            finally
            {
                { Monitor.Exit(DataUpdateLock); }
            }

        }















        /// <summary>
        /// Gibt den Wert des Externen bezogenen Ausgangs als bool zurück. Wird kein Wert oder kein booleschen Wert zurückgeben, dann wird false zurückgegeben.
        /// </summary>
        /// <param name="val"></param>
        public override bool GetConValue(int valsel, ref bool val)
        {
            
            // With no outputs, every selector returns false and val keeps the value it was passed
            // with; the int and float overloads below behave the same way.
            switch (valsel)
            {
                



                default: return false;
            }



        }

        /// <summary>
        /// Gibt den Wert des Externen bezogenen Ausgangs als int zurück. Wird kein Wert oder kein booleschen Wert zurückgeben, dann wird false zurückgegeben.
        /// </summary>
        /// <param name="val"></param>
        public override bool GetConValue(int valsel, ref int val)
        {
            
            switch (valsel)
            {
                



                default: return false;
            }



        }

        /// <summary>
        /// Gibt den Wert des Externen bezogenen Ausgangs als float zurück. Wird kein Wert oder kein booleschen Wert zurückgeben, dann wird false zurückgegeben.
        /// </summary>
        /// <param name="val"></param>
        public override bool GetConValue(int valsel, ref float val)
        {
            
            switch (valsel)
            {
                



                default: return false;
            }

        }





        /// <summary>
        /// There are no outputs, so every selector reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {


                default: return BlockConnectionDataTyp.No;
            }
        }
        /// <summary>
        /// All five inputs are float_type; any other selector reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.float_type;
                case 1: return BlockConnectionDataTyp.float_type;
                case 2: return BlockConnectionDataTyp.float_type;
                case 3: return BlockConnectionDataTyp.float_type;
                case 4: return BlockConnectionDataTyp.float_type;
                default: return BlockConnectionDataTyp.No;
            }
        }


    }
}
