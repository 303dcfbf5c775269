/*
 * Models a State Down block on the host. It holds two Int32 settings (statevar_var and
 * isstates_var), three inputs (set, stateVar, isStates) and two outputs (isSet and its inverse).
 * Every constructor runs SetDefaults, which fills the fixed names and metadata, builds the
 * connection lists and calls InitByExtCode; the byte-array constructor then hands the stored
 * record to BlockInit. InitBlockDetails and GetBlockDetails read and write one 14-byte layout, and
 * BlockDataDetailsUpdate refreshes both settings from live data. The setters push changes to the
 * device at Id * 200 plus the setting's offset, and all value accessors switch on valsel: inputs 0
 * to 2, outputs 0 and 16.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.XPath;
using System.Xml.Serialization;
using valleLia.umsrSystem;
using norvavan;

namespace valleLia.Blocks
{
    /// <summary>
    /// Block-Klasse für Block "State Down",  
    /// Name "umsrBlock_Zustandsautomat_State_Down"
    /// 
    /// </summary>
    /// <remarks>
    /// Funktionsgruppe zum Aufbauen von Zustandsautomaten ( finite state machine, FSM, endlicher Automat ) - Bei einer Flanke am Set-Eingang wird die Zustandsnummer der verbundenen Zustandsvariablen um 1 verringert. 
    /// </remarks>
    public class umsrBlock_Zustandsautomat_State_Down : umsrBlock
    {
        /// <summary>
        /// Default Konstruktor
        /// </summary>
        /// <param name="dev">
        /// referenz zum verwaltenden ( globalen ) Device-Objekt.
        /// </param>
        public umsrBlock_Zustandsautomat_State_Down(umsrDevice dev) : base(dev)
        {
            // Only the defaults are applied here; this constructor assigns no Id, so device
            // addresses built from Id * 200 use whatever Id the base constructor leaves.
            SetDefaults();
        }


        /// <summary>
        /// Block-Konstruktor
        /// Erstellt einen neuen Block dieser Klasse mit einer vorgegebenen BlockID.
        /// ( z.B. von der GUI aufzurufen )
        /// </summary>
        /// <remarks>
        /// Im Konstruktor keine Kommunikation mit dem Block.
        /// </remarks>
        /// <param name="dev">
        /// referenz zum verwaltenden ( globalen ) Device-Objekt.
        /// </param>
        /// <param name="id">
        /// Block-Nr. im Blockarray in der Firmware
        /// </param>
        /// <param name="ExtCode">Erweiterungscode
        /// </param>
        /// 
        public umsrBlock_Zustandsautomat_State_Down(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            // Id is set first because every device address this block writes is computed as Id *
            // 200 plus an offset.
            Id = id;
            SetDefaults();
            // ExtCode is stored only after SetDefaults, so the InitByExtCode call inside
            // SetDefaults ran with the earlier value; the call below applies the new code.
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
            return;
        }


        public umsrBlock_Zustandsautomat_State_Down(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            // Id is assigned before BlockInit so the loaded record is tied to the right block
            // number.
            Id = id;
            SetDefaults();
            // The raw record is handed over only after the defaults are in place, so any value the
            // record does not set keeps its default.
            BlockInit(id, ba);
            // InitByExtCode runs again after BlockInit so it sees the state the loaded record left
            // behind.
            InitByExtCode();
            return;
        }



        /// <summary>
        /// Default-Werte setzen.
        /// Konstante Werte kopiern, Werte für die Ein/Ausgänge eintragen
        /// und die Konektionslisten erzuegen.
        /// </summary>
        public void SetDefaults()
        {
            // DataLength is the live data from record offset 60: 8 state bytes and the two Int32
            // values (bytes 60..75). The connection bytes follow it.
            DataLength = 16;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZUSTANDSAUTOMAT;
            BlockName = "Zustandsautomaten";
            BlockLabel = "St";
            BlockDesc = "Funktionsgruppe zum Aufbauen von Zustandsautomaten ( finite state machine, FSM, endlicher Automat )";
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZUSTANDSAUTOMAT_STATE_DOWN;
            Name = "State Down";
            Desc = "Bei einer Flanke am Set-Eingang wird die Zustandsnummer der verbundenen Zustandsvariablen um 1 verringert. ";
            Label = "StD";
            SymbolFile = "block_image2/state_down.png";
            ValueVataTyp = 0;
            MetaInfo.Format = 3;
            MetaInfo.Name = "State Down";
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Category = "";
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;

            // DigiStateIn starts with every bit clear, so input set reads 0 until SetInConValue
            // sets bit 0.
            Param = 0;
            DigiStateIn = 0x00;

            // The connection objects already exist at this point because C# runs field and
            // auto-property initializers before any constructor body; the lists built here point
            // to those same objects.
            InitConnektionLists();

            // Runs last so it sees the names, metadata and connection lists set above.
            InitByExtCode();
            return;
        }


        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Reads straight into the backing fields, so loading a record sends nothing to the
            // device and raises no PropertyChanged. BitConverter uses the host's byte order.
            _statevar_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _isstates_var = BitConverter.ToInt32(ba, pos);
            pos += 4;


            // After the two Int32 values come three BlockId/ValSel byte pairs in input order set,
            // stateVar, isStates. Example: starting at pos 20, the ints fill bytes 20 to 27, the
            // pairs fill 28 to 33, and pos ends at 34.
            Set_Connection.BlockId = ba[pos++];  // Nr. des angeschlossenen Blocks
            Set_Connection.ValSel = ba[pos++];   // Nr des Ausgangswerts auf dessen Liste (OutValueList)

            Statevar_Connection.BlockId = ba[pos++];  // Nr. des angeschlossenen Blocks
            Statevar_Connection.ValSel = ba[pos++];   // Nr des Ausgangswerts auf dessen Liste (OutValueList)

            Isstates_Connection.BlockId = ba[pos++];  // Nr. des angeschlossenen Blocks
            Isstates_Connection.ValSel = ba[pos++];   // Nr des Ausgangswerts auf dessen Liste (OutValueList)

            return;
        }


        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            Int32 n32 = 0;
            // Live data carries statevar_var and then isstates_var, 4 bytes each, so pos moves 8
            // bytes in all.
            n32 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // The backing field is written instead of the property, so a value that came from the
            // device is not sent back to it; PropertyChanged fires only on a real change.
            if ( _statevar_var != n32 )
            {
                _statevar_var = n32;
                OnPropertyChanged(new PropertyChangedEventArgs("statevar_var"));
            }
        
            // Example: if the device reports 5 while the field still holds -1, the field becomes 5
            // and one notification is raised; a repeated 5 raises none.
            n32 = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if ( _isstates_var != n32 )
            {
                _isstates_var = n32;
                OnPropertyChanged(new PropertyChangedEventArgs("isstates_var"));
            }
        }


        /// <summary>
        /// Writes the record in exactly the order InitBlockDetails reads it: two Int32 values, then
        /// the set, stateVar and isStates pairs, 14 bytes from pos. The caller must supply an array
        /// with room for all of them, because neither Buffer.BlockCopy nor the indexer grows it.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] baLoc = null;

            // BitConverter.GetBytes on an int always yields 4 bytes, which matches the fixed pos
            // step of 4.
            baLoc = BitConverter.GetBytes( statevar_var );
            Buffer.BlockCopy(baLoc, 0, ba, pos, (int)baLoc.Length);
            pos += 4;
            baLoc = BitConverter.GetBytes( isstates_var );
            Buffer.BlockCopy(baLoc, 0, ba, pos, (int)baLoc.Length);
            pos += 4;


            ba[pos++] = Set_Connection.BlockId;  // Nr. des angeschlossenen Blocks
            ba[pos++] = Set_Connection.ValSel; // Nr des Ausgangswerts auf dessen Liste (OutValueList)
            
            ba[pos++] = Statevar_Connection.BlockId;  // Nr. des angeschlossenen Blocks
            ba[pos++] = Statevar_Connection.ValSel; // Nr des Ausgangswerts auf dessen Liste (OutValueList)
            
            ba[pos++] = Isstates_Connection.BlockId;  // Nr. des angeschlossenen Blocks
            ba[pos++] = Isstates_Connection.ValSel; // Nr des Ausgangswerts auf dessen Liste (OutValueList)

        }
#region Blockeigene Parameter

        /// <summary>
        /// Block-Var 'statevar_var'
        /// </summary>

        private int _statevar_var =  255;
        /// <summary>
        /// Offset used by WriteInValaue for statevar_var; with Id 3 the device address is 600 + 68
        /// = 668.
        /// </summary>
        public int statevar_var_memaddr = 68;
        public int statevar_var {
            get {
                return _statevar_var;
            }
            set {
                // An equal value returns at once, so repeated assignments cause no device traffic
                // and no notification.
                if (_statevar_var == value) return;

                // Without a device or command object the value is only stored locally; otherwise
                // the 4 bytes are sent before the field changes and PropertyChanged fires.
                if (Device != null && Device.commands != null )
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 68, 4, BitConverter.GetBytes(value));
                }
                
                _statevar_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("statevar_var"));
            }
        }

        /// <summary>
        /// Block-Var 'isstates_var'
        /// </summary>

        private int _isstates_var =  -1;
        /// <summary>
        /// Offset for isstates_var, 4 bytes after statevar_var; with Id 3 the address is 672.
        /// </summary>
        public int isstates_var_memaddr = 72;
        public int isstates_var {
            get {
                return _isstates_var;
            }
            set {
                // As with statevar_var, an unchanged value returns without a device write or
                // notification.
                if (_isstates_var == value) return;

                // The device write happens before the local update, and only when both Device and
                // its commands object are present.
                if (Device != null && Device.commands != null )
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 72, 4, BitConverter.GetBytes(value));
                }
                
                _isstates_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("isstates_var"));
            }
        }
#endregion


 #region Anschlüsse
        /// <summary>
        /// Rising-edge digital input bound to bit 0 of DigiStateIn; it is the only digital input,
        /// so DigitalInConnectionCount becomes 1.
        /// </summary>
        public umsrBlockConnection Set_Connection {get; set;} = new umsrBlockConnection 
        {
          DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", RisingEdgeIn = true, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Set_Connection", InIndex = 0,IsIn = true,Label = "set"
        } ;
        /// <summary>
        /// Block-id input bound to statevar_var; its default text 255 matches the initial value of
        /// the backing field.
        /// </summary>
        public umsrBlockConnection Statevar_Connection {get; set;} = new umsrBlockConnection 
        {
          DataType = BlockConnectionDataTyp.intBlockID_type, DefaultValue = "255", Desc = "", BindingVar = "statevar_var", BindingConnectionVar = "Statevar_Connection", InIndex = 1,IsIn = true,Label = "stateVar", 
        } ;
        /// <summary>
        /// intBin input bound to isstates_var; the default -1 matches the backing field and, as an
        /// Int32, has all 32 bits set.
        /// </summary>
        public umsrBlockConnection Isstates_Connection {get; set;} = new umsrBlockConnection 
        {
          DataType = BlockConnectionDataTyp.intBin_type, DefaultValue = "-1", Desc = "", BindingVar = "isstates_var", BindingConnectionVar = "Isstates_Connection", InIndex = 2,IsIn = true,Label = "isStates", 
        } ;
 
        /// <summary>
        /// Output valsel 0; GetConValue reads it from bit 0 of DigiStateOut.
        /// </summary>
        public umsrBlockConnection Isset_OutConnection {get; set;} = new umsrBlockConnection 
        {
          DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "", BindingVar = "DigiStateIOut", BindingConnectionVar = "Isset_OutConnection", InIndex = 0,IsIn = false,Label = "isSet"
        } ;
        /// <summary>
        /// Inverted output at valsel 16: GetConValue reports the negation of bit 0 of DigiStateOut.
        /// </summary>
        public umsrBlockConnection NotIsset_Connection {get; set;} = new umsrBlockConnection 
        {
          DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "NICHT  ", IsNot = true, BindingVar = "DigiStateIOut", BindingConnectionVar = "NotIsset_OutConnection", CanInSet = true, InIndex = 16,IsIn = false,Label = "! isSet"
        };

        /// <summary>
        /// Builds the input and output arrays, counts digital and numeric connections in each
        /// direction, and points each connection's parentblock at this block. With the connections
        /// above, the counts are 1 digital and 2 numeric inputs, and 2 digital and 0 numeric
        /// outputs.
        /// </summary>
        public void InitConnektionLists()
        {
          umsrBlockConnection[] InLocalList = new umsrBlockConnection [] {
            
            Set_Connection,
            Statevar_Connection,
            Isstates_Connection, };

          umsrBlockConnection[] OutLocalList = new umsrBlockConnection []  {
            
            Isset_OutConnection,
            NotIsset_Connection, };

          NumericOutConnectionCount = OutLocalList.Where( b => b.DataType != BlockConnectionDataTyp.dig_type  ).Count();
          NumericInConnectionCout = InLocalList.Where( b => b.DataType != BlockConnectionDataTyp.dig_type  ).Count();
          DigitalOutConnectionCount = OutLocalList.Where( b => b.DataType == BlockConnectionDataTyp.dig_type  ).Count();
          DigitalInConnectionCount = InLocalList.Where( b => b.DataType == BlockConnectionDataTyp.dig_type  ).Count();

          // parentblock links each connection back to its owning block and is reassigned on every
          // call.
          foreach( umsrBlockConnection conn in InLocalList )
          {
            conn.parentblock = this;
          }
          foreach( umsrBlockConnection conn in OutLocalList )
          {
            conn.parentblock = this;
          }
          InConnectionList = InLocalList;
          OutConnectionList = OutLocalList;
          // This block has no internal variables, so the list is empty rather than null.
          InternVariableList = new umsrInternVarDesc [] {
            
             };

          return;
        }
        #endregion

#region Read/Write 
        /// <summary>
        /// Valsel 0 is bit 0 of DigiStateIn, and 1 and 2 are the two settings; any other valsel
        /// leaves val unchanged and returns false. As booleans the defaults read true, since 255
        /// and -1 are both nonzero.
        /// </summary>
        public override Boolean GetInConValue(int valsel, ref Boolean val)
        {
          switch( valsel )
          {
            case 0 :
              val = ( ( DigiStateIn & 1 ) != 0);
              return true;
            case 1 :
              val = ( statevar_var != 0);
              return true;
            case 2 :
              val = ( isstates_var != 0);
              return true;
            default :
              return false;
          }
        }
        /// <summary>
        /// Integer view of the same inputs; input 0 gives 1 or 0.
        /// </summary>
        public override Boolean GetInConValue(int valsel, ref int val)
        {
          switch( valsel )
          {
            case 0 :
              val = ( ( DigiStateIn & 1 ) != 0) ? 1 : 0;
              return true;
            case 1 :
              val = statevar_var;
              return true;
            case 2 :
              val = isstates_var;
              return true;
            default :
              return false;
          }
        }
        /// <summary>
        /// An int converts to float exactly only up to a magnitude of 2^24, so larger settings may
        /// round.
        /// </summary>
        public override Boolean GetInConValue(int valsel, ref float val)
        {
          switch( valsel )
          {
            case 0 :
              val = ( ( DigiStateIn & 1 ) != 0) ? 1f : 0f;
              return true;
            case 1 :
              val = statevar_var;
              return true;
            case 2 :
              val = isstates_var;
              return true;
            default :
              return false;
          }
        }
        /// <summary>
        /// Unlike the ref overloads, this one has no success flag: an unknown valsel returns 0,
        /// which cannot be told apart from a real 0.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
          switch( valsel )
          {
            case 0 :
              return (((DigiStateIn & 1) != 0) ? 1.0 : 0.0);
            case 1 :
              return (double)statevar_var;
            case 2 :
              return (double)isstates_var;
            default :
              return 0;
          }
        }
        /// <summary>
        /// Labels exist only for outputs 0 and 16; any other valsel gives an empty string.
        /// </summary>
        public override string GetOutLabel(int valsel)
        {
          switch ( valsel )
          {
            case 0 : return "isSet";
            case 16 : return "!isSet";
            default : return "";
          }
        }
        public override string GetInLabel(int valsel)
        {
          switch ( valsel )
          {
            case 0 : return "set";
            case 1 : return "stateVar";
            case 2 : return "isStates";
            default : return "";
          }
        }

        /// <summary>
        /// Case 0 changes only bit 0 of DigiStateIn and keeps the other bits. Cases 1 and 2 go
        /// through the property setters, so the value reaches the device when one is attached; a
        /// bool becomes 1 or 0.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch ( valsel )
            {
              case 0 :
                  if ( val ) DigiStateIn |= 0x01;
                  else DigiStateIn &= 0xfffe;
                  break;
              case 1 :
                  statevar_var = val ? 1 : 0;
                  break;
              case 2 :
                  isstates_var = val ? 1 : 0;
                  break;
              default : return;
            }
        }
        /// <summary>
        /// Any nonzero int sets bit 0, and 0 clears it through the mask 0xfffe. Example: val 7 sets
        /// it.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch ( valsel )
            {
              case 0 :
                  if ( val != 0 ) DigiStateIn |= 0x01;
                  else DigiStateIn &= 0xfffe;
                  break;
              case 1 :
                  statevar_var = val;
                  break;
              case 2 :
                  isstates_var = val;
                  break;
              default : return;
            }
        }
        /// <summary>
        /// Floats are cast to int, which truncates toward zero: 2.9 becomes 2 and -1.5 becomes -1.
        /// For input 0, any nonzero float, even 0.1, sets bit 0.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch ( valsel )
            {
              case 0 :
                  if ( val != 0 ) DigiStateIn |= 0x01;
                  else DigiStateIn &= 0xfffe;
                  break;
              case 1 :
                  statevar_var = (int)val;
                  break;
              case 2 :
                  isstates_var = (int)val;
                  break;
              default : return;
            }
        }

        /// <summary>
        /// den Wert von Input 'valsel' über commands.umsr_BlockSetBlockConfig im Block setzen.
        /// Wird normalerweise nur bei der Initialisierung aufgerufen.
        /// </summary>
        /// <param name="valsel">Index des InputValues. Dieser muß im SwitchCase abgedeckt sein.</param>
        public override void WriteInValaue(int valsel)
        {
          // Waits at most 1000 ms for DataUpdateLock; if the lock cannot be taken, the method
          // returns without writing and without reporting it.
          if (System.Threading.Monitor.TryEnter(DataUpdateLock, 1000 ))
          {
            try
            {
            byte[] ba = null;
            int addrOffset = 0;
            switch(valsel)
            {
              case 0:
                  ba = BitConverter.GetBytes(DigiStateIn);
                  addrOffset = DigiStateInAddrOffset;
                  break;
              case 1:
                  ba = BitConverter.GetBytes(statevar_var);
                  addrOffset = statevar_var_memaddr;
                  break;
              case 2:
                  ba = BitConverter.GetBytes(isstates_var);
                  addrOffset = isstates_var_memaddr;
                  break;
              // An unknown valsel returns from inside try, and the finally block still releases
              // the lock.
              default: return;
            } 

            // The address is Id * 200 plus the offset; for Id 2 and valsel 2 this is 400 + 72 =
            // 472. For input 0 the byte count follows DigiStateIn's type. Device and
            // Device.commands must be set when this runs.
            if (ba != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (uint)addrOffset, (UInt32)ba.Length, ba);
            }
            finally
            {
              System.Threading.Monitor.Exit(DataUpdateLock);
            }
          }// lock
        }


       /// <summary>
       /// Both outputs come from bit 0 of DigiStateOut: valsel 0 reads it directly and 16 reads its
       /// negation. Example: with DigiStateOut 0, valsel 0 gives false and 16 gives true; any other
       /// valsel returns false.
       /// </summary>
       public override Boolean GetConValue(int valsel, ref Boolean val)
        {
          switch( valsel )
          {
            case 0 :
              val = ( ( DigiStateOut & 1 ) != 0);
              return true;
            case 16 :
              val = ( ( DigiStateOut & 1 ) == 0);
              return true;
            default :
              return false;
          }
        }
        /// <summary>
        /// For 0 or 16, exactly one of the two outputs reads 1.
        /// </summary>
        public override Boolean GetConValue(int valsel, ref int val)
        {
          switch( valsel )
          {
            case 0 :
              val = ( ( DigiStateOut & 1 ) != 0) ? 1 : 0;
              return true;
            case 16 :
              val = ( ( DigiStateOut & 1 ) != 0) ? 0 : 1;
              return true;
            default :
              return false;
          }
        }
        /// <summary>
        /// Float form of the same pair, giving only 0f or 1f.
        /// </summary>
        public override Boolean GetConValue(int valsel, ref float val)
        {
          switch( valsel )
          {
            case 0 :
              val = ( ( DigiStateOut & 1 ) != 0) ? 1f : 0f;
              return true;
            case 16 :
              val = ( ( DigiStateOut & 1 ) != 0) ? 0f : 1f;
              return true;
            default :
              return false;
          }
        }
  
       /// <summary>
       /// Both outputs are digital; any other valsel maps to BlockConnectionDataTyp.No.
       /// </summary>
       public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
          switch( valsel )
          {
            case 0 :
              return BlockConnectionDataTyp.dig_type;
            case 16 :
              return BlockConnectionDataTyp.dig_type;
            default :
              return BlockConnectionDataTyp.No;
          }
        }
  
        /// <summary>
        /// Valsel 0 is the digital input; the numeric inputs 1 and 2 are a block id and an intBin.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
          switch( valsel )
          {
            case 0 :
              return BlockConnectionDataTyp.dig_type;
            case 16 :
              return BlockConnectionDataTyp.dig_type;
            case 1 :
              return BlockConnectionDataTyp.intBlockID_type;
            case 2 :
              return BlockConnectionDataTyp.intBin_type;
            default :
              return BlockConnectionDataTyp.No;
          }
        }
  #endregion        


        }



}
