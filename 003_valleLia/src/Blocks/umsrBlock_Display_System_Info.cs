/*
 * A display block of the system-info kind with one digital input, "visible", kept in bit 0 of
 * DigiStateIn, and two digital outputs read from bit 0 of DigiStateOut, one of them inverted. The
 * constructors first call SetDefaults, which builds the connection arrays and runs InitByExtCode;
 * one of them then reads the input's wiring from a byte array. The GetInConValue and SetInConValue
 * overloads use valsel 0 for the input bit. GetConValue answers valsel 0, 0x10 for the inverted
 * output and 200 for Status. WriteInValaue sends DigiStateIn to the device under DataUpdateLock.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json.Serialization;
using valleLia.Resources;
using valleLia.umsrSystem;
using System.Threading;
using System.Linq;

namespace valleLia.Blocks
{
    public class umsrBlock_Display_System_Info : umsrBlock
    {
        /// <summary>
        /// Maps the display-specific init status codes to localized texts. Codes not listed here,
        /// such as 0x11, go to the base class mapping.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
        switch (code)
        {
            case 0x10: return API_Strings.BF_display__SYSTEM_INFO__Status_FUNCTION_UNAVAILABLE;
case 0xF0: return API_Strings.BF_display__SYSTEM_INFO__Status_NO_MEMORY;
case 0xF1: return API_Strings.BF_display__SYSTEM_INFO__Status_DISPLAY_NOT_READY;
case 0xF3: return API_Strings.BF_display__SYSTEM_INFO__Status_GUI_LOCK_TIMEOUT;
case 0xF4: return API_Strings.BF_display__SYSTEM_INFO__Status_DISPLAY_CONTROL_CONFLICT;
case 0xF5: return API_Strings.BF_display__SYSTEM_INFO__Status_ROW_MEMORY_MISSING;
case 0xF6: return API_Strings.BF_display__SYSTEM_INFO__Status_PLATFORM_NOT_SUPPORTED;

            default: return base.GetInitStatusDescription(code);
        }

        }
        ///<summary>
        /// visible verbindung
        ///<para>
        /// zuordnung variable: digin_Visible
        ///</para>
        ///<para>
        /// zuordnung Bit im Inputlong des Blockes: digin_Visible
        ///</para>
        ///</summary>
        public umsrBlockConnection Visible_Connection { get; set; } = new umsrBlockConnection
                    {
                        DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0", Desc = API_Strings.BF_display__SYSTEM_INFO__din__VISIBLE_Desc,BindingVar = "DigiStateIn_Bit0",BindingConnectionVar = "Visible_Connection",InIndex = 0,IsIn = true,Label = "visible", conection_mem_offset_addr = 68 , var_mem_offset_addr = 0x3C,ConID = 0x0
                    };
        ///<summary>
        /// is visible verbindung
        ///<para>
        /// zuordnung variable: digout_Is_Visible
        ///</para>
        ///<para>
        /// zuordnung Bit im Outputlong des Blockes: digout_Is_Visible
        ///</para>
        ///</summary>
        public umsrBlockConnection Is_Visible_OutConnection { get; set; } = new umsrBlockConnection
                    {
                        DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0", Desc = API_Strings.BF_display__SYSTEM_INFO__dout__IS_VISIBLE_Desc,BindingVar = "DigiStateOut_Bit0",BindingConnectionVar = "Is_Visible_OutConnection",InIndex = 0,IsIn = false,Label = "is visible", var_mem_offset_addr = 0x3C,ConID = 0x0
                    };
        ///<summary>
        /// invertierte is visible verbindung
        ///<para>
        /// zuordnung variable: digout_Is_Visible
        ///</para>
        ///<para>
        /// zuordnung Bit im Outputlong des Blockes: digout_Is_Visible
        ///</para>
        ///</summary>
        public umsrBlockConnection NotIs_Visible_Connection { get; set; } = new umsrBlockConnection
                    {
                        DataType = BlockConnectionDataTyp.dig_type,DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_display__SYSTEM_INFO__dout__IS_VISIBLE_Desc,ShowDiagramLine = false,IsNot = true,BindingVar = "DigiStateOut_Bit16",BindingConnectionVar = "NotIs_Visible_Connection",CanInSet = true,InIndex = 16,IsIn = false,Label = "", var_mem_offset_addr = 0x3C,ConID = 0x10
                    };

        public umsrBlock_Display_System_Info(umsrDevice dev):base(dev)
        {
            SetDefaults();
        }
        /// <summary>
        /// Id is set before SetDefaults. ExtCode is stored only after SetDefaults, whose own
        /// InitByExtCode call therefore runs with the previous ExtCode. The second InitByExtCode
        /// call applies the value passed in.
        /// </summary>
        public umsrBlock_Display_System_Info(umsrSystem.umsrDevice dev,byte id,int ExtCode = 0):base(dev)
        {
            this.Id = id;
            this.SetDefaults();
            MetaInfo.ExtCode = ExtCode;
            this.InitByExtCode();
        }
        /// <summary>
        /// BlockInit runs after SetDefaults. This way the wiring read from ba replaces the BlockId
        /// 0xFF and ValSel 0 that InitConnektionLists writes.
        /// </summary>
        public umsrBlock_Display_System_Info(umsrSystem.umsrDevice dev, byte id, byte[] ba):base(dev)
        {
            this.Id = id;
            this.SetDefaults();
            BlockInit(id, ba);
            this.InitByExtCode();
        }
        /// <summary>
        /// Resets the block's identity, metadata and input state, then rebuilds the connection
        /// arrays. Any wiring already held in Visible_Connection is overwritten, so calling this
        /// after BlockInit discards the loaded input source.
        /// </summary>
        public override void SetDefaults()
        {
            this.DataLength = 8;
            this.BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
            this.BlockName = API_Strings.BFGroup__display__Name;
            BlockLabel = "disp";
            this.BlockDesc = API_Strings.BFGroup__display__Desc;
            this.FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_SYSTEM_INFO;
            this.Name = API_Strings.BF_display__SYSTEM_INFO__Name;
            this.Desc = API_Strings.BF_display__SYSTEM_INFO__Desc;
            this.Label = "info";
            this.SymbolFile = "block_image/display_info.png";
            this.SymbolFileOrg = "block_image/display_info.png";
            ValueVataTyp = 0U;
            MetaInfo.Format = 3;
            MetaInfo.Name = API_Strings.BF_display__SYSTEM_INFO__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xFFFF;
            this.Param = 0;
            // The null-conditional call means the change notification is raised only when
            // ParamBitField exists.
            ParamBitField?.AllPropertychanged();
            DigiStateIn = 0;
            DigiStateIn = 0;
            InitConnektionLists();
            InitByExtCode();

        }
        /// <summary>
        /// Reads two bytes, BlockId then ValSel, and advances pos by 2. The order must match
        /// GetBlockDetails. pos + 1 must lie inside ba, or the array access throws.
        /// </summary>
        public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
        {
            Visible_Connection.BlockId = ba[pos];pos+=1;
Visible_Connection.ValSel = ba[pos];pos+=1;
        }
        /// <summary>
        /// This block has no extra runtime data, so pos is left unchanged.
        /// </summary>
        public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
        {

        }
        /// <summary>
        /// Writes the same two bytes in the same order that InitBlockDetails reads, so a written
        /// buffer reads back into identical wiring.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            ba[pos] = Visible_Connection.BlockId;pos+=1;
ba[pos] = Visible_Connection.ValSel;pos+=1;
        }

        #region [Inputs-ConnectionVariable]
        /// <summary>
        /// din:......visible
        /// </summary>
        public bool digin_Visible
        {
            get
            {
                
                return (DigiStateIn & 0x01) != 0;
            }
            set
            {
                // The property-changed event fires only on a real change. Setting the current
                // value again does nothing.
                bool v = (DigiStateIn & 0x01) != 0;
                if (value != v)
                {
                    if (value)
                        DigiStateIn |= (1 << 0);
                    else
                        DigiStateIn &= 0xFFFE;

                    OnPropertyChanged("digin_Visible");
                }
                       

            }
        }
        #endregion
        #region [Outputs-ConnectionVariable]
        /// <summary>
        /// dout:.......is visible
        /// </summary>
        public bool digout_Is_Visible
        {
            get
            {
                // Read-only. DigiStateOut is never assigned in this class, so this only reflects
                // what the base class holds.
                return ((DigiStateOut & 0x01) != 0);
            }

        }
        #endregion
        
        #region [Connection]
        /// <summary>
        /// Builds new connection arrays and gives every connection this block as its parent. With
        /// these three connections, all of dig_type, the counts are 1 digital input, 2 digital
        /// outputs and 0 numeric connections of either kind. The internal variable list ends up as
        /// an empty array.
        /// </summary>
        public void InitConnektionLists()
        {
            List<umsrBlockConnection> listIn = new List<umsrBlockConnection>();
            List<umsrBlockConnection> listOut = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> listVar = new List<umsrInternVarDesc>();
            Visible_Connection.BlockId = 0xFF;
            Visible_Connection.ValSel = 0;
            listIn.Add(Visible_Connection);
            listOut.Add(Is_Visible_OutConnection);
            listOut.Add(NotIs_Visible_Connection);
            this.NumericOutConnectionCount = listOut.Where(b=>b.DataType!=BlockConnectionDataTyp.dig_type).Count();
            this.NumericInConnectionCout = listIn.Where(b=>b.DataType!=BlockConnectionDataTyp.dig_type).Count();
            this.DigitalOutConnectionCount = listOut.Where(b=>b.DataType==BlockConnectionDataTyp.dig_type).Count();
            this.DigitalInConnectionCount = listIn.Where(b=>b.DataType==BlockConnectionDataTyp.dig_type).Count();
            foreach (var b in listIn)
                b.parentblock = this;
            foreach (var b in listOut)
                b.parentblock = this;
            this.InConnectionList = listIn.ToArray();
            this.OutConnectionList = listOut.ToArray();
            this.InternVariableList = listVar.ToArray();
        }
        #region GetInConValue
        /// <summary>
        /// Only valsel 0 is an input here. Any other valsel returns false and leaves val unchanged.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 0x01) != 0; return true;
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 0x01) != 0 ? 1 : 0;  return true;
            }
            return false;
        }
        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateIn & 0x01) != 0 ? 1.0f : 0.0f;  return true;
            }
            return false;
        }
        /// <summary>
        /// For an unknown valsel this returns 0.0, which cannot be told apart from a cleared input
        /// bit.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0: return (DigiStateIn & 0x01) != 0 ? 1.0f : 0.0f;
            }
            return 0.0f;
        }
        #endregion
        #region SetInConValue
        /// <summary>
        /// Changes bit 0 directly, without the property-changed event that the digin_Visible setter
        /// raises. Any valsel other than 0 is ignored.
        /// </summary>
        public override void SetInConValue(int valsel, bool val)
        {
            switch (valsel)
            {
                case 0: if (val) DigiStateIn |= (1 << 0); else DigiStateIn &= 0xFFFE; break;
            }
        }
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                // Any nonzero int sets the bit. For example, 5 and -1 both give true.
                case 0: if (val!=0) DigiStateIn |= (1 << 0); else DigiStateIn &= 0xFFFE; break;
            }
        }
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0: if (val != 0.0f) DigiStateIn |= (1 << 0); else DigiStateIn &= 0xFFFE; break;
            }
        }
        /// <summary>
        /// Sends DigiStateIn to the device. The write address is Id * 200 plus
        /// DigiStateInAddrOffset, so Id 2 writes at 400 plus that offset.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            // If the lock is not obtained within 1000 ms, the method returns without writing and
            // without reporting anything.
            if (!Monitor.TryEnter(DataUpdateLock, 1000))
                return;
            try
            {
                byte[] bc = null;
                int offset_addr = 0;
                switch (valsel)
                {
                    case 0:
                        // The byte count and order come from BitConverter and the declared type of
                        // DigiStateIn, in the machine's native byte order.
                        bc = BitConverter.GetBytes(DigiStateIn);
                        offset_addr = DigiStateInAddrOffset;
                        break;

                    default:
                        break;
                }
                // For any valsel other than 0, bc stays null and no command is sent.
                if (bc != null)
                {
                    Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200) + (uint)offset_addr, (UInt32)bc.Length, bc);
                }

            }
            finally
            {
                // Release happens only on the path where TryEnter succeeded, so Exit is never
                // called without ownership.
                Monitor.Exit(DataUpdateLock);
            }


        }

        #endregion


        #region GetConValue

        /// <summary>
        /// Valsel 0 gives bit 0 of DigiStateOut, 0x10 its inverse and 200 whether Status is
        /// nonzero. These values match the ConID 0x10 of NotIs_Visible_Connection. Unknown valsels
        /// return false and leave val unchanged.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 0x01) != 0; return true; 
case 0x10: val = (DigiStateOut & 0x01) == 0; return true;
                case 200: val = (Status != 0); return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 0x01) != 0 ? 1 : 0; return true;
case 0x10: val = (DigiStateOut & 0x01) == 0 ? 1 : 0; return true;
                // Here Status is returned as its number, whereas the bool overload only reports
                // whether it is nonzero.
                case 200: val = (int)Status; return true;
            }
            return false;
        }
        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0: val = (DigiStateOut & 0x01) != 0 ? 1.0f : 0.0f; return true;
// The inverted value is written with swapped branches: a set bit gives 0.0 and a clear bit gives
// 1.0.
case 0x10: val = (DigiStateOut & 0x01) != 0 ? 0.0f : 1.0f; return true;
                case 200: val = (float)Status; return true;
            }
            return false;
        }

        #endregion
        /// <summary>
        /// Reports the type of each output valsel that GetConValue answers. Status at valsel 200 is
        /// an integer, and every other valsel returns No.
        /// </summary>
        public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
case 0x10: return BlockConnectionDataTyp.dig_type;
                case 200: return BlockConnectionDataTyp.int_type;
            }

            return BlockConnectionDataTyp.No ;
        }
        /// <summary>
        /// Only valsel 0 is a valid input. Everything else returns No, matching the GetInConValue
        /// overloads.
        /// </summary>
        public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
        {
            switch (valsel)
            {
                case 0: return BlockConnectionDataTyp.dig_type;
            }
            return BlockConnectionDataTyp.No;
        }
        #endregion






    }

}
