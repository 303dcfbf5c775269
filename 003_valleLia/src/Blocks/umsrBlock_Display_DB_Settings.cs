/*
 * Defines a display block with four digital inputs, two integer inputs and nine digital outputs,
 * each output also offered inverted. It moves the block's state between this object and the
 * device's per-block byte record. Every constructor calls SetDefaults first, which builds the
 * connection lists and resets input links, and only then applies any given record or extension
 * code. InitBlockDetails and GetBlockDetails read and write the same 20-byte layout, while
 * BlockDataDetailsUpdate refreshes only the two integers. The GetInConValue, SetInConValue and
 * GetConValue families map valsel numbers onto bits of DigiStateIn and DigiStateOut or onto the
 * two integers, and the integer setters and WriteInValaue send input values to the device at Id *
 * 200 plus an offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Threading;

namespace valleLia.Blocks
{
	/// <summary>
	/// Connections are auto-property initializers, so each instance gets its own connection
	/// objects; InitConnektionLists later collects them into InConnectionList and
	/// OutConnectionList.
	/// </summary>
	public class umsrBlock_Display_DB_Settings : umsrBlock
	{
		#region _variables_

		/// <summary>
		/// Backing field for cnt_var. InitBlockDetails and BlockDataDetailsUpdate write it
		/// directly, which skips the device write done by the property setter.
		/// </summary>
		int _cnt_var;

		/// <summary>
		/// Digital input on bit 0 of DigiStateIn (mask 1), valsel 0. Its link slot starts at 76,
		/// which is 60 + DataLength 16; each input takes two bytes, so the slots run 76, 78, 80,
		/// 82, 84, 86 in the same order InitBlockDetails reads them.
		/// </summary>
		public umsrBlockConnection Visible_Connection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__din__VISIBLE_Desc, 
				BindingVar = "DigiStateIn_Bit0", 
				BindingConnectionVar = "Visible_Connection",
				InIndex=0, 
				IsIn=true , 
				Label ="visible",
				conection_mem_offset_addr=76,
				var_mem_offset_addr=60,
				ConID=0
		};

		/// <summary>
		/// Bit 1 of DigiStateIn (mask 2), valsel 1, link slot 78 = 76 + 2.
		/// </summary>
		public umsrBlockConnection Can_Edit_Connection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__din__CAN_EDIT_Desc, 
				BindingVar = "DigiStateIn_Bit1", 
				BindingConnectionVar = "Can_Edit_Connection",
				InIndex=1, 
				IsIn=true , 
				Label ="can edit",
				conection_mem_offset_addr=78,
				var_mem_offset_addr=60,
				ConID=1
		};

		/// <summary>
		/// Bit 2 of DigiStateIn (mask 4), valsel 2, link slot 80. This is the input side; the
		/// separate Is_Remote_OutConnection reads DigiStateOut bit 7.
		/// </summary>
		public umsrBlockConnection Is_Remote_Connection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__din__IS_REMOTE_Desc, 
				BindingVar = "DigiStateIn_Bit2", 
				BindingConnectionVar = "Is_Remote_Connection",
				InIndex=2, 
				IsIn=true , 
				Label ="is remote",
				conection_mem_offset_addr=80,
				var_mem_offset_addr=60,
				ConID=2
		};

		/// <summary>
		/// The only input with RisingEdgeIn set, and its diagram line is hidden. It still maps to
		/// bit 3 (mask 8), valsel 3, link slot 82.
		/// </summary>
		public umsrBlockConnection Do_Lock_Connection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__din__DO_LOCK_Desc, 
				ShowDiagramLine=false ,
					RisingEdgeIn=true ,
				BindingVar = "DigiStateIn_Bit3", 
				BindingConnectionVar = "Do_Lock_Connection",
				InIndex=3, 
				IsIn=true , 
				Label ="do lock",
				conection_mem_offset_addr=82,
				var_mem_offset_addr=60,
				ConID=3
		};

		/// <summary>
		/// Integer input backed by the Int32 at record offset 68 (c_db_blockid_var). ConID is 32,
		/// but GetInConValue and SetInConValue switch on valsel 4, matching InIndex. The default
		/// "-1" matches the initial value of _c_db_blockid_var.
		/// </summary>
		public umsrBlockConnection C_DB_Blockid_Connection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.int_type ,
				DefaultValue =  "-1" , 
				ShowDiagramLine=false ,
				Desc = valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__nin__C_DB_BLOCKID__Desc, 
				BindingVar = "c_db_blockid_var", 
				BindingConnectionVar = "C_DB_Blockid_Connection",
				InIndex=4, 
				IsIn=true , 
				Label ="C DB BlockID",
				conection_mem_offset_addr=84,
				var_mem_offset_addr=68,
				ConID=32
		};

		/// <summary>
		/// Integer input backed by the Int32 at record offset 72 (cnt_var), valsel 5 and ConID 33.
		/// Its link slot 86 is the last one, so the record's link bytes end at 88.
		/// </summary>
		public umsrBlockConnection Cnt_Connection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.int_type ,
				DefaultValue =  "0" , 
				ShowDiagramLine=false ,
				Desc = valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__nin__CNT__Desc, 
				BindingVar = "cnt_var", 
				BindingConnectionVar = "Cnt_Connection",
				InIndex=5, 
				IsIn=true , 
				Label ="cnt",
				conection_mem_offset_addr=86,
				var_mem_offset_addr=72,
				ConID=33
		};

		/// <summary>
		/// Output on bit 0 of DigiStateOut (mask 1), with ImpulsOut set. Outputs declare no link
		/// slot offset, and GetBlockDetails writes link bytes only for inputs.
		/// </summary>
		public umsrBlockConnection Start_OutConnection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__dout__START_Desc, 
				BindingVar = "DigiStateOut_Bit0", 
				ImpulsOut=true ,
				BindingConnectionVar = "Start_OutConnection",
				InIndex=0, 
				IsIn=false , 
				Label ="Start",
				var_mem_offset_addr=60,
				ConID=0
		};
		/// <summary>
		/// Inverted partner of Start. Valsel 16 is bit index 0 plus 16, and GetConValue returns the
		/// negated mask-1 bit for it. The same +16 pairing holds for every Not* output, up to 24
		/// for Lock.
		/// </summary>
		public umsrBlockConnection NotStart_Connection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = $"Inverted: {valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__dout__START_Desc}", 
				ShowDiagramLine=false ,
				IsNot=true ,
				BindingVar = "DigiStateOut_Bit16", 
				BindingConnectionVar = "NotStart_OutConnection",
				CanInSet=true ,
				InIndex=16, 
				IsIn=false , 
				Label ="",
				var_mem_offset_addr=60,
				ConID=16
		};

		/// <summary>
		/// Bit 1 of DigiStateOut (mask 2), valsel 1; its inverted partner is valsel 17.
		/// </summary>
		public umsrBlockConnection Prev_DS_OutConnection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__dout__PREV_DS_Desc, 
				ShowDiagramLine=false , 
				BindingVar = "DigiStateOut_Bit1", 
				ImpulsOut=true ,
				BindingConnectionVar = "Prev_DS_OutConnection",
				InIndex=1, 
				IsIn=false , 
				Label ="Prev DS",
				var_mem_offset_addr=60,
				ConID=1
		};
		public umsrBlockConnection NotPrev_DS_Connection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = $"Inverted: {valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__dout__PREV_DS_Desc}", 
				ShowDiagramLine=false ,
				IsNot=true ,
				BindingVar = "DigiStateOut_Bit17", 
				BindingConnectionVar = "NotPrev_DS_OutConnection",
				CanInSet=true ,
				InIndex=17, 
				IsIn=false , 
				Label ="",
				var_mem_offset_addr=60,
				ConID=17
		};

		/// <summary>
		/// Bit 2 (mask 4), valsel 2; its inverted partner is valsel 18.
		/// </summary>
		public umsrBlockConnection Next_DS_OutConnection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__dout__NEXT_DS_Desc, 
				ShowDiagramLine=false , 
				BindingVar = "DigiStateOut_Bit2", 
				ImpulsOut=true ,
				BindingConnectionVar = "Next_DS_OutConnection",
				InIndex=2, 
				IsIn=false , 
				Label ="Next DS",
				var_mem_offset_addr=60,
				ConID=2
		};
		public umsrBlockConnection NotNext_DS_Connection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = $"Inverted: {valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__dout__NEXT_DS_Desc}", 
				ShowDiagramLine=false ,
				IsNot=true ,
				BindingVar = "DigiStateOut_Bit18", 
				BindingConnectionVar = "NotNext_DS_OutConnection",
				CanInSet=true ,
				InIndex=18, 
				IsIn=false , 
				Label ="",
				var_mem_offset_addr=60,
				ConID=18
		};

		/// <summary>
		/// Bit 3 (mask 8), valsel 3; its inverted partner is valsel 19.
		/// </summary>
		public umsrBlockConnection Save_OutConnection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__dout__SAVE_Desc, 
				ShowDiagramLine=false , 
				BindingVar = "DigiStateOut_Bit3", 
				ImpulsOut=true ,
				BindingConnectionVar = "Save_OutConnection",
				InIndex=3, 
				IsIn=false , 
				Label ="Save",
				var_mem_offset_addr=60,
				ConID=3
		};
		public umsrBlockConnection NotSave_Connection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = $"Inverted: {valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__dout__SAVE_Desc}", 
				ShowDiagramLine=false ,
				IsNot=true ,
				BindingVar = "DigiStateOut_Bit19", 
				BindingConnectionVar = "NotSave_OutConnection",
				CanInSet=true ,
				InIndex=19, 
				IsIn=false , 
				Label ="",
				var_mem_offset_addr=60,
				ConID=19
		};

		/// <summary>
		/// Bit 4 (mask 16), valsel 4; its inverted partner is valsel 20.
		/// </summary>
		public umsrBlockConnection Reset_OutConnection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__dout__RESET_Desc, 
				ShowDiagramLine=false , 
				BindingVar = "DigiStateOut_Bit4", 
				ImpulsOut=true ,
				BindingConnectionVar = "Reset_OutConnection",
				InIndex=4, 
				IsIn=false , 
				Label ="Reset",
				var_mem_offset_addr=60,
				ConID=4
		};
		public umsrBlockConnection NotReset_Connection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = $"Inverted: {valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__dout__RESET_Desc}", 
				ShowDiagramLine=false ,
				IsNot=true ,
				BindingVar = "DigiStateOut_Bit20", 
				BindingConnectionVar = "NotReset_OutConnection",
				CanInSet=true ,
				InIndex=20, 
				IsIn=false , 
				Label ="",
				var_mem_offset_addr=60,
				ConID=20
		};

		/// <summary>
		/// Bit 5 (mask 32), valsel 5; its inverted partner is valsel 21.
		/// </summary>
		public umsrBlockConnection Reset_Cnt_OutConnection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__dout__RESET_CNT_Desc, 
				ShowDiagramLine=false , 
				BindingVar = "DigiStateOut_Bit5", 
				ImpulsOut=true ,
				BindingConnectionVar = "Reset_Cnt_OutConnection",
				InIndex=5, 
				IsIn=false , 
				Label ="Reset Cnt",
				var_mem_offset_addr=60,
				ConID=5
		};
		public umsrBlockConnection NotReset_Cnt_Connection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = $"Inverted: {valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__dout__RESET_CNT_Desc}", 
				ShowDiagramLine=false ,
				IsNot=true ,
				BindingVar = "DigiStateOut_Bit21", 
				BindingConnectionVar = "NotReset_Cnt_OutConnection",
				CanInSet=true ,
				InIndex=21, 
				IsIn=false , 
				Label ="",
				var_mem_offset_addr=60,
				ConID=21
		};

		/// <summary>
		/// Bit 6 (mask 64), valsel 6, the last output with ImpulsOut set; its inverted partner is
		/// valsel 22.
		/// </summary>
		public umsrBlockConnection Stop_OutConnection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__dout__STOP_Desc, 
				ShowDiagramLine=false , 
				BindingVar = "DigiStateOut_Bit6", 
				ImpulsOut=true ,
				BindingConnectionVar = "Stop_OutConnection",
				InIndex=6, 
				IsIn=false , 
				Label ="Stop",
				var_mem_offset_addr=60,
				ConID=6
		};
		public umsrBlockConnection NotStop_Connection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = $"Inverted: {valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__dout__STOP_Desc}", 
				ShowDiagramLine=false ,
				IsNot=true ,
				BindingVar = "DigiStateOut_Bit22", 
				BindingConnectionVar = "NotStop_OutConnection",
				CanInSet=true ,
				InIndex=22, 
				IsIn=false , 
				Label ="",
				var_mem_offset_addr=60,
				ConID=22
		};
		/// <summary>
		/// Bit 7 (mask 128), valsel 7. Unlike outputs 0 to 6, this one and Lock carry no ImpulsOut
		/// flag.
		/// </summary>
		public umsrBlockConnection Is_Remote_OutConnection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__dout__IS_REMOTE_Desc, 
				ShowDiagramLine=false , 
				BindingVar = "DigiStateOut_Bit7", 
				BindingConnectionVar = "Is_Remote_OutConnection",
				InIndex=7, 
				IsIn=false , 
				Label ="Is Remote",
				var_mem_offset_addr=60,
				ConID=7
		};
		public umsrBlockConnection NotIs_Remote_Connection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = $"Inverted: {valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__dout__IS_REMOTE_Desc}", 
				ShowDiagramLine=false ,
				IsNot=true ,
				BindingVar = "DigiStateOut_Bit23", 
				BindingConnectionVar = "NotIs_Remote_OutConnection",
				CanInSet=true ,
				InIndex=23, 
				IsIn=false , 
				Label ="",
				var_mem_offset_addr=60,
				ConID=23
		};

		/// <summary>
		/// Bit 8 (mask 256), valsel 8. This is the only output above the low byte of DigiStateOut;
		/// its inverted partner is valsel 24.
		/// </summary>
		public umsrBlockConnection Lock_OutConnection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__dout__LOCK_Desc, 
				ShowDiagramLine=false , 
				BindingVar = "DigiStateOut_Bit8", 
				BindingConnectionVar = "Lock_OutConnection",
				InIndex=8, 
				IsIn=false , 
				Label ="lock",
				var_mem_offset_addr=60,
				ConID=8
		};
		public umsrBlockConnection NotLock_Connection { get; set;} = 
			new umsrBlockConnection { DataType=BlockConnectionDataTyp.dig_type ,
				DefaultValue =  "0" , 
				Desc = $"Inverted: {valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__dout__LOCK_Desc}", 
				ShowDiagramLine=false ,
				IsNot=true ,
				BindingVar = "DigiStateOut_Bit24", 
				BindingConnectionVar = "NotLock_OutConnection",
				CanInSet=true ,
				InIndex=24, 
				IsIn=false , 
				Label ="",
				var_mem_offset_addr=60,
				ConID=24
		};

		/// <summary>
		/// Starts at -1, matching C_DB_Blockid_Connection's default. SetDefaults assigns -1 through
		/// the property, so on a new instance the equal-value check returns early and no device
		/// write is sent.
		/// </summary>
		int _c_db_blockid_var = -1;

		/// <summary>
		/// Record offsets that WriteInValaue uses for the two integers. The property setters use
		/// the literals 68 and 72 instead, so changing these fields does not change where the
		/// setters write.
		/// </summary>
		public int c_db_blockid_var_memaddr=68;
		public int cnt_var_memaddr=72;


		

		#endregion
		#region _init_



		/// <summary>
		/// Builds a block with defaults only; Id is left as the base class sets it.
		/// </summary>
		public umsrBlock_Display_DB_Settings(valleLia.umsrSystem.umsrDevice dev)
		: base(dev)
		{
			SetDefaults();
		}

		/// <summary>
		/// Id is set before SetDefaults. ExtCode is stored only after SetDefaults has already run
		/// InitByExtCode, so InitByExtCode is called again here to apply the new code.
		/// </summary>
		public umsrBlock_Display_DB_Settings(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0)
		: base(dev)
		{
			Id = id; 	
			SetDefaults();
			MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
		}

		/// <summary>
		/// SetDefaults runs before BlockInit, so the input-link reset inside InitConnektionLists
		/// happens first and does not overwrite what BlockInit sets from ba.
		/// </summary>
		public umsrBlock_Display_DB_Settings(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba)
		: base(dev)
		{
			Id = id; 	

			SetDefaults();

			BlockInit(id, ba);

			InitByExtCode();
		}

		/// <summary>
		/// Maps the block-specific status codes 1, 2, 3 and 0x10 to localized strings through the
		/// resource manager and the API culture. Any other code, including 0, goes to the base
		/// mapping.
		/// </summary>
		protected override string GetInitStatusDescription(byte code)
		{
			switch(code)
			{
				case 1:
				return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_display__DB_SETTINGS__Status_DISPLAY_NOT_READY", valleLia.Resources.API_Strings.Culture);
				case 2:
				return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_display__DB_SETTINGS__Status_CONFIG_BLOCK_INVALID", valleLia.Resources.API_Strings.Culture);
				case 3:
				return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_display__DB_SETTINGS__Status_PLATFORM_NOT_SUPPORTED", valleLia.Resources.API_Strings.Culture);
				case 0x10:
				return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_display__DB_SETTINGS__Status_FUNCTION_UNAVAILABLE", valleLia.Resources.API_Strings.Culture);
				default: return base.GetInitStatusDescription(code);
			}
		}
		

		/// <summary>
		/// Resets identity, metadata, input state and both integers, then rebuilds the connection
		/// lists. The integers are set through their properties, so on a later call, with changed
		/// values and a device present, this sends writes to the device.
		/// </summary>
		public override void SetDefaults()
		{
			// DataLength is the live data from record offset 60: 8 state bytes and the two
			// Int32 values (bytes 60..75). The connection bytes follow it.
			DataLength = 16;
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
			BlockName = valleLia.Resources.API_Strings.BFGroup__display__Name;
			BlockLabel = "disp";
			BlockDesc=valleLia.Resources.API_Strings.BFGroup__display__Desc;
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_DB_SETTINGS;

			Name = valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__Name; 
			Desc = valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__Desc; 
			Label = "DB set";
			
			SymbolFile  = "block_image2/display_default2.png";
			SymbolFileOrg  = "block_image2/display_default2.png";


			ValueVataTyp = 0b0000;
			MetaInfo.Format = 3 ;

			MetaInfo.Name = valleLia.Resources.API_Strings.BF_display__DB_SETTINGS__DefaultName;
			MetaInfo.PosX = 0 ;
			MetaInfo.PosY = 0 ;
			MetaInfo.ImgAlt = 0 ;
			MetaInfo.SizeY = 100 ;
			MetaInfo.Unit = "" ;
			MetaInfo.Setting = 0b1111111111111111;
			Param = 0 ;
			// Null-conditional call: if ParamBitField is null, nothing is notified.
			ParamBitField?.AllPropertychanged();
			DigiStateIn = 0;
			DigiStateIn = 0;

			c_db_blockid_var  = -1;
			cnt_var  = 0;
			// Rebuilds the connection arrays and resets every input link. Any links loaded before
			// this call are discarded.
			InitConnektionLists();
			InitByExtCode();
		}


		#endregion
		#region _virt_funcs_

		/// <summary>
		/// Parses the detail bytes from pos and advances pos by 20. The layout is two Int32 values
		/// in BitConverter's platform byte order (8 bytes), then one BlockId byte and one ValSel
		/// byte per input in InConnectionList order (12 bytes); for example, pos 0 ends at 20.
		/// Fields are set directly, so no PropertyChanged is raised and nothing is sent to the
		/// device. ToInt32 throws if fewer than four bytes remain.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{
			 _c_db_blockid_var = BitConverter.ToInt32(ba, pos); 
			pos += 4;
			 _cnt_var = BitConverter.ToInt32(ba, pos); 
			pos += 4;

			// The link bytes follow the integers immediately. Their order must stay identical to
			// GetBlockDetails and to the slot offsets 76 to 86 declared on the connections.
			Visible_Connection.BlockId = ba[pos] ;
			pos += 1;
			Visible_Connection.ValSel = ba[pos] ;
			pos += 1;

			Can_Edit_Connection.BlockId = ba[pos] ;
			pos += 1;
			Can_Edit_Connection.ValSel = ba[pos] ;
			pos += 1;

			Is_Remote_Connection.BlockId = ba[pos] ;
			pos += 1;
			Is_Remote_Connection.ValSel = ba[pos] ;
			pos += 1;

			Do_Lock_Connection.BlockId = ba[pos] ;
			pos += 1;
			Do_Lock_Connection.ValSel = ba[pos] ;
			pos += 1;

			C_DB_Blockid_Connection.BlockId = ba[pos] ;
			pos += 1;
			C_DB_Blockid_Connection.ValSel = ba[pos] ;
			pos += 1;

			Cnt_Connection.BlockId = ba[pos] ;
			pos += 1;
			Cnt_Connection.ValSel = ba[pos] ;
			pos += 1;

		}

		/// <summary>
		/// Reads only the two live integers (8 bytes) and raises PropertyChanged for each one whose
		/// value actually changed. Unlike the setters, it does not write back to the device, so a
		/// refresh from the device is not echoed back to it.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			Int32 val = 0;			val =  BitConverter.ToInt32(ba, pos); 
			pos += 4;
			if (_c_db_blockid_var != val)
			{
				_c_db_blockid_var = val;
				OnPropertyChanged(new PropertyChangedEventArgs("c_db_blockid_var"));
			}
			val =  BitConverter.ToInt32(ba, pos); 
			pos += 4;
			if (_cnt_var != val)
			{
				_cnt_var = val;
				OnPropertyChanged(new PropertyChangedEventArgs("cnt_var"));
			}
		}

		/// <summary>
		/// Mirrors InitBlockDetails. It writes 8 bytes of integers taken from the property getters,
		/// then 12 link bytes, and advances pos by 20. ba needs 20 free bytes from pos, or
		/// BlockCopy or the index write throws.
		/// </summary>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			byte[] bar = BitConverter.GetBytes(c_db_blockid_var);
			System.Buffer.BlockCopy(bar, 0, ba, pos, bar.Length);
			pos += 4;
			 bar = BitConverter.GetBytes(cnt_var);
			System.Buffer.BlockCopy(bar, 0, ba, pos, bar.Length);
			pos += 4;

			ba[pos] = Visible_Connection.BlockId;
			pos += 1;
			ba[pos] = Visible_Connection.ValSel;
			pos += 1;

			ba[pos] = Can_Edit_Connection.BlockId;
			pos += 1;
			ba[pos] = Can_Edit_Connection.ValSel;
			pos += 1;

			ba[pos] = Is_Remote_Connection.BlockId;
			pos += 1;
			ba[pos] = Is_Remote_Connection.ValSel;
			pos += 1;

			ba[pos] = Do_Lock_Connection.BlockId;
			pos += 1;
			ba[pos] = Do_Lock_Connection.ValSel;
			pos += 1;

			ba[pos] = C_DB_Blockid_Connection.BlockId;
			pos += 1;
			ba[pos] = C_DB_Blockid_Connection.ValSel;
			pos += 1;

			ba[pos] = Cnt_Connection.BlockId;
			pos += 1;
			ba[pos] = Cnt_Connection.ValSel;
			pos += 1;

		}

		#region _variables_helper_

		/// <summary>
		/// Bit 0 of DigiStateIn. The setter changes only that bit and raises PropertyChanged only
		/// when the value really changes.
		/// </summary>
		public bool digin_Visible
		{
			
			get
			{
				return (DigiStateIn & (ushort)1) != 0;
			}
			set
			{
				bool val=(DigiStateIn & (ushort)1) != 0;
				if(value!=val)
				{
					if(value)
					DigiStateIn |= (ushort)1;
					else
					DigiStateIn &= unchecked((ushort)~1);
					OnPropertyChanged("digin_Visible");
				}
			}
		}


		/// <summary>
		/// Bit 1 (mask 2); clearing ANDs with 0xFFFD.
		/// </summary>
		public bool digin_Can_Edit
		{
			
			get
			{
				return (DigiStateIn & (ushort)2) != 0;
			}
			set
			{
				bool val=(DigiStateIn & (ushort)2) != 0;
				if(value!=val)
				{
					if(value)
					DigiStateIn |= (ushort)2;
					else
					DigiStateIn &= unchecked((ushort)~2);
					OnPropertyChanged("digin_Can_Edit");
				}
			}
		}


		/// <summary>
		/// Bit 2 (mask 4); clearing ANDs with 0xFFFB.
		/// </summary>
		public bool digin_Is_Remote
		{
			
			get
			{
				return (DigiStateIn & (ushort)4) != 0;
			}
			set
			{
				bool val=(DigiStateIn & (ushort)4) != 0;
				if(value!=val)
				{
					if(value)
					DigiStateIn |= (ushort)4;
					else
					DigiStateIn &= unchecked((ushort)~4);
					OnPropertyChanged("digin_Is_Remote");
				}
			}
		}


		/// <summary>
		/// Bit 3 (mask 8); clearing ANDs with 0xFFF7.
		/// </summary>
		public bool digin_Do_Lock
		{
			
			get
			{
				return (DigiStateIn & (ushort)8) != 0;
			}
			set
			{
				bool val=(DigiStateIn & (ushort)8) != 0;
				if(value!=val)
				{
					if(value)
					DigiStateIn |= (ushort)8;
					else
					DigiStateIn &= unchecked((ushort)~8);
					OnPropertyChanged("digin_Do_Lock");
				}
			}
		}



		/// <summary>
		/// Read-only view of bit 0 of DigiStateOut. GetConValue reports the same bit for valsel 0
		/// and its inverse for valsel 16.
		/// </summary>
		public bool digout_Start
		{
			get
			{
				return (DigiStateOut & 1) != 0;
			}
		}


		public bool digout_Prev_DS
		{
			get
			{
				return (DigiStateOut & 2) != 0;
			}
		}


		public bool digout_Next_DS
		{
			get
			{
				return (DigiStateOut & 4) != 0;
			}
		}


		public bool digout_Save
		{
			get
			{
				return (DigiStateOut & 8) != 0;
			}
		}


		public bool digout_Reset
		{
			get
			{
				return (DigiStateOut & 16) != 0;
			}
		}


		public bool digout_Reset_Cnt
		{
			get
			{
				return (DigiStateOut & 32) != 0;
			}
		}


		public bool digout_Stop
		{
			get
			{
				return (DigiStateOut & 64) != 0;
			}
		}


		public bool digout_Is_Remote
		{
			get
			{
				return (DigiStateOut & 128) != 0;
			}
		}


		/// <summary>
		/// Mask 256 is bit 8, so this reads true only if DigiStateOut holds more than eight bits.
		/// </summary>
		public bool digout_Lock
		{
			get
			{
				return (DigiStateOut & 256) != 0;
			}
		}



		/// <summary>
		/// The setter returns early on an equal value. Otherwise it sends the 4 bytes of the new
		/// value to Id * 200 + 68 (Id 3 gives 668) when Device and its commands exist, then stores
		/// the value and notifies even when there is no device.
		/// </summary>
		public int c_db_blockid_var
        {
            get
            {
				return _c_db_blockid_var;
            }
            set
            {
		 		if (_c_db_blockid_var == value) 
				 return; 
			 if(Device!=null) 
				 { 
				 if(Device.commands!=null) 
					 { 
					 Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 68, 4, BitConverter.GetBytes(value)); 
					  }
                     }
				 _c_db_blockid_var = value; 
				 	OnPropertyChanged(new PropertyChangedEventArgs("c_db_blockid_var"));
			}
        }
		/// <summary>
		/// Same pattern as c_db_blockid_var at Id * 200 + 72; for example, Id 3 gives 672.
		/// </summary>
		public int cnt_var
        {
            get
            {
				return _cnt_var;
            }
            set
            {
		 		if (_cnt_var == value) 
				 return; 
			 if(Device!=null) 
				 { 
				 if(Device.commands!=null) 
					 { 
					 Device.commands.umsr_BlockSetBlockConfig(Id * 200 + 72, 4, BitConverter.GetBytes(value)); 
					  }
                     }
				 _cnt_var = value; 
				 	OnPropertyChanged(new PropertyChangedEventArgs("cnt_var"));
			}
        }
		#endregion _variables_helper_

		/// <summary>
		/// Builds the arrays that the base class exposes. Inputs are in valsel order, and each
		/// plain output is followed by its inverted partner. Every connection gets parentblock =
		/// this, and InternVariableList becomes an empty array.
		/// </summary>
		public void  InitConnektionLists()
		{
			List<umsrBlockConnection> _inConList = new List<umsrBlockConnection>();
			List<umsrBlockConnection> _outConList = new List<umsrBlockConnection>();
			
			List<umsrInternVarDesc> _internVarList = new List<umsrInternVarDesc>();

			// Each input link is reset to BlockId 0xFF and ValSel 0. Calling this after
			// InitBlockDetails would therefore discard the loaded links.
			Visible_Connection.BlockId = 0xFF;
			Visible_Connection.ValSel = 0;
			_inConList.Add(Visible_Connection);

			Can_Edit_Connection.BlockId = 0xFF;
			Can_Edit_Connection.ValSel = 0;
			_inConList.Add(Can_Edit_Connection);

			Is_Remote_Connection.BlockId = 0xFF;
			Is_Remote_Connection.ValSel = 0;
			_inConList.Add(Is_Remote_Connection);

			Do_Lock_Connection.BlockId = 0xFF;
			Do_Lock_Connection.ValSel = 0;
			_inConList.Add(Do_Lock_Connection);

			C_DB_Blockid_Connection.BlockId = 0xFF;
			C_DB_Blockid_Connection.ValSel = 0;
			_inConList.Add(C_DB_Blockid_Connection);

			Cnt_Connection.BlockId = 0xFF;
			Cnt_Connection.ValSel = 0;
			_inConList.Add(Cnt_Connection);

			// Output connections keep whatever BlockId and ValSel they have; only the inputs are
			// reset above.
			_outConList.Add(Start_OutConnection);
			_outConList.Add(NotStart_Connection);
			_outConList.Add(Prev_DS_OutConnection);
			_outConList.Add(NotPrev_DS_Connection);
			_outConList.Add(Next_DS_OutConnection);
			_outConList.Add(NotNext_DS_Connection);
			_outConList.Add(Save_OutConnection);
			_outConList.Add(NotSave_Connection);
			_outConList.Add(Reset_OutConnection);
			_outConList.Add(NotReset_Connection);
			_outConList.Add(Reset_Cnt_OutConnection);
			_outConList.Add(NotReset_Cnt_Connection);
			_outConList.Add(Stop_OutConnection);
			_outConList.Add(NotStop_Connection);
			_outConList.Add(Is_Remote_OutConnection);
			_outConList.Add(NotIs_Remote_Connection);
			_outConList.Add(Lock_OutConnection);
			_outConList.Add(NotLock_Connection);


			// Counts are taken from DataType: 0 numeric outputs, 2 numeric inputs, 18 digital
			// outputs and 4 digital inputs.
			NumericOutConnectionCount=_outConList.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
			NumericInConnectionCout= _inConList.Where(b => (b.DataType != BlockConnectionDataTyp.dig_type)).Count();
			DigitalOutConnectionCount=_outConList.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();
			DigitalInConnectionCount= _inConList.Where(b => (b.DataType == BlockConnectionDataTyp.dig_type)).Count();

			foreach (var conitem  in _inConList) { conitem.parentblock = this; }
			foreach (var conitem  in _outConList) { conitem.parentblock = this; }
			InConnectionList = _inConList.ToArray();
			OutConnectionList = _outConList.ToArray();
			InternVariableList = _internVarList.ToArray();
		}

		#endregion
		#region _connections_in_


//=========
		#region _variables_varsel_ 
		#region _IN_ 




		#endregion
		#endregion

		#region _connections_


//=========
		public override bool GetInConValue(int valsel, ref bool val)
		{
			// For the integer inputs the result is value != 0, so the default c_db_blockid_var of
			// -1 reads as true. An unknown valsel returns false and leaves val unchanged.
			switch(valsel)
			{	
				case 0: val=(DigiStateIn & (ushort)1) != 0;return true;
				case 1: val=(DigiStateIn & (ushort)2) != 0;return true;
				case 2: val=(DigiStateIn & (ushort)4) != 0;return true;
				case 3: val=(DigiStateIn & (ushort)8) != 0;return true;
				case 4: val=c_db_blockid_var!=0;return true;
				case 5: val=cnt_var!=0;return true;
			}
			return false;
		}
//=========
		public override bool GetInConValue(int valsel, ref int val)
		{
			// Digital inputs come back as 0 or 1; the two integers are returned unchanged.
			switch(valsel)
			{	
				case 0: val=(DigiStateIn & (ushort)1) != 0 ? 1:0;return true;
				case 1: val=(DigiStateIn & (ushort)2) != 0 ? 1:0;return true;
				case 2: val=(DigiStateIn & (ushort)4) != 0 ? 1:0;return true;
				case 3: val=(DigiStateIn & (ushort)8) != 0 ? 1:0;return true;
				case 4: val=c_db_blockid_var;return true;
				case 5: val=cnt_var;return true;
			}
			return false;
		}
//=========
		public override bool GetInConValue(int valsel, ref float val)
		{
			// The integers are converted to float, which loses precision above 2^24; for example,
			// 16777217 becomes 16777216.
			switch(valsel)
			{	
				case 0: val=(DigiStateIn & (ushort)1) != 0?1f:0f;return true;
				case 1: val=(DigiStateIn & (ushort)2) != 0?1f:0f;return true;
				case 2: val=(DigiStateIn & (ushort)4) != 0?1f:0f;return true;
				case 3: val=(DigiStateIn & (ushort)8) != 0?1f:0f;return true;
				case 4: val=c_db_blockid_var;return true;
				case 5: val=cnt_var;return true;
			}
			return false;
		}
//=========
		public override double GetInConValue(int valsel)
		{
			// There is no success flag here, so an unknown valsel returns 0, which looks the same
			// as a real zero.
			switch(valsel)
			{	
				case 0: return (DigiStateIn & (ushort)1) != 0?1d:0d;
				case 1: return (DigiStateIn & (ushort)2) != 0?1d:0d;
				case 2: return (DigiStateIn & (ushort)4) != 0?1d:0d;
				case 3: return (DigiStateIn & (ushort)8) != 0?1d:0d;
				case 4: return c_db_blockid_var;
				case 5: return cnt_var;
			}
			return 0;
		}
//=========
		public override void SetInConValue(int valsel, bool val)
		{
			// Digital inputs change only DigiStateIn. The integer inputs become 1 or 0 through
			// their properties, which also write to the device when the value changes.
			switch(valsel)
			{
				case 0:
				{
					if (val) DigiStateIn |= (ushort)1;
					else DigiStateIn &= unchecked((ushort)~1);
					break;
				}
					case 1:
				{
					if (val) DigiStateIn |= (ushort)2;
					else DigiStateIn &= unchecked((ushort)~2);
					break;
				}
					case 2:
				{
					if (val) DigiStateIn |= (ushort)4;
					else DigiStateIn &= unchecked((ushort)~4);
					break;
				}
					case 3:
				{
					if (val) DigiStateIn |= (ushort)8;
					else DigiStateIn &= unchecked((ushort)~8);
					break;
				}
					case 4:
				{
					c_db_blockid_var=val?1:0;
					break; 
				}
					case 5:
				{
					cnt_var=val?1:0;
					break; 
				}
			}
		}
//=========
		public override void SetInConValue(int valsel, int val)
		{
			// Any nonzero int sets the bit; for example, 5 and -1 both set it.
			switch(valsel)
			{
				case 0:
				{
					if (val!=0) DigiStateIn |= (ushort)1;
					else DigiStateIn &= unchecked((ushort)~1);
					break;
				}
					case 1:
				{
					if (val!=0) DigiStateIn |= (ushort)2;
					else DigiStateIn &= unchecked((ushort)~2);
					break;
				}
					case 2:
				{
					if (val!=0) DigiStateIn |= (ushort)4;
					else DigiStateIn &= unchecked((ushort)~4);
					break;
				}
					case 3:
				{
					if (val!=0) DigiStateIn |= (ushort)8;
					else DigiStateIn &= unchecked((ushort)~8);
					break;
				}
					case 4:
				{
					c_db_blockid_var=val;
					break; 
				}
					case 5:
				{
					cnt_var=val;
					break; 
				}
			}
		}
//=========
		public override void SetInConValue(int valsel, float val)
		{
			// The (int) cast truncates toward zero, so 2.9f stores 2 and -0.5f stores 0. For the
			// bits, any nonzero float sets the bit, including 0.1f and NaN, because NaN != 0 is
			// true.
			switch(valsel)
			{
				case 0:
				{
					if (val!=0) DigiStateIn |= (ushort)1;
					else DigiStateIn &= unchecked((ushort)~1);
					break;
				}
					case 1:
				{
					if (val!=0) DigiStateIn |= (ushort)2;
					else DigiStateIn &= unchecked((ushort)~2);
					break;
				}
					case 2:
				{
					if (val!=0) DigiStateIn |= (ushort)4;
					else DigiStateIn &= unchecked((ushort)~4);
					break;
				}
					case 3:
				{
					if (val!=0) DigiStateIn |= (ushort)8;
					else DigiStateIn &= unchecked((ushort)~8);
					break;
				}
					case 4:
				{
					c_db_blockid_var=(int)val;
					break; 
				}
					case 5:
				{
					cnt_var=(int)val;
					break; 
				}
			}
		}
//=========
		public override void WriteInValaue(int valsel)
		{
			// Waits up to 1000 ms for the shared umsrBlock.DataUpdateLock. On timeout the method
			// returns without sending anything and without signalling that it did not send.
			if (Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000))
			{
				try
				{
				byte[] ba=null;
				int offsetaddr=0;

				switch(valsel)
				{
				// Valsel 0 to 3 all send the whole DigiStateIn value, so writing one digital input
				// also writes the current state of the other three.
				case 0:
				
				 ba = BitConverter.GetBytes(DigiStateIn);
				offsetaddr = DigiStateInAddrOffset;
				break;
				case 1:
				
				 ba = BitConverter.GetBytes(DigiStateIn);
				offsetaddr = DigiStateInAddrOffset;
				break;
				case 2:
				
				 ba = BitConverter.GetBytes(DigiStateIn);
				offsetaddr = DigiStateInAddrOffset;
				break;
				case 3:
				
				 ba = BitConverter.GetBytes(DigiStateIn);
				offsetaddr = DigiStateInAddrOffset;
				break;
				case 4:
				
				 // Sends the stored value even if the property setter already sent it when it
				 // changed. The offset comes from the public field, 68 by default.
				 ba = BitConverter.GetBytes(c_db_blockid_var);

				offsetaddr = c_db_blockid_var_memaddr;
				break;
				case 5:
				
				 ba = BitConverter.GetBytes(cnt_var);

				offsetaddr = cnt_var_memaddr;
				break;
				}
				// ba stays null for any valsel outside 0 to 5, so nothing is sent. For example, Id
				// 2 with valsel 5 sends 4 bytes to 400 + 72 = 472.
				if (ba != null) 
				{
				Device.commands.umsr_BlockSetBlockConfig(Id * 200 + (UInt32)offsetaddr, (UInt32)ba.Length, ba); 
				}
				}
				finally
				{
				// Exit runs only on the path where TryEnter succeeded, and the finally block keeps
				// it paired with that enter even if the send throws.
				Monitor.Exit(umsrBlock.DataUpdateLock); 
				}			
			}
		}
		#endregion


//=========
		public override bool GetConValue(int valsel, ref bool val)
		{
			// Valsel n from 0 to 8 tests bit n, n + 16 returns its negation, and 200 reports
			// Status != 0. For example, DigiStateOut = 5 gives true for 0 and 2 and false for 16
			// and 18.
			switch(valsel)
			{	
				case 0: val=(DigiStateOut & 1) != 0; return true	;
				case 16: val=(DigiStateOut & 1) == 0; return true	;
				case 1: val=(DigiStateOut & 2) != 0; return true	;
				case 17: val=(DigiStateOut & 2) == 0; return true	;
				case 2: val=(DigiStateOut & 4) != 0; return true	;
				case 18: val=(DigiStateOut & 4) == 0; return true	;
				case 3: val=(DigiStateOut & 8) != 0; return true	;
				case 19: val=(DigiStateOut & 8) == 0; return true	;
				case 4: val=(DigiStateOut & 16) != 0; return true	;
				case 20: val=(DigiStateOut & 16) == 0; return true	;
				case 5: val=(DigiStateOut & 32) != 0; return true	;
				case 21: val=(DigiStateOut & 32) == 0; return true	;
				case 6: val=(DigiStateOut & 64) != 0; return true	;
				case 22: val=(DigiStateOut & 64) == 0; return true	;
				case 7: val=(DigiStateOut & 128) != 0; return true	;
				case 23: val=(DigiStateOut & 128) == 0; return true	;
				case 8: val=(DigiStateOut & 256) != 0; return true	;
				case 24: val=(DigiStateOut & 256) == 0; return true	;
				// Valsel 200 is not in OutConnectionList but is still answered here and in the
				// other GetConValue overloads.
				case 200: val=(Status !=0); return true	;
			}
			return false;
		}
//=========
		public override bool GetConValue(int valsel, ref int val)
		{
			// Bits come back as 0 or 1, while valsel 200 returns the raw Status value instead of 0
			// or 1.
			switch(valsel)
			{	
				case 0: val=(DigiStateOut & 1) != 0 ?1:0 ; return true	;
				case 16: val=(DigiStateOut & 1) == 0 ?1:0 ; return true	;
				case 1: val=(DigiStateOut & 2) != 0 ?1:0 ; return true	;
				case 17: val=(DigiStateOut & 2) == 0 ?1:0 ; return true	;
				case 2: val=(DigiStateOut & 4) != 0 ?1:0 ; return true	;
				case 18: val=(DigiStateOut & 4) == 0 ?1:0 ; return true	;
				case 3: val=(DigiStateOut & 8) != 0 ?1:0 ; return true	;
				case 19: val=(DigiStateOut & 8) == 0 ?1:0 ; return true	;
				case 4: val=(DigiStateOut & 16) != 0 ?1:0 ; return true	;
				case 20: val=(DigiStateOut & 16) == 0 ?1:0 ; return true	;
				case 5: val=(DigiStateOut & 32) != 0 ?1:0 ; return true	;
				case 21: val=(DigiStateOut & 32) == 0 ?1:0 ; return true	;
				case 6: val=(DigiStateOut & 64) != 0 ?1:0 ; return true	;
				case 22: val=(DigiStateOut & 64) == 0 ?1:0 ; return true	;
				case 7: val=(DigiStateOut & 128) != 0 ?1:0 ; return true	;
				case 23: val=(DigiStateOut & 128) == 0 ?1:0 ; return true	;
				case 8: val=(DigiStateOut & 256) != 0 ?1:0 ; return true	;
				case 24: val=(DigiStateOut & 256) == 0 ?1:0 ; return true	;
				case 200: val=Status ; return true;
			}
			return false;
		}
//=========
		public override bool GetConValue(int valsel, ref float val)
		{
			// The inverted cases are written as bit ? 0 : 1, which gives the same result as the ==
			// 0 tests in the other overloads.
			switch(valsel)
			{	
				case 0: val=(DigiStateOut & 1) != 0 ?1f:0f; return true	;
				case 16: val=(DigiStateOut & 1) != 0? 0f :1f; return true	;
				case 1: val=(DigiStateOut & 2) != 0 ?1f:0f; return true	;
				case 17: val=(DigiStateOut & 2) != 0? 0f :1f; return true	;
				case 2: val=(DigiStateOut & 4) != 0 ?1f:0f; return true	;
				case 18: val=(DigiStateOut & 4) != 0? 0f :1f; return true	;
				case 3: val=(DigiStateOut & 8) != 0 ?1f:0f; return true	;
				case 19: val=(DigiStateOut & 8) != 0? 0f :1f; return true	;
				case 4: val=(DigiStateOut & 16) != 0 ?1f:0f; return true	;
				case 20: val=(DigiStateOut & 16) != 0? 0f :1f; return true	;
				case 5: val=(DigiStateOut & 32) != 0 ?1f:0f; return true	;
				case 21: val=(DigiStateOut & 32) != 0? 0f :1f; return true	;
				case 6: val=(DigiStateOut & 64) != 0 ?1f:0f; return true	;
				case 22: val=(DigiStateOut & 64) != 0? 0f :1f; return true	;
				case 7: val=(DigiStateOut & 128) != 0 ?1f:0f; return true	;
				case 23: val=(DigiStateOut & 128) != 0? 0f :1f; return true	;
				case 8: val=(DigiStateOut & 256) != 0 ?1f:0f; return true	;
				case 24: val=(DigiStateOut & 256) != 0? 0f :1f; return true	;
				case 200: val=Status ; return true;
			}
			return false;
		}
//=========
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			// Every output bit and its inverted partner is digital, and valsel 200 (Status) is an
			// integer. Anything else, including valsel 9 to 15, reports No.
			switch(valsel)
			{
				case 0: return BlockConnectionDataTyp.dig_type;
				case 16 : return BlockConnectionDataTyp.dig_type;
				case 1 : return BlockConnectionDataTyp.dig_type;
				case 17 : return BlockConnectionDataTyp.dig_type;
				case 2 : return BlockConnectionDataTyp.dig_type;
				case 18 : return BlockConnectionDataTyp.dig_type;
				case 3 : return BlockConnectionDataTyp.dig_type;
				case 19 : return BlockConnectionDataTyp.dig_type;
				case 4 : return BlockConnectionDataTyp.dig_type;
				case 20 : return BlockConnectionDataTyp.dig_type;
				case 5 : return BlockConnectionDataTyp.dig_type;
				case 21 : return BlockConnectionDataTyp.dig_type;
				case 6 : return BlockConnectionDataTyp.dig_type;
				case 22 : return BlockConnectionDataTyp.dig_type;
				case 7 : return BlockConnectionDataTyp.dig_type;
				case 23 : return BlockConnectionDataTyp.dig_type;
				case 8 : return BlockConnectionDataTyp.dig_type;
				case 24 : return BlockConnectionDataTyp.dig_type;
				case 200: return BlockConnectionDataTyp.int_type;
			}
			return BlockConnectionDataTyp.No;
		}
//=========
		public override BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			// Matches the input list: valsel 0 to 3 are digital and 4 and 5 are integer,
			// consistent with the counts set in InitConnektionLists.
			switch(valsel)
			{
				case 0:return BlockConnectionDataTyp.dig_type;
				case 1:return BlockConnectionDataTyp.dig_type;
				case 2:return BlockConnectionDataTyp.dig_type;
				case 3:return BlockConnectionDataTyp.dig_type;
				case 4:return BlockConnectionDataTyp.int_type;
				case 5:return BlockConnectionDataTyp.int_type;
			}
			return BlockConnectionDataTyp.No;
		}
		#endregion

	}
}
