/*
 * Mirrors one configurable logic block of a device on the host: eight digital inputs, a pulse
 * width and a mode selector go in; one digital output, its inverse, the selector and a status come
 * out. The eight inputs are bits 0–7 of one UInt16 word, DigiStateIn, and are addressed by valsel
 * 0–7; valsel 8 is the pulse width. SetDefaults sets identity and metadata, then
 * InitConnektionLists detaches every input and builds the connection arrays. InitBlockDetails and
 * GetBlockDetails read and write one shared byte layout. Changes reach the device through
 * Device.commands.umsr_BlockSetBlockConfig at address Id * 200 + offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;
using System.ComponentModel;
using System.Threading;
using DigiStateInDataType = System.UInt16;

namespace valleLia.Blocks
{
    public class umsrBlock_Digitale_Grundfunktionen_Impulse_OR : umsrBlock
    {

    #region Init

        /// <summary>
        /// Maps an initialization status byte to display text. Code 0x10 gets this block's own
        /// message; every other code goes to the base class, so shared codes keep their common
        /// wording.
        /// </summary>
        protected override string GetInitStatusDescription(byte code)
        {
            switch (code)
            {
                case 0x10: //fehlende IDs
                    return valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__IMPULSE_OR__Status_FUNCTION_UNAVAILABLE;
            }
            return base.GetInitStatusDescription(code);
        }
    #endregion

    #region Properties

        //extern
        /// <summary>
        /// Eingang konfigurieren
        /// 16-Byte Datenfeld.
        /// IDs für IN_A - IN_H aus Block-Hardware-Beschreibung übernehmen.
        /// IDs für Impuls zeit und Sel-Value aus Block-Hardware-Beschreibung übernehmen.
        /// BlockId=255 bedeutet nicht belegt.
        /// </summary>
        public umsrBlockConnection IN_A_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__IMPULSE_OR__din__IN_A_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit0",
            BindingConnectionVar = "IN_A_Connection",
            InIndex = 0,
            IsIn = true,
            Label = "IN_A",
            conection_mem_offset_addr = 0 + 76,
            var_mem_offset_addr = 60,
            ConID = 0
        };
        /// <summary>
        /// Same shape as IN_A. Each digital input has its own two-byte connection slot (76, 78, …
        /// 90), but all share variable offset 60 because they are bits of one state word. InIndex
        /// selects the bit and equals the valsel case (0–7) used by SetInConValue and
        /// GetInConValue.
        /// </summary>
        public umsrBlockConnection IN_B_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__IMPULSE_OR__din__IN_B_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit1",
            BindingConnectionVar = "IN_B_Connection",
            InIndex = 1,
            IsIn = true,
            Label = "IN_B",
            conection_mem_offset_addr = 0 + 78,
            var_mem_offset_addr = 60,
            ConID = 1
        };
        public umsrBlockConnection IN_C_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__IMPULSE_OR__din__IN_C_Desc,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit2",
            BindingConnectionVar = "IN_C_Connection",
            InIndex = 2,
            IsIn = true,
            Label = "IN_C",
            conection_mem_offset_addr = 0 + 80,
            var_mem_offset_addr = 60,
            ConID = 2
        };
        /// <summary>
        /// IN_D through IN_H set ShowDiagramLine to false, as do the time and inverted-output
        /// connections; IN_A to IN_C leave it at its default.
        /// </summary>
        public umsrBlockConnection IN_D_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__IMPULSE_OR__din__IN_D_Desc,
            ShowDiagramLine = false,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit3",
            BindingConnectionVar = "IN_D_Connection",
            InIndex = 3,
            IsIn = true,
            Label = "IN_D",
            conection_mem_offset_addr = 0 + 82,
            var_mem_offset_addr = 60,
            ConID = 3
        };
        public umsrBlockConnection IN_E_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__IMPULSE_OR__din__IN_E_Desc,
            ShowDiagramLine = false,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit4",
            BindingConnectionVar = "IN_E_Connection",
            InIndex = 4,
            IsIn = true,
            Label = "IN_E",
            conection_mem_offset_addr = 0 + 84,
            var_mem_offset_addr = 60,
            ConID = 4
        };
        public umsrBlockConnection IN_F_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__IMPULSE_OR__din__IN_F_Desc,
            ShowDiagramLine = false, 
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit5",
            BindingConnectionVar = "IN_F_Connection",
            InIndex = 5,
            IsIn = true,
            Label = "IN_F",
            conection_mem_offset_addr = 0 + 86,
            var_mem_offset_addr = 60,
            ConID = 5
        };
        public umsrBlockConnection IN_G_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__IMPULSE_OR__din__IN_G_Desc,
            ShowDiagramLine = false,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit6",
            BindingConnectionVar = "IN_G_Connection",
            InIndex = 6,
            IsIn = true,
            Label = "IN_G",
            conection_mem_offset_addr = 0 + 88,
            var_mem_offset_addr = 60,
            ConID = 6
        };
        public umsrBlockConnection IN_H_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__IMPULSE_OR__din__IN_H_Desc,
            ShowDiagramLine = false,
            RisingEdgeIn = true,
            BindingVar = "DigiStateIn_Bit7",
            BindingConnectionVar = "IN_H_Connection",
            InIndex = 7,
            IsIn = true,
            Label = "IN_H",
            conection_mem_offset_addr = 0 + 90,
            var_mem_offset_addr = 60,
            ConID = 7
        };
        /// <summary>
        /// Numeric input for the pulse width. InIndex 8 is the valsel that every SetInConValue and
        /// GetInConValue overload maps to imulse_time_var, while its ConID is 32. Its variable
        /// offset 60 + 8 = 68 equals imulse_time_var_memaddr, and its connection slot 92 is the
        /// pair right after IN_H at 90.
        /// </summary>
        public umsrBlockConnection Imulse_Time_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.int_type,
            DefaultValue = "0",
            ShowDiagramLine = false,
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__IMPULSE_OR__nin__IMULSE_TIME__Desc,
            BindingVar = "imulse_time_var",
            BindingConnectionVar = "Imulse_Time_Connection",
            InIndex = 8,
            IsIn = true,
            Label = "imulse time",
            conection_mem_offset_addr = 0 + 92,
            var_mem_offset_addr = 60 + 8,
            ConID = 32
        };



        //ausgang


        public umsrBlockConnection Out_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__IMPULSE_OR__dout__OUT_Desc,
            BindingVar = "DigiStateOut_Bit0",
            BindingConnectionVar = "Out_OutConnection",
            InIndex = 0,
            IsIn = false,
            Label = "out",
            var_mem_offset_addr = 60 + 0,
            ConID = 0
        };
        /// <summary>
        /// Inverted output. It has no state of its own: GetConValue answers valsel 16 with the
        /// complement of bit 0 of DigiStateOut. For example, DigiStateOut = 0x0001 reads as 0 here
        /// and as 1 on valsel 0.
        /// </summary>
        public umsrBlockConnection NotOut_Connection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.dig_type,
            DefaultValue = "0",
            Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__IMPULSE_OR__dout__OUT_Desc,
            ShowDiagramLine = false,
            IsNot = true,
            BindingVar = "DigiStateOut_Bit16",
            BindingConnectionVar = "NotOut_OutConnection",
            CanInSet = true,
            InIndex = 16,
            IsIn = false,
            Label = "",
            var_mem_offset_addr = 60 + 0,
            ConID = 16
        };
        /// <summary>
        /// The selector is listed among the outputs with intBin_type. Its InIndex 33 is the valsel
        /// that GetConValue maps to in_sel_var and that GetOutConnectionDataTyp maps to
        /// intBin_type. Its offset 60 + 12 = 72 equals in_sel_var_memaddr.
        /// </summary>
        public umsrBlockConnection In_Sel_OutConnection { get; set; } = new umsrBlockConnection
        {
            DataType = BlockConnectionDataTyp.intBin_type,
            DefaultValue = "0",
            BindingConnectionVar = "In_Sel_OutConnection",
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__IMPULSE_OR__nout__IN_SEL__Desc,
            BindingVar = "in_sel_var",
            InIndex = 33,
            IsIn = true,
            Label = "in sel",
            var_mem_offset_addr = 60 + 12,
            ConID = 33
        };

        /// <summary>
        /// Offsets of the two 32-bit configuration values inside a block's area. WriteInValaue adds
        /// them to Id * 200, so block 3's pulse width lives at 3 * 200 + 68 = 668. They must stay
        /// equal to the literals 68 and 72 in the property setters and to the var_mem_offset_addr
        /// of the matching connections.
        /// </summary>
        public int imulse_time_var_memaddr = 68;
        /// <summary>
        /// 72 is 68 plus the four bytes of imulse_time_var, so the two values lie back to back, in
        /// the same order InitBlockDetails reads them.
        /// </summary>
        public int in_sel_var_memaddr = 72;



        /// <summary>
        /// Plain constructor. It runs only SetDefaults, so Id and ExtCode keep whatever the base
        /// class leaves in them.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_Impulse_OR(umsrDevice dev) : base(dev) { SetDefaults(); }
        public umsrBlock_Digitale_Grundfunktionen_Impulse_OR(umsrDevice dev, Byte id, int ExtCode = 0) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            // SetDefaults already ran InitByExtCode with the previous ExtCode. Storing the new
            // ExtCode and calling InitByExtCode again makes the block follow the value passed in.
            this.MetaInfo.ExtCode = ExtCode;
            InitByExtCode();
                    }


        /// <summary>
        /// Constructor from stored bytes. SetDefaults runs first and detaches every input (BlockId
        /// 255); only afterwards does BlockInit receive ba, so whatever it stores into the
        /// connections is not wiped by that reset.
        /// </summary>
        public umsrBlock_Digitale_Grundfunktionen_Impulse_OR(umsrDevice dev, Byte id, Byte[] ba) : base(dev)
        {
            this.Id = id;
            SetDefaults();
            BlockInit(id, ba);
            // InitByExtCode is repeated after BlockInit so that it works on the loaded state
            // rather than on the defaults.
            InitByExtCode();
                    }


        /// <summary>
        /// Resets identity, metadata and state to the block's defaults. Every constructor calls it,
        /// and it ends with InitConnektionLists and InitByExtCode, so calling it on a live block
        /// also detaches all of its inputs.
        /// </summary>
        public override void SetDefaults()
        {
            DataLength = 16;

            BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DIGITALE_GRUNDFUNKTIONEN;
            BlockName = valleLia.Resources.API_Strings.BFGroup__digitale_grundfunktionen__Name;
            BlockLabel = "d";
            BlockDesc = valleLia.Resources.API_Strings.BFGroup__digitale_grundfunktionen__Desc;

            FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DIGITALE_GRUNDFUNKTIONEN_IMPULSE_OR;
            Name = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__IMPULSE_OR__Name;
            Desc = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__IMPULSE_OR__Desc;
            Label = "iOR";
            SymbolFile = "block_image2/impulsor.png"; ;
            SymbolFileOrg = "block_image2/impulsor.png";
            ValueVataTyp = 0;

            MetaInfo.Format = 3;
            MetaInfo.Name = valleLia.Resources.API_Strings.BF_digitale_grundfunktionen__IMPULSE_OR__DefaultName;
            MetaInfo.PosX = 0;
            MetaInfo.PosY = 0;
            MetaInfo.ImgAlt = 0;
            MetaInfo.SizeY = 100;
            MetaInfo.Unit = "";
            MetaInfo.Setting = 0xffff;



            Param = 0;
            // ParamBitField may not exist yet during first construction, hence the null check.
            // When it exists, its listeners are told that all its properties changed after Param
            // was cleared to 0.
            if (ParamBitField != null) ParamBitField.AllPropertychanged();

            DigiStateIn = 0;
            DigiStateIn = 0;
            // The two configuration values are reset through their properties. On a fresh block
            // the backing fields are already 0 and the setters return early. On a block with a
            // Device, commands and a non-zero value, the reset sends 0 to the device at Id * 200 +
            // 68 and Id * 200 + 72.
            imulse_time_var = 0;
            in_sel_var = 0;



            // Must stay after the state resets. It rebuilds the connection arrays and counts and
            // marks every input as unconnected.
            InitConnektionLists();
            InitByExtCode();
                    }



        /// <summary>
        /// Instanz aus Aufrufargumenten erzeugen
        /// </summary>
        public override void InitBlockDetails(Byte id, Byte[] ba, ref int pos)
        {

            // Reads the detail record at pos and advances pos past it. The record holds two 4-byte
            // ints in the platform's byte order (pulse width, then selector), followed by a
            // BlockId byte and a ValSel byte for each of IN_A to IN_H and the time input: 8 + 9 *
            // 2 = 26 bytes. The backing fields are set directly, so no device write and no change
            // event occurs. GetBlockDetails writes the same order; change both together.
            _imulse_time_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            _in_sel_var = BitConverter.ToInt32(ba, pos);
            pos += 4;

            // The pairs follow the conection_mem_offset_addr order 76 to 93, so pair k belongs to
            // the input whose InIndex is k.
            IN_A_Connection.BlockId = ba[pos];
            pos += 1;
            IN_A_Connection.ValSel = ba[pos];
            pos += 1;

            IN_B_Connection.BlockId = ba[pos];
            pos += 1;
            IN_B_Connection.ValSel = ba[pos];
            pos += 1;

            IN_C_Connection.BlockId = ba[pos];
            pos += 1;
            IN_C_Connection.ValSel = ba[pos];
            pos += 1;

            IN_D_Connection.BlockId = ba[pos];
            pos += 1;
            IN_D_Connection.ValSel = ba[pos];
            pos += 1;

            IN_E_Connection.BlockId = ba[pos];
            pos += 1;
            IN_E_Connection.ValSel = ba[pos];
            pos += 1;

            IN_F_Connection.BlockId = ba[pos];
            pos += 1;
            IN_F_Connection.ValSel = ba[pos];
            pos += 1;

            IN_G_Connection.BlockId = ba[pos];
            pos += 1;
            IN_G_Connection.ValSel = ba[pos];
            pos += 1;

            IN_H_Connection.BlockId = ba[pos];
            pos += 1;
            IN_H_Connection.ValSel = ba[pos];
            pos += 1;

            Imulse_Time_Connection.BlockId = ba[pos];
            pos += 1;
            Imulse_Time_Connection.ValSel = ba[pos];
            pos += 1;

        }



        /// <summary>
        /// Refreshes from device data. It reads only the two 4-byte values at pos (8 bytes), not
        /// the connection pairs. Each value goes straight into its backing field, so the setters'
        /// device write is not triggered back, and PropertyChanged is raised only when the value
        /// differs.
        /// </summary>
        public override void BlockDataDetailsUpdate(Byte[] ba, ref int pos)
        {
            int i = 0;


            i = BitConverter.ToInt32(ba, pos);
            pos += 4;
            // For example, stored 100 and incoming 100 does nothing; incoming 250 stores 250 and
            // raises "imulse_time_var" once.
            if (_imulse_time_var != i)
            {
                _imulse_time_var = i;
                OnPropertyChanged(new PropertyChangedEventArgs("imulse_time_var"));
            }

            i = BitConverter.ToInt32(ba, pos);
            pos += 4;
            if (_in_sel_var != i)
            {
                _in_sel_var = i;
                OnPropertyChanged(new PropertyChangedEventArgs("in_sel_var"));
            }

        }



        /// <summary>
        /// Serializes in the layout InitBlockDetails reads: 4 bytes pulse width, 4 bytes selector,
        /// then nine BlockId/ValSel pairs, advancing pos by 26 in all. ba needs that much room from
        /// pos onward, or Buffer.BlockCopy or the indexer throws.
        /// </summary>
        public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
        {
            byte[] cpy;

            // GetBytes of an int always yields 4 bytes, so the fixed pos += 4 matches cpy.Length.
            cpy = BitConverter.GetBytes(imulse_time_var);
            Buffer.BlockCopy(cpy, 0, ba, pos, cpy.Length);
            pos += 4;

            cpy = BitConverter.GetBytes(in_sel_var);
            Buffer.BlockCopy(cpy, 0, ba, pos, cpy.Length);
            pos += 4;

            ba[pos] = IN_A_Connection.BlockId; pos += 1;
            ba[pos] = IN_A_Connection.ValSel; pos += 1;

            ba[pos] = IN_B_Connection.BlockId; pos += 1;
            ba[pos] = IN_B_Connection.ValSel; pos += 1;

            ba[pos] = IN_C_Connection.BlockId; pos += 1;
            ba[pos] = IN_C_Connection.ValSel; pos += 1;

            ba[pos] = IN_D_Connection.BlockId; pos += 1;
            ba[pos] = IN_D_Connection.ValSel; pos += 1;

            ba[pos] = IN_E_Connection.BlockId; pos += 1;
            ba[pos] = IN_E_Connection.ValSel; pos += 1;

            ba[pos] = IN_F_Connection.BlockId; pos += 1;
            ba[pos] = IN_F_Connection.ValSel; pos += 1;

            ba[pos] = IN_G_Connection.BlockId; pos += 1;
            ba[pos] = IN_G_Connection.ValSel; pos += 1;

            ba[pos] = IN_H_Connection.BlockId; pos += 1;
            ba[pos] = IN_H_Connection.ValSel; pos += 1;

            ba[pos] = Imulse_Time_Connection.BlockId; pos += 1;
            ba[pos] = Imulse_Time_Connection.ValSel; pos += 1;

        }






        //parameter
        //Eingänge


        public bool digin_IN_A
        {
            // Each digin_ property reads one bit of the shared DigiStateIn word, from IN_A at bit
            // 0 (0x1) up to IN_H at bit 7 (0x80). With DigiStateIn = 0x05, IN_A and IN_C read true
            // and IN_B reads false.
            get
            {
                return (DigiStateIn & 0x1) != 0;
            }
            // Writes and notifies only when the bit actually changes. Clearing uses ~0x1, which is
            // the int -2; unchecked converts it to the 16-bit mask 0xFFFE, so only bit 0 is
            // cleared and bits 1–15 survive.
            set
            {
                bool Val = (DigiStateIn & 0x1) != 0;

                if (value != Val)
                {
                    if (value) DigiStateIn |= (DigiStateInDataType)0x1;
                    else DigiStateIn &= unchecked((DigiStateInDataType)~0x1);
                    OnPropertyChanged(("digin_IN_A"));
                }
            }
        }

        /// <summary>
        /// Same pattern with mask 0x2. The event string must equal the property name for
        /// PropertyChanged listeners to match it.
        /// </summary>
        public bool digin_IN_B
        {
            get
            {
                return (DigiStateIn & 0x2) != 0;
            }
            set
            {
                bool Val = (DigiStateIn & 0x2) != 0;

                if (value != Val)
                {
                    if (value) DigiStateIn |= (DigiStateInDataType)0x2;
                    else DigiStateIn &= unchecked((DigiStateInDataType)~0x2);
                    OnPropertyChanged(("digin_IN_B"));
                }
            }
        }

        public bool digin_IN_C
        {
            get
            {
                return (DigiStateIn & 0x4) != 0;
            }
            set
            {
                bool Val = (DigiStateIn & 0x4) != 0;

                if (value != Val)
                {
                    if (value) DigiStateIn |= (DigiStateInDataType)0x4;
                    else DigiStateIn &= unchecked((DigiStateInDataType)~0x4);
                    OnPropertyChanged(("digin_IN_C"));
                }
            }
        }

        public bool digin_IN_D
        {
            get
            {
                return (DigiStateIn & 0x8) != 0;
            }
            set
            {
                bool Val = (DigiStateIn & 0x8) != 0;

                if (value != Val)
                {
                    if (value) DigiStateIn |= (DigiStateInDataType)0x8;
                    else DigiStateIn &= unchecked((DigiStateInDataType)~0x8);
                    OnPropertyChanged(("digin_IN_D"));
                }
            }
        }

        public bool digin_IN_E
        {
            get
            {
                return (DigiStateIn & 0x10) != 0;
            }
            set
            {
                bool Val = (DigiStateIn & 0x10) != 0;

                if (value != Val)
                {
                    if (value) DigiStateIn |= (DigiStateInDataType)0x10;
                    else DigiStateIn &= unchecked((DigiStateInDataType)~0x10);
                    OnPropertyChanged(("digin_IN_E"));
                }
            }
        }

        public bool digin_IN_F
        {
            get
            {
                return (DigiStateIn & 0x20) != 0;
            }
            set
            {
                bool Val = (DigiStateIn & 0x20) != 0;

                if (value != Val)
                {
                    if (value) DigiStateIn |= (DigiStateInDataType)0x20;
                    else DigiStateIn &= unchecked((DigiStateInDataType)~0x20);
                    OnPropertyChanged(("digin_IN_F"));
                }
            }
        }

        public bool digin_IN_G
        {
            get
            {
                return (DigiStateIn & 0x40) != 0;
            }
            set
            {
                bool Val = (DigiStateIn & 0x40) != 0;

                if (value != Val)
                {
                    if (value) DigiStateIn |= (DigiStateInDataType)0x40;
                    else DigiStateIn &= unchecked((DigiStateInDataType)~0x40);
                    OnPropertyChanged(("digin_IN_G"));
                }
            }
        }

        /// <summary>
        /// 0x80 is the highest of the eight input bits. Bits 8–15 of DigiStateIn are changed only
        /// by the reset to 0 in SetDefaults.
        /// </summary>
        public bool digin_IN_H
        {
            get
            {
                return (DigiStateIn & 0x80) != 0;
            }
            set
            {
                bool Val = (DigiStateIn & 0x80) != 0;

                if (value != Val)
                {
                    if (value) DigiStateIn |= (DigiStateInDataType)0x80;
                    else DigiStateIn &= unchecked((DigiStateInDataType)~0x80);
                    OnPropertyChanged(("digin_IN_H"));
                }
            }
        }

        //Ausgänge

        public bool digout_Out
        {
            // This class never writes DigiStateOut; it only reads bit 0 from it. The inverse of
            // that bit is available through valsel 16.
            get
            {
                return (DigiStateOut & 0x1) != 0;
            }
        }





        //intern

        private int _imulse_time_var = 0;
        /// <summary>	
        /// UMSR-Data-Type: int_type;  Desc=Breite des impoulses in ms
        /// expression: Imulse_Time_Connection		
        /// </summary>
        public int imulse_time_var
        {
            get { return _imulse_time_var; }
            set
            {
                // Unchanged values return at once, with no device traffic. Otherwise the new value
                // is sent to the device as 4 bytes at Id * 200 + 68 (block 2: 468), and only then
                // stored and announced. Without Device or Device.commands, the value is still
                // stored and announced locally.
                if (_imulse_time_var == value) return;
                if (Device != null)
                    if (Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(((uint)(Id * 200 + 68)), 4, BitConverter.GetBytes(value));
                _imulse_time_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("imulse_time_var"));
            }
        }

        private int _in_sel_var = 0;
        /// <summary>	
        /// UMSR-Data-Type: int_type;  Desc= Wie mssen alle Eingänge appliziert werden: 0 = impulsverstörend, 1 - impulsverstörend erst wenn alle eingänge zuvor 0 waren, 2 = nur ausgang setzen wenn alle eingänge 1 sind.
        /// expression: In_Sel_OutConnection		
        /// </summary>
        public int in_sel_var
        {
            get { return _in_sel_var; }
            set
            {
                // Same flow as imulse_time_var, at offset 72 (block 2: 472).
                if (_in_sel_var == value) return;
                if (Device != null)
                    if (Device.commands != null)
                        Device.commands.umsr_BlockSetBlockConfig(((uint)(Id * 200 + 72)), 4, BitConverter.GetBytes(value));
                _in_sel_var = value;
                OnPropertyChanged(new PropertyChangedEventArgs("in_sel_var"));
            }
        }








        // Low-Level-Funktionen bectreffeden Blockverbindungen. Diese funktionen werden typischerweise automatisch aus "umsrBlock Ext2.cs" generiert
        /// <summary>
        /// <para>Funktionen zur Implementierung der Blockverbindungen</para>
        /// <para>InitConnektionLists()</para>
        /// </summary>

        public void InitConnektionLists()
        {
            // Rebuilds the connection arrays. Every input is detached (BlockId 255, ValSel 0)
            // before it is listed, so this must run before connection data is loaded, never after,
            // or the loaded links are lost. allin holds IN_A to IN_H and then the time input,
            // matching InIndex 0–8.
            List<umsrBlockConnection> allin = new List<umsrBlockConnection>();
            List<umsrBlockConnection> allout = new List<umsrBlockConnection>();
            List<umsrInternVarDesc> allvar = new List<umsrInternVarDesc>();


            IN_A_Connection.BlockId = 255;
            IN_A_Connection.ValSel = 0;
            allin.Add(IN_A_Connection);
            IN_B_Connection.BlockId = 255;
            IN_B_Connection.ValSel = 0;
            allin.Add(IN_B_Connection);
            IN_C_Connection.BlockId = 255;
            IN_C_Connection.ValSel = 0;
            allin.Add(IN_C_Connection);
            IN_D_Connection.BlockId = 255;
            IN_D_Connection.ValSel = 0;
            allin.Add(IN_D_Connection);
            IN_E_Connection.BlockId = 255;
            IN_E_Connection.ValSel = 0;
            allin.Add(IN_E_Connection);
            IN_F_Connection.BlockId = 255;
            IN_F_Connection.ValSel = 0;
            allin.Add(IN_F_Connection);
            IN_G_Connection.BlockId = 255;
            IN_G_Connection.ValSel = 0;
            allin.Add(IN_G_Connection);
            IN_H_Connection.BlockId = 255;
            IN_H_Connection.ValSel = 0;
            allin.Add(IN_H_Connection);
            Imulse_Time_Connection.BlockId = 255;
            Imulse_Time_Connection.ValSel = 0;
            allin.Add(Imulse_Time_Connection);

            // Output order is Out (valsel 0), inverted Out (16), then the selector (33). Outputs
            // keep their BlockId and ValSel unchanged.
            allout.Add(Out_OutConnection);
            allout.Add(NotOut_Connection);
            allout.Add(In_Sel_OutConnection);

            // Counts are split by type. The inputs give 8 digital and 1 numeric; the outputs give
            // 2 digital and 1 numeric, because intBin_type counts as non-digital.
            NumericOutConnectionCount = allout.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            NumericInConnectionCout = allin.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
            DigitalOutConnectionCount = allout.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
            DigitalInConnectionCount = allin.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();

            // Each connection gets a back reference to this block, set again on every rebuild.
            foreach (umsrBlockConnection bc in allin) bc.parentblock = this;
            foreach (umsrBlockConnection bc in allout) bc.parentblock = this;

            InConnectionList = allin.ToArray();
            OutConnectionList = allout.ToArray();
            // No internal variables are listed, so InternVariableList becomes an empty array
            // rather than null.
            InternVariableList = allvar.ToArray();
        }





        /// <summary>
        /// advances low level connection interface implementation
        /// </summary>


        public override void SetInConValue(int valsel, bool val)
        {
            // Stores a linked value into an input. Valsel 0–7 set or clear one bit of DigiStateIn
            // locally, and WriteInValaue sends the word to the device. Valsel 8 goes through the
            // imulse_time_var setter, which writes to the device itself. Any other valsel is
            // ignored.
            switch (valsel)
            {
                case 0:
                    if (!val) DigiStateIn &= unchecked((DigiStateInDataType)~0x1);
                    else DigiStateIn |= (DigiStateInDataType)0x1;
                    return;
                case 1:
                    if (!val) DigiStateIn &= unchecked((DigiStateInDataType)~0x2);
                    else DigiStateIn |= (DigiStateInDataType)0x2;
                    return;
                case 2:
                    if (!val) DigiStateIn &= unchecked((DigiStateInDataType)~0x4);
                    else DigiStateIn |= (DigiStateInDataType)0x4;
                    return;
                case 3:
                    if (!val) DigiStateIn &= unchecked((DigiStateInDataType)~0x8);
                    else DigiStateIn |= (DigiStateInDataType)0x8;
                    return;
                case 4:
                    if (!val) DigiStateIn &= unchecked((DigiStateInDataType)~0x10);
                    else DigiStateIn |= (DigiStateInDataType)0x10;
                    return;
                case 5:
                    if (!val) DigiStateIn &= unchecked((DigiStateInDataType)~0x20);
                    else DigiStateIn |= (DigiStateInDataType)0x20;
                    return;
                case 6:
                    if (!val) DigiStateIn &= unchecked((DigiStateInDataType)~0x40);
                    else DigiStateIn |= (DigiStateInDataType)0x40;
                    return;
                case 7:
                    if (!val) DigiStateIn &= unchecked((DigiStateInDataType)~0x80);
                    else DigiStateIn |= (DigiStateInDataType)0x80;
                    return;
                case 8:
                    // A bool arriving on the time input becomes the number 1 or 0.
                    imulse_time_var = val ? 1 : 0;
                    return;
            }
        }


        /// <summary>
        /// Integer variant: any non-zero value, such as 5 or -1, sets the bit; only 0 clears it.
        /// </summary>
        public override void SetInConValue(int valsel, int val)
        {
            switch (valsel)
            {
                case 0:
                    if (val == 0) DigiStateIn &= unchecked((DigiStateInDataType)~0x1);
                    else DigiStateIn |= (DigiStateInDataType)0x1;
                    return;
                case 1:
                    if (val == 0) DigiStateIn &= unchecked((DigiStateInDataType)~0x2);
                    else DigiStateIn |= (DigiStateInDataType)0x2;
                    return;
                case 2:
                    if (val == 0) DigiStateIn &= unchecked((DigiStateInDataType)~0x4);
                    else DigiStateIn |= (DigiStateInDataType)0x4;
                    return;
                case 3:
                    if (val == 0) DigiStateIn &= unchecked((DigiStateInDataType)~0x8);
                    else DigiStateIn |= (DigiStateInDataType)0x8;
                    return;
                case 4:
                    if (val == 0) DigiStateIn &= unchecked((DigiStateInDataType)~0x10);
                    else DigiStateIn |= (DigiStateInDataType)0x10;
                    return;
                case 5:
                    if (val == 0) DigiStateIn &= unchecked((DigiStateInDataType)~0x20);
                    else DigiStateIn |= (DigiStateInDataType)0x20;
                    return;
                case 6:
                    if (val == 0) DigiStateIn &= unchecked((DigiStateInDataType)~0x40);
                    else DigiStateIn |= (DigiStateInDataType)0x40;
                    return;
                case 7:
                    if (val == 0) DigiStateIn &= unchecked((DigiStateInDataType)~0x80);
                    else DigiStateIn |= (DigiStateInDataType)0x80;
                    return;
                case 8:
                    // Passed through unchanged, so negative values reach the setter as well.
                    imulse_time_var = val;
                    return;
            }
        }


        /// <summary>
        /// Float variant: only ±0.0f clears a bit, since -0.0f == 0.0f. NaN compares unequal to 0
        /// and therefore sets it.
        /// </summary>
        public override void SetInConValue(int valsel, float val)
        {
            switch (valsel)
            {
                case 0:
                    if (val == 0.0f) DigiStateIn &= unchecked((DigiStateInDataType)~0x1);
                    else DigiStateIn |= (DigiStateInDataType)0x1;
                    return;
                case 1:
                    if (val == 0.0f) DigiStateIn &= unchecked((DigiStateInDataType)~0x2);
                    else DigiStateIn |= (DigiStateInDataType)0x2;
                    return;
                case 2:
                    if (val == 0.0f) DigiStateIn &= unchecked((DigiStateInDataType)~0x4);
                    else DigiStateIn |= (DigiStateInDataType)0x4;
                    return;
                case 3:
                    if (val == 0.0f) DigiStateIn &= unchecked((DigiStateInDataType)~0x8);
                    else DigiStateIn |= (DigiStateInDataType)0x8;
                    return;
                case 4:
                    if (val == 0.0f) DigiStateIn &= unchecked((DigiStateInDataType)~0x10);
                    else DigiStateIn |= (DigiStateInDataType)0x10;
                    return;
                case 5:
                    if (val == 0.0f) DigiStateIn &= unchecked((DigiStateInDataType)~0x20);
                    else DigiStateIn |= (DigiStateInDataType)0x20;
                    return;
                case 6:
                    if (val == 0.0f) DigiStateIn &= unchecked((DigiStateInDataType)~0x40);
                    else DigiStateIn |= (DigiStateInDataType)0x40;
                    return;
                case 7:
                    if (val == 0.0f) DigiStateIn &= unchecked((DigiStateInDataType)~0x80);
                    else DigiStateIn |= (DigiStateInDataType)0x80;
                    return;
                case 8:
                    // The cast truncates toward zero, so 2.9f becomes 2 and -2.9f becomes -2.
                    imulse_time_var = (int)val;
                    return;
            }
        }





        /// <summary>
        /// Reverse of SetInConValue. For valsel 0–8 it reads the current local state and returns
        /// true; for any other valsel it returns false and leaves val untouched.
        /// </summary>
        public override bool GetInConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 0x1) != 0;
                    return true;

                case 1:
                    val = (DigiStateIn & 0x2) != 0;
                    return true;

                case 2:
                    val = (DigiStateIn & 0x4) != 0;
                    return true;

                case 3:
                    val = (DigiStateIn & 0x8) != 0;
                    return true;

                case 4:
                    val = (DigiStateIn & 0x10) != 0;
                    return true;

                case 5:
                    val = (DigiStateIn & 0x20) != 0;
                    return true;

                case 6:
                    val = (DigiStateIn & 0x40) != 0;
                    return true;

                case 7:
                    val = (DigiStateIn & 0x80) != 0;
                    return true;

                case 8:
                    // As a bool, the pulse width is true for any non-zero value.
                    val = imulse_time_var != 0;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Integer variant: 1 or 0 per input bit, and the raw pulse width for valsel 8.
        /// </summary>
        public override bool GetInConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 0x1) != 0 ? 1 : 0;
                    return true;

                case 1:
                    val = (DigiStateIn & 0x2) != 0 ? 1 : 0;
                    return true;

                case 2:
                    val = (DigiStateIn & 0x4) != 0 ? 1 : 0;
                    return true;

                case 3:
                    val = (DigiStateIn & 0x8) != 0 ? 1 : 0;
                    return true;

                case 4:
                    val = (DigiStateIn & 0x10) != 0 ? 1 : 0;
                    return true;

                case 5:
                    val = (DigiStateIn & 0x20) != 0 ? 1 : 0;
                    return true;

                case 6:
                    val = (DigiStateIn & 0x40) != 0 ? 1 : 0;
                    return true;

                case 7:
                    val = (DigiStateIn & 0x80) != 0 ? 1 : 0;
                    return true;

                case 8:
                    val = imulse_time_var;
                    return true;
            }
            return false;
        }

        public override bool GetInConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 0:
                    val = (DigiStateIn & 0x1) != 0 ? 1 : 0;
                    return true;

                case 1:
                    val = (DigiStateIn & 0x2) != 0 ? 1 : 0;
                    return true;

                case 2:
                    val = (DigiStateIn & 0x4) != 0 ? 1 : 0;
                    return true;

                case 3:
                    val = (DigiStateIn & 0x8) != 0 ? 1 : 0;
                    return true;

                case 4:
                    val = (DigiStateIn & 0x10) != 0 ? 1 : 0;
                    return true;

                case 5:
                    val = (DigiStateIn & 0x20) != 0 ? 1 : 0;
                    return true;

                case 6:
                    val = (DigiStateIn & 0x40) != 0 ? 1 : 0;
                    return true;

                case 7:
                    val = (DigiStateIn & 0x80) != 0 ? 1 : 0;
                    return true;

                case 8:
                    val = imulse_time_var;
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Unlike the ref overloads, this one has no success flag. An unknown valsel yields 0, the
        /// same as a cleared input or a zero pulse width.
        /// </summary>
        public override double GetInConValue(int valsel)
        {
            switch (valsel)
            {
                case 0:
                    return (DigiStateIn & 0x1) != 0 ? 1 : 0;

                case 1:
                    return (DigiStateIn & 0x2) != 0 ? 1 : 0;

                case 2:
                    return (DigiStateIn & 0x4) != 0 ? 1 : 0;

                case 3:
                    return (DigiStateIn & 0x8) != 0 ? 1 : 0;

                case 4:
                    return (DigiStateIn & 0x10) != 0 ? 1 : 0;

                case 5:
                    return (DigiStateIn & 0x20) != 0 ? 1 : 0;

                case 6:
                    return (DigiStateIn & 0x40) != 0 ? 1 : 0;

                case 7:
                    return (DigiStateIn & 0x80) != 0 ? 1 : 0;

                case 8:
                    return imulse_time_var;
            }
            return 0;
        }






        /// <summary>
        /// Sends one input's current value to the device. It waits up to 1000 ms for the shared
        /// static DataUpdateLock and returns without writing if it cannot get the lock. Valsel 0–7
        /// all send the whole DigiStateIn word at DigiStateInAddrOffset, so writing one input
        /// rewrites the other seven bits too. Valsel 8 sends 4 bytes at offset 68.
        /// </summary>
        public override void WriteInValaue(int valsel)
        {
            if (!Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return;
            try
            {
                byte[] ba = null;
                int addr = 0;

                switch (valsel)
                {
                    // BitConverter on the UInt16 alias gives 2 bytes, so ba.Length is 2 for these
                    // cases and 4 for case 8.
                    case 0: ba = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 1: ba = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 2: ba = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 3: ba = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 4: ba = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 5: ba = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 6: ba = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 7: ba = BitConverter.GetBytes(DigiStateIn); addr = DigiStateInAddrOffset; break;
                    case 8: ba = BitConverter.GetBytes((int)imulse_time_var); addr = imulse_time_var_memaddr; break;

                }

                // An unknown valsel leaves ba null and sends nothing. Otherwise the address is Id
                // * 200 plus the offset; for Id 1 and case 8 that is 200 + 68 = 268.
                if (ba != null) Device.commands.umsr_BlockSetBlockConfig(((uint)(Id * 200 + addr)), (uint)ba.Length, ba);
            }
            finally
            {
                // Runs even if the send throws. It is reached only after TryEnter succeeded,
                // because the failure path returns before the try.
                Monitor.Exit(umsrBlock.DataUpdateLock);
            }
        }

        /// <summary>
        /// Output reads by valsel: 200 reports Status, 0 bit 0 of DigiStateOut, 16 its complement,
        /// 33 the selector; anything else returns false. With DigiStateOut = 0x0003, valsel 0 gives
        /// true and 16 gives false, since only bit 0 is looked at.
        /// </summary>
        public override bool GetConValue(int valsel, ref bool val)
        {
            switch (valsel)
            {
                case 200: val = Status != 0; return true;
                case 0: val = (DigiStateOut & 0x1) != 0; return true;

                case 16: val = (DigiStateOut & 0x1) == 0; return true;

                case 33:
                    // As a bool, the selector is true for every mode except 0.
                    val = in_sel_var != 0;
                    return true;
            }
            return false;
        }

        public override bool GetConValue(int valsel, ref int val)
        {
            switch (valsel)
            {
                // Status is returned as is here, while the bool overload reduces it to non-zero.
                case 200: val = Status; return true;
                case 0: val = (DigiStateOut & 0x1) != 0 ? 1 : 0; return true;

                case 16: val = (DigiStateOut & 0x1) == 0 ? 1 : 0; return true;

                case 33:
                    val = in_sel_var;
                    return true;
            }
            return false;
        }

        public override bool GetConValue(int valsel, ref float val)
        {
            switch (valsel)
            {
                case 200: val = Status; return true;
                case 0: val = (DigiStateOut & 0x1) != 0 ? 1 : 0; return true;

                // The form != 0 ? 0 : 1 gives the same complement as the == 0 test in the other
                // overloads.
                case 16: val = (DigiStateOut & 0x1) != 0 ? 0 : 1; return true;

                case 33:
                    val = in_sel_var;
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Output types by valsel, kept in step with GetConValue. The status at 200 is int_type
        /// even though no connection object exists for it; an unknown valsel gives No.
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

                case 33:
                    return BlockConnectionDataTyp.intBin_type;
            }
            return BlockConnectionDataTyp.No;
        }

        /// <summary>
        /// Input types: 0–7 are digital and 8 is int, matching the DataType of the connections in
        /// allin.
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

                case 8:
                    return BlockConnectionDataTyp.int_type;
            }
            return BlockConnectionDataTyp.No;
        }




    #endregion


    #region UMSRCODE
        /// <summary>
        /// Display text is the selector value with the unit appended. Unit is "" after SetDefaults,
        /// so mode 2 shows as "2".
        /// </summary>
        public override string GetBlockValueText()
        {
            return in_sel_var.ToString() + MetaInfo.Unit;
        }
    #endregion
    }
}
