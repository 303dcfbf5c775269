/*
 * Models one save block of a device's block program: a digital input triggers a save, an integer
 * input picks a block id, and an integer output reports a count. The two integers are mirrored as
 * local fields and as device memory at Id * 200 plus a fixed offset. The offsets are 68 for the
 * block id and 72 for the count. InitBlockDetails and GetBlockDetails read and write the same byte
 * layout. BlockDataDetailsUpdate refreshes only the two integers from later data. The property
 * setters and WriteInValaue push single values to the device through Device.commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Threading;

using valleLia.Resources;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    public class umsrBlock_System_Saveblock : umsrBlock
    {
        /// <summary>
        /// Backing field for block_id_var. Byte parsing writes it directly, so loading data does
        /// not echo a write back to the device.
        /// </summary>
        private int _block_id_var;
        private int _cnt_var;
        /// <summary>
        /// Maps a device init status code to a localized message. Only 0x10 gets its own text here;
        /// every other code falls back to the base class.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 0x10:
                    return API_Strings.ResourceManager.GetString("BF_system__SAVEBLOCK__Status_FUNCTION_UNAVAILABLE", API_Strings.Culture);
                default:
                    return base.GetInitStatusDescription(code);

            }
        }


        /// <summary>
        /// Digital input on bit 0 of DigiStateIn. It reacts on the rising edge and is selected by
        /// ValSel 0 in the GetInConValue and SetInConValue switches.
        /// </summary>
        public umsrBlockConnection Save_Connection { get;set; } =
        new umsrBlockConnection()
        {
        DataType = BlockConnectionDataTyp.dig_type,
DefaultValue = "0",
        Desc =  API_Strings.BF_system__SAVEBLOCK__din__SAVE_Desc,
RisingEdgeIn = true,
        BindingVar = "DigiStateIn_Bit0", BindingConnectionVar ="Save_Connection",
        InIndex = 0,
        IsIn = true,
Label = "save",
conection_mem_offset_addr = 76,
var_mem_offset_addr = 60,
        ConID = 0
   };


/// <summary>
/// Integer input bound to block_id_var. Its var_mem_offset_addr of 68 matches the offset that the
/// block_id_var setter and WriteInValaue use.
/// </summary>
public umsrBlockConnection Block_Id_Connection { get;set; } =
        new umsrBlockConnection()
        {
        DataType = BlockConnectionDataTyp.int_type,
DefaultValue = "0",
ShowDiagramLine = false,
        Desc =  API_Strings.BF_system__SAVEBLOCK__nin__BLOCK_ID__Desc,
        BindingVar = "block_id_var", BindingConnectionVar ="Block_Id_Connection",
        InIndex = 1,
        IsIn = true,
Label = "block id",
conection_mem_offset_addr = 78,
var_mem_offset_addr = 68,
        ConID = 32
   };


/// <summary>
/// The only output. Its ConID 33 is the valsel that GetConValue and GetOutConnectionDataTyp answer
/// for cnt_var.
/// </summary>
public umsrBlockConnection Cnt_OutConnection { get;set; } =
        new umsrBlockConnection()
        {
        DataType = BlockConnectionDataTyp.int_type,
DefaultValue = "0",
        BindingConnectionVar = "Cnt_OutConnection",
        Desc =  API_Strings.BF_system__SAVEBLOCK__nout__CNT__Desc,
        BindingVar = "cnt_var", 
        InIndex = 33,
        IsIn = false,
Label = "cnt",
var_mem_offset_addr = 72,
        ConID = 33,
   };


        /// <summary>
        /// Device offsets inside this block's 200-byte slot. For example, with Id 3 the block id
        /// lives at 600 + 68 = 668.
        /// </summary>
        public int block_id_var_memaddr = 68;
        public int cnt_var_memaddr = 72;

        public umsrBlock_System_Saveblock (umsrSystem.umsrDevice dev): base (dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// SetDefaults already runs InitByExtCode with the old ExtCode. It runs again after ExtCode
        /// is set so the block reflects the requested code.
        /// </summary>
        public umsrBlock_System_Saveblock (umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base (dev)
        {
            Id = id;
            SetDefaults();
            this.MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
        }
        /// <summary>
        /// SetDefaults runs before BlockInit, so whatever BlockInit takes from ba lands on top of
        /// the defaults instead of being reset by them.
        /// </summary>
        public umsrBlock_System_Saveblock(umsrSystem.umsrDevice dev, byte id, byte[] ba ):base(dev)
        {
            Id = id;
            SetDefaults();
            BlockInit(id, ba);
            InitByExtCode();
        }

        public override void SetDefaults()
        {
            // Block Header
            DataLength = 16;
            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_SYSTEM;
            BlockName = API_Strings.BFGroup__system__Name;
            BlockLabel = "Sys";
            BlockDesc = API_Strings.BFGroup__system__Desc;
            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_SYSTEM_SAVEBLOCK;
            Name = API_Strings.BF_system__SAVEBLOCK__Name;
            Desc = API_Strings.BF_system__SAVEBLOCK__Desc;
            Label = "Save";

            SymbolFile = @"block_image2/il_mem.png";
            SymbolFileOrg = @"block_image2/il_mem.png";
            ValueVataTyp = 0;

            // Metainfo
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_system__SAVEBLOCK__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";

            // All bits of the setting word are set by default.
            MetaInfo.Setting = (ushort)(0xffff);
            Param = (byte)(0);

            if (ParamBitField != null) ParamBitField.AllPropertychanged();

            DigiStateIn = 0;
            DigiStateIn = 0;
            // These go through the property setters, so on a block that is already attached a
            // changed value is also written to the device.
            block_id_var = 0;
            cnt_var= 0;

            // Rebuilds the connection arrays and resets both inputs to BlockId 0xff / ValSel 0.
            // This discards any wiring set before this call.
            InitConnektionLists();

            InitByExtCode();
        }




        /// <summary>
        /// Reads 12 bytes starting at pos: block id (4), count (4), then BlockId and ValSel for the
        /// save input and for the block-id input. pos ends 12 bytes further on. Fields are set
        /// without change notification or device writes.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            _block_id_var = BitConverter.ToInt32(ba, pos); pos += 4;
            _cnt_var = BitConverter.ToInt32(ba, pos); pos += 4;

            Save_Connection.BlockId = ba[pos]; pos++;
            Save_Connection.ValSel = ba[pos++];

            Block_Id_Connection.BlockId = ba[pos]; pos++;
            Block_Id_Connection.ValSel = ba[pos++];
        }

        /// <summary>
        /// Consumes only the two leading 4-byte integers, so pos advances by 8. A PropertyChanged
        /// event is raised only for a value that actually differs.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {
            int w = 0;

            w = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_block_id_var != w)
            {
                _block_id_var = w;
                OnPropertyChanged(new PropertyChangedEventArgs("block_id_var"));
            }
            w = BitConverter.ToInt32(ba, pos); pos += 4;
            if (_cnt_var != w)
            {
                _cnt_var = w;
                OnPropertyChanged(new PropertyChangedEventArgs("cnt_var"));
            }
        }

        /// <summary>
        /// Writes the same 12-byte layout that InitBlockDetails reads, so a save-then-load round
        /// trip keeps both values and the input wiring. ba must have 12 free bytes from pos.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] w;
            w = BitConverter.GetBytes((int)(block_id_var)); Buffer.BlockCopy(w, 0, ba, pos, w.Length); pos += 4;
            w = BitConverter.GetBytes((int)(cnt_var)); Buffer.BlockCopy(w, 0, ba, pos, w.Length); pos += 4;

            ba[pos] = Save_Connection.BlockId; pos++;
            ba[pos] = Save_Connection.ValSel; pos++;
            ba[pos] = Block_Id_Connection.BlockId; pos++;
            ba[pos] = Block_Id_Connection.ValSel; pos++;
        }


        /// <summary>
        /// Only toggles bit 0 locally and notifies on a real change. Unlike the integer setters, it
        /// sends nothing to the device.
        /// </summary>
        public bool digin_Save
        {
            get {  return (DigiStateIn & ((ushort)(0x0001))) != 0; }
            set
            {
                if (value != ((DigiStateIn & ((ushort)(0x0001))) != 0))
                {
                    if (value)
                        DigiStateIn |= ((ushort)(0x0001));
                    else
                        DigiStateIn &= unchecked((ushort)~((ushort)(0x0001)));

                    OnPropertyChanged("digin_Save");
                }
            }
        }

        public int block_id_var
        {
            get { return _block_id_var; }
            set
            {
                // An unchanged value causes no device write and no event. When it does change, the
                // device is written before the field, and the write is skipped while no device or
                // command set is attached.
                if (_block_id_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 68u, 4, BitConverter.GetBytes(value));
                    _block_id_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("block_id_var"));
                }
            }
        }

        public int cnt_var
        {
            get { return _cnt_var; }
            set
            {
                if (_cnt_var != value)
                {
                    if (Device != null && Device.commands != null) Device.commands.umsr_BlockSetBlockConfig(Id * 200u + 72u, 4, BitConverter.GetBytes(value));
                    _cnt_var = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("cnt_var"));
                }
            }
        }
        /// <summary>
        /// Builds local lists, then publishes them as arrays. With one digital and one integer
        /// input plus one integer output, the counts come out as 1 digital in, 1 numeric in, 1
        /// numeric out and 0 digital out.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> InConnektionList = new List<umsrBlockConnection>() { };
            List<umsrBlockConnection> OutConnektionList = new List<umsrBlockConnection>() { };
            List<umsrInternVarDesc> IntVarList = new List<umsrInternVarDesc>() { };

            Save_Connection.BlockId = 0xff;//default
            Save_Connection.ValSel = 0;//default
            InConnektionList.Add(Save_Connection);
            Block_Id_Connection.BlockId = 0xff;//default
            Block_Id_Connection.ValSel = 0;//default
            InConnektionList.Add(Block_Id_Connection);
            OutConnektionList.Add(Cnt_OutConnection);

            NumericOutConnectionCount = OutConnektionList.Where((umsrBlockConnection b) => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            NumericInConnectionCout = InConnektionList.Where((umsrBlockConnection b) => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
            DigitalOutConnectionCount = OutConnektionList.Where((umsrBlockConnection b) => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
            DigitalInConnectionCount = InConnektionList.Where((umsrBlockConnection b) => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();


            // Every connection gets this block as its parent so the connection can reach its
            // owner.
            foreach (var cn in InConnektionList)
            {
                cn.parentblock = this;
            }

            foreach (var cn in OutConnektionList)
            {
                cn.parentblock = this;
            }

            InConnectionList = InConnektionList.ToArray();
            OutConnectionList = OutConnektionList.ToArray();
            InternVariableList = IntVarList.ToArray();
        }


        /// <summary>
        /// ValSel 0 reads bit 0 of DigiStateIn. ValSel 1 treats any non-zero block id as true. Any
        /// other value returns false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
	switch (valsel)
            {
                case 0: val = (DigiStateIn & 0x0001) != 0; return true;
                case 1: val = block_id_var != 0; return true;
                default: return false;
          }
        }
public override bool GetInConValue(int valsel, ref int val)
        {
	switch (valsel)
            {
                case 0: val = (((DigiStateIn & ((ushort)(0x0001))) != 0)) ? 1 : 0; return true;
                case 1: val = block_id_var ; return true;
                default: return false;
          }
        }
public override bool GetInConValue(int valsel, ref float val)
        {
	switch (valsel)
            {
                case 0: val = (((DigiStateIn & ((ushort)(0x0001))) != 0)) ? (float)1.0 : (float)0.0; return true;
                case 1: val = block_id_var ; return true;
                default: return false;
          }
        }
/// <summary>
/// Unknown valsel returns 0.0, which cannot be told apart from a real zero input.
/// </summary>
public override double GetInConValue(int valsel)
        {
	switch (valsel)
            {
                case 0: return (double)(((DigiStateIn & ((ushort)(0x0001))) != 0) ? 1.0 : 0.0) ;
                case 1: return block_id_var ;
                default: return 0.0 ;
          }
        }
        /// <summary>
        /// Bit 0 changes only locally here, while valsel 1 goes through the block_id_var setter and
        /// so may write to the device. Unknown valsel is ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
	switch (valsel)
            {
                case 0:
					if (val) DigiStateIn |= 0x0001;
					else DigiStateIn &= unchecked((ushort) ~(0x0001));
                return; 
                case 1: block_id_var = val?1:0 ; 				return; 
          }
        }
public override void SetInConValue(int valsel, int val)
        {
	switch (valsel)
            {
                case 0:
					if (val!=0) DigiStateIn |= ((ushort)(0x0001));
					else DigiStateIn &= unchecked((ushort)~((ushort)(0x0001)));
                return; 
                case 1: block_id_var = val ; 				return; 
          }
        }
public override void SetInConValue(int valsel, float val)
        {
	switch (valsel)
            {
                case 0:
					if (val!=0) DigiStateIn |= ((ushort)(0x0001));
					else DigiStateIn &= unchecked((ushort)~((ushort)(0x0001)));
                return; 
                // The cast truncates toward zero: 2.9 becomes 2 and -2.9 becomes -2.
                case 1: block_id_var = (int) val ; 				return; 
          }
        }
        /// <summary>
        /// Pushes one input's current value to device memory. If DataUpdateLock is not acquired
        /// within 1000 ms, it returns without writing or reporting.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(DataUpdateLock, 1000))
            {
                return;
            }
            try
            {
                byte[] daten = null;
                int offsetaddr = 0;

	switch (valsel)
              {
  		case 0: 
		// The byte count sent is the size of DigiStateIn's type, taken from the GetBytes result
		// rather than fixed.
		daten = BitConverter.GetBytes(DigiStateIn);
		offsetaddr = (int)DigiStateInAddrOffset;
            break; 
 		case 1: 
		daten = BitConverter.GetBytes(block_id_var);
		offsetaddr = block_id_var_memaddr;
            break; 
                }

                // An unknown valsel leaves daten null, so nothing is sent.
                if (daten != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig(Id * 200u + (uint)offsetaddr, (uint)daten.Length, daten);
                }
            }
            finally
            {
                // Released in finally so an exception from the device call cannot leave the lock
                // held.
                Monitor.Exit(DataUpdateLock);
            }
        }
        /// <summary>
        /// Valsel 33 is the count output and valsel 200 exposes the block Status. Anything else
        /// returns false with val untouched.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
	switch (valsel)
            {
                case 33: val = cnt_var != 0; return true;
                case 200: val = Status != 0; return true;
                default: return false;
          }
        }
public override bool GetConValue(int valsel, ref int val)
        {
	switch (valsel)
            {
                case 33: val = cnt_var ; return true;
                case 200: val =        Status ; return true;
                default: return false;
          }
        }
public override bool GetConValue(int valsel, ref float val)
        {
	switch (valsel)
            {
                case 33: val = cnt_var ; return true;
                case 200: val =        Status ; return true;
                default: return false;
          }
        }
        /// <summary>
        /// The output types mirror GetConValue: both 33 and 200 are integers, and other values
        /// report No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
	switch (valsel)
            {
                case 33: return BlockConnectionDataTyp.int_type;
                case 200: return BlockConnectionDataTyp.int_type;
                default: return BlockConnectionDataTyp.No;
            }
        }

        /// <summary>
        /// Input types follow the ValSel numbering of the input connections: 0 is digital and 1 is
        /// integer.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
                case 1: return BlockConnectionDataTyp.int_type;
                default: return BlockConnectionDataTyp.No;
            }
        }
   /// <summary>
   /// Produces two lines, for example "block id\n5" when block_id_var is 5.
   /// </summary>
   public override string GetBlockParamText()
        {
            return      "block id\n" + block_id_var.ToString() ;
        }
}
}
