/*
 * Models a block with one integer output, time, and no inputs. Its value lives in _time_var. That
 * field is loaded from a stored configuration, refreshed from live data and written back as four
 * bytes in the same place. A change made through the time_var setter is sent to the device at Id *
 * 200 + 68. Every output lookup keys on valsel 32, the output connection's InIndex. The input
 * accessors answer nothing, since no input connection exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using valleLia.Config;
using valleLia.Converter;
using valleLia.umsrSystem;
using norvavan;

namespace valleLia.Blocks
{
    /// <summary>
    /// Block: 'Zeit-, Takt- und Alarmfunktionen'
    /// </summary>
    public class umsrBlock_Zeit_Takt_Und_Alarm_Uhrzeit : umsrBlock
    {
        /// <summary>
        /// Backing store for time_var. The loaders assign it directly, so loading triggers no
        /// device write. The property setter is what pushes changes out.
        /// </summary>
        private int _time_var;

        /// <summary>
        /// InIndex 32 is the valsel that GetConValue, GetOutLabel and GetOutConnectionDataTyp
        /// answer for. Changing it means changing those switches too.
        /// </summary>
        public umsrBlockConnection Time_OutConnection { get; set; } = new umsrBlockConnection{DataType = BlockConnectionDataTyp.int_type,DefaultValue = "0",BindingConnectionVar = "Time_OutConnection",Desc = "Wert entsprechend der Auswahl in den Einstellungen.",BindingVar = "time_var",InIndex = 32,IsIn = false,Label = "time"};

        /// <summary>
        /// Offset of the time value in the block's device memory. The setter repeats the literal
        /// 68, so the two must stay equal.
        /// </summary>
        public int time_var_memaddr = 68;


        public umsrBlock_Zeit_Takt_Und_Alarm_Uhrzeit(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }


        /// <summary>
        /// ExtCode is assigned after SetDefaults, whose own InitByExtCode call saw the earlier
        /// value. InitByExtCode therefore runs again here to apply the new code.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Uhrzeit(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }


        /// <summary>
        /// SetDefaults runs before BlockInit, so whatever BlockInit sets from the byte array is
        /// kept rather than replaced by defaults.
        /// </summary>
        public umsrBlock_Zeit_Takt_Und_Alarm_Uhrzeit(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);

            InitByExtCode();
        }


        /// <summary>
        /// Fills the fixed identity, display and layout fields, creates the Param bit field bound
        /// to this block and builds the connection arrays. Every constructor calls it before any
        /// ExtCode or device data is applied.
        /// </summary>
        public void SetDefaults()
        {
            DataLength = 12;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
            BlockName = "Zeit-, Takt- und Alarmfunktionen";
            BlockLabel = "t";
            BlockDesc = "Funktionsgruppe von Zeit-, Takt- und Alarmfunktionen.";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_UHRZEIT;
            Name = "Uhrzeit";
            Desc = "Die Ausgabe der Zeit 'time' in Sekunden, Minuten, Stunden, Tagen, ...";
            Label = "t";
            SymbolFile = "block_image2/uhrzeit.png";
            ValueVataTyp = 0x00;
            MetaInfo.Format = 3;
            MetaInfo.Name = "";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 65535;

            ParamBitField = new Param_Zeit_Takt_Und_Alarm_UhrzeitClass(this);
            Param = 0x00;
            
            InitConnektionLists();
            InitByExtCode();
        }

        /// <summary>
        /// Only basic Initialization with fix length block
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Reads the block-specific part of a stored configuration: four bytes at pos become
            // _time_var, and pos advances by 4. GetBlockDetails writes the same span.
            _time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
        }

        /// <param name="ba">Array with buffered block configuration data</param>
        /// <param name="pos"></param>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int valin = 0;

            // Consumes four bytes of live data whether or not the value changed, so pos stays
            // aligned for whatever reads next. The change event fires only on a difference:
            // receiving 59 twice raises it once.
            valin = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_time_var != valin)
            {
                _time_var = valin;
                OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
            }

        }

        /// <summary>
        /// Set device specific bytes into array
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ba"></param>
        /// <param name="pos"></param>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Writes exactly four bytes, so the layout mirrors what InitBlockDetails reads.
            var tmp = BitConverter.GetBytes(time_var);
            Buffer.BlockCopy(tmp, 0, ba, pos, tmp.Length);
            pos += 4;
        }


        #region properties

        public int time_var
        {
            get
            {
                return _time_var;
            }
            set
            {
                // A different value is first sent as four bytes to device address Id * 200 + 68
                // (Id 3 gives 668), then stored, then announced. An equal value returns here with
                // no write and no event. With no device or no command object, the change stays
                // local.
                if (_time_var == value)
                    return;
                if (Device != null)
                    if (Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 68, 4, BitConverter.GetBytes(value));
                _time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("time_var"));
            }
        }

        #endregion
        #region Data link variables with OnPropertyChanged

        /// <summary>
        /// Builds the connection arrays from one output and no inputs. NumericOutConnectionCount
        /// becomes 1 and the other three counts become 0, and each connection gets this block as
        /// parentblock.
        /// </summary>
        public void InitConnektionLists()
        {
            var inlist = new List<umsrBlockConnection>(); //Eingänge
            var outlist = new List<umsrBlockConnection>(); //Ausgänge
            var varlist = new List<umsrInternVarDesc>(); //InternVariables


            outlist.Add(Time_OutConnection);


            NumericOutConnectionCount = outlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = inlist.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = outlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = inlist.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            foreach (var item in inlist)
            {
                
                item.parentblock = this;
            }

            foreach (var item in outlist)
            {
                item.parentblock = this;
            }

            InConnectionList = inlist.ToArray();
            OutConnectionList = outlist.ToArray();
            InternVariableList = varlist.ToArray();

        }



        /// <summary>
        /// No inputs exist, so every input getter returns false or 0.0 and leaves val untouched,
        /// whatever the valsel.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                default:
                    return (false);
            }
        }


        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                default:
                    return (false);
            }
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                default:
                    return (false);
            }
        }

        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                default:
                    return (0.0);
            }
        }

        public override string GetOutLabel(int valsel)
        {
            switch (valsel)
            {
                case 32: return ("time");
                
                default:
                    return ("");
            }
        }

        public override string GetInLabel(int valsel)
        {
            switch (valsel)
            {
                default:
                    return ("");
            }
        }


        /// <summary>
        /// With no inputs, assignments through any SetInConValue overload are dropped.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {


            switch (valsel)
            {
                default:
                    return;
            }
        }


        public override void SetInConValue(int valsel, int val)
        {


            switch (valsel)
            {
                default:
                    return;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {


            switch (valsel)
            {
                default:
                    return;
            }
        }

        public override void WriteInValaue(int valsel)
        {
            // Waits at most 1000 ms for the shared data lock and gives up silently on timeout.
            // This return sits before try, so Exit runs only after a successful Enter.
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
                return;
            try
            {
                byte[] ba;
                int memaddr = 0;
                ba = null;
                // Every valsel takes the default and returns inside try, where finally still
                // releases the lock.
                switch (valsel)
                {
                    default:
                        return;
                }
                if (ba != null)
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + memaddr, (uint)(ba.Length), ba);
            }
            finally
            {
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                // Any nonzero time reads as true: 0 gives false, and 1 or 3600 gives true.
                case 32: val = (time_var != 0) ? true : false;
                    return(true);
                default:
                    return (false);
            }
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 32: val = (time_var);
                    return (true);
                default:
                    return (false);
            }
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                // Implicit int-to-float conversion. Magnitudes above 16,777,216 may round to the
                // nearest representable float.
                case 32: val = (time_var);
                    return (true);

                default:
                    return (false);
            }
        }
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 32: return BlockConnectionDataTyp.int_type;
                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        #endregion


        public override string GetBlockValueText()
        {
            return (time_var.ToString());
        }

    }

}
