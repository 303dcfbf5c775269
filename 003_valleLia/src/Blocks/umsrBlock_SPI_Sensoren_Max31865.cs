/*
 * Models one MAX31865 SPI temperature sensor block of a UMSR device. It has one digital enable
 * input and four outputs: an error flag, its inverse, a float temperature and an integer fault
 * state. All three constructors call SetDefaults, which fills the metadata and builds the
 * connection lists, and the byte-array constructor then passes its data to BlockInit.
 * InitBlockDetails and GetBlockDetails read and write the same ten-byte layout: temperature, fault
 * state, and the enable link's block id and value selector. BlockDataDetailsUpdate takes only the
 * first eight bytes as live values. Connections are addressed by a value selector: 0 for enable or
 * has-error, and 16, 35, 36 and 200 for the other outputs and the block status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.ComponentModel;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Diese Klasse abstrahiert einen UMSR-SPI-Sensoren-MAX31865 Block
    /// </summary>

    public class umsrBlock_SPI_Sensoren_Max31865 : umsrBlock
    {
        /// <summary>
        /// Backing field for temperatur_var. InitBlockDetails and BlockDataDetailsUpdate write it
        /// directly, so values coming from the device are not sent back to it as the property
        /// setter would do.
        /// </summary>
        private float _temperatur_var;
        /// <summary>
        /// Backing field for fault_state_var, written directly for the same reason as
        /// _temperatur_var.
        /// </summary>
        private int _fault_state_var;

        /// <summary>
        /// Turns an init status code from the device into a localized text. Codes 0x01 to 0x07 and
        /// 0x10 are specific to this sensor, and any other code, such as 0x08, falls through to the
        /// base class.
        /// </summary>
        protected  override string  GetInitStatusDescription(byte code)
        {
                switch(code)
                {
                case 0x01:
                      return valleLia.Resources.API_Strings.BF_spi_sensoren__MAX31865__Status_CS_PIN_INVALID;
                case 0x02:
                      return valleLia.Resources.API_Strings.BF_spi_sensoren__MAX31865__Status_DRIVER_INIT_FAILED;
                case 0x03:
                      return valleLia.Resources.API_Strings.BF_spi_sensoren__MAX31865__Status_SPI_SPEED_INVALID;
                case 0x04:
                      return valleLia.Resources.API_Strings.BF_spi_sensoren__MAX31865__Status_SPI_BUS_INIT_FAILED;
                case 0x05:
                      return valleLia.Resources.API_Strings.BF_spi_sensoren__MAX31865__Status_SPI_DEVICE_INIT_FAILED;
                case 0x06:
                      return valleLia.Resources.API_Strings.BF_spi_sensoren__MAX31865__Status_SENSOR_CONFIG_FAILED;
                case 0x07:
                      return valleLia.Resources.API_Strings.BF_spi_sensoren__MAX31865__Status_NO_MEMORY;
                case 0x10:
                      return valleLia.Resources.API_Strings.BF_spi_sensoren__MAX31865__Status_FUNCTION_UNAVAILABLE;
                default:
                        return base.GetInitStatusDescription(code);

                }


        }


        /////////////////////////////////////////////////////////////////////////////
        // Property: umsrBlockConnection Enable_Connection
        /// <summary>
        /// Enable_Connection 
        /// </summary>
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection
        {
                        DataType = BlockConnectionDataTyp.dig_type,
                        DefaultValue = "0",
                        Desc = valleLia.Resources.API_Strings.BF_spi_sensoren__MAX31865__din__ENABLE_Desc,
                        BindingVar = "DigiStateIn_Bit0",
                        BindingConnectionVar = "Enable_Connection",
                        InIndex = 0,
                        IsIn = true,
                        Label = "enable",
                        conection_mem_offset_addr = 88,
                        var_mem_offset_addr = 60,
                        ConID = 0,
        };

        /// <summary>
        /// Diese Property gibt an ob der Block "von außen" einen enable/run Input hat
        /// </summary>
        public override bool HasEnableFunctionIn { get; set; } = true;

        /////////////////////////////////////////////////////////////////////////////
        // Property:     umsrBlockConnection Has_Error_OutConnection
        /// <summary>
        /// Has_Error_OutConnection 
        /// </summary>
        public umsrBlockConnection Has_Error_OutConnection { get; set; } = new umsrBlockConnection
        {
                        DataType = BlockConnectionDataTyp.dig_type,
                        DefaultValue = "0",
                        Desc = valleLia.Resources.API_Strings.BF_spi_sensoren__MAX31865__dout__HAS_ERROR_Desc,
                        BindingVar = "DigiStateOut_Bit0",
                        BindingConnectionVar = "Has_Error_OutConnection",
                        InIndex = 0,
                        IsIn = false,
                        Label = "has error",
                        var_mem_offset_addr = 60,
                        ConID = 0,
        };




        /////////////////////////////////////////////////////////////////////////////
        // Property:     umsrBlockConnection NotHas_Error_Connection [16]
        /// <summary>
        /// NotHas_Error_Connection 
        /// </summary>
        public umsrBlockConnection NotHas_Error_Connection { get; set; } = new umsrBlockConnection
        {
                        DataType = BlockConnectionDataTyp.dig_type,
                        DefaultValue = "0",
                        Desc= "Inverted: " + valleLia.Resources.API_Strings.BF_spi_sensoren__MAX31865__dout__HAS_ERROR_Desc,
                        ShowDiagramLine = false,
                        IsNot = true,
                        BindingVar = "DigiStateOut_Bit16",
                        BindingConnectionVar = "NotHas_Error_OutConnection",
                        CanInSet = true,
                        InIndex = 16,
                        IsIn = false,
                        Label = "",
                        var_mem_offset_addr = 60,
                        ConID = 16,
        };




        /////////////////////////////////////////////////////////////////////////////
        // Property: umsrBlockConnection Temperatur_OutConnection [35]
        /// <summary>
        /// Temperatur_OutConnection 
        /// </summary>
        public umsrBlockConnection Temperatur_OutConnection { get; set; } = new umsrBlockConnection
        {
                        DataType = BlockConnectionDataTyp.float_type,
                        DefaultValue = "0",
                        BindingConnectionVar = "Temperatur_OutConnection",
                        Desc = valleLia.Resources.API_Strings.BF_spi_sensoren__MAX31865__nout__TEMPERATUR__Desc,
                        BindingVar = "temperatur_var",
                        InIndex = 35,
                        IsIn = true,
                        Label = "Temperatur",
                        var_mem_offset_addr = 80,
                        ConID = 35,
        };




        /////////////////////////////////////////////////////////////////////////////
        // Property: umsrBlockConnection Fault_State_OutConnection [36]
        /// <summary>
        /// Fault_State_OutConnection 
        /// </summary>
        public umsrBlockConnection Fault_State_OutConnection { get; set; } = new umsrBlockConnection
        {
                        DataType = BlockConnectionDataTyp.int_type,
                        DefaultValue = "0",
                        BindingConnectionVar = "Fault_State_OutConnection",
                        Desc = valleLia.Resources.API_Strings.BF_spi_sensoren__MAX31865__nout__FAULT_STATE__Desc,
                        ShowDiagramLine = false,
                        BindingVar = "fault_state_var",
                        InIndex = 36,
                        IsIn = true,
                        Label = "fault state",
                        var_mem_offset_addr = 84,
                        ConID = 36,
        };

        /// <summary>
        /// Same offsets, 80 and 84, as var_mem_offset_addr of the temperature and fault connections
        /// and as the literals in the property setters, so a change to one has to be made in all of
        /// them.
        /// </summary>
        public int temperatur_var_memaddr = 80;
        public int fault_state_var_memaddr = 84;


        /// <summary>
        /// Constructor. Setzt die Vorinitialisierung.
        /// </summary>
        public umsrBlock_SPI_Sensoren_Max31865(umsrDevice dev)
        : base(dev)
        {
            // Everything here, metadata, connections and values, comes from SetDefaults.
            SetDefaults();
        }

        public umsrBlock_SPI_Sensoren_Max31865(umsrDevice dev, byte id, int ExtCode = 0)
              : base(dev) 
        {
            Id = id;
            SetDefaults();
            // ExtCode is set after SetDefaults, so the InitByExtCode call inside SetDefaults used
            // the previous code; the call below applies the given one.
            this.MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }

        public umsrBlock_SPI_Sensoren_Max31865(umsrDevice dev, byte id, byte[] ba)
             : base(dev) 
        {
            Id = id;
            // SetDefaults has to come before BlockInit. It zeroes temperatur_var and
            // fault_state_var and resets the enable link to block 0xFF, selector 0, which would
            // otherwise overwrite what was read from ba.
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }



        /////////////////////////////////////////////////////////////////////////////
        //
        /// <summary>
        /// Diese Methode initialisiert den Block mit seinen Default-Werten
        /// </summary>
        public override void SetDefaults ()
        { 
            // The block needs a GPIO number, described to the user as the sensor's chip-select
            // pin; init status 0x01 has its own text for an invalid one.
            this.UseGPIOPin = true;
            this.GPIOPinDesc = "GPIO-Nr. an dem das CS-Signal des Sensors angeschlossen ist.";
            this.DataLength = 0x1c;
            this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SPI_SENSOREN ;
            this.BlockName = valleLia.Resources.API_Strings.BFGroup__spi_sensoren__Name;
            this.BlockLabel = "SPI";
            this.BlockDesc = valleLia.Resources.API_Strings.BFGroup__spi_sensoren__Desc;
            this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SPI_SENSOREN_MAX31865;
            this.Name = valleLia.Resources.API_Strings.BF_spi_sensoren__MAX31865__Name;
            this.Desc = valleLia.Resources.API_Strings.BF_spi_sensoren__MAX31865__Desc;
            this.Label = "Temp";
            this.SymbolFile = "ios/temperatur.png";
            this.SymbolFileOrg = "ios/temperatur.png";
            this.ValueVataTyp = 8;
            this.IsRealIO = true;

            this.MetaInfo.Format = 3;
            this.MetaInfo.Name = valleLia.Resources.API_Strings.BF_spi_sensoren__MAX31865__DefaultName;
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY =  100;
            this.MetaInfo.Unit = "";
            this.MetaInfo.Setting = 0xFFFF;  // Alle initialen Bits (die das interne Verhalten steuern) gesetzt

            this.Param = 0;
            // ParamBitField may be null at this point, hence the null-conditional call.
            this.ParamBitField?.AllPropertychanged();
            DigiStateIn = 0;

            DigiStateIn = 0;

            // These go through the property setters. They send a write to the device only when the
            // value differs and Device and its commands are set; on a fresh instance both values
            // are already 0, so nothing is sent.
            this.temperatur_var = 0f;
            this.fault_state_var = 0;


            // Rebuilds the in and out connection arrays and resets the enable link, then
            // InitByExtCode runs with whatever MetaInfo.ExtCode currently holds.
            InitConnektionLists();
            InitByExtCode();
        }


        /////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Diese Metode dient zum Initialisieren der Blocklogic aus den bereitgestellen Daten
        /// byte[] ba
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Bytes pos to pos+3 are the temperature float and pos+4 to pos+7 the fault state int,
            // followed by one byte each for the enable link; pos ends ten bytes further on.
            // BitConverter uses the machine's byte order and throws if ba is too short.
            this._temperatur_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            this._fault_state_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            // These two bytes are the enable connection's BlockId and ValSel; GetBlockDetails
            // writes them back at the same place.
            Enable_Connection.BlockId = ba[pos];
            pos += 1;

            Enable_Connection.ValSel = ba[pos];
            pos += 1;
   
        }

        /// <summary>
        /// BlockDataDetailsUpdate
        /// </summary>
        public override  void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Reads the live temperature and fault state from the same first eight bytes as
            // InitBlockDetails, advancing pos by 8 and leaving the enable link untouched.
            int _nm_fault_state_var = 0;
            float _nm_temperatur_var = 0F;
            _nm_temperatur_var = BitConverter.ToSingle(ba, pos);
            pos += 4;

            // PropertyChanged is raised only on a change, so 21.5 followed by 21.5 stays silent.
            // The comparison is exact, and a NaN temperature never equals itself, so it raises the
            // event every time.
            if (this._temperatur_var != _nm_temperatur_var)
            {
                this._temperatur_var = _nm_temperatur_var;
                this.OnPropertyChanged(new PropertyChangedEventArgs("temperatur_var"));
            }

            _nm_fault_state_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            // Same change check for the fault state, e.g. 0 followed by 4 raises one event for
            // fault_state_var.
            if (this._fault_state_var != _nm_fault_state_var)
            {
                this._fault_state_var = _nm_fault_state_var;
                this.OnPropertyChanged(new PropertyChangedEventArgs("fault_state_var"));
            }

        }



        /// <summary>
        /// GetBlockDetails
        /// Diese Methode ist für die Serialisierung zuständig,
        /// in eine Bytearray mit der aktuellen Logik des Blocks 
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {

            // Writes the ten-byte layout that InitBlockDetails reads: temperature, fault state,
            // enable BlockId and enable ValSel. Buffer.BlockCopy and the index writes throw if ba
            // has fewer than ten bytes left after pos.
            Byte[] byteArray = BitConverter.GetBytes(temperatur_var);
            Buffer.BlockCopy(byteArray, 0, ba, pos, byteArray.Length);
            pos += 4;
            byteArray = BitConverter.GetBytes(fault_state_var);
            Buffer.BlockCopy(byteArray, 0, ba, pos, byteArray.Length);
            pos += 4;

            ba[pos] = Enable_Connection.BlockId;
            pos += 1;
            ba[pos] = Enable_Connection.ValSel;
            pos += 1;

        }

        /////////////////////////////////////////////////////////////////////////////
        // Input Properties digIn...
        //
        public bool digin_Enable
        {
            // Bit 0 of DigiStateIn is the enable input.
            get { return ((DigiStateIn & 0x0001) != 0); }
            set
            {
                // The bit is flipped and PropertyChanged raised only when the state actually
                // changes. Nothing is sent to the device here; that is left to WriteInValaue.
                if (value != ((DigiStateIn & 0x0001) != 0))
                {
                    if (value)
                        DigiStateIn |= 0x0001;
                    else
                        DigiStateIn &= 0xFFFE;

                    this.OnPropertyChanged("digin_Enable");
                }
            }
        }

        public override bool IsEnableInSet
        {
            // Reads the enable state through DigiStateIn_Bit0 from the base class; assignments to
            // this property have no effect.
            get { return (this.DigiStateIn_Bit0 != 0); }
            set { }
        }


        public  bool digout_Has_Error
        {
            // The has-error flag is bit 0 of DigiStateOut, which this class only reads.
            get { return ((DigiStateOut & 0x0001) != 0); }

        }

            /////////////////////////////////////////////////////////////////////////////
            // 3.) Output Properties ...
            //

        public float temperatur_var
        {
            get => _temperatur_var;
            set 
            {
                if (_temperatur_var != value)
                {

                       // A changed value is first written to the device as 4 bytes at address Id *
                       // 200 + 80, so block Id 3 gives 680. The local field and the event follow
                       // even when no device or commands object is present.
                       if ((Device != null) && (Device.commands != null))
                            Device?.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 80), 4, BitConverter.GetBytes((float)value));

                        this._temperatur_var = value;
                       OnPropertyChanged(new PropertyChangedEventArgs("temperatur_var"));
                }
            }
        }

        public int fault_state_var
        {
            get => _fault_state_var;
            set 
            {
                if (_fault_state_var != value)
                {

                       // Same pattern as temperatur_var at offset 84, so block Id 3 writes to 684.
                       if ((Device != null) && (Device.commands != null))
                            Device?.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 84), 4, BitConverter.GetBytes((int)value));

                        this._fault_state_var = value;
                       OnPropertyChanged(new PropertyChangedEventArgs("fault_state_var"));
                }
            }
        }
        /////////////////////////////////////////////////////////////////////////////
        // InitConnektionLists();
        ///

        public void InitConnektionLists()
        {
            // Builds the connection arrays from scratch: Conls holds the single enable input and
            // PreConls the four outputs. InVl stays empty, so InternVariableList becomes an empty
            // array.
            List<umsrBlockConnection> Conls = new List<umsrBlockConnection>();
            List<umsrBlockConnection> PreConls = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> InVl = new List<umsrInternVarDesc>();


            // Every call resets the enable link to block id 0xFF and selector 0, so any link
            // loaded earlier is dropped.
            Enable_Connection.BlockId = 0xFF;
            Enable_Connection.ValSel = 0;
            Conls.Add(Enable_Connection);
            PreConls.Add(Has_Error_OutConnection);
            PreConls.Add(NotHas_Error_Connection);
            PreConls.Add(Temperatur_OutConnection);
            PreConls.Add(Fault_State_OutConnection);

            // With the connections above this gives 2 numeric outputs (temperature and fault
            // state), 2 digital outputs, 1 digital input and 0 numeric inputs. Adding a connection
            // to either list updates these counts.
            this.NumericOutConnectionCount = PreConls.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            this.NumericInConnectionCout = Conls.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            this.DigitalOutConnectionCount = PreConls.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            this.DigitalInConnectionCount= Conls.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();


            // Every connection gets this block as its parent before the arrays are built.
            foreach (umsrBlockConnection con in Conls)
                con.parentblock = this;
            foreach (umsrBlockConnection con in PreConls)
                con.parentblock = this;
            this.InConnectionList = Conls.ToArray<umsrBlockConnection>();
            this.OutConnectionList = PreConls.ToArray<umsrBlockConnection>();
            this.InternVariableList = InVl.ToArray<umsrInternVarDesc>();


        }

        /// <summary>
        /// Gibt den Wert einer Verbindung/Connection zurück. Diese Methode muss für jeden BLock implementiert werden
        /// Hinweis: val-sel 200 steht dabei für den fehlercode des Blocks.
        /// </summary>
        public override bool GetInConValue (int valsel, ref bool val)
        {
            // Only selector 0, the enable bit, is readable as an input; any other selector leaves
            // val unchanged and returns false.
            switch (valsel)
            {
                 case 0: // enable
                    val = ((DigiStateIn & 0x0001) != 0);
                    return true;

                default:
                    return false;
            }
        }

        public override bool GetInConValue (int valsel, ref int val)
        {
            // Same as the bool overload, giving 1 or 0.
            switch (valsel)
            {
                 case 0: // enable
                    val = ((DigiStateIn & 0x0001) != 0) ? 1 : 0;
                    return true;

                default:
                    return false;
            }
        }

        public override bool GetInConValue (int valsel, ref float val)
        {
            // Same as the bool overload, giving 1.0 or 0.0.
            switch (valsel)
            {
                 case 0: // enable
                    val = ((DigiStateIn & 0x0001) != 0) ? 1 : 0;
                    return true;

                default:
                    return false;
            }
        }

        public override double GetInConValue (int valsel)
        {
            // Without a ref parameter, an unknown selector returns 0, which looks the same as a
            // cleared enable bit.
            switch (valsel)
            {
                 case 0: // enable
                    return ((DigiStateIn & 0x0001) != 0) ? 1 : 0;

                default:
                    return 0;
            }
        }

        /////////////////////////////////////////////////////////////////////////////
        // SetInConValue

        public override void SetInConValue(int valsel, bool val)
        {
            // Sets or clears only bit 0 of DigiStateIn locally. Other selectors are ignored, no
            // event is raised, and nothing is sent until WriteInValaue is called.
            switch (valsel)
            {
                 case 0: // enable
                    if (val)                        DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE;
                    break;
            }
        }

        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                 case 0: // enable
                    // Any non-zero int, such as 5 or -1, counts as set.
                    if (val != 0)                        DigiStateIn |= 0x0001;  else DigiStateIn &= 0xFFFE;
                    break;
            }
        }

        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                 case 0: // enable
                    // Any non-zero float counts as set, including 0.001 and NaN.
                    if (val != 0)                        DigiStateIn |= 0x0001; else DigiStateIn &= 0xFFFE;
                    break;
            }
        }

        /// <summary>
        /// Diese Method soll dafür sorgen, das der Input-Wert "sofort" an den UMSR übermittlet wird
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // Waits up to one second for DataUpdateLock, and if another thread holds it longer,
            // the write is silently skipped. The finally block releases the lock even when the
            // send throws.
            if (!Monitor.TryEnter(DataUpdateLock, 1000))
                return;

            try
            {
                byte[] ba = null;
                int moffssetadr = 0;

                switch (valsel)
                {
                    case 0: // enable
                       ba = BitConverter.GetBytes(DigiStateIn);
                       moffssetadr = DigiStateInAddrOffset;
                       break;
                }

                // Only selector 0 produces bytes: the whole DigiStateIn value goes to Id * 200 +
                // DigiStateInAddrOffset. For any other selector ba stays null and nothing is sent.
                if (ba != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + moffssetadr), (uint)ba.Length, ba);
            }
            finally
            {
                Monitor.Exit(DataUpdateLock);
            }
        }

        /////////////////////////////////////////////////////////////////////////////
        // GetConValue
        ///

        public override bool GetConValue(int valsel, ref bool val)
        {
            // Selector 200 reports whether Status is non-zero and 0 gives the has-error bit.
            // Selector 16 gives its inverse, computed from the same bit 0 rather than from bit 16.
            // Selectors 35 and 36 are true when the value is non-zero, so a temperature of 0.0
            // gives false. Unknown selectors return false and leave val unchanged.
            switch (valsel)
            {
                 case 200: // blockerror
                    val = (this.Status != 0);
                    return true;
                 case 0: // has_error
                    val = ((DigiStateOut & 0x0001) != 0);
                    return true;
                 case 16: // nothas_error
                    val = ((DigiStateOut & 0x0001) == 0);
                    return true;
                 case 35: // temperatur_var
                    val = (this.temperatur_var != 0);
                    return true;
                 case 36: // fault_state_var
                    val = (this.fault_state_var != 0);
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Numeric view of the same outputs. The temperature is cast to int, which truncates toward
        /// zero, so 23.7 gives 23 and -4.9 gives -4.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                 case 200: // blockerror
                     val = (int)this.Status;
                    return true;
                 case 0: // has_error
                    val = ((DigiStateOut & 0x0001) != 0) ? 1 : 0;
                    return true;
                 case 16: // nothas_error
                    val = ((DigiStateOut & 0x0001) == 0) ? 1 : 0;
                    return true;
                 case 35: // temperatur_var
                    val = (int)this.temperatur_var;
                    return true;
                 case 36: // fault_state_var
                    val = (int)this.fault_state_var;
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// The temperature passes through unchanged here, while Status and the fault state go
        /// through int first.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                 case 200: // blockerror
                     val = (int)this.Status;
                    return true;
                 case 0: // has_error
                    val = ((DigiStateOut & 0x0001) != 0) ? 1 : 0;
                    return true;
                 case 16: // nothas_error
                    val = ((DigiStateOut & 0x0001) != 0) ? 0 : 1;
                    return true;
                 case 35: // temperatur_var
                    val = (float)this.temperatur_var;
                    return true;
                 case 36: // fault_state_var
                    val = (int)this.fault_state_var;
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Gives the type behind each output selector, matching the GetConValue cases; any other
        /// selector gives No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                 case 200: // returncode
                    return BlockConnectionDataTyp.int_type;
                 case 0: // has_error
                    return BlockConnectionDataTyp.dig_type;
                 case 16: // nothas_error
                    return BlockConnectionDataTyp.dig_type;
                 case 35: // temperatur_var
                    return BlockConnectionDataTyp.float_type;
                 case 36: // fault_state_var
                    return BlockConnectionDataTyp.int_type;

                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Only selector 0, the digital enable, is a valid input.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                 case 0: // enable
                    return BlockConnectionDataTyp.dig_type;

                default:
                    return BlockConnectionDataTyp.No;
            }
        }

        public override string GetBlockValueText()
        {
                // Rounds the temperature to MetaInfo.Format decimals (3 after SetDefaults) and
                // appends MetaInfo.Unit (empty by default). For example 21.45678 becomes 21.457,
                // written with the current culture's decimal separator. Math.Round throws if
                // Format is below 0 or above 15.
                return Math.Round(this.temperatur_var, this.MetaInfo.Format).ToString() +  this.MetaInfo.Unit;
        }



    }
}
