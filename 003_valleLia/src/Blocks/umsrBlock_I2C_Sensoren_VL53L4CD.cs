using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Function block for the VL53L4CD time-of-flight sensor. It keeps eight 32-bit block
    /// variables, ten inputs and five outputs, and mirrors changed variables into the device's
    /// block memory. Field initializers run before any constructor body, so the connection objects
    /// below already exist when SetDefaults calls InitConnektionLists.
    /// </summary>
    public class umsrBlock_I2C_Sensoren_VL53L4CD : umsrBlock
    {
        /// <summary>
        /// Builds a block with default settings only. Id is left at whatever the base class sets,
        /// so the device addresses computed from Id are only meaningful once an Id is assigned.
        /// </summary>
        public umsrBlock_I2C_Sensoren_VL53L4CD(umsrDevice dev) :base(dev)
        {
            this.SetDefaults();
        }
        /// <summary>
        /// Id is assigned before SetDefaults so that everything SetDefaults triggers already sees
        /// the final Id.
        /// </summary>
        public umsrBlock_I2C_Sensoren_VL53L4CD(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            this.SetDefaults();
            // The external code is stored after SetDefaults, because SetDefaults already calls
            // InitByExtCode with the previous code. InitByExtCode is then run a second time so it
            // sees the code passed in.
            this.MetaInfo.ExtCode = ExtCode;
            this.InitByExtCode();
        }

        /// <summary>
        /// Restores a block from a saved configuration. SetDefaults runs first and BlockInit
        /// overwrites the defaults with the stored bytes, so any value missing from the defaults
        /// comes from ba.
        /// </summary>
        public umsrBlock_I2C_Sensoren_VL53L4CD(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            this.Id = id;
            this.SetDefaults();
            // BlockInit reaches InitBlockDetails, which assigns the backing fields directly. No
            // property setter runs, so restoring a configuration sends nothing to the device while
            // the object is still being constructed.
            this.BlockInit(id,ba);
            this.InitByExtCode();
        }

        //---- define/setup Interface --------------------------------
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes, 12 GPIO bytes and
            // the eight 4-byte ints (80..111). The connection bytes follow it. It must change
            // whenever a variable is added to InitBlockDetails, BlockDataDetailsUpdate and
            // GetBlockDetails.
            this.DataLength = 52;

            // Blockbeschreibung
            this.BlockCode      = UMSR_BLOCKCODE.UMSR_BLOCKCODE_I2C_SENSOREN ;
            this.BlockName      = "I2C Sensoren" ;
            this.BlockLabel     = "I2C" ;
            this.BlockDesc      = "Gruppe verschiedener, optional vorhandener, I²C Sensoren " ;
            this.FunctionCode   = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_I2C_SENSOREN_VL53L4CD;
            this.Name           = "VL53L4CD" ;
            this.Desc           = "Time-of-Flight high accuracy proximity sensor" ;
            this.Label          = "ToF" ;
            this.SymbolFile     = "block_image2/laserdistance.png";
            this.ValueVataTyp = 0;
            this.IsRealIO = true;

            this.MetaInfo.Format        = 3;
            this.MetaInfo.Name          = "ToF-Sensor";
            this.MetaInfo.PosX          = 0;
            this.MetaInfo.PosY          = 0;
            this.MetaInfo.ImgAlt        = 0 ;
            this.MetaInfo.SizeY         = 100 ;
            this.MetaInfo.Category      = "";
            this.MetaInfo.Unit          = "mm";
            this.MetaInfo.Setting       = 0xFFFF;

            // Parameter - Bitfield
            this.ParamBitField          = new Param_I2C_Sensoren_VL53L4CDClass(this);
            this.Param                  = 0;

            //--------- Lokale Variable
            this.DigiStateIn = 0x00;

            // The connection lists and counters are rebuilt here from the connection properties.
            // Any connector added to the class must also be added in InitConnektionLists, or it
            // stays invisible to the lists and counts.
            this.InitConnektionLists();
            this.InitByExtCode();

        }

        /// <summary>
        /// Reads this block's detail record from ba, starting at pos, and advances pos by 52. The
        /// order here must match GetBlockDetails byte for byte: 8 ints, then BlockId/ValSel pairs
        /// for inputs 0 to 9. If the order differs, every later value is read from the wrong bytes.
        /// </summary>
        public override void InitBlockDetails( byte id, byte[] ba, ref int pos )
        {
            // HIER nicht umsetzen. Wir sind noch im Konstruktor.
            _calibration_value_var    = BitConverter.ToInt32   ( ba, pos );   pos += 4;
            // Every int is read with BitConverter, so the record uses the host's byte order. The
            // device side must use the same order.
            _distance_var             = BitConverter.ToInt32   ( ba, pos );   pos += 4;
            _status_var               = BitConverter.ToInt32   ( ba, pos );   pos += 4;
            _busaddr_var              = BitConverter.ToInt32   ( ba, pos );   pos += 4;
            _timingbudget_var         = BitConverter.ToInt32   ( ba, pos );   pos += 4;
            _intermeasurement_var     = BitConverter.ToInt32   ( ba, pos );   pos += 4;
            _default_value_var        = BitConverter.ToInt32   ( ba, pos );   pos += 4;
            _offset_var               = BitConverter.ToInt32   ( ba, pos );   pos += 4;

            // Each input connection takes two bytes: the source BlockId, then ValSel, which
            // selects the output of that source. The pairs follow input index order 0 to 9.
            this.Enable_Connection.BlockId     = ba[pos]; pos += 1;
            this.Enable_Connection.ValSel      = ba[pos]; pos += 1;
            this.Calibrate_Connection.BlockId     = ba[pos]; pos += 1;
            this.Calibrate_Connection.ValSel      = ba[pos]; pos += 1;
            this.Freeze_At_Error_Connection.BlockId     = ba[pos]; pos += 1;
            this.Freeze_At_Error_Connection.ValSel      = ba[pos]; pos += 1;
            this.Reset_Connection.BlockId     = ba[pos]; pos += 1;
            this.Reset_Connection.ValSel      = ba[pos]; pos += 1;
            this.Update_Time_Settings_Connection.BlockId     = ba[pos]; pos += 1;
            this.Update_Time_Settings_Connection.ValSel      = ba[pos]; pos += 1;
            this.Reset_Cal_Connection.BlockId     = ba[pos]; pos += 1;
            this.Reset_Cal_Connection.ValSel      = ba[pos]; pos += 1;
            this.Calibration_Value_Connection.BlockId     = ba[pos]; pos += 1;
            this.Calibration_Value_Connection.ValSel      = ba[pos]; pos += 1;
            this.Timingbudget_Connection.BlockId     = ba[pos]; pos += 1;
            this.Timingbudget_Connection.ValSel      = ba[pos]; pos += 1;
            this.Intermeasurement_Connection.BlockId     = ba[pos]; pos += 1;
            this.Intermeasurement_Connection.ValSel      = ba[pos]; pos += 1;
            this.Default_Value_Connection.BlockId     = ba[pos]; pos += 1;
            this.Default_Value_Connection.ValSel      = ba[pos]; pos += 1;
       }

        /// <summary>
        /// Applies a fresh data snapshot to the eight variables in the same order as
        /// InitBlockDetails, advancing pos by 32. The backing fields are written directly, so
        /// values coming from the device are never echoed back to it. PropertyChanged is raised
        /// only for values that actually differ.
        /// </summary>
        public override void  BlockDataDetailsUpdate( byte [] ba, ref int pos )
        {
            // c is reused for each 4-byte field. pos is advanced even when the value is unchanged,
            // so the next field is always read at the correct place.
            int c;
            c = BitConverter.ToInt32 ( ba, pos );
            pos += 4 ;

            if ( this._calibration_value_var != c )
            {
                this._calibration_value_var = c ;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "calibration_value_var" ));
            }

            c = BitConverter.ToInt32 ( ba, pos );
            pos += 4 ;

            if ( this._distance_var != c )
            {
                this._distance_var = c ;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "distance_var" ));
            }

            c = BitConverter.ToInt32 ( ba, pos );
            pos += 4 ;

            if ( this._status_var != c )
            {
                this._status_var = c ;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "status_var" ));
            }

            c = BitConverter.ToInt32 ( ba, pos );
            pos += 4 ;

            if ( this._busaddr_var != c )
            {
                this._busaddr_var = c ;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "busaddr_var" ));
            }

            c = BitConverter.ToInt32 ( ba, pos );
            pos += 4 ;

            if ( this._timingbudget_var != c )
            {
                this._timingbudget_var = c ;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "timingbudget_var" ));
            }

            c = BitConverter.ToInt32 ( ba, pos );
            pos += 4 ;

            if ( this._intermeasurement_var != c )
            {
                this._intermeasurement_var = c ;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "intermeasurement_var" ));
            }

            c = BitConverter.ToInt32 ( ba, pos );
            pos += 4 ;

            if ( this._default_value_var != c )
            {
                this._default_value_var = c ;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "default_value_var" ));
            }

            c = BitConverter.ToInt32 ( ba, pos );
            pos += 4 ;

            if ( this._offset_var != c )
            {
                this._offset_var = c ;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "offset_var" ));
            }
        }

        /// <summary>
        /// Writes the detail record in exactly the order InitBlockDetails reads it: 32 bytes of
        /// ints, then 20 bytes of connection pairs. ba must have at least 52 bytes free from pos.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] val_array;

            val_array             = BitConverter.GetBytes      ( calibration_value_var );
            // The copy length equals val_array.Length, which is always 4 for an int. This keeps it
            // in step with the fixed pos += 4.
            System.Buffer.BlockCopy( val_array, 0, ba, pos, val_array.Length );  pos += 4;

            val_array             = BitConverter.GetBytes      ( distance_var );
            System.Buffer.BlockCopy( val_array, 0, ba, pos, val_array.Length );  pos += 4;

            val_array             = BitConverter.GetBytes      ( status_var );
            System.Buffer.BlockCopy( val_array, 0, ba, pos, val_array.Length );  pos += 4;

            val_array             = BitConverter.GetBytes      ( busaddr_var );
            System.Buffer.BlockCopy( val_array, 0, ba, pos, val_array.Length );  pos += 4;

            val_array             = BitConverter.GetBytes      ( timingbudget_var );
            System.Buffer.BlockCopy( val_array, 0, ba, pos, val_array.Length );  pos += 4;

            val_array             = BitConverter.GetBytes      ( intermeasurement_var );
            System.Buffer.BlockCopy( val_array, 0, ba, pos, val_array.Length );  pos += 4;

            val_array             = BitConverter.GetBytes      ( default_value_var );
            System.Buffer.BlockCopy( val_array, 0, ba, pos, val_array.Length );  pos += 4;

            val_array             = BitConverter.GetBytes      ( offset_var );
            System.Buffer.BlockCopy( val_array, 0, ba, pos, val_array.Length );  pos += 4;

            // The connection pairs follow input index order, so a saved file read back by
            // InitBlockDetails reconnects each input to the same source.
            ba[pos] = this.Enable_Connection.BlockId ;  pos += 1;
            ba[pos] = this.Enable_Connection.ValSel ;  pos += 1;
            ba[pos] = this.Calibrate_Connection.BlockId ;  pos += 1;
            ba[pos] = this.Calibrate_Connection.ValSel ;  pos += 1;
            ba[pos] = this.Freeze_At_Error_Connection.BlockId ;  pos += 1;
            ba[pos] = this.Freeze_At_Error_Connection.ValSel ;  pos += 1;
            ba[pos] = this.Reset_Connection.BlockId ;  pos += 1;
            ba[pos] = this.Reset_Connection.ValSel ;  pos += 1;
            ba[pos] = this.Update_Time_Settings_Connection.BlockId ;  pos += 1;
            ba[pos] = this.Update_Time_Settings_Connection.ValSel ;  pos += 1;
            ba[pos] = this.Reset_Cal_Connection.BlockId ;  pos += 1;
            ba[pos] = this.Reset_Cal_Connection.ValSel ;  pos += 1;
            ba[pos] = this.Calibration_Value_Connection.BlockId ;  pos += 1;
            ba[pos] = this.Calibration_Value_Connection.ValSel ;  pos += 1;
            ba[pos] = this.Timingbudget_Connection.BlockId ;  pos += 1;
            ba[pos] = this.Timingbudget_Connection.ValSel ;  pos += 1;
            ba[pos] = this.Intermeasurement_Connection.BlockId ;  pos += 1;
            ba[pos] = this.Intermeasurement_Connection.ValSel ;  pos += 1;
            ba[pos] = this.Default_Value_Connection.BlockId ;  pos += 1;
            ba[pos] = this.Default_Value_Connection.ValSel ;  pos += 1;
        }


        #region Eigene Blockvariablen

        /// <summary>
        /// Calibration input value. It lives at block offset 80, the first of eight consecutive
        /// 4-byte slots at 80 to 108.
        /// </summary>
        private int _calibration_value_var;
    
        #region Blockvariable calibration_value_var
        [BlockVariableDesc(Name = "calibration_value_var", isRealIO = false, Desc = "Kalibrierungswert" , MemAddrOffsetVar = "calibration_value_var_memaddr")]
        public int calibration_value_var
        {
            get { return this._calibration_value_var; }

            set
            {
                // The device is written only when the value changes. Assigning the same value
                // again causes neither device traffic nor a PropertyChanged event.
                if ( this._calibration_value_var != value )
                {
                    // Without a device or a command channel, only the local value changes. Nothing
                    // is queued for a later transfer.
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            // The device address is Id * 200 plus the variable's offset, so each
                            // block owns a 200-byte window. For example, Id 3 gives 600 + 80 =
                            // 680. The arithmetic is unsigned, so the product must stay within
                            // uint.
                            this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 80u, 4 ,BitConverter.GetBytes(value));
                        }
                    }
                    // The device write is issued before the local field is updated. If
                    // umsr_BlockSetBlockConfig throws, the field keeps its old value and no event
                    // is raised.
                    this._calibration_value_var = value;
                    this.OnPropertyChanged( new PropertyChangedEventArgs( "calibration_value_var" ) );
                }
            }
        }

        /// <summary>
        /// Public offset that WriteInValaue uses and that the attribute's MemAddrOffsetVar names.
        /// It must equal the constant 80 used in the setter above.
        /// </summary>
        public int calibration_value_var_memaddr = 80;
        #endregion

        #region Blockvariable distance_var
        private int _distance_var;
    
        [BlockVariableDesc(Name = "distance_var", isRealIO = false, Desc = "Der gemessene Abstand in mm." , MemAddrOffsetVar = "distance_var_memaddr")]
        public int distance_var
        {
            get { return this._distance_var; }

            set
            {
                if ( this._distance_var != value )
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            // Offset 84. For example, Id 3 gives 600 + 84 = 684.
                            this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 84u, 4 ,BitConverter.GetBytes(value));
                        }
                    }
                    this._distance_var = value;
                    this.OnPropertyChanged( new PropertyChangedEventArgs( "distance_var" ) );
                }
            }
        }

        /// <summary>
        /// Must equal the 84 used in the distance setter.
        /// </summary>
        public int distance_var_memaddr = 84;
        #endregion

        #region Blockvariable status_var
        private int _status_var;
    
        [BlockVariableDesc(Name = "status_var", isRealIO = false, Desc = "Status bzw. Diagnosewert entsprechend den Einstellungen." , MemAddrOffsetVar = "status_var_memaddr")]
        public int status_var
        {
            get { return this._status_var; }

            set
            {
                if ( this._status_var != value )
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            // Offset 88.
                            this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 88u, 4 ,BitConverter.GetBytes(value));
                        }
                    }
                    this._status_var = value;
                    this.OnPropertyChanged( new PropertyChangedEventArgs( "status_var" ) );
                }
            }
        }

        /// <summary>
        /// Must equal the 88 used in the status setter.
        /// </summary>
        public int status_var_memaddr = 88;
        #endregion

        #region Blockvariable busaddr_var

        /// <summary>
        /// Default bus address. It is overwritten whenever a saved configuration is loaded through
        /// InitBlockDetails.
        /// </summary>
        private int _busaddr_var = 0x14;
    
        [BlockVariableDesc(Name = "busaddr_var", isRealIO = false, Desc = "I²C Adresse des Sensors 20...2A" , MemAddrOffsetVar = "busaddr_var_memaddr")]
        public int busaddr_var
        {
            get { return this._busaddr_var; }

            set
            {
                if ( this._busaddr_var != value )
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            // Offset 92.
                            this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 92u, 4 ,BitConverter.GetBytes(value));
                        }
                    }
                    this._busaddr_var = value;
                    this.OnPropertyChanged( new PropertyChangedEventArgs( "busaddr_var" ) );
                }
            }
        }

        /// <summary>
        /// Must equal the 92 used in the bus address setter.
        /// </summary>
        public int busaddr_var_memaddr = 92;
        #endregion

        #region Blockvariable timingbudget_var

        /// <summary>
        /// The initial value 200 matches the "200" default of Timingbudget_Connection. Both should
        /// change together.
        /// </summary>
        private int _timingbudget_var = 200;
    
        /// <summary>
        /// The 10 to 200 ms range in the description is not enforced anywhere in this class. Any
        /// int is stored and sent.
        /// </summary>
        [BlockVariableDesc(Name = "timingbudget_var", isRealIO = false, Desc = "TimingBudget, Zeit in ms für eine Messung. (min 10 ms / max 200ms)" , MemAddrOffsetVar = "timingbudget_var_memaddr")]
        public int timingbudget_var
        {
            get { return this._timingbudget_var; }

            set
            {
                if ( this._timingbudget_var != value )
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            // Offset 96. For example, Id 3 gives 600 + 96 = 696.
                            this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 96u, 4 ,BitConverter.GetBytes(value));
                        }
                    }
                    this._timingbudget_var = value;
                    this.OnPropertyChanged( new PropertyChangedEventArgs( "timingbudget_var" ) );
                }
            }
        }

        /// <summary>
        /// Must equal the 96 used in the timing budget setter.
        /// </summary>
        public int timingbudget_var_memaddr = 96;
        #endregion

        #region Blockvariable intermeasurement_var
        private int _intermeasurement_var;
    
        /// <summary>
        /// The relation to the timing budget and the 5000 ms limit are not checked here. 0 is
        /// passed through like any other value.
        /// </summary>
        [BlockVariableDesc(Name = "intermeasurement_var", isRealIO = false, Desc = "InterMeasurement, Messintervall in ms, mindestens gleich dem TimingBudget, maximal 5000 ms. Oder 0 für so schnell wie möglich." , MemAddrOffsetVar = "intermeasurement_var_memaddr")]
        public int intermeasurement_var
        {
            get { return this._intermeasurement_var; }

            set
            {
                if ( this._intermeasurement_var != value )
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            // Offset 100.
                            this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 100u, 4 ,BitConverter.GetBytes(value));
                        }
                    }
                    this._intermeasurement_var = value;
                    this.OnPropertyChanged( new PropertyChangedEventArgs( "intermeasurement_var" ) );
                }
            }
        }

        /// <summary>
        /// Must equal the 100 used in the intermeasurement setter.
        /// </summary>
        public int intermeasurement_var_memaddr = 100;
        #endregion
    
        #region Blockvariable default_value_var

        private int _default_value_var;
    
        [BlockVariableDesc(Name = "default_value_var", isRealIO = false, Desc = "Defaultwert, welcher als Abstand ausgegeben wird, wenn Enable-Eingang nicht gesetzt ist." , MemAddrOffsetVar = "default_value_var_memaddr")]
        public int default_value_var
        {
            get { return this._default_value_var; }

            set
            {
                if ( this._default_value_var != value )
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            // Offset 104.
                            this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 104u, 4 ,BitConverter.GetBytes(value));
                        }
                    }
                    this._default_value_var = value;
                    this.OnPropertyChanged( new PropertyChangedEventArgs( "default_value_var" ) );
                }
            }
        }

        /// <summary>
        /// Must equal the 104 used in the default value setter.
        /// </summary>
        public int default_value_var_memaddr = 104;
        #endregion
    
        #region Blockvariable offset_var

        private int _offset_var;
    
        [BlockVariableDesc(Name = "offset_var", isRealIO = false, Desc = "Der berechnete Offset-Wert nach dem Kalbrieren. " , MemAddrOffsetVar = "offset_var_memaddr")]
        public int offset_var
        {
            get { return this._offset_var; }

            set
            {
                if ( this._offset_var != value )
                {
                    if (this.Device != null)
                    {
                        if (this.Device.commands != null)
                        {
                            // Offset 108. This is the last 4-byte slot, ending at byte 111 of the
                            // block window.
                            this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + 108u, 4 ,BitConverter.GetBytes(value));
                        }
                    }
                    this._offset_var = value;
                    this.OnPropertyChanged( new PropertyChangedEventArgs( "offset_var" ) );
                }
            }
        }

        /// <summary>
        /// Must equal the 108 used in the offset setter.
        /// </summary>
        public int offset_var_memaddr = 108;
        #endregion
        #endregion

        //#################################################################################################

        //10 connectors
  
        #region InConnections  0-9

        #region  InConnection Enable_Connection - Messung einschalten. Sonst wird der Defaultwert ausgegeben.

        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type, 
            DefaultValue = "0", 
            Desc = "Messung einschalten. Sonst wird der Defaultwert ausgegeben.",
            BindingVar = "DigiStateIn_Bit0", 
            BindingConnectionVar = "Enable_Connection", 
            InIndex = 0, 
            IsIn = true, 
            Label = "enable" 
        } ;
        #endregion

        #region  InConnection Calibrate_Connection - Mit Steigender Flanke wird ein Offsetwert berechnet und gespeichert. 

        /// <summary>
        /// RisingEdgeIn marks this input as edge-triggered. The value stored locally is still just
        /// bit 1 of DigiStateIn.
        /// </summary>
        public umsrBlockConnection Calibrate_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type, 
            DefaultValue = "0", 
            Desc = "Mit Steigender Flanke wird ein Offsetwert berechnet und gespeichert. ",
            RisingEdgeIn = true, 
            BindingVar = "DigiStateIn_Bit1", 
            BindingConnectionVar = "Calibrate_Connection", 
            InIndex = 1, 
            IsIn = true, 
            Label = "calibrate" 
        } ;
        #endregion

        #region  InConnection Freeze_At_Error_Connection - Wenn der Eingang gesetzt ist, wird im Fall eines Fehlers der letzte Wert beibehalten. Sonst wird der Defaultwert ausgegeben.

        public umsrBlockConnection Freeze_At_Error_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type, 
            DefaultValue = "0", 
            Desc = "Wenn der Eingang gesetzt ist, wird im Fall eines Fehlers der letzte Wert beibehalten. Sonst wird der Defaultwert ausgegeben.",
            BindingVar = "DigiStateIn_Bit2", 
            BindingConnectionVar = "Freeze_At_Error_Connection", 
            InIndex = 2, 
            IsIn = true, 
            Label = "freeze at error" 
        } ;
        #endregion

        #region  InConnection Reset_Connection - Den Statuswert zurücksetzen. (Nur sinvoll wenn als Status der Messwert- oder Fehlerzähler ausgewählt wurde.) 

        public umsrBlockConnection Reset_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type, 
            DefaultValue = "0", 
            Desc = "Den Statuswert zurücksetzen. (Nur sinvoll wenn als Status der Messwert- oder Fehlerzähler ausgewählt wurde.) ",
            RisingEdgeIn = true, 
            BindingVar = "DigiStateIn_Bit3", 
            BindingConnectionVar = "Reset_Connection", 
            InIndex = 3, 
            IsIn = true, 
            Label = "reset" 
        } ;
        #endregion

        #region  InConnection Update_Time_Settings_Connection - Mit steigender Flanke werden die aktuellen Werte für TimingBudget und InterMeasurement in den Sensor übertragen.

        public umsrBlockConnection Update_Time_Settings_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type, 
            DefaultValue = "0", 
            Desc = "Mit steigender Flanke werden die aktuellen Werte für TimingBudget und InterMeasurement in den Sensor übertragen.",
            RisingEdgeIn = true, 
            BindingVar = "DigiStateIn_Bit4", 
            BindingConnectionVar = "Update_Time_Settings_Connection", 
            InIndex = 4, 
            IsIn = true, 
            Label = "update time settings" 
        } ;
        #endregion

        #region  InConnection Reset_Cal_Connection - Mit steigender Flanke wird der aktuelle  Offset-Wert für die Kalbrierung zurück auf 0 gesetzt.

        public umsrBlockConnection Reset_Cal_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type, 
            DefaultValue = "0", 
            Desc = "Mit steigender Flanke wird der aktuelle  Offset-Wert für die Kalbrierung zurück auf 0 gesetzt.",
            RisingEdgeIn = true, 
            BindingVar = "DigiStateIn_Bit5", 
            BindingConnectionVar = "Reset_Cal_Connection", 
            InIndex = 5, 
            IsIn = true, 
            Label = "reset_cal" 
        } ;
        #endregion

        #region  InConnection Calibration_Value_Connection - Kalibrierungswert in mm. 

        /// <summary>
        /// Numeric inputs bind directly to the block variables, so setting them goes through the
        /// property setters and writes to the device.
        /// </summary>
        public umsrBlockConnection Calibration_Value_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type, 
            DefaultValue = "0", 
            Desc = "Kalibrierungswert in mm. ",
            BindingVar = "calibration_value_var", 
            BindingConnectionVar = "Calibration_Value_Connection", 
            InIndex = 6, 
            IsIn = true, 
            Label = "calibration value" 
        } ;
        #endregion

        #region  InConnection Timingbudget_Connection - TimingBudget, Zeit in ms für eine Messung. (min 10 ms / max 200ms)

        public umsrBlockConnection Timingbudget_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type, 
            DefaultValue = "200", 
            Desc = "TimingBudget, Zeit in ms für eine Messung. (min 10 ms / max 200ms)",
            BindingVar = "timingbudget_var", 
            BindingConnectionVar = "Timingbudget_Connection", 
            InIndex = 7, 
            IsIn = true, 
            Label = "TimingBudget" 
        } ;
        #endregion

        #region  InConnection Intermeasurement_Connection - InterMeasurement, Messintervall in ms, mindestens gleich dem TimingBudget, maximal 5000 ms. Oder 0 für so schnell wie möglich.

        public umsrBlockConnection Intermeasurement_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type, 
            DefaultValue = "0", 
            Desc = "InterMeasurement, Messintervall in ms, mindestens gleich dem TimingBudget, maximal 5000 ms. Oder 0 für so schnell wie möglich.",
            BindingVar = "intermeasurement_var", 
            BindingConnectionVar = "Intermeasurement_Connection", 
            InIndex = 8, 
            IsIn = true, 
            Label = "InterMeasurement" 
        } ;
        #endregion

        #region  InConnection Default_Value_Connection - Defaultwert, welcher als Abstand ausgegeben wird, wenn Enable-Eingang nicht gesetzt ist.

        public umsrBlockConnection Default_Value_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type, 
            DefaultValue = "0", 
            Desc = "Defaultwert, welcher als Abstand ausgegeben wird, wenn Enable-Eingang nicht gesetzt ist.",
            BindingVar = "default_value_var", 
            BindingConnectionVar = "Default_Value_Connection", 
            InIndex = 9, 
            IsIn = true, 
            Label = "Default Value" 
        } ;
        #endregion

        #endregion

        #region OutConnections 0-10

        #region  OutConnection Is_Valid_OutConnection - 

        /// <summary>
        /// Outputs 0 and 16 both read bit 0 of DigiStateOut. Output 16 is its inverse (IsNot).
        /// </summary>
        public umsrBlockConnection Is_Valid_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type, 
            DefaultValue = "0",
            Desc = "",
            BindingVar = "DigiStateIOut", 
            BindingConnectionVar = "Is_Valid_OutConnection", 
            InIndex = 0, 
            IsIn = false, 
            Label = "is valid" 
        } ;
        #endregion

        #region  OutConnection NotIs_Valid_Connection - NICHT  

        /// <summary>
        /// Index 16 is the inverted view of output 0, which is 16 above the plain bit.
        /// GetInConnectionDataTyp uses the same +16 pattern for inputs 0 to 5.
        /// </summary>
        public umsrBlockConnection NotIs_Valid_Connection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.dig_type, 
            DefaultValue = "0", 
            Desc = "NICHT  ",
            IsNot = true, 
            BindingVar = "DigiStateIOut", 
            BindingConnectionVar = "NotIs_Valid_OutConnection", 
			CanInSet = true, 
            InIndex = 16, 
            IsIn = false, 
            Label = "! is valid" 
        } ;
        #endregion

        #region  OutConnection Distance_OutConnection - Der gemessene Abstand in mm.

        /// <summary>
        /// The numeric outputs use the sparse indices 36, 37 and 42. Every valsel switch in this
        /// class must use the same numbers.
        /// </summary>
        public umsrBlockConnection Distance_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type , 
            DefaultValue = "0", 
            BindingConnectionVar = "Distance_OutConnection",
            Desc = "Der gemessene Abstand in mm.", 
            BindingVar = "distance_var", 
            InIndex = 36, 
            IsIn = false, 
            Label = "distance" 
        } ;
        #endregion

        #region  OutConnection Status_OutConnection - Status bzw. Diagnosewert entsprechend den Einstellungen.

        public umsrBlockConnection Status_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type , 
            DefaultValue = "0", 
            BindingConnectionVar = "Status_OutConnection",
            Desc = "Status bzw. Diagnosewert entsprechend den Einstellungen.", 
            BindingVar = "status_var", 
            InIndex = 37, 
            IsIn = false, 
            Label = "status" 
        } ;
        #endregion

        #region  OutConnection Offset_OutConnection - Der berechnete Offset-Wert nach dem Kalibrieren. 

        public umsrBlockConnection Offset_OutConnection { get; set; } = new umsrBlockConnection()
        {
            DataType = BlockConnectionDataTyp.int_type , 
            DefaultValue = "0", 
            BindingConnectionVar = "Offset_OutConnection",
            Desc = "Der berechnete Offset-Wert nach dem Kalibrieren. ", 
            BindingVar = "offset_var", 
            InIndex = 42, 
            IsIn = false, 
            Label = "Offset" 
        } ;
        #endregion

        #endregion

        //#################################################################################################

        public void InitConnektionLists()
        {
            // Lists are rebuilt from scratch on each call, so the arrays assigned at the end
            // always reflect exactly the connections added here.
            List<umsrBlockConnection> inConList      = new List<umsrBlockConnection>();
            List<umsrBlockConnection> outConList     = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> intVarList      = new List<umsrInternVarDesc>();

            // The order of the list additions follows InIndex 0 to 9.
            inConList.Add(this.Enable_Connection);
            inConList.Add(this.Calibrate_Connection);
            inConList.Add(this.Freeze_At_Error_Connection);
            inConList.Add(this.Reset_Connection);
            inConList.Add(this.Update_Time_Settings_Connection);
            inConList.Add(this.Reset_Cal_Connection);
            inConList.Add(this.Calibration_Value_Connection);
            inConList.Add(this.Timingbudget_Connection);
            inConList.Add(this.Intermeasurement_Connection);
            inConList.Add(this.Default_Value_Connection);

            // 5 outputs: 2 digital and 3 integer.
            outConList.Add(Is_Valid_OutConnection);
            outConList.Add(NotIs_Valid_Connection);
            outConList.Add(Distance_OutConnection);
            outConList.Add(Status_OutConnection);
            outConList.Add(Offset_OutConnection);

            // Ausgaenge die NICHT Dig-Typ sind 
            this.NumericOutConnectionCount = outConList.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            this.NumericInConnectionCout   = inConList.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();

            this.DigitalOutConnectionCount = outConList.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            this.DigitalInConnectionCount   = inConList.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();

            // jeden InConnector um einen Verweis auf die "umsrBlock" instanz erweitern
            foreach ( umsrBlockConnection m in inConList ) { m.parentblock = this; }
            // jeden OutConnector um einen Verweis auf die "umsrBlock" instanz erweitern
            foreach ( umsrBlockConnection m in outConList ) { m.parentblock = this; }

            InConnectionList     = inConList.ToArray();
            OutConnectionList    = outConList.ToArray();
            // This block has no internal variables, so this array is always empty.
            InternVariableList  = intVarList.ToArray();

        }
    

        #region Connection functions
        /// <summary>
        /// Die Methode versucht den zum valsel passenden Eingang zu lesen und schreibt das Ergebnis in die Variable val.
        /// Der Methode gibt true, wenn die Wert gelesen und in val geschrieben wurde. Andernfalls wird false 
        /// zurückgegeben. Das Programm sollte in dem Fall feststellen das beim nächsten erstellen der Konfiguration 
        /// die Verbindung von einem Block dieses Types auf diesen Block auf diesen Eingang nicht vorgesehen ist. 
        /// </summary>
        /// <param name="valsel">Die zu lesende Eingang.</param>
        /// <param name="val">Der Wert wird als bool zurückgegeben.</param>
        /// <returns>Wenn der gefragte Eingang gelesen werden konnte wird true sonst false zurückgegeben.</returns>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            // Inputs 0 to 5 are bits 0 to 5 of DigiStateIn (masks 0x01 to 0x20). Inputs 6 to 9 are
            // numeric and read as true when nonzero. For example, a timing budget of 200 reads as
            // true.
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 0x0001) != 0;      return true;    // Messung einschalten. Sonst wird der Defaultwert ausgegeben.
                case 1: val = (DigiStateIn & 0x0002) != 0;      return true;    // Mit Steigender Flanke wird ein Offsetwert berechnet und gespeichert. 
                case 2: val = (DigiStateIn & 0x0004) != 0;      return true;    // Wenn der Eingang gesetzt ist, wird im Fall eines Fehlers der letzte Wert beibehalten. Sonst wird der Defaultwert ausgegeben.
                case 3: val = (DigiStateIn & 0x0008) != 0;      return true;    // Den Statuswert zurücksetzen. (Nur sinvoll wenn als Status der Messwert- oder Fehlerzähler ausgewählt wurde.) 
                case 4: val = (DigiStateIn & 0x0010) != 0;      return true;    // Mit steigender Flanke werden die aktuellen Werte für TimingBudget und InterMeasurement in den Sensor übertragen.
                case 5: val = (DigiStateIn & 0x0020) != 0;      return true;    // Mit steigender Flanke wird der aktuelle  Offset-Wert für die Kalbrierung zurück auf 0 gesetzt.
                case 6: val = (calibration_value_var != 0);     return true;    // Kalibrierungswert in mm. 
                case 7: val = (timingbudget_var != 0);     return true;    // TimingBudget, Zeit in ms für eine Messung. (min 10 ms / max 200ms)
                case 8: val = (intermeasurement_var != 0);     return true;    // InterMeasurement, Messintervall in ms, mindestens gleich dem TimingBudget, maximal 5000 ms. Oder 0 für so schnell wie möglich.
                case 9: val = (default_value_var != 0);     return true;    // Defaultwert, welcher als Abstand ausgegeben wird, wenn Enable-Eingang nicht gesetzt ist.
                // An unknown valsel leaves val untouched and returns false.
                default: return false;
            }
        }

        /// <summary>
        /// Die Methode versucht den zum valsel passenden Eingang zu lesen und schreibt das Ergebnis in die Variable val.
        /// Der Methode gibt true, wenn die Wert gelesen und in val geschrieben wurde. Andernfalls wird false 
        /// zurückgegeben. Das Programm sollte in dem Fall feststellen das beim nächsten erstellen der Konfiguration 
        /// die Verbindung von einem Block dieses Types auf diesen Block auf diesen Eingang nicht vorgesehen ist. 
        /// </summary>
        /// <param name="valsel">Die zu lesende Eingang.</param>
        /// <param name="val">Wert des Eingange als int.</param>
        /// <returns>Wenn der gefragte Eingang gelesen werden konnte wird true sonst false zurückgegeben.</returns>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                // Digital inputs read as 0 or 1, never as the raw mask value. For example, bit 4
                // set gives 1, not 16.
                case 0: val = ( ((DigiStateIn & 0x0001) == 0) ? 0 : 1);  return true;    // Messung einschalten. Sonst wird der Defaultwert ausgegeben.
                case 1: val = ( ((DigiStateIn & 0x0002) == 0) ? 0 : 1);  return true;    // Mit Steigender Flanke wird ein Offsetwert berechnet und gespeichert. 
                case 2: val = ( ((DigiStateIn & 0x0004) == 0) ? 0 : 1);  return true;    // Wenn der Eingang gesetzt ist, wird im Fall eines Fehlers der letzte Wert beibehalten. Sonst wird der Defaultwert ausgegeben.
                case 3: val = ( ((DigiStateIn & 0x0008) == 0) ? 0 : 1);  return true;    // Den Statuswert zurücksetzen. (Nur sinvoll wenn als Status der Messwert- oder Fehlerzähler ausgewählt wurde.) 
                case 4: val = ( ((DigiStateIn & 0x0010) == 0) ? 0 : 1);  return true;    // Mit steigender Flanke werden die aktuellen Werte für TimingBudget und InterMeasurement in den Sensor übertragen.
                case 5: val = ( ((DigiStateIn & 0x0020) == 0) ? 0 : 1);  return true;    // Mit steigender Flanke wird der aktuelle  Offset-Wert für die Kalbrierung zurück auf 0 gesetzt.
                case 6: val = calibration_value_var;  return true;    // Kalibrierungswert in mm. 
                case 7: val = timingbudget_var;  return true;    // TimingBudget, Zeit in ms für eine Messung. (min 10 ms / max 200ms)
                case 8: val = intermeasurement_var;  return true;    // InterMeasurement, Messintervall in ms, mindestens gleich dem TimingBudget, maximal 5000 ms. Oder 0 für so schnell wie möglich.
                case 9: val = default_value_var;  return true;    // Defaultwert, welcher als Abstand ausgegeben wird, wenn Enable-Eingang nicht gesetzt ist.
                default: return false;
            }
        }

        /// <summary>
        /// Die Methode versucht den zum valsel passenden Eingang zu lesen und schreibt das Ergebnis in die Variable val.
        /// Der Methode gibt true, wenn die Wert gelesen und in val geschrieben wurde. Andernfalls wird false 
        /// zurückgegeben. Das Programm sollte in dem Fall feststellen das beim nächsten erstellen der Konfiguration 
        /// die Verbindung von einem Block dieses Types auf diesen Block auf diesen Eingang nicht vorgesehen ist. 
        /// </summary>
        /// <param name="valsel">Die zu lesende Eingang.</param>
        /// <param name="val">Wert des Eingange als float.</param>
        /// <returns>Wenn der gefragte Eingang gelesen werden konnte wird true sonst false zurückgegeben.</returns>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                // Same mapping as the int overload. The numeric variables convert implicitly from
                // int to float.
                case 0: val = ( ((DigiStateIn & 0x0001) == 0) ? 0 : 1);  return true;    // Messung einschalten. Sonst wird der Defaultwert ausgegeben.
                case 1: val = ( ((DigiStateIn & 0x0002) == 0) ? 0 : 1);  return true;    // Mit Steigender Flanke wird ein Offsetwert berechnet und gespeichert. 
                case 2: val = ( ((DigiStateIn & 0x0004) == 0) ? 0 : 1);  return true;    // Wenn der Eingang gesetzt ist, wird im Fall eines Fehlers der letzte Wert beibehalten. Sonst wird der Defaultwert ausgegeben.
                case 3: val = ( ((DigiStateIn & 0x0008) == 0) ? 0 : 1);  return true;    // Den Statuswert zurücksetzen. (Nur sinvoll wenn als Status der Messwert- oder Fehlerzähler ausgewählt wurde.) 
                case 4: val = ( ((DigiStateIn & 0x0010) == 0) ? 0 : 1);  return true;    // Mit steigender Flanke werden die aktuellen Werte für TimingBudget und InterMeasurement in den Sensor übertragen.
                case 5: val = ( ((DigiStateIn & 0x0020) == 0) ? 0 : 1);  return true;    // Mit steigender Flanke wird der aktuelle  Offset-Wert für die Kalbrierung zurück auf 0 gesetzt.
                case 6: val = calibration_value_var;  return true;    // Kalibrierungswert in mm. 
                case 7: val = timingbudget_var;  return true;    // TimingBudget, Zeit in ms für eine Messung. (min 10 ms / max 200ms)
                case 8: val = intermeasurement_var;  return true;    // InterMeasurement, Messintervall in ms, mindestens gleich dem TimingBudget, maximal 5000 ms. Oder 0 für so schnell wie möglich.
                case 9: val = default_value_var;  return true;    // Defaultwert, welcher als Abstand ausgegeben wird, wenn Enable-Eingang nicht gesetzt ist.
                default: return false;
            }
        }

        /// <summary>
        /// Unlike the ref overloads, this one cannot signal an unknown valsel. It returns 0, which
        /// looks the same as a real value of 0.
        /// </summary>
        public override double GetInConValue(int valsel)
	    {	switch (valsel)
		    {
                case 0: return ( ((DigiStateIn & 0x0001) == 0) ? 0 : 1);    // Messung einschalten. Sonst wird der Defaultwert ausgegeben.
                case 1: return ( ((DigiStateIn & 0x0002) == 0) ? 0 : 1);    // Mit Steigender Flanke wird ein Offsetwert berechnet und gespeichert. 
                case 2: return ( ((DigiStateIn & 0x0004) == 0) ? 0 : 1);    // Wenn der Eingang gesetzt ist, wird im Fall eines Fehlers der letzte Wert beibehalten. Sonst wird der Defaultwert ausgegeben.
                case 3: return ( ((DigiStateIn & 0x0008) == 0) ? 0 : 1);    // Den Statuswert zurücksetzen. (Nur sinvoll wenn als Status der Messwert- oder Fehlerzähler ausgewählt wurde.) 
                case 4: return ( ((DigiStateIn & 0x0010) == 0) ? 0 : 1);    // Mit steigender Flanke werden die aktuellen Werte für TimingBudget und InterMeasurement in den Sensor übertragen.
                case 5: return ( ((DigiStateIn & 0x0020) == 0) ? 0 : 1);    // Mit steigender Flanke wird der aktuelle  Offset-Wert für die Kalbrierung zurück auf 0 gesetzt.
                case 6: return calibration_value_var;    // Kalibrierungswert in mm. 
                case 7: return timingbudget_var;    // TimingBudget, Zeit in ms für eine Messung. (min 10 ms / max 200ms)
                case 8: return intermeasurement_var;    // InterMeasurement, Messintervall in ms, mindestens gleich dem TimingBudget, maximal 5000 ms. Oder 0 für so schnell wie möglich.
                case 9: return default_value_var;    // Defaultwert, welcher als Abstand ausgegeben wird, wenn Enable-Eingang nicht gesetzt ist.
                default: return 0;
            }
        }

        /// <summary>
        /// Die Methode liest den Namen der Verbindung als string entsprechend dem übergebenen "valsel". Wird ein undefinierter valsel übergeben wird ein leerer string zurückgegeben.
        /// </summary>
        /// <param name="valsel">Die zu lesende Eingang.</param>
        /// <returns>Zmm übergebenen valsel gehörende Name als string.</returns>
        public override string GetOutLabel(int valsel)
        {
            // Indices must match the InIndex values of the output connections: 0, 16, 36, 37 and
            // 42.
            switch (valsel)
            {
                case 0: return "is valid";
                case 16: return "!is valid";
                case 36: return "distance";
                case 37: return "status";
                case 42: return "Offset";
                default: return "";
            }
        }

        /// <summary>
        /// Die Methode liest den Namen der Verbindung als string entsprechend dem übergebenen "valsel". Wird ein undefinierter valsel übergeben wird ein leerer string zurückgegeben.
        /// </summary>
        /// <param name="valsel">Die zu lesende Eingang.</param>
        /// <returns>Zmm übergebenen valsel gehörende Name als string.</returns>
        public override string GetInLabel(int valsel)
        {
            // Labels follow input index order 0 to 9, as in the connection definitions.
            switch (valsel)
            {
                case 0: return "enable";
                case 1: return "calibrate";
                case 2: return "freeze at error";
                case 3: return "reset";
                case 4: return "update time settings";
                case 5: return "reset_cal";
                case 6: return "calibration value";
                case 7: return "TimingBudget";
                case 8: return "InterMeasurement";
                case 9: return "Default Value";
                default: return "";
            }
        }

        /// <summary>
        /// Die Methode versucht den zum valsel passenden Eingang mit dem Wert wie in val beschrieben zu setzen. Der Wert in val wird bei bitbehafteten Eingängen 
        /// in Bezug auf dieses Eingangsbit interpretiert. Bei Zahlenwerten wird val auf den von diesem Eingang akzeptierten Zahlentypen umgecastet.
        /// </summary>
        /// <param name="valsel">Die zu schreibende Eingang.</param>
        /// <param name="val">Der zu schreibende Wert als bool.</param>
        public override void SetInConValue(int valsel, bool val)
        {
            // Each mask clears exactly one bit of the 16-bit word. For example, 0xFFFE clears bit
            // 0 and 0xFFDF clears bit 5, leaving the other inputs untouched.
            switch (valsel)
            {
                case 0:  // Messung einschalten. Sonst wird der Defaultwert ausgegeben.
                if (val) { DigiStateIn |= 0x0001; } else { DigiStateIn &= 0xFFFE; }; 
                     break;

                case 1:  // Mit Steigender Flanke wird ein Offsetwert berechnet und gespeichert. 
                if (val) { DigiStateIn |= 0x0002; } else { DigiStateIn &= 0xFFFD; }; 
                     break;

                case 2:  // Wenn der Eingang gesetzt ist, wird im Fall eines Fehlers der letzte Wert beibehalten. Sonst wird der Defaultwert ausgegeben.
                if (val) { DigiStateIn |= 0x0004; } else { DigiStateIn &= 0xFFFB; }; 
                     break;

                case 3:  // Den Statuswert zurücksetzen. (Nur sinvoll wenn als Status der Messwert- oder Fehlerzähler ausgewählt wurde.) 
                if (val) { DigiStateIn |= 0x0008; } else { DigiStateIn &= 0xFFF7; }; 
                     break;

                case 4:  // Mit steigender Flanke werden die aktuellen Werte für TimingBudget und InterMeasurement in den Sensor übertragen.
                if (val) { DigiStateIn |= 0x0010; } else { DigiStateIn &= 0xFFEF; }; 
                     break;

                case 5:  // Mit steigender Flanke wird der aktuelle  Offset-Wert für die Kalbrierung zurück auf 0 gesetzt.
                if (val) { DigiStateIn |= 0x0020; } else { DigiStateIn &= 0xFFDF; }; 
                     break;

                // A bool written to a numeric input becomes 1 or 0 and goes through the setter, so
                // a changed value is sent to the device. For example, true on input 7 sets a
                // timing budget of 1.
                case 6: calibration_value_var = val ? 1 : 0;    break;    // Kalibrierungswert in mm. 
                case 7: timingbudget_var = val ? 1 : 0;    break;    // TimingBudget, Zeit in ms für eine Messung. (min 10 ms / max 200ms)
                case 8: intermeasurement_var = val ? 1 : 0;    break;    // InterMeasurement, Messintervall in ms, mindestens gleich dem TimingBudget, maximal 5000 ms. Oder 0 für so schnell wie möglich.
                case 9: default_value_var = val ? 1 : 0;    break;    // Defaultwert, welcher als Abstand ausgegeben wird, wenn Enable-Eingang nicht gesetzt ist.
            }
        }

        /// <summary>
        /// Die Methode versucht den zum valsel passenden Eingang mit dem Wert wie in val beschrieben zu setzen. Der Wert in val wird bei bitbehafteten Eingängen 
        /// in Bezug auf dieses Eingangsbit interpretiert. Bei Zahlenwerten wird val auf den von diesem Eingang akzeptierten Zahlentypen umgecastet.
        /// </summary>
        /// <param name="valsel">Die zu schreibende Eingang.</param>
        /// <param name="val">Der zu schreibende Wert als int.</param>
        public override void SetInConValue(int valsel, int val)
        {
            // Any nonzero int sets a digital bit. For example, 5 on input 0 sets bit 0.
            switch (valsel)
            {
                case 0:  // Messung einschalten. Sonst wird der Defaultwert ausgegeben.
                if (val != 0) { DigiStateIn |= 0x0001; } else { DigiStateIn &= 0xFFFE; }; 
                     break;

                case 1:  // Mit Steigender Flanke wird ein Offsetwert berechnet und gespeichert. 
                if (val != 0) { DigiStateIn |= 0x0002; } else { DigiStateIn &= 0xFFFD; }; 
                     break;

                case 2:  // Wenn der Eingang gesetzt ist, wird im Fall eines Fehlers der letzte Wert beibehalten. Sonst wird der Defaultwert ausgegeben.
                if (val != 0) { DigiStateIn |= 0x0004; } else { DigiStateIn &= 0xFFFB; }; 
                     break;

                case 3:  // Den Statuswert zurücksetzen. (Nur sinvoll wenn als Status der Messwert- oder Fehlerzähler ausgewählt wurde.) 
                if (val != 0) { DigiStateIn |= 0x0008; } else { DigiStateIn &= 0xFFF7; }; 
                     break;

                case 4:  // Mit steigender Flanke werden die aktuellen Werte für TimingBudget und InterMeasurement in den Sensor übertragen.
                if (val != 0) { DigiStateIn |= 0x0010; } else { DigiStateIn &= 0xFFEF; }; 
                     break;

                case 5:  // Mit steigender Flanke wird der aktuelle  Offset-Wert für die Kalbrierung zurück auf 0 gesetzt.
                if (val != 0) { DigiStateIn |= 0x0020; } else { DigiStateIn &= 0xFFDF; }; 
                     break;

                // The value is passed on unchanged, with no range check, and the setter writes it
                // to the device if it differs.
                case 6: calibration_value_var = val;    // Kalibrierungswert in mm. 
                     break;

                case 7: timingbudget_var = val;    // TimingBudget, Zeit in ms für eine Messung. (min 10 ms / max 200ms)
                     break;

                case 8: intermeasurement_var = val;    // InterMeasurement, Messintervall in ms, mindestens gleich dem TimingBudget, maximal 5000 ms. Oder 0 für so schnell wie möglich.
                     break;

                case 9: default_value_var = val;    // Defaultwert, welcher als Abstand ausgegeben wird, wenn Enable-Eingang nicht gesetzt ist.
                     break;
            }
        }

        /// <summary>
        /// Die Methode versucht den zum valsel passenden Eingang mit dem Wert wie in val beschrieben zu setzen. Der Wert in val wird bei bitbehafteten Eingängen 
        /// in Bezug auf dieses Eingangsbit interpretiert. Bei Zahlenwerten wird val auf den von diesem Eingang akzeptierten Zahlentypen umgecastet.
        /// </summary>
        /// <param name="valsel">Die zu schreibende Eingang.</param>
        /// <param name="val">Der zu schreibende Wert als float.</param>
        public override void SetInConValue(int valsel, float val)
        {
            // A float of exactly 0 clears the bit. Any other value, including 0.1, sets it.
            switch (valsel)
            {
                case 0:  // Messung einschalten. Sonst wird der Defaultwert ausgegeben.
                if (val != 0) { DigiStateIn |= 0x0001; } else { DigiStateIn &= 0xFFFE; }; 
                     break;

                case 1:  // Mit Steigender Flanke wird ein Offsetwert berechnet und gespeichert. 
                if (val != 0) { DigiStateIn |= 0x0002; } else { DigiStateIn &= 0xFFFD; }; 
                     break;

                case 2:  // Wenn der Eingang gesetzt ist, wird im Fall eines Fehlers der letzte Wert beibehalten. Sonst wird der Defaultwert ausgegeben.
                if (val != 0) { DigiStateIn |= 0x0004; } else { DigiStateIn &= 0xFFFB; }; 
                     break;

                case 3:  // Den Statuswert zurücksetzen. (Nur sinvoll wenn als Status der Messwert- oder Fehlerzähler ausgewählt wurde.) 
                if (val != 0) { DigiStateIn |= 0x0008; } else { DigiStateIn &= 0xFFF7; }; 
                     break;

                case 4:  // Mit steigender Flanke werden die aktuellen Werte für TimingBudget und InterMeasurement in den Sensor übertragen.
                if (val != 0) { DigiStateIn |= 0x0010; } else { DigiStateIn &= 0xFFEF; }; 
                     break;

                case 5:  // Mit steigender Flanke wird der aktuelle  Offset-Wert für die Kalbrierung zurück auf 0 gesetzt.
                if (val != 0) { DigiStateIn |= 0x0020; } else { DigiStateIn &= 0xFFDF; }; 
                     break;

                // The cast to int truncates toward zero. For example, 2.9 becomes 2 and -2.9
                // becomes -2.
                case 6: calibration_value_var = (int)val;    // Kalibrierungswert in mm. 
                     break;

                case 7: timingbudget_var = (int)val;    // TimingBudget, Zeit in ms für eine Messung. (min 10 ms / max 200ms)
                     break;

                case 8: intermeasurement_var = (int)val;    // InterMeasurement, Messintervall in ms, mindestens gleich dem TimingBudget, maximal 5000 ms. Oder 0 für so schnell wie möglich.
                     break;

                case 9: default_value_var = (int)val;    // Defaultwert, welcher als Abstand ausgegeben wird, wenn Enable-Eingang nicht gesetzt ist.
                     break;
            }
        }

        /// <summary>
        /// Sends the current value of one input to the device. All block writes share the lock, so
        /// this write cannot interleave with other block data updates.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // queue mutex
            if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock , 1000) )
            {
                // es konnte nicht angehangen werden.
                return ;
            }
            // The finally block ensures the lock is released even if the device write throws.
            try
            {
                // Byte-Array vorbereiten
                byte[] val_array = null;
                int ptr = 0;    // Startadresse des zu übertragenden (Teil-)Arrays innerhalb des UMSR Blocks.

                // Inputs 0 to 5 share a single word. Whichever bit changed, the whole DigiStateIn
                // is sent to DigiStateInAddrOffset, so all six bits are refreshed together.
                switch (valsel)
                {
                    case 0:  // Messung einschalten. Sonst wird der Defaultwert ausgegeben.
                        val_array =  BitConverter.GetBytes(DigiStateIn);
                        ptr = this.DigiStateInAddrOffset;                       
                        break;
                    case 1:  // Mit Steigender Flanke wird ein Offsetwert berechnet und gespeichert. 
                        val_array =  BitConverter.GetBytes(DigiStateIn);
                        ptr = this.DigiStateInAddrOffset;                       
                        break;
                    case 2:  // Wenn der Eingang gesetzt ist, wird im Fall eines Fehlers der letzte Wert beibehalten. Sonst wird der Defaultwert ausgegeben.
                        val_array =  BitConverter.GetBytes(DigiStateIn);
                        ptr = this.DigiStateInAddrOffset;                       
                        break;
                    case 3:  // Den Statuswert zurücksetzen. (Nur sinvoll wenn als Status der Messwert- oder Fehlerzähler ausgewählt wurde.) 
                        val_array =  BitConverter.GetBytes(DigiStateIn);
                        ptr = this.DigiStateInAddrOffset;                       
                        break;
                    case 4:  // Mit steigender Flanke werden die aktuellen Werte für TimingBudget und InterMeasurement in den Sensor übertragen.
                        val_array =  BitConverter.GetBytes(DigiStateIn);
                        ptr = this.DigiStateInAddrOffset;                       
                        break;
                    case 5:  // Mit steigender Flanke wird der aktuelle  Offset-Wert für die Kalbrierung zurück auf 0 gesetzt.
                        val_array =  BitConverter.GetBytes(DigiStateIn);
                        ptr = this.DigiStateInAddrOffset;                       
                        break;
                    // Numeric inputs send their 4 bytes to the offset named by the matching
                    // _memaddr field.
                    case 6:    // Kalibrierungswert in mm. 
                        val_array =  BitConverter.GetBytes(calibration_value_var);
                        ptr = calibration_value_var_memaddr;
                        break;
                    case 7:    // TimingBudget, Zeit in ms für eine Messung. (min 10 ms / max 200ms)
                        val_array =  BitConverter.GetBytes(timingbudget_var);
                        ptr = timingbudget_var_memaddr;
                        break;
                    case 8:    // InterMeasurement, Messintervall in ms, mindestens gleich dem TimingBudget, maximal 5000 ms. Oder 0 für so schnell wie möglich.
                        val_array =  BitConverter.GetBytes(intermeasurement_var);
                        ptr = intermeasurement_var_memaddr;
                        break;
                    case 9:    // Defaultwert, welcher als Abstand ausgegeben wird, wenn Enable-Eingang nicht gesetzt ist.
                        val_array =  BitConverter.GetBytes(default_value_var);
                        ptr = default_value_var_memaddr;
                        break;
                }
                // An unknown valsel leaves val_array null, and nothing is sent.
                if (val_array != null)
                {
                    // The same Id * 200 + offset addressing is used as in the setters. For
                    // example, Id 2 and input 8 give 400 + 100 = 500.
                    this.Device.commands.umsr_BlockSetBlockConfig(this.Id * 200u + (uint)ptr, (uint)val_array.Length, val_array);
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }
        #endregion

        #region OutConnection Funktionen

        /// <summary>
        /// Die Methode versucht den zum valsel passenden Ausgang zu lesen und schreibt das Ergebnis in die Variable val.
        /// Der Methode gibt true, wenn die Wert gelesen und in val geschrieben wurde. Andernfalls wird false 
        /// zurückgegeben. Das Programm sollte in dem Fall feststellen das beim nächsten erstellen der Konfiguration 
        /// die Verbindung von einem Block dieses Types auf diesen Block auf diesen Eingang nicht vorgesehen ist. 
        /// </summary>
        /// <param name="valsel">Der zu lesende Ausgang.</param>
        /// <param name="val">Der Wert des Ausagnges als bool.</param>
        /// <returns>Wenn der gefragte Ausgang gelesen werden konnte wird true sonst false zurückgegeben.</returns>
        public override bool GetConValue(int valsel, ref bool val)
	    {	switch (valsel)
		    {
                // Only bit 0 of DigiStateOut is used here. Output 16 always returns the opposite
                // of output 0.
                case 0: val = ((DigiStateOut & 0x0001) != 0);    return true;
                case 16: val = ((DigiStateOut & 0x0001) == 0);   return true;    // NICHT  
                // Integer outputs read as true when nonzero. For example, a distance of 0 reads as
                // false.
                case 36: val = (distance_var != 0);    return true;    // Der gemessene Abstand in mm.
                case 37: val = (status_var != 0);    return true;    // Status bzw. Diagnosewert entsprechend den Einstellungen.
                case 42: val = (offset_var != 0);    return true;    // Der berechnete Offset-Wert nach dem Kalbrieren. 
                default: return false;
            }
        }

        /// <summary>
        /// Die Methode versucht den zum valsel passenden Ausgang zu lesen und schreibt das Ergebnis in die Variable val.
        /// Der Methode gibt true, wenn die Wert gelesen und in val geschrieben wurde. Andernfalls wird false 
        /// zurückgegeben. Das Programm sollte in dem Fall feststellen das beim nächsten erstellen der Konfiguration 
        /// die Verbindung von einem Block dieses Types auf diesen Block auf diesen Eingang nicht vorgesehen ist. 
        /// </summary>
        /// <param name="valsel">Der zu lesende Ausgang.</param>
        /// <param name="val">Wert des Ausagnges als int.</param>
        /// <returns>Wenn der gefragte Ausgang gelesen werden konnte wird true sonst false zurückgegeben.</returns>
        public override bool GetConValue(int valsel, ref int val)
	    {	switch (valsel)
		    {
                case 0: val = ( ((DigiStateOut & 0x0001) == 0) ? 0 : 1);  return true;
                // Output 16 reads 1 when bit 0 is clear and 0 when it is set.
                case 16: val = (((DigiStateOut & 0x0001) != 0) ? 0 : 1); return true;    // NICHT  
                case 36: val = distance_var;    return true;    // Der gemessene Abstand in mm.
                case 37: val = status_var;    return true;    // Status bzw. Diagnosewert entsprechend den Einstellungen.
                case 42: val = offset_var;    return true;    // Der berechnete Offset-Wert nach dem Kalbrieren. 
                default: return false;
            }
        }

        /// <summary>
        /// Die Methode versucht den zum valsel passenden Ausgang zu lesen und schreibt das Ergebnis in die Variable val.
        /// Der Methode gibt true, wenn die Wert gelesen und in val geschrieben wurde. Andernfalls wird false 
        /// zurückgegeben. Das Programm sollte in dem Fall feststellen das beim nächsten erstellen der Konfiguration 
        /// die Verbindung von einem Block dieses Types auf diesen Block auf diesen Eingang nicht vorgesehen ist. 
        /// </summary>
        /// <param name="valsel">Der zu lesende Ausgang.</param>
        /// <param name="val">Wert des Ausagnges als float.</param>
        /// <returns>Wenn der gefragte Ausgang gelesen werden konnte wird true sonst false zurückgegeben.</returns>
        public override bool GetConValue(int valsel, ref float val)
	    {	switch (valsel)
		    {
                case 0: val = ( ((DigiStateOut & 0x0001) == 0) ? 0 : 1);  return true;
                case 16: val = (((DigiStateOut & 0x0001) != 0) ? 0 : 1); return true;    // NICHT  
                // The int values convert implicitly to float.
                case 36: val = distance_var;    return true;    // Der gemessene Abstand in mm.
                case 37: val = status_var;    return true;    // Status bzw. Diagnosewert entsprechend den Einstellungen.
                case 42: val = offset_var;    return true;    // Der berechnete Offset-Wert nach dem Kalbrieren. 
                default: return false;
            }
        }


        /// <summary>
        /// Die Methode liest den Datentyp der Verbindung an dem Ausgang als BlockConnectionDataTyp entsprechend dem übergebenen "valsel". Wird ein undefinierter valsel übergeben wird BlockConnectionDataTyp.No zurückgegeben.
        /// </summary>
        /// <param name="valsel">Der zu lesende Ausgang.</param>
        /// <returns>Der Zmm übergebenen valsel gehörige Datentyp als BlockConnectionDataTyp.</returns>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
	    {	switch (valsel)
		    {
                // Must agree with the DataType of each output connection: the two digital indices
                // 0 and 16, and the integer indices 36, 37 and 42.
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 36: return BlockConnectionDataTyp.int_type;
                case 37: return BlockConnectionDataTyp.int_type;
                case 42: return BlockConnectionDataTyp.int_type;
                default: return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Die Methode liest den Datentyp der Verbindung an einem Eingang als BlockConnectionDataTyp entsprechend dem übergebenen "valsel". Wird ein undefinierter valsel übergeben wird BlockConnectionDataTyp.No zurückgegeben.
        /// </summary>
        /// <param name="valsel">Der zu lesende Ausgang.</param>
        /// <returns>Der Zmm übergebenen valsel gehörige Datentyp als BlockConnectionDataTyp.</returns>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                // Indices 16 to 21 are the +16 counterparts of digital inputs 0 to 5. The numeric
                // inputs 6 to 9 return the integer type.
                case 0: return BlockConnectionDataTyp.dig_type;
                case 16: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.dig_type;
                case 17: return BlockConnectionDataTyp.dig_type;
                case 2: return BlockConnectionDataTyp.dig_type;
                case 18: return BlockConnectionDataTyp.dig_type;
                case 3: return BlockConnectionDataTyp.dig_type;
                case 19: return BlockConnectionDataTyp.dig_type;
                case 4: return BlockConnectionDataTyp.dig_type;
                case 20: return BlockConnectionDataTyp.dig_type;
                case 5: return BlockConnectionDataTyp.dig_type;
                case 21: return BlockConnectionDataTyp.dig_type;
                case 6: return BlockConnectionDataTyp.int_type;
                case 7: return BlockConnectionDataTyp.int_type;
                case 8: return BlockConnectionDataTyp.int_type;
                case 9: return BlockConnectionDataTyp.int_type;
                default: return BlockConnectionDataTyp.No;
            }
        }

        #endregion

        #region Sonstiges

        /// <summary>
        /// The text shown for the block is the raw distance value, without a unit.
        /// </summary>
        public override string GetBlockValueText()
        {
            return distance_var.ToString();
        }
        #endregion
    }

    /// <summary>
    /// Describes a block variable: its name, its text and the field that holds its offset in the
    /// block record.
    /// </summary>
    public class BlockVariableDescAttribute : Attribute
    {
        public string Name { get; set; }
        public bool isRealIO { get; set; }
        public string Desc { get; set; }
        public string MemAddrOffsetVar { get; set; }
    }
}
