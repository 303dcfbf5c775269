/*
 * Models a device function block whose eight digital inputs are bits 0 to 7 of DigiStateIn and
 * whose one integer input is max_move_time_var, with outputs made of six DigiStateOut bits, an
 * inverted view of each, and the integers move_time_var and state_var. Callers reach every value
 * through a numeric selector (valsel): the GetInConValue and SetInConValue overloads map selectors
 * 0 to 8 onto the inputs, while GetConValue maps 0 to 5, 16 to 21, 33, 34 and 200 onto the outputs
 * and status. Each constructor runs SetDefaults, which calls InitConnektionLists to reset and
 * register the connection objects. InitBlockDetails and GetBlockDetails read and write one shared
 * byte layout for the configuration, and BlockDataDetailsUpdate refreshes only the three integers
 * from live data. The integer property setters and WriteInValaue push single values to device
 * memory at Id * 200 plus a byte offset.
 */
namespace valleLia.Blocks
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using valleLia.Resources;
    using valleLia.umsrSystem;

    /// <summary>
    /// Selector map kept by every switch below: inputs 0 to 7 are DigiStateIn bits 0x1 to 0x80 in
    /// order and input 8 is max_move_time_var; outputs 0 to 5 are DigiStateOut bits 0x1 to 0x20,
    /// outputs 16 to 21 are the same bits inverted (selector minus 16 gives the bit index), 33 is
    /// move_time_var, 34 is state_var and 200 is Status. Adding a connection means changing every
    /// switch, both data-type lookups and InitConnektionLists together.
    /// </summary>
    public class umsrBlock_Automatisierung_Antrieb_Mit_Endlagen : umsrBlock
    {


        // VAT(uint)
        // AW(byte)
        // Param(uint)
        // ValueSetting(byte)

        // DataIn:
        // max_move_time_var(int)
        // DigiStateIn(ushort)

        // DataOut:
        // move_time_var(int)
        // state_var(int)
        // DigiStateOut(ushort)

        public override bool HasEnableFunctionIn { get; set; } = true;


        /// <summary>
        /// Id is not assigned here, so it keeps the value left by the base constructor, and every
        /// device address computed as Id * 200 + offset uses that value.
        /// </summary>
        public umsrBlock_Automatisierung_Antrieb_Mit_Endlagen(umsrDevice dev) : base(dev)
        {
            SetDefaults();
        }

        /// <summary>
        /// Id is assigned before SetDefaults so any address built from Id while the defaults are
        /// applied already uses it. SetDefaults calls InitByExtCode once with whatever ExtCode
        /// MetaInfo held at that moment; the passed ExtCode is stored only afterwards, which is why
        /// InitByExtCode runs a second time here.
        /// </summary>
        public umsrBlock_Automatisierung_Antrieb_Mit_Endlagen(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
        {
            Id = id;
            SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// Defaults run first and BlockInit second, so whatever BlockInit takes from the byte array
        /// replaces the defaults; in the reverse order, InitConnektionLists inside SetDefaults
        /// would reset every input connection to BlockId 0xff and ValSel 0 again. InitByExtCode is
        /// then repeated so it sees the state left by BlockInit.
        /// </summary>
        public umsrBlock_Automatisierung_Antrieb_Mit_Endlagen(umsrDevice dev, byte id, byte[] ba) : base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        /// <summary>
        /// Status code 16 gets this block's own localized text for its unavailable-function state,
        /// looked up in API_Strings with its current Culture; every other code falls through to the
        /// base description.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            if (code == 16)
            {
                return API_Strings.ResourceManager.GetString("BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
            }
            return base.GetInitStatusDescription(code);
        }

        /// <summary>
        /// Restores identity, display metadata, the parameter word, the input bits and the integer
        /// values, then rebuilds the connection lists. Every constructor calls it, and because the
        /// integer assignments go through the property setters, calling it on a block whose values
        /// have changed sends those changes to the device when Device and its commands are present.
        /// </summary>
        public override void SetDefaults()
        {

            DataLength = 20;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_AUTOMATISIERUNG;
            BlockName = API_Strings.BFGroup__automatisierung__Name;
            BlockLabel= "auto";
            BlockDesc = API_Strings.BFGroup__automatisierung__Desc;




            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_AUTOMATISIERUNG_ANTRIEB_MIT_ENDLAGEN;
            this.Name = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__Name;
            this.Desc = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__Desc;
            Label = "antr";


            SymbolFile = "block_image2/motor1.png";
            SymbolFileOrg = "block_image2/motor1.png";
            ValueVataTyp = 0;
            //----------------------

            this.MetaInfo.Format = 3;
            this.MetaInfo.Name = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__DefaultName ;
            this.MetaInfo.PosX = 0;
            this.MetaInfo.PosY = 0;
            this.MetaInfo.ImgAlt = 0;
            this.MetaInfo.SizeY = 100;
            this.MetaInfo.Unit = "";
            this.MetaInfo.Setting = 0xFFFF;

            //----------------------
            // update Param data
            if (ParamBitField == null)
            {
                // The parameter wrapper is created only when missing, so repeated SetDefaults
                // calls keep the same instance.
                ParamBitField = new Param_Automatisierung_Antrieb_Mit_EndlagenClass(this);
            }

            // Param is assigned before AllPropertychanged is called on the wrapper, so the wrapper
            // is notified only after the new value 0x3 is in place.
            this.Param = 0x3;
            this.ParamBitField?.AllPropertychanged();
            //----------------------

            this.DigiStateIn = 0;
            this.DigiStateIn = 0;

            // On a new instance these three assignments hit the equality guard in each setter,
            // since _max_move_time_var starts at 5000 and the other two start at 0, so nothing is
            // sent and no event is raised; they only take effect when SetDefaults runs again after
            // the values changed.
            max_move_time_var = 5000;
            move_time_var = 0;
            state_var = 0;

            // InitConnektionLists resets the BlockId and ValSel of all nine input connections and
            // re-registers all fourteen outputs, and InitByExtCode runs last so it sees the
            // finished defaults.
            InitConnektionLists();
            InitByExtCode();

        }



        /// <summary>
        /// Reads the configuration from ba starting at pos and advances pos past it: three 4-byte
        /// integers (max_move_time_var, move_time_var, state_var) decoded by BitConverter in host
        /// byte order, then a BlockId byte and a ValSel byte for each of the nine input
        /// connections, 30 bytes in total, so a read starting at pos 10 ends with pos 40. The order
        /// must match GetBlockDetails exactly, and ba must hold at least pos + 30 bytes or
        /// BitConverter or the array indexer throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Writes the backing fields directly, so reading a configuration neither raises
            // property change events nor sends anything back to the device.
            _max_move_time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _move_time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;
            _state_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            // Connection pairs follow in input selector order 0 to 8: enable, go left, go right,
            // move, is left, is right, error quit, stop, max move time.
            Enable_Connection.BlockId = ba[pos]; pos += 1;
            Enable_Connection.ValSel = ba[pos]; pos += 1;

            Go_Left_Connection.BlockId = ba[pos]; pos += 1;
            Go_Left_Connection.ValSel = ba[pos]; pos += 1;

            Go_Right_Connection.BlockId = ba[pos]; pos += 1;
            Go_Right_Connection.ValSel = ba[pos]; pos += 1;

            Move_Connection.BlockId = ba[pos]; pos += 1;
            Move_Connection.ValSel = ba[pos]; pos += 1;

            Is_Left_Connection.BlockId= ba[pos]; pos += 1;
            Is_Left_Connection.ValSel= ba[pos]; pos += 1;

            Is_Right_Connection.BlockId = ba[pos]; pos += 1;
            Is_Right_Connection.ValSel = ba[pos]; pos += 1;

            Error_Quit_Connection.BlockId = ba[pos]; pos += 1;
            Error_Quit_Connection.ValSel = ba[pos]; pos += 1;

            Stop_Connection.BlockId = ba[pos]; pos += 1;
            Stop_Connection.ValSel = ba[pos]; pos += 1;

            Max_Move_Time_Connection.BlockId = ba[pos]; pos += 1;
            Max_Move_Time_Connection.ValSel = ba[pos]; pos += 1;
        }

        // update BlockData()
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            // Refreshes only the three integers from live block data at pos and advances pos by
            // 12; unlike InitBlockDetails it reads no connection bytes. Each value is compared
            // with the stored one and a change event is raised only when it differs, so a poll
            // that returns the same values produces no notifications.
            int val;
            val = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_max_move_time_var != val)
            {
                // Stores into the backing field rather than the property, because the property
                // setter would send the value just read from the device back to the device.
                _max_move_time_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("max_move_time_var"));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_move_time_var != val)
            {
                _move_time_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("move_time_var"));
            }
            val = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_state_var != val)
            {
                _state_var = val;
                OnPropertyChanged(new PropertyChangedEventArgs("state_var"));
            }
        }

        // update block init code and set block co nfig data
        // this use block values to save to devcice mem through umsrBlock_...
        // this function is called to download the block config data to device
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            // Encodes the configuration into ba at pos in the same layout InitBlockDetails reads:
            // three 4-byte integers, then the BlockId and ValSel of each of the nine input
            // connections, advancing pos by 30 in all. The caller must size ba for that; a write
            // starting at pos 0 fills bytes 0 to 29.
            byte[] hh = BitConverter.GetBytes(max_move_time_var);
            Buffer.BlockCopy(hh, 0, ba, pos, hh.Length); pos += 4;
            hh = BitConverter.GetBytes(move_time_var);
            Buffer.BlockCopy(hh, 0, ba, pos, hh.Length); pos += 4;
            hh = BitConverter.GetBytes(state_var);
            Buffer.BlockCopy(hh, 0, ba, pos, hh.Length); pos += 4;


            // Connection bytes follow the same input order as InitBlockDetails; a reordering here
            // must be made there too, or a saved configuration would be read back with its
            // connections swapped.
            ba[pos] = Enable_Connection.BlockId; pos += 1;
            ba[pos] = Enable_Connection.ValSel; pos += 1;

            ba[pos] = Go_Left_Connection.BlockId; pos += 1;
            ba[pos] = Go_Left_Connection.ValSel; pos += 1;

            ba[pos] = Go_Right_Connection.BlockId; pos += 1;
            ba[pos] = Go_Right_Connection.ValSel; pos += 1;

            ba[pos] = Move_Connection.BlockId; pos += 1;
            ba[pos] = Move_Connection.ValSel; pos += 1;

            ba[pos] = Is_Left_Connection.BlockId; pos += 1;
            ba[pos] = Is_Left_Connection.ValSel; pos += 1;

            ba[pos] = Is_Right_Connection.BlockId; pos += 1;
            ba[pos] = Is_Right_Connection.ValSel; pos += 1;

            ba[pos] = Error_Quit_Connection.BlockId; pos += 1;
            ba[pos] = Error_Quit_Connection.ValSel; pos += 1;

            ba[pos] = Stop_Connection.BlockId; pos += 1;
            ba[pos] = Stop_Connection.ValSel; pos += 1;

            ba[pos] = Max_Move_Time_Connection.BlockId; pos += 1;
            ba[pos] = Max_Move_Time_Connection.ValSel; pos += 1;
        }



        /// <summary>
        /// Bit 0 (0x1) of DigiStateIn, input selector 0. The setter reads the old bit first and
        /// only changes the word and raises the change event when the bit actually flips, so
        /// assigning the same value twice raises at most one event.
        /// </summary>
        public bool digin_Enable { get { return (DigiStateIn & 0x1) != 0; }
            set
            {
                bool ov = (DigiStateIn & 0x1) != 0;
                if (ov != value)
                {
                    // Clearing uses a 16-bit mask with only this bit off: 0xFFFE keeps bits 1 to
                    // 15, so 0x00FF becomes 0x00FE while setting ORs in 0x1.
                    if (value) DigiStateIn |= 0x1; else DigiStateIn &= 0xFFFE;
                    OnPropertyChanged("digin_Enable");
                }

            }
        }


        /// <summary>
        /// Reports the enable input from DigiStateIn_Bit0; the setter ignores any assignment, so
        /// this value can only change through the underlying input bit.
        /// </summary>
        public override bool IsEnableInSet 
        { 
            get => DigiStateIn_Bit0!=0;
            set { }
        }




        /// <summary>
        /// Bit 1 (0x2), input selector 1; same read, flip check and notify pattern as digin_Enable,
        /// cleared with mask 0xFFFD.
        /// </summary>
        public bool digin_Go_Left { get { return (DigiStateIn & 0x2) != 0; }
            set
            {
                bool ov = (DigiStateIn & 0x2) != 0;
                if (ov != value)
                {
                    if (value) DigiStateIn |= 0x2; else DigiStateIn &= 0xFFFD;
                    OnPropertyChanged("digin_Go_Left");
                }

            }
        }
        /// <summary>
        /// Bit 2 (0x4), input selector 2, cleared with mask 0xFFFB.
        /// </summary>
        public bool digin_Go_Right { get { return (DigiStateIn & 0x4) != 0; }
            set
            {
                bool ov = (DigiStateIn & 0x4) != 0;
                if (ov != value)
                {
                    if (value) DigiStateIn |= 0x4; else DigiStateIn &= 0xFFFB;
                    OnPropertyChanged("digin_Go_Right");
                }

            }
        }
        /// <summary>
        /// Bit 3 (0x8), input selector 3, cleared with mask 0xFFF7.
        /// </summary>
        public bool digin_Move { get { return (DigiStateIn & 0x8) != 0; }
            set
            {
                bool ov = (DigiStateIn & 0x8) != 0;
                if (ov != value)
                {
                    if (value) DigiStateIn |= 0x8; else DigiStateIn &= 0xFFF7;
                    OnPropertyChanged("digin_Move");
                }

            }
        }
        /// <summary>
        /// Bit 4 (0x10), input selector 4, cleared with mask 0xFFEF.
        /// </summary>
        public bool digin_Is_Left { get { return (DigiStateIn & 0x10) != 0; }
            set
            {
                bool ov = (DigiStateIn & 0x10) != 0;
                if (ov != value)
                {
                    if (value) DigiStateIn |= 0x10; else DigiStateIn &= 0xFFEF;
                    OnPropertyChanged("digin_Is_Left");
                }

            }
        }
        /// <summary>
        /// Bit 5 (0x20), input selector 5, cleared with mask 0xFFDF.
        /// </summary>
        public bool digin_Is_Right { get { return (DigiStateIn & 0x20) != 0; }
            set
            {
                bool ov = (DigiStateIn & 0x20) != 0;
                if (ov != value)
                {
                    if (value) DigiStateIn |= 0x20; else DigiStateIn &= 0xFFDF;
                    OnPropertyChanged("digin_Is_Right");
                }

            }
        }
        /// <summary>
        /// Bit 6 (0x40), input selector 6, cleared with mask 0xFFBF.
        /// </summary>
        public bool digin_Error_Quit { get { return (DigiStateIn & 0x40) != 0; }
            set
            {
                bool ov = (DigiStateIn & 0x40) != 0;
                if (ov != value)
                {
                    if (value) DigiStateIn |= 0x40; else DigiStateIn &= 0xFFBF;
                    OnPropertyChanged("digin_Error_Quit");
                }

            }
        }
        /// <summary>
        /// Bit 7 (0x80), the highest input bit in use, input selector 7, cleared with mask 0xFF7F;
        /// in this class bits 8 to 15 of DigiStateIn are only ever changed by SetDefaults assigning
        /// 0.
        /// </summary>
        public bool digin_Stop { get { return (DigiStateIn & 0x80) != 0; }
            set
            {
                bool ov = (DigiStateIn & 0x80) != 0;
                if (ov != value)
                {
                    if (value) DigiStateIn |= 0x80; else DigiStateIn &= 0xFF7F;
                    OnPropertyChanged("digin_Stop");
                }

            }
        }
        /// <summary>
        /// Read-only views of DigiStateOut bits 0 to 5, matching output selectors 0 to 5; nothing
        /// in this class assigns DigiStateOut, and these views raise no change events of their own.
        /// </summary>
        public bool digout_Pos_Left => (DigiStateOut & 0x1) != 0;
        public bool digout_Pos_Right_ => (DigiStateOut & 0x2) != 0;
        public bool digout_Move => (DigiStateOut & 0x4) != 0;
        public bool digout_Move_Left => (DigiStateOut & 0x8) != 0;
        public bool digout_Move_Right => (DigiStateOut & 0x10) != 0;
        public bool digout_Error => (DigiStateOut & 0x20) != 0;



        /// <summary>
        /// Maximum move time, input selector 8, at block offset 0x44. The setter ignores unchanged
        /// values; otherwise, when Device and its commands exist, it sends the 4 bytes from
        /// BitConverter to address Id * 200 + 0x44 before storing the value and raising the change
        /// event, and without a device only the local value and the event change. For Id 3 the
        /// address is 600 + 68 = 668.
        /// </summary>
        public int max_move_time_var
        {
            get => _max_move_time_var;
            set
            {
                // Returning early on an equal value avoids both a redundant device write and a
                // redundant change event.
                if (_max_move_time_var == value) return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 0x44), 4, BitConverter.GetBytes(value));
                // The field update and the event run whether or not the device write was
                // attempted.
                _max_move_time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("max_move_time_var"));
            }
        }
        /// <summary>
        /// Move time, output selector 33, at block offset 0x48; same guard, device write and notify
        /// order as max_move_time_var, so Id 5 writes to 1000 + 72 = 1072.
        /// </summary>
        public int move_time_var
        {
            get => _move_time_var;
            set
            {
                if (_move_time_var == value) return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 0x48), 4, BitConverter.GetBytes(value));
                _move_time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("move_time_var"));
            }
        }
        /// <summary>
        /// State value, output selector 34, at block offset 0x4C; same pattern, so Id 0 writes to
        /// address 76.
        /// </summary>
        public int state_var
        {
            get => _state_var;
            set
            {
                if (_state_var == value) return;

                if (Device != null && Device.commands != null)
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + 0x4c), 4, BitConverter.GetBytes(value));
                _state_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("state_var"));
            }
        }



        /// <summary>
        /// Registers every connection object with this block: it resets the nine input connections,
        /// collects the fourteen outputs with each inverted output right after its direct one,
        /// counts numeric and digital connections by DataType, sets each connection's parentblock
        /// and publishes the lists as arrays. The intern variable list stays empty.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> InConList = new List<umsrBlockConnection>();
            List<umsrBlockConnection> OutConList = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> InterVarList = new List<umsrInternVarDesc>();

            // Inputs are added and reset in selector order 0 to 8, so position in InConList equals
            // InIndex; BlockId 0xff with ValSel 0 is the same reset value for all nine, and any
            // connection data read before this call is overwritten.
            InConList.Add(Enable_Connection); Enable_Connection.BlockId = 0xff; Enable_Connection.ValSel = 0;
            // Go left, go right, move, error quit and stop are defined with RisingEdgeIn set;
            // enable, is left and is right are not.
            InConList.Add(Go_Left_Connection); Go_Left_Connection.BlockId = 0xff; Go_Left_Connection.ValSel = 0;
            InConList.Add(Go_Right_Connection); Go_Right_Connection.BlockId = 0xff; Go_Right_Connection.ValSel = 0;
            InConList.Add(Move_Connection); Move_Connection.BlockId = 0xff; Move_Connection.ValSel = 0;
            InConList.Add(Is_Left_Connection); Is_Left_Connection.BlockId = 0xff; Is_Left_Connection.ValSel = 0;
            InConList.Add(Is_Right_Connection); Is_Right_Connection.BlockId = 0xff; Is_Right_Connection.ValSel = 0;
            InConList.Add(Error_Quit_Connection); Error_Quit_Connection.BlockId = 0xff; Error_Quit_Connection.ValSel = 0;
            InConList.Add(Stop_Connection); Stop_Connection.BlockId = 0xff; Stop_Connection.ValSel = 0;
            // Input connection memory offsets run from 0x50 in steps of 2, so input n sits at 0x50
            // + 2n, giving 0x60 for max move time (n = 8); all eight digital inputs share
            // var_mem_offset_addr 0x3C, while max move time uses 0x44.
            InConList.Add(Max_Move_Time_Connection); Max_Move_Time_Connection.BlockId = 0xff; Max_Move_Time_Connection.ValSel = 0;


            // Outputs are listed in pairs, the direct output with selector n followed by its
            // inverted partner with selector n + 16 for n from 0 to 5, then the integer outputs 33
            // and 34; the inverted ones are defined with IsNot and CanInSet set and an empty
            // label.
            OutConList.Add(Pos_Left_OutConnection);
            OutConList.Add(NotPos_Left_Connection);
            OutConList.Add(Pos_Right__OutConnection);
            OutConList.Add(NotPos_Right__Connection);
            OutConList.Add(Move_OutConnection);
            OutConList.Add(NotMove_Connection);
            OutConList.Add(Move_Left_OutConnection);
            OutConList.Add(NotMove_Left_Connection);
            OutConList.Add(Move_Right_OutConnection);
            OutConList.Add(NotMove_Right_Connection);
            OutConList.Add(Error_OutConnection);
            OutConList.Add(NotError_Connection);
            OutConList.Add(Move_Time_OutConnection);
            OutConList.Add(State_OutConnection);




            // Counts come from each connection's DataType; with the definitions in this class they
            // give 2 numeric outputs (move time and state), 1 numeric input (max move time), 12
            // digital outputs and 8 digital inputs.
            NumericOutConnectionCount = OutConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = InConList.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = OutConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = InConList.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Sets parentblock to this block on all 23 connections.
            foreach (umsrBlockConnection lbc in InConList)
            { lbc.parentblock= this; }
            foreach (umsrBlockConnection lbc in OutConList)
            { lbc.parentblock = this; }



            // ToArray makes new arrays, so each call replaces InConnectionList, OutConnectionList
            // and InternVariableList with fresh arrays holding the same connection objects.
            InConnectionList = InConList.ToArray();
            OutConnectionList = OutConList.ToArray();
            InternVariableList = InterVarList.ToArray();

        }
        #region GetVal

        /// <summary>
        /// Boolean view of an input: selectors 0 to 7 test one DigiStateIn bit each and selector 8
        /// is true when max_move_time_var is not zero. For an unknown selector it returns false and
        /// leaves val unchanged, so callers must check the result before using val.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        { switch (valsel)
            {
                case 0:
                    val =  ((DigiStateIn & 0x1) != 0);
                    return true;
                case 1:
                    val =  ((DigiStateIn & 0x2) != 0);
                    return true;
                case 2:
                    val =  ((DigiStateIn & 0x4) != 0);
                    return true;
                case 3:
                    val =  ((DigiStateIn & 0x8) != 0);
                    return true;
                case 4:
                    val =  ((DigiStateIn & 0x10) != 0);
                    return true;
                case 5:
                    val =  ((DigiStateIn & 0x20) != 0);
                    return true;
                case 6:
                    val = ((DigiStateIn & 0x40) != 0);
                    return true;
                case 7:
                    val = ((DigiStateIn & 0x80) != 0);
                    return true;
                case 8:
                    // The integer input has no boolean form of its own, so any non-zero time
                    // counts as true: 5000 gives true, 0 gives false.
                    val =  (max_move_time_var !=0);
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Integer view of an input: bits become 1 or 0 and selector 8 passes the stored time
        /// unchanged; unknown selectors return false without touching val.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0x1) != 0) ? 1 : 0;
                    return true;
                case 1:
                    val = ((DigiStateIn & 0x2) != 0) ? 1 : 0;
                    return true;
                case 2:
                    val = ((DigiStateIn & 0x4) != 0) ? 1 : 0;
                    return true;
                case 3:
                    val = ((DigiStateIn & 0x8) != 0) ? 1 : 0;
                    return true;
                case 4:
                    val = ((DigiStateIn & 0x10) != 0) ? 1 : 0;
                    return true;
                case 5:
                    val = ((DigiStateIn & 0x20) != 0) ? 1 : 0;
                    return true;
                case 6:
                    val = ((DigiStateIn & 0x40) != 0) ? 1 : 0;
                    return true;
                case 7:
                    val = ((DigiStateIn & 0x80) != 0) ? 1 : 0;
                    return true;
                case 8:
                    val = (max_move_time_var);
                    return true;

            }
            return false;
        }
        /// <summary>
        /// Float view with the same selector map; bits become 1.0 or 0.0 and selector 8 converts
        /// the stored integer, so 5000 becomes 5000.0.
        /// </summary>
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = ((DigiStateIn & 0x1) != 0) ? 1.0f : 0f;
                    return true;
                case 1:
                    val = ((DigiStateIn & 0x2) != 0) ? 1.0f : 0f;
                    return true;
                case 2:
                    val = ((DigiStateIn & 0x4) != 0) ? 1.0f : 0f;
                    return true;
                case 3:
                    val = ((DigiStateIn & 0x8) != 0) ? 1.0f : 0f;
                    return true;
                case 4:
                    val = ((DigiStateIn & 0x10) != 0) ? 1.0f : 0f;
                    return true;
                case 5:
                    val = ((DigiStateIn & 0x20) != 0) ? 1.0f : 0f;
                    return true;
                case 6:
                    val = ((DigiStateIn & 0x40) != 0) ? 1.0f : 0f;
                    return true;
                case 7:
                    val = ((DigiStateIn & 0x80) != 0) ? 1.0f : 0f;
                    return true;
                case 8:
                    val = (max_move_time_var);
                    return true;

            }
            return false;
        }

        /// <summary>
        /// GetInConValue Value to be connecte. Iivalize(value)=valsel(uvalue)
        /// </summary>
        /// <param name="valsel"></param>
        /// <returns></returns>
        public override double GetInConValue(int valsel)
        {
            // Double view with no success flag: an unknown selector returns 0, which cannot be
            // told apart from a cleared bit or a zero time.
            switch (valsel)
            {
                case 0:
                    return (((DigiStateIn & 0x1) != 0) ? 1.0 : 0);
                case 1:
                    return (((DigiStateIn & 0x2) != 0) ? 1.0 : 0);
                case 2:
                    return (((DigiStateIn & 0x4) != 0) ? 1.0 : 0);
                case 3:
                    return (((DigiStateIn & 0x8) != 0) ? 1.0 : 0);
                case 4:
                    return (((DigiStateIn & 0x10) != 0) ? 1.0 : 0);
                case 5:
                    return (((DigiStateIn & 0x20) != 0) ? 1.0 : 0);
                case 6:
                    return (((DigiStateIn & 0x40) != 0) ? 1.0 : 0);
                case 7:
                    return (((DigiStateIn & 0x80) != 0) ? 1.0 : 0);
                case 8:
                    return (double)max_move_time_var;
            }
            return 0;
        }
        #endregion
        #region SetVal

        /// <summary>
        /// Sets an input from a boolean: selectors 0 to 7 set or clear one DigiStateIn bit with the
        /// same masks as the digin_ properties but without going through them, so their named
        /// change events are not raised here. Unknown selectors are ignored, and the bit changes
        /// are only sent to the device when WriteInValaue is called for the selector.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0:
                    if (val) DigiStateIn |= 0x1; else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val) DigiStateIn |= 0x2; else DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    if (val) DigiStateIn |= 0x4; else DigiStateIn &= 0xFFFB;
                    break;
                case 3:
                    if (val) DigiStateIn |= 0x8; else DigiStateIn &= 0xFFF7;
                    break;
                case 4:
                    if (val) DigiStateIn |= 0x10; else DigiStateIn &= 0xFFEF;
                    break;
                case 5:
                    if (val) DigiStateIn |= 0x20; else DigiStateIn &= 0xFFDF;
                    break;
                case 6:
                    if (val) DigiStateIn |= 0x40; else DigiStateIn &= 0xFFBF;
                    break;
                case 7:
                    if (val) DigiStateIn |= 0x80; else DigiStateIn &= 0xFF7F;
                    break;
                case 8:
                    // The time input takes 1 or 0 from a boolean; since this goes through the
                    // max_move_time_var setter, a changed value is also written to the device at
                    // once when a device is present.
                    max_move_time_var = val ? 1 : 0;
                    break;
            }
        }
        /// <summary>
        /// Any non-zero integer sets the bit and zero clears it, so 2 or -1 set bit 0 for selector
        /// 0; selector 8 stores the integer as given through the property setter.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0) DigiStateIn |= 0x1; else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val != 0) DigiStateIn |= 0x2; else DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    if (val != 0) DigiStateIn |= 0x4; else DigiStateIn &= 0xFFFB;
                    break;
                case 3:
                    if (val != 0) DigiStateIn |= 0x8; else DigiStateIn &= 0xFFF7;
                    break;
                case 4:
                    if (val != 0) DigiStateIn |= 0x10; else DigiStateIn &= 0xFFEF;
                    break;
                case 5:
                    if (val != 0) DigiStateIn |= 0x20; else DigiStateIn &= 0xFFDF;
                    break;
                case 6:
                    if (val != 0) DigiStateIn |= 0x40; else DigiStateIn &= 0xFFBF;
                    break;
                case 7:
                    if (val != 0) DigiStateIn |= 0x80; else DigiStateIn &= 0xFF7F;
                    break;
                case 8:
                    max_move_time_var = val;
                    break;
            }
        }

        /// <summary>
        /// A bit is set for any float other than zero, including negative values and NaN, and
        /// selector 8 truncates toward zero, so 2500.9f becomes 2500 and -0.5f becomes 0.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val != 0.0) DigiStateIn |= 0x1; else DigiStateIn &= 0xFFFE;
                    break;
                case 1:
                    if (val != 0.0) DigiStateIn |= 0x2; else DigiStateIn &= 0xFFFD;
                    break;
                case 2:
                    if (val != 0.0) DigiStateIn |= 0x4; else DigiStateIn &= 0xFFFB;
                    break;
                case 3:
                    if (val != 0.0) DigiStateIn |= 0x8; else DigiStateIn &= 0xFFF7;
                    break;
                case 4:
                    if (val != 0.0) DigiStateIn |= 0x10; else DigiStateIn &= 0xFFEF;
                    break;
                case 5:
                    if (val != 0.0) DigiStateIn |= 0x20; else DigiStateIn &= 0xFFDF;
                    break;
                case 6:
                    if (val != 0.0) DigiStateIn |= 0x40; else DigiStateIn &= 0xFFBF;
                    break;
                case 7:
                    if (val != 0.0) DigiStateIn |= 0x80; else DigiStateIn &= 0xFF7F;
                    break;
                case 8:
                    max_move_time_var = (int)val;
                    break;
            }
        }

        #endregion

        /// <summary>
        /// UpDateDeviceValue, send changed connekted values to device
        /// </summary>
        /// <param name="valsel"></param>
        public override void WriteInValaue(int valsel)
        {

            // Waits up to 1000 ms for DataUpdateLock; if the lock is not obtained the write is
            // silently dropped, and because this return comes before the try, the finally block
            // never releases a lock that was not taken.
            if (!Monitor.TryEnter(DataUpdateLock, 1000))
            { return; }
            try
            {
                // ip and addr hold the bytes and block offset chosen for the selector; ip stays
                // null for an unknown selector, which skips the send below.
                byte[] ip = null;
                int addr = 0;
                switch (valsel)
                {
                    // Selectors 0 to 7 all send the whole DigiStateIn word at
                    // DigiStateInAddrOffset, not just the selected bit, so one write carries the
                    // current state of all eight digital inputs.
                    case 0:
                        ip = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 1:
                        ip = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 2:
                        ip = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 3:
                        ip = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 4:
                        ip = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 5:
                        ip = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 6:
                        ip = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 7:
                        ip = BitConverter.GetBytes(DigiStateIn);
                        addr = DigiStateInAddrOffset;
                        break;
                    case 8:
                        // Selector 8 sends the four bytes of max_move_time_var at
                        // max_move_time_var_memaddr, which is 0x44 unless that public field was
                        // changed.
                        ip = BitConverter.GetBytes(max_move_time_var);
                        addr = max_move_time_var_memaddr;
                        break;
                }
                if (ip != null)
                {
                    // The device address is Id * 200 plus the chosen offset and the length is the
                    // byte count of ip: Id 2 with selector 8 writes 4 bytes at 400 + 68 = 468.
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + addr), (uint)ip.Length, ip);
                }
            }
            finally
            {
                // Released in finally so an exception from the device command does not leave
                // DataUpdateLock held.
                Monitor.Exit(DataUpdateLock);
            }
        }
        #region GetVal

        /// <summary>
        /// Boolean view of an output: 200 is true for any non-zero Status, 0 to 5 test DigiStateOut
        /// bits 0x1 to 0x20, 16 to 21 test the same bits inverted, and 33 and 34 are true when
        /// move_time_var or state_var is not zero. Unknown selectors return false and leave val
        /// unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        { switch (valsel)
            {
                case 200:
                    val = Status != 0;
                    return true;
                case 0:
                    val = ((DigiStateOut & 0x1) != 0);
                    return true;
                // Inverted outputs are computed from the direct bit on every read, so they always
                // mirror it: with DigiStateOut 0x01, selector 0 gives true and selector 16 gives
                // false.
                case 16:
                    val = ((DigiStateOut & 0x1) == 0);
                    return true;
                case 1:
                    val = ((DigiStateOut & 0x2) != 0);
                    return true;
                case 17:
                    val = ((DigiStateOut & 0x2) == 0);
                    return true;
                case 2:
                    val = ((DigiStateOut & 0x4) != 0);
                    return true;
                case 18:
                    val = ((DigiStateOut & 0x4) == 0);
                    return true;
                case 3:
                    val = ((DigiStateOut & 0x8) != 0);
                    return true;
                case 19:
                    val = ((DigiStateOut & 0x8) == 0);
                    return true;
                case 4:
                    val = ((DigiStateOut & 0x10) != 0);
                    return true;
                case 20:
                    val = ((DigiStateOut & 0x10) == 0);
                    return true;
                case 5:
                    val = ((DigiStateOut & 0x20) != 0);
                    return true;
                case 21:
                    val = ((DigiStateOut & 0x20) == 0);
                    return true;
                case 33:
                    val = move_time_var != 0;
                    return true;
                case 34:
                    val = state_var != 0;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Integer view with the same selector map: bits and inverted bits become 1 or 0, 200
        /// returns Status, and 33 and 34 return the stored integers unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 200:
                    val = Status;
                    return true;
                case 0:
                    val = ((DigiStateOut & 0x1) != 0) ? 1 : 0;
                    return true;
                case 16:
                    val = ((DigiStateOut & 0x1) == 0) ? 1 : 0;
                    return true;
                case 1:
                    val = ((DigiStateOut & 0x2) != 0) ? 1 : 0;
                    return true;
                case 17:
                    val = ((DigiStateOut & 0x2) == 0) ? 1 : 0;
                    return true;
                case 2:
                    val = ((DigiStateOut & 0x4) != 0) ? 1 : 0;
                    return true;
                case 18:
                    val = ((DigiStateOut & 0x4) == 0) ? 1 : 0;
                    return true;
                case 3:
                    val = ((DigiStateOut & 0x8) != 0) ? 1 : 0;
                    return true;
                case 19:
                    val = ((DigiStateOut & 0x8) == 0) ? 1 : 0;
                    return true;
                case 4:
                    val = ((DigiStateOut & 0x10) != 0) ? 1 : 0;
                    return true;
                case 20:
                    val = ((DigiStateOut & 0x10) == 0) ? 1 : 0;
                    return true;
                case 5:
                    val = ((DigiStateOut & 0x20) != 0) ? 1 : 0;
                    return true;
                case 21:
                    val = ((DigiStateOut & 0x20) == 0) ? 1 : 0;
                    return true;
                case 33:
                    val = move_time_var;
                    return true;
                case 34:
                    val = state_var;
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Float view with the same map; inverted selectors return 0.0 when the bit is set and 1.0
        /// when it is clear.
        /// </summary>
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200:
                    val = Status;
                    return true;
                case 0:
                    val = ((DigiStateOut & 0x1) != 0) ? 1.0f : 0f;
                    return true;
                case 16:
                    val = ((DigiStateOut & 0x1) != 0) ? 0f : 1.0f;
                    return true;
                case 1:
                    val = ((DigiStateOut & 0x2) != 0) ? 1.0f : 0f;
                    return true;
                case 17:
                    val = ((DigiStateOut & 0x2) != 0) ? 0f : 1.0f;
                    return true;
                case 2:
                    val = ((DigiStateOut & 0x4) != 0) ? 1.0f : 0f;
                    return true;
                case 18:
                    val = ((DigiStateOut & 0x4) != 0) ? 0f : 1.0f;
                    return true;
                case 3:
                    val = ((DigiStateOut & 0x8) != 0) ? 1.0f : 0f;
                    return true;
                case 19:
                    val = ((DigiStateOut & 0x8) != 0) ? 0f : 1.0f;
                    return true;
                case 4:
                    val = ((DigiStateOut & 0x10) != 0) ? 1.0f : 0f;
                    return true;
                case 20:
                    val = ((DigiStateOut & 0x10) != 0) ? 0f : 1.0f;
                    return true;
                case 5:
                    val = ((DigiStateOut & 0x20) != 0) ? 1.0f : 0f;
                    return true;
                case 21:
                    val = ((DigiStateOut & 0x20) != 0) ? 0f : 1.0f;
                    return true;
                case 33:
                    val = move_time_var;
                    return true;
                case 34:
                    val = state_var;
                    return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Data type reported for each output selector, matching the GetConValue cases: Status,
        /// move time and state are integers, the direct and inverted bits are digital, and any
        /// other selector gets No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 200:
                    return BlockConnectionDataTyp.int_type;
                case 0:
                    return BlockConnectionDataTyp.dig_type;
                case 16:
                    return BlockConnectionDataTyp.dig_type;
                case 1:
                    return BlockConnectionDataTyp.dig_type;
                case 17:
                    return BlockConnectionDataTyp.dig_type;
                case 2:
                    return BlockConnectionDataTyp.dig_type;
                case 18:
                    return BlockConnectionDataTyp.dig_type;
                case 3:
                    return BlockConnectionDataTyp.dig_type;
                case 19:
                    return BlockConnectionDataTyp.dig_type;
                case 4:
                    return BlockConnectionDataTyp.dig_type;
                case 20:
                    return BlockConnectionDataTyp.dig_type;
                case 5:
                    return BlockConnectionDataTyp.dig_type;
                case 21:
                    return BlockConnectionDataTyp.dig_type;
                case 33:
                    return BlockConnectionDataTyp.int_type;
                case 34:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Data type for each input selector: 0 to 7 are digital and 8 is integer, in step with the
        /// GetInConValue cases and each input connection's DataType; any other selector gets No.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return BlockConnectionDataTyp.dig_type;

                case 1:
                    return BlockConnectionDataTyp.dig_type;

                case 2:
                    return BlockConnectionDataTyp.dig_type;

                case 3:
                    return BlockConnectionDataTyp.dig_type;

                case 4:
                    return BlockConnectionDataTyp.dig_type;

                case 5:
                    return BlockConnectionDataTyp.dig_type;

                case 6:
                    return BlockConnectionDataTyp.dig_type;

                case 7:
                    return BlockConnectionDataTyp.dig_type;

                // Max_Move_Time_Connection has InIndex 8, matching this selector, while its ConID
                // is 32.
                case 8:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }




        //IC 0
        public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__ENABLE_Desc,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "Enable_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "enable",
            conection_mem_offset_addr = 0x50,
            var_mem_offset_addr = 0x3C,
            ConID = 0,
        };
        //IC 1
        public umsrBlockConnection Go_Left_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__GO_LEFT_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "Go_Left_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "go left",
            conection_mem_offset_addr = 0x52,
            var_mem_offset_addr = 0x3C,
            ConID = 1,
        };
        //IC 2
        public umsrBlockConnection Go_Right_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__GO_RIGHT_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "Go_Right_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "go right",
            conection_mem_offset_addr = 0x54,
            var_mem_offset_addr = 0x3C,
            ConID = 2,
        };
        //IC 3
        public umsrBlockConnection Move_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__MOVE_Desc,
            ShowDiagramLine = false,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "Move_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "move",
            conection_mem_offset_addr = 0x56,
            var_mem_offset_addr = 0x3C,
            ConID = 3,
        };
        //IC 4
        public umsrBlockConnection Is_Left_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__IS_LEFT_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit4",
            BindingConnectionVar = "Is_Left_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "is left",
            conection_mem_offset_addr = 0x58,
            var_mem_offset_addr = 0x3C,
            ConID = 4,
        };
        //IC 5
        public umsrBlockConnection Is_Right_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__IS_RIGHT_Desc,
            ShowDiagramLine = false,
            BindingVar = "DigiStateIn_Bit5",
            BindingConnectionVar = "Is_Right_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "is right",
            conection_mem_offset_addr = 0x5A,
            var_mem_offset_addr = 0x3C,
            ConID = 5,
        };
        //IC 6
        public umsrBlockConnection Error_Quit_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__ERROR_QUIT_Desc,
            ShowDiagramLine = false,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit6",
            BindingConnectionVar = "Error_Quit_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "error quit",
            conection_mem_offset_addr = 0x5C,
            var_mem_offset_addr = 0x3C,
            ConID = 6,
        };
        //IC 7
        public umsrBlockConnection Stop_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__din__STOP_Desc,
            ShowDiagramLine = false,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit7",
            BindingConnectionVar = "Stop_Connection",
            InIndex = 7,
            IsIn = true,
            Label = "stop",
            conection_mem_offset_addr = 0x5E,
            var_mem_offset_addr = 0x3C,
            ConID = 7,
        };
        //IC 8
        public umsrBlockConnection Max_Move_Time_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "5000",
            ShowDiagramLine = false,
            Desc = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__nin__MAX_MOVE_TIME__Desc,
            BindingVar = "max_move_time_var",
            BindingConnectionVar = "Max_Move_Time_Connection",
            InIndex = 8,
            IsIn = true,
            Label = "max move time",
            conection_mem_offset_addr = 0x60,
            var_mem_offset_addr = 0x44,
            ConID = 32,
        };
        //OC 0
        public umsrBlockConnection Pos_Left_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__POS_LEFT_Desc ,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Pos_Left_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "pos left",
            var_mem_offset_addr = 0x3C,
            ConID = 0,
        };
        //OC 1
        public umsrBlockConnection NotPos_Left_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = $"Inverted: {API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__POS_LEFT_Desc}" ,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotPos_Left_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 0x3C,
            ConID = 16,
        };
        //OC 2
        public umsrBlockConnection Pos_Right__OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__POS_RIGHT__Desc ,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit1",
            BindingConnectionVar = "Pos_Right__OutConnection",
            InIndex = 1,
            IsIn = false,
            Label = "pos right ",
            var_mem_offset_addr = 0x3C,
            ConID = 1,
        };
        //OC 3
        public umsrBlockConnection NotPos_Right__Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = $"Inverted: {API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__POS_RIGHT__Desc}" ,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit17",
            BindingConnectionVar = "NotPos_Right__OutConnection",
            CanInSet = true,
            InIndex = 17,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 0x3C,
            ConID = 17,
        };
        //OC 4
        public umsrBlockConnection Move_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__MOVE_Desc ,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit2",
            BindingConnectionVar = "Move_OutConnection",
            InIndex = 2,
            IsIn = false,
            Label = "move",
            var_mem_offset_addr = 0x3C,
            ConID = 2,
        };
        //OC 5
        public umsrBlockConnection NotMove_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = $"Inverted: {API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__MOVE_Desc}" ,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit18",
            BindingConnectionVar = "NotMove_OutConnection",
            CanInSet = true,
            InIndex = 18,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 0x3C,
            ConID = 18,
        };
        //OC 6
        public umsrBlockConnection Move_Left_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__MOVE_LEFT_Desc ,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit3",
            BindingConnectionVar = "Move_Left_OutConnection",
            InIndex = 3,
            IsIn = false,
            Label = "move left",
            var_mem_offset_addr = 0x3C,
            ConID = 3,
        };
        //OC 7
        public umsrBlockConnection NotMove_Left_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = $"Inverted: {API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__MOVE_LEFT_Desc}" ,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit19",
            BindingConnectionVar = "NotMove_Left_OutConnection",
            CanInSet = true,
            InIndex = 19,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 0x3C,
            ConID = 19,
        };
        //OC 8
        public umsrBlockConnection Move_Right_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__MOVE_RIGHT_Desc ,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit4",
            BindingConnectionVar = "Move_Right_OutConnection",
            InIndex = 4,
            IsIn = false,
            Label = "move Right",
            var_mem_offset_addr = 0x3C,
            ConID = 4,
        };
        //OC 9
        public umsrBlockConnection NotMove_Right_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = $"Inverted: {API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__MOVE_RIGHT_Desc}" ,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit20",
            BindingConnectionVar = "NotMove_Right_OutConnection",
            CanInSet = true,
            InIndex = 20,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 0x3C,
            ConID = 20,
        };
        //OC 10
        public umsrBlockConnection Error_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__ERROR_Desc ,
            ShowDiagramLine = false,
            BindingVar = "DigiStateOut_Bit5",
            BindingConnectionVar = "Error_OutConnection",
            InIndex = 5,
            IsIn = false,
            Label = "error",
            var_mem_offset_addr = 0x3C,
            ConID = 5,
        };
        //OC 11
        public umsrBlockConnection NotError_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = $"Inverted: {API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__dout__ERROR_Desc}" ,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit21",
            BindingConnectionVar = "NotError_OutConnection",
            CanInSet = true,
            InIndex = 21,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 0x3C,
            ConID = 21,
        };
        //OC 12
        public umsrBlockConnection Move_Time_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "Move_Time_OutConnection",
            Desc = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__nout__MOVE_TIME__Desc,
            BindingVar = "move_time_var",
            InIndex = 33,
            IsIn = true,
            Label = "move time",
            var_mem_offset_addr = 0x48,
            ConID = 33,
        };
        //OC 13
        public umsrBlockConnection State_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            BindingConnectionVar = "State_OutConnection",
            Desc = API_Strings.BF_automatisierung__ANTRIEB_MIT_ENDLAGEN__nout__STATE__Desc,
            ShowDiagramLine = false,
            BindingVar = "state_var",
            InIndex = 34,
            IsIn = true,
            Label = "state",
            var_mem_offset_addr = 0x4C,
            ConID = 34,
        };
        /// <summary>
        /// Starts at 5000, the same as Max_Move_Time_Connection's DefaultValue and the SetDefaults
        /// value, so a new block already holds the default before any setter runs.
        /// </summary>
        int _max_move_time_var = 5000;
        /// <summary>
        /// Starts at 0, which also makes the SetDefaults assignment of 0 a no-op on a new block.
        /// </summary>
        int _move_time_var;
        int _state_var;
        /// <summary>
        /// Offsets added to Id * 200 to address the integers in device memory, four bytes apart to
        /// fit one int each and equal to the var_mem_offset_addr of the matching connections. In
        /// this class only max_move_time_var_memaddr is read, by WriteInValaue; the property
        /// setters use the literal offsets 0x44, 0x48 and 0x4C, so changing these fields does not
        /// move the setter writes.
        /// </summary>
        public int max_move_time_var_memaddr = 0x44;
        public int move_time_var_memaddr = 0x48;
        public int state_var_memaddr = 0x4C;


    }
}
