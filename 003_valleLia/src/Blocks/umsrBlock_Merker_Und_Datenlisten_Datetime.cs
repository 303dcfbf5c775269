/*
 * Keeps one int marker in step between a byte record, the device and two connections: input
 * selector 0 and output selector 32. InitBlockDetails and GetBlockDetails read and write a 6-byte
 * layout: the int, then the input's BlockId and ValSel. BlockDataDetailsUpdate refreshes only the
 * int from live data, and merker_var_text formats that int through umsrDT.GetTimeText. The
 * merker_var setter, the SetInConValue overloads and WriteInValaue send the int to the device at
 * Id * 200 + 68.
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
    public class umsrBlock_Merker_Und_Datenlisten_Datetime : umsrBlock
    {



        //////////////////////////////////////////
        public umsrBlockConnection Merker_Connection { get; set;} = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.intDT_type,  DefaultValue = "0",  Desc = "Eingangs-/Ausgangswert",  BindingVar = "merker_var_text",  BindingConnectionVar = "Merker_Connection",  InIndex = 0,  IsIn = true,  Label = "merker" 
        };

        /// <summary>
        /// The output uses InIndex 32, the selector that GetOutLabel, GetConValue and
        /// GetOutConnectionDataTyp answer to. Unlike Merker_Connection, it has no BlockId/ValSel
        /// bytes in the record.
        /// </summary>
        public umsrBlockConnection Merker_OutConnection { get; set; } = new umsrBlockConnection()   
        {
            DataType = BlockConnectionDataTyp.intDT_type,  DefaultValue = "0",  BindingConnectionVar = "Merker_OutConnection",  Desc = "Eingangs-/Ausgangswert",  BindingVar = "merker_var",  InIndex = 32,  IsIn = true,  Label = "merker" 
        };




        /// <summary>
        /// This single backing int is shared by the input and the output, so both always read the
        /// same value.
        /// </summary>
        private int _merker_var;




        /// <summary>
        /// This is the offset of the int in the block's region. WriteInValaue adds it to Id * 200,
        /// while the merker_var setter uses the literal 68, so the two must match.
        /// </summary>
        public int merker_var_memaddr = 68; 








        #region Constructor

        public umsrBlock_Merker_Und_Datenlisten_Datetime(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// InitByExtCode runs again after the new ExtCode is stored, because SetDefaults ran it
        /// with the old one.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Datetime(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();

            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();          
        }

        /// <summary>
        /// SetDefaults precedes BlockInit, so nothing BlockInit assigns is reset by the defaults.
        /// </summary>
        public umsrBlock_Merker_Und_Datenlisten_Datetime(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Resets the descriptive fields, rebuilds the connection arrays and reapplies
        /// InitByExtCode. _merker_var and the input's BlockId/ValSel are left as they are.
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the 4-byte int
            // (bytes 60..71). The connection bytes follow it.
            DataLength				= 12;
            BlockCode				= UMSR_BLOCKCODE.UMSR_BLOCKCODE_MERKER_UND_DATENLISTEN;
            BlockName				= "Merker und Datenlisten";
            BlockLabel				= "M";
            BlockDesc				= "Funktionsgruppe der Merker und Datenlisten\n Sie umfasst verschiedenste Merker, die den Wert an Ihrem Eingang ausgeben.\n In den verschiedenen Datenlisten können bis zu 16 Werte in Verkettung bis 32 Werte überwacht werden .\n";
            FunctionCode			= UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_MERKER_UND_DATENLISTEN_DATETIME;
            Name					= "DateTime";
            Desc					= "Digitaler Merker für einen Schaltzeitpunkt.";
            Label					= "dt";	  		
            SymbolFile				= "block_image2/datetime_merker_0000.png";
            ValueVataTyp			= 0;	  		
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

            InitConnektionLists();
            
            InitByExtCode();
        }

        #endregion











        ///////////////////////////////////////////////////////////////////

        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Reads a 4-byte int and then two connection bytes, advancing pos by 6.
            // GetBlockDetails writes the same order, so the two must change together.
            _merker_var = System.BitConverter.ToInt32(ba,pos); pos += sizeof(int);



            Merker_Connection.BlockId  = ba[pos]; pos++;
            Merker_Connection.ValSel   = ba[pos]; pos++;

        }








        /// <summary>
        /// Aktualiesiert die Daten des Blocks auf Basis des Datenbytes-Array.
        /// </summary>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int value = 0;

            // Reads only the int, so pos advances by 4. The backing field is set directly, so a
            // received value is not sent back to the device.
            value = System.BitConverter.ToInt32(ba,pos); pos += sizeof(int);
            if (_merker_var != value)
            {
            _merker_var =  value;
            // merker_var_text is derived from merker_var, so both are notified.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("merker_var"));
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("merker_var_text"));
            }

        }









        /// <summary>
        /// Writes the int at pos and BlockId and ValSel at pos + 4 and pos + 5; ba must have room
        /// for 6 bytes from pos.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] tba;

            tba = BitConverter.GetBytes(_merker_var);
            System.Buffer.BlockCopy(tba, 0, ba, pos, tba.Length);
            pos += sizeof(int);



            ba[pos] = Merker_Connection.BlockId;
            pos++;
            ba[pos] = Merker_Connection.ValSel;
            pos++;
        }












        public int merker_var
        {
            get
            {
                return this._merker_var;
            }

            // An unchanged value returns early. Otherwise, when a device is present, its 4 bytes
            // go to Id * 200 + 68 (668 for Id 3), and then both properties are notified.
            set
            {
                if (_merker_var == value)
                    return;

                if (Device != null && Device.commands != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((UInt32)Id * 200 + 68, 4, BitConverter.GetBytes(value));
                }

                // The field is assigned after the device call, so a throwing call leaves the old
                // value and raises no notification.
                _merker_var = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("merker_var"));
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("merker_var_text"));



            }
        }


        /// <summary>
        /// The text is recomputed from merker_var on every read. The setter discards what it
        /// receives, so the text changes only through merker_var.
        /// </summary>
        public string merker_var_text
        {
            get
            {
                return umsrDT.GetTimeText(merker_var);
            }

            set
            {
            }
        }



        /// <summary>
        /// Merker_Connection goes into InConnectionList and Merker_OutConnection into
        /// OutConnectionList, each with parentblock set to this block.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> ocl = new List<umsrBlockConnection>();
            List<umsrBlockConnection> icl = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> vl = new List<umsrInternVarDesc>();

            ocl.Add(Merker_Connection);

            icl.Add(Merker_OutConnection);


            // Both connections are intDT_type rather than dig_type, so the numeric in and out
            // counts become 1 and both digital counts become 0.
            NumericOutConnectionCount = icl.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count<umsrBlockConnection>();
            NumericInConnectionCout = ocl.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count<umsrBlockConnection>();
            DigitalOutConnectionCount = icl.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count<umsrBlockConnection>();
            DigitalInConnectionCount = ocl.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count<umsrBlockConnection>();


            //Setze den Zeiger auf den aktuelle Block
            foreach (var c in ocl)
                c.parentblock = this;

            foreach (var c in icl)
                c.parentblock = this;


            InConnectionList = ocl.ToArray();
            OutConnectionList = icl.ToArray();
            InternVariableList = vl.ToArray();


        }









        /// <summary>
        /// Nonzero gives true and zero gives false. Only selector 0 is answered; any other returns
        /// false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {


                case 0: val = (merker_var == 0 ? false : true); return true;
                default: return false;
            }
        }
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {


                case 0: val = ((int)(merker_var)); return true;
                default: return false;
            }
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {


                case 0: val = ((float)(merker_var)); return true;
                default: return false;
            }
        }
        /// <summary>
        /// Other selectors return 0, the same as a stored zero.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {


                case 0: return merker_var;
                default: return 0;
            }
        }








        /// <summary>
        /// The output answers to selector 32, its InIndex, not to 0.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
            if (valsel == 32)
                return "merker";

            else
                return "";
        }
        public override string GetInLabel(int valsel)
        {
            if (valsel == 0)
                return "merker";
            else
                return "";
        }








        /// <summary>
        /// Goes through the merker_var setter, so a changed value is also sent to the device; true
        /// stores 1 and false stores 0.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {

                case 0: merker_var = (val == false ? 0 : 1); break;
                default: break;
            }
        }
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {

                case 0: merker_var = ((int)(val)); break;
                default: break;
            }
        }
        /// <summary>
        /// The cast truncates toward zero, so 3.9 stores 3 and -3.9 stores -3.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {

                case 0: merker_var = ((int)(val)); break;
                default: break;
            }
        }






        /// <summary>
        /// Sends the cached int even if it is unchanged. It waits up to 1000 ms for DataUpdateLock
        /// and otherwise returns without writing.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(DataUpdateLock, 1000))
                return;

            try
            {
                byte[] tba = null;
                int addr = 0;

                switch (valsel)
                {

                    case 0:
                        tba = BitConverter.GetBytes(_merker_var);
                        addr = this.merker_var_memaddr;
                        break;

                    default:
                        break;
                }

                // Nothing is sent for an unknown selector or when there is no device or command
                // object. The finally block still releases the lock once it has been taken.
                if (tba != null && Device != null && Device.commands != null)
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
            
            // Selector 32 returns the same stored int as input selector 0, with nonzero mapping to
            // true. Other selectors return false and leave val unchanged.
            switch (valsel)
            {
                
                case 32: val = (merker_var == 0 ? false : true); return true;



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
                
                case 32: val = ((int)(merker_var)); return true;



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
                
                case 32: val = ((float)(merker_var)); return true;



                default: return false;
            }

        }





        /// <summary>
        /// Only output selector 32 has a type, intDT_type; every other selector reports No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {

                case 32: return BlockConnectionDataTyp.intDT_type;
                default: return BlockConnectionDataTyp.No;
            }
        }
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.intDT_type;
                default: return BlockConnectionDataTyp.No;
            }
        }


    }
}
