/*
 * Describes one monthly-timer function block of a device to the host: three digital inputs
 * (enable, force on, force off), four 32-bit time inputs and five digital outputs, each output
 * also offered in inverted form. Every constructor runs SetDefaults first, which clears the times
 * and rebuilds the connection lists. The block is then either tagged with an extension code or
 * loaded from a byte array. InitBlockDetails and GetBlockDetails share one 30-byte layout: four
 * Int32 times, then a block id and value selector for each of the seven inputs. The time
 * properties and WriteInValaue send values to device memory at Id*200 plus a per-value offset,
 * while digital input bits change only locally until WriteInValaue sends the whole input word.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using valleLia.Resources;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
    /// <summary>
    /// Inputs are addressed by value selectors 0 to 6 and outputs by 0 to 4, their inverted forms
    /// by 16 to 20, and the block status by 200; the connection objects, the switch statements and
    /// the device offsets below must keep these numbers in step.
    /// </summary>
    public class umsrBlock_Zeit_Takt_Und_Alarm_Monthly_Timer : umsrBlock
    {
		#region VARIABLES
		/// <summary>
		/// Backing values of the four time inputs. InitBlockDetails and BlockDataDetailsUpdate
		/// write them directly, bypassing the device write done by the public properties of the
		/// same names.
		/// </summary>
		int _on_t1_var;
		int _off_t1_var;
		int _on_t2_var;
		int _off_t2_var;
		#endregion

		#region DESCRIPTION FUNCTIONS
		/// <summary>
		/// Maps init status code 16 to this block's own "function unavailable" text; every other
		/// code falls through to the base class description.
		/// </summary>
		protected override string GetInitStatusDescription(byte code)
		{
			if(code==16)
			{
				return API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__Status_FUNCTION_UNAVAILABLE;
			}
			return base.GetInitStatusDescription(code);
		}
		#endregion

		#region BLOCKINFO
		#endregion

		#region INBINDINGS

		#region BINDING_in__Enable_Connection
		/// <summary>
		/// The three digital inputs share var_mem_offset_addr 60 and differ only in their bit (Bit0
		/// to Bit2), matching bits 0 to 2 of DigiStateIn used by the digin_ properties and
		/// GetInConValue.
		/// </summary>
		public umsrBlockConnection Enable_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__din__ENABLE_Desc, BindingVar = "DigiStateIn_Bit0", BindingConnectionVar = "Enable_Connection", InIndex = 0, IsIn = true, Label = "enable", conection_mem_offset_addr = 84, var_mem_offset_addr = 60, ConID = 0 };
		/// <summary>
		/// Tells the base class this block has an enable input; its current state is read through
		/// IsEnableInSet.
		/// </summary>
		public override bool HasEnableFunctionIn { get; set; } = true;
		#endregion

		#region BINDING_in_Force_On_Connection
		public umsrBlockConnection Force_On_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__din__FORCE_ON_Desc, BindingVar = "DigiStateIn_Bit1", BindingConnectionVar = "Force_On_Connection", InIndex = 1, IsIn = true, Label = "force on", conection_mem_offset_addr = 86, var_mem_offset_addr = 60, ConID = 1 };
		#endregion

		#region BINDING_in_Force_Off_Connection
		public umsrBlockConnection Force_Off_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__din__FORCE_OFF_Desc, BindingVar = "DigiStateIn_Bit2", BindingConnectionVar = "Force_Off_Connection", InIndex = 2, IsIn = true, Label = "force off", conection_mem_offset_addr = 88, var_mem_offset_addr = 60, ConID = 2 };
		#endregion

		#region BINDING_in_On_T1_Connection
		/// <summary>
		/// The time inputs each have their own 4-byte variable slot (68, 72, 76, 80), the same
		/// offsets held in the DEVICE MEMORY fields and hard-coded in the time property setters.
		/// Their connection offsets continue the two-byte step of the digital inputs, 84 to 96.
		/// </summary>
		public umsrBlockConnection On_T1_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.monthtimetyp, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__nin__ON_T1__Desc, BindingVar = "on_t1_var", BindingConnectionVar = "On_T1_Connection", InIndex = 3, IsIn = true, Label = "On T1", conection_mem_offset_addr = 90, var_mem_offset_addr = 68, ConID = 32 };
		#endregion

		#region BINDING_in_Off_T1_Connection
		public umsrBlockConnection Off_T1_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.monthtimetyp, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__nin__OFF_T1__Desc, BindingVar = "off_t1_var", BindingConnectionVar = "Off_T1_Connection", InIndex = 4, IsIn = true, Label = "Off T1", conection_mem_offset_addr = 92, var_mem_offset_addr = 72, ConID = 33 };
		#endregion

		#region BINDING_in_On_T2_Connection
		public umsrBlockConnection On_T2_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.monthtimetyp, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__nin__ON_T2__Desc, BindingVar = "on_t2_var", BindingConnectionVar = "On_T2_Connection", InIndex = 5, IsIn = true, Label = "On T2", conection_mem_offset_addr = 94, var_mem_offset_addr = 76, ConID = 34 };
		#endregion

		#region BINDING_in_Off_T2_Connection
		public umsrBlockConnection Off_T2_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.monthtimetyp, DefaultValue = "0", ShowDiagramLine = false, Desc = API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__nin__OFF_T2__Desc, BindingVar = "off_t2_var", BindingConnectionVar = "Off_T2_Connection", InIndex = 6, IsIn = true, Label = "Off T2", conection_mem_offset_addr = 96, var_mem_offset_addr = 80, ConID = 35 };
		#endregion

		#endregion
		#region OUTBINDING
		#region BINDING_out_Ison
		/// <summary>
		/// Each output pair reads one DigiStateOut bit: the plain connection uses bit n with ConID
		/// n, and the inverted one (IsNot) uses ConID n+16. GetConValue answers both selectors from
		/// the same bit, so IsOn is valsel 0 and its inverse valsel 16.
		/// </summary>
		public umsrBlockConnection Ison_OutConnection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__dout__ISON_Desc, BindingVar = "DigiStateOut_Bit0", BindingConnectionVar = "Ison_OutConnection", InIndex = 0, IsIn = false, Label = "IsOn", var_mem_offset_addr = 60, ConID = 0 };
		public umsrBlockConnection NotIson_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__dout__ISON_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit16", BindingConnectionVar = "NotIson_OutConnection", CanInSet = true, InIndex = 16, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 16 };
		#endregion

		#region BINDING_out_Isont1
		public umsrBlockConnection Isont1_OutConnection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__dout__ISONT1_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit1", BindingConnectionVar = "Isont1_OutConnection", InIndex = 1, IsIn = false, Label = "IsOnT1", var_mem_offset_addr = 60, ConID = 1 };
		public umsrBlockConnection NotIsont1_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__dout__ISONT1_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit17", BindingConnectionVar = "NotIsont1_OutConnection", CanInSet = true, InIndex = 17, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 17 };
		#endregion

		#region BINDING_out_Isont2
		public umsrBlockConnection Isont2_OutConnection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__dout__ISONT2_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit2", BindingConnectionVar = "Isont2_OutConnection", InIndex = 2, IsIn = false, Label = "IsOnT2", var_mem_offset_addr = 60, ConID = 2 };
		public umsrBlockConnection NotIsont2_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__dout__ISONT2_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit18", BindingConnectionVar = "NotIsont2_OutConnection", CanInSet = true, InIndex = 18, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 18 };
		#endregion

		#region BINDING_out_Isforce
		public umsrBlockConnection Isforce_OutConnection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__dout__ISFORCE_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit3", BindingConnectionVar = "Isforce_OutConnection", InIndex = 3, IsIn = false, Label = "IsForce", var_mem_offset_addr = 60, ConID = 3 };
		public umsrBlockConnection NotIsforce_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__dout__ISFORCE_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit19", BindingConnectionVar = "NotIsforce_OutConnection", CanInSet = true, InIndex = 19, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 19 };
		#endregion

		#region BINDING_out_Isvalid
		public umsrBlockConnection Isvalid_OutConnection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__dout__ISVALID_Desc, ShowDiagramLine = false, BindingVar = "DigiStateOut_Bit4", BindingConnectionVar = "Isvalid_OutConnection", InIndex = 4, IsIn = false, Label = "IsValid", var_mem_offset_addr = 60, ConID = 4 };
		public umsrBlockConnection NotIsvalid_Connection { get; set; } = new umsrBlockConnection {DataType = BlockConnectionDataTyp.dig_type, DefaultValue = "0", Desc = "Inverted: " + API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__dout__ISVALID_Desc, ShowDiagramLine = false, IsNot = true, BindingVar = "DigiStateOut_Bit20", BindingConnectionVar = "NotIsvalid_OutConnection", CanInSet = true, InIndex = 20, IsIn = false, Label = "", var_mem_offset_addr = 60, ConID = 20 };
		#endregion

		#endregion

		#region DEVICE MEMORY Offsets
		/// <summary>
		/// Offsets of the four time values inside this block's device memory window, used by
		/// WriteInValaue. The property setters repeat the same numbers as literals, so a change
		/// here must be made there too.
		/// </summary>
		public int on_t1_var_memaddr = 68;
		public int off_t1_var_memaddr = 72;
		public int on_t2_var_memaddr = 76;
		public int off_t2_var_memaddr = 80;
		#endregion


		/// <summary>
		/// Builds a block with default settings only; no id is set, so device addresses computed
		/// from Id use the base class's default.
		/// </summary>
		public umsrBlock_Zeit_Takt_Und_Alarm_Monthly_Timer(umsrDevice dev) : base(dev)
		{
			SetDefaults();
		}

		/// <summary>
		/// SetDefaults already calls InitByExtCode, but before MetaInfo.ExtCode is set; the second
		/// call after assigning the code applies the requested extension.
		/// </summary>
		public umsrBlock_Zeit_Takt_Und_Alarm_Monthly_Timer(umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
		{
			Id = id;
			SetDefaults();
			MetaInfo.ExtCode = ExtCode;
			InitByExtCode();
		}

		/// <summary>
		/// Rebuilds a block from a byte array read from the device.
		/// </summary>
		public umsrBlock_Zeit_Takt_Und_Alarm_Monthly_Timer(umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			Id = id;
			// SetDefaults must run before BlockInit, because it resets every input connection to
			// BlockId 0xFF and the times to 0; running it afterwards would wipe whatever BlockInit
			// loaded.
			SetDefaults();
			BlockInit(id, ba);
			InitByExtCode();
		}

		#region INIT FUNCTIONS

		/// <summary>
		/// Restores the block's identity, display metadata and input state, then rebuilds the
		/// connection lists. Also called by every constructor.
		/// </summary>
		public override void SetDefaults()
		{
			DataLength = 24;
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_ZEIT_TAKT_UND_ALARM;
			BlockName = API_Strings.BFGroup__zeit_takt_und_alarm__Name;
			BlockLabel = "t";
			BlockDesc = API_Strings.BFGroup__zeit_takt_und_alarm__Desc;
			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ZEIT_TAKT_UND_ALARM_MONTHLY_TIMER;
			Name = API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__Name;
			Desc = API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__Desc;
			Label = "MonthT";
			SymbolFile = "block_image/monthlytimer.png";
			SymbolFileOrg = "block_image/monthlytimer.png";
			ValueVataTyp = 0;

			MetaInfo.Format = 3;
			MetaInfo.Name = API_Strings.BF_zeit_takt_und_alarm__MONTHLY_TIMER__DefaultName;
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Unit = "";
			MetaInfo.Setting = 0xFFFF;

			Param = 0;
			// The null-conditional call only notifies bound views when a parameter bit-field
			// object exists.
			this.ParamBitField?.AllPropertychanged();
			DigiStateIn = 0;
			DigiStateIn = 0;
			// These go through the property setters, which return early when the value is already
			// 0. On a fresh instance nothing is sent, but on a block holding other times each
			// nonzero one is written as 0 to the device when Device and its commands are set.
			on_t1_var = 0;
					off_t1_var = 0;
					on_t2_var = 0;
					off_t2_var = 0;
			// Resets all input links to unconnected, so calling SetDefaults on a loaded block
			// discards its wiring.
			InitConnektionLists();
			InitByExtCode();
		}

		#endregion

		#region BINDING INIT FUNCTIONS AND BINDING DATA IO

		/// <summary>
		/// Reads this block's detail section starting at pos and advances pos past it: 16 bytes for
		/// the four little-endian-on-the-host Int32 times, then 14 bytes of (BlockId, ValSel) pairs
		/// in input order enable, force on, force off, On T1, Off T1, On T2, Off T2. For example
		/// pos 10 ends at 40. The order must match GetBlockDetails exactly.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{
			// Writes the backing fields directly, so loading raises no change notifications and
			// sends nothing back to the device.
			_on_t1_var = BitConverter.ToInt32(ba, pos);
					pos += 4;
					_off_t1_var = BitConverter.ToInt32(ba, pos);
					pos += 4;
					_on_t2_var = BitConverter.ToInt32(ba, pos);
					pos += 4;
					_off_t2_var = BitConverter.ToInt32(ba, pos);
					pos += 4;
			// Each input link takes two bytes: the source block id, then the source's value
			// selector.
			Enable_Connection.BlockId = ba[pos]; pos += 1; Enable_Connection.ValSel = ba[pos]; pos += 1; 
					Force_On_Connection.BlockId = ba[pos]; pos += 1; Force_On_Connection.ValSel = ba[pos]; pos += 1; 
					Force_Off_Connection.BlockId = ba[pos]; pos += 1; Force_Off_Connection.ValSel = ba[pos]; pos += 1; 
					On_T1_Connection.BlockId = ba[pos]; pos += 1; On_T1_Connection.ValSel = ba[pos]; pos += 1; 
					Off_T1_Connection.BlockId = ba[pos]; pos += 1; Off_T1_Connection.ValSel = ba[pos]; pos += 1; 
					On_T2_Connection.BlockId = ba[pos]; pos += 1; On_T2_Connection.ValSel = ba[pos]; pos += 1; 
					Off_T2_Connection.BlockId = ba[pos]; pos += 1; Off_T2_Connection.ValSel = ba[pos]; pos += 1;
		}

		/// <summary>
		/// Refreshes only the four time values from a periodic data read, consuming 16 bytes; the
		/// connection bytes are not part of this update.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			int val = 0;
			val = BitConverter.ToInt32(ba, pos);
					pos += 4;
					// Notification is raised only when the value differs, and the device is not
					// written back because the backing field is set directly.
					if (_on_t1_var != val) { _on_t1_var = val; OnPropertyChanged(new PropertyChangedEventArgs(nameof(on_t1_var))); }
					val = BitConverter.ToInt32(ba, pos);
					pos += 4;
					if (_off_t1_var != val) { _off_t1_var = val; OnPropertyChanged(new PropertyChangedEventArgs(nameof(off_t1_var))); }
					val = BitConverter.ToInt32(ba, pos);
					pos += 4;
					if (_on_t2_var != val) { _on_t2_var = val; OnPropertyChanged(new PropertyChangedEventArgs(nameof(on_t2_var))); }
					val = BitConverter.ToInt32(ba, pos);
					pos += 4;
					if (_off_t2_var != val) { _off_t2_var = val; OnPropertyChanged(new PropertyChangedEventArgs(nameof(off_t2_var))); }
		}

		/// <summary>
		/// Serializes the block in the same 30-byte layout InitBlockDetails reads; ba must have
		/// room from pos for all 30 bytes or BlockCopy and the indexer throw.
		/// </summary>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			// BitConverter.GetBytes uses the host byte order, the same order ToInt32 expects when
			// reading.
			var val = BitConverter.GetBytes(on_t1_var);
					Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
					val = BitConverter.GetBytes(off_t1_var);
					Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
					val = BitConverter.GetBytes(on_t2_var);
					Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
					val = BitConverter.GetBytes(off_t2_var);
					Buffer.BlockCopy(val, 0, ba, pos, val.Length); pos += 4;
			// Writes the source block id and value selector of each input, in the same input order
			// as InitBlockDetails.
			ba[pos] = Enable_Connection.BlockId; pos += 1; ba[pos] = Enable_Connection.ValSel; pos += 1;
			ba[pos] = Force_On_Connection.BlockId; pos += 1; ba[pos] = Force_On_Connection.ValSel; pos += 1;
			ba[pos] = Force_Off_Connection.BlockId; pos += 1; ba[pos] = Force_Off_Connection.ValSel; pos += 1;
			ba[pos] = On_T1_Connection.BlockId; pos += 1; ba[pos] = On_T1_Connection.ValSel; pos += 1;
			ba[pos] = Off_T1_Connection.BlockId; pos += 1; ba[pos] = Off_T1_Connection.ValSel; pos += 1;
			ba[pos] = On_T2_Connection.BlockId; pos += 1; ba[pos] = On_T2_Connection.ValSel; pos += 1;
			ba[pos] = Off_T2_Connection.BlockId; pos += 1; ba[pos] = Off_T2_Connection.ValSel; pos += 1;
		}

		#endregion
		#region INPUTS
		#region inputs_access_properties


		/// <summary>
		/// Bit 0 of DigiStateIn; the setter changes only the local word and raises a notification
		/// only when the bit actually flips.
		/// </summary>
		public bool digin_Enable
		{
			get { return (this.DigiStateIn & (1 << 0)) != 0; }
			set
			{
			    bool v = ((this.DigiStateIn & (1 << 0)) != 0);
			    // Clearing uses a 16-bit mask: ~(1 << 0) is -2, which cast to UInt16 gives 0xFFFE,
			    // so the AND clears bit 0 and keeps bits 1 to 15.
			    if (value != v) { if (value) this.DigiStateIn |= unchecked((1 << 0)); else this.DigiStateIn &= unchecked((UInt16)~(1 << 0)); OnPropertyChanged("digin_Enable");}
			}
		}

		/// <summary>
		/// Reports the enable input from DigiStateIn_Bit0; the empty setter makes assignments have
		/// no effect.
		/// </summary>
		public override bool IsEnableInSet
		{
		    get { return DigiStateIn_Bit0 != 0; }
		    set {}
		}

		/// <summary>
		/// Bit 1 of DigiStateIn, handled like digin_Enable.
		/// </summary>
		public bool digin_Force_On
		{
			get { return (this.DigiStateIn & (1 << 1)) != 0; }
			set
			{
			    bool v = ((this.DigiStateIn & (1 << 1)) != 0);
			    if (value != v) { if (value) this.DigiStateIn |= unchecked((1 << 1)); else this.DigiStateIn &= unchecked((UInt16)~(1 << 1)); OnPropertyChanged("digin_Force_On");}
			}
		}

		/// <summary>
		/// Bit 2 of DigiStateIn, handled like digin_Enable.
		/// </summary>
		public bool digin_Force_Off
		{
			get { return (this.DigiStateIn & (1 << 2)) != 0; }
			set
			{
			    bool v = ((this.DigiStateIn & (1 << 2)) != 0);
			    if (value != v) { if (value) this.DigiStateIn |= unchecked((1 << 2)); else this.DigiStateIn &= unchecked((UInt16)~(1 << 2)); OnPropertyChanged("digin_Force_Off");}
			}
		}

		#endregion effective_inputs

		#region outputs_access_properties
		#endregion effective_outputs

		#endregion

		#region PARAMETERS

		#endregion

		#region DIGI FIELDS

		#region DIGI IN

		#endregion

		#region DIGI OUT
		/// <summary>
		/// The output properties are read-only views of DigiStateOut bits 0 to 4; this class only
		/// reads the output word.
		/// </summary>
		public bool digout_Ison 
		{
			get { return (this.DigiStateOut & (1 << 0)) != 0; }
		}

		public bool digout_Isont1 
		{
			get { return (this.DigiStateOut & (1 << 1)) != 0; }
		}

		public bool digout_Isont2 
		{
			get { return (this.DigiStateOut & (1 << 2)) != 0; }
		}

		public bool digout_Isforce 
		{
			get { return (this.DigiStateOut & (1 << 3)) != 0; }
		}

		public bool digout_Isvalid 
		{
			get { return (this.DigiStateOut & (1 << 4)) != 0; }
		}
		#endregion

		#endregion

		#region VARIABLES
		/// <summary>
		/// Setting a time value writes 4 bytes to device address Id*200 + 68 (for Id 3 that is 668)
		/// before updating the local field. Without a device or command object only the local value
		/// changes. An unchanged value sends nothing and raises no notification.
		/// </summary>
		public int on_t1_var
		{
			get { return _on_t1_var; }
			set
			{
				if (_on_t1_var == value) return;
				if (Device != null && Device.commands != null)
					Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 68), 4, BitConverter.GetBytes(value));
				_on_t1_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(on_t1_var)));
			}
		}

		/// <summary>
		/// Same pattern as on_t1_var, at device offset 72.
		/// </summary>
		public int off_t1_var
		{
			get { return _off_t1_var; }
			set
			{
				if (_off_t1_var == value) return;
				if (Device != null && Device.commands != null)
					Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 72), 4, BitConverter.GetBytes(value));
				_off_t1_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(off_t1_var)));
			}
		}

		/// <summary>
		/// Same pattern as on_t1_var, at device offset 76.
		/// </summary>
		public int on_t2_var
		{
			get { return _on_t2_var; }
			set
			{
				if (_on_t2_var == value) return;
				if (Device != null && Device.commands != null)
					Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 76), 4, BitConverter.GetBytes(value));
				_on_t2_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(on_t2_var)));
			}
		}

		/// <summary>
		/// Same pattern as on_t1_var, at device offset 80.
		/// </summary>
		public int off_t2_var
		{
			get { return _off_t2_var; }
			set
			{
				if (_off_t2_var == value) return;
				if (Device != null && Device.commands != null)
					Device.commands.umsr_BlockSetBlockConfig((uint)((Id * 200) + 80), 4, BitConverter.GetBytes(value));
				_off_t2_var = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(off_t2_var)));
			}
		}

		#endregion

		#region DeviceDataUpdate
		#endregion

		#region CONNECTIONS
		/// <summary>
		/// Builds the input, output and internal variable arrays used by the base class, and
		/// derives the connection counts from the connection data types. With the connections above
		/// this gives 3 digital and 4 numeric inputs, and 10 digital and no numeric outputs.
		/// </summary>
		public void InitConnektionLists()
		{
			List<umsrBlockConnection> inconl = new List<umsrBlockConnection>();
			List<umsrBlockConnection> outconl = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> hvl =new List<umsrInternVarDesc>();
			// BlockId 0xFF with ValSel 0 marks an input as not linked to another block.
			Enable_Connection.BlockId = 0xff;
			Enable_Connection.ValSel = 0;
			inconl.Add(Enable_Connection);
			Force_On_Connection.BlockId = 0xff;
			Force_On_Connection.ValSel = 0;
			inconl.Add(Force_On_Connection);
			Force_Off_Connection.BlockId = 0xff;
			Force_Off_Connection.ValSel = 0;
			inconl.Add(Force_Off_Connection);
			On_T1_Connection.BlockId = 0xff;
			On_T1_Connection.ValSel = 0;
			inconl.Add(On_T1_Connection);
			Off_T1_Connection.BlockId = 0xff;
			Off_T1_Connection.ValSel = 0;
			inconl.Add(Off_T1_Connection);
			On_T2_Connection.BlockId = 0xff;
			On_T2_Connection.ValSel = 0;
			inconl.Add(On_T2_Connection);
			Off_T2_Connection.BlockId = 0xff;
			Off_T2_Connection.ValSel = 0;
			inconl.Add(Off_T2_Connection);
			outconl.Add(Ison_OutConnection);
			outconl.Add(NotIson_Connection);
			outconl.Add(Isont1_OutConnection);
			outconl.Add(NotIsont1_Connection);
			outconl.Add(Isont2_OutConnection);
			outconl.Add(NotIsont2_Connection);
			outconl.Add(Isforce_OutConnection);
			outconl.Add(NotIsforce_Connection);
			outconl.Add(Isvalid_OutConnection);
			outconl.Add(NotIsvalid_Connection);
			// Counts are taken by type rather than fixed, so any time input counts as numeric
			// because monthtimetyp is not dig_type.
			NumericOutConnectionCount = outconl.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			NumericInConnectionCout = inconl.Where(b => b.DataType != BlockConnectionDataTyp.dig_type).Count();
			DigitalOutConnectionCount = outconl.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			DigitalInConnectionCount = inconl.Where(b => b.DataType == BlockConnectionDataTyp.dig_type).Count();
			// Each connection gets a back-reference to this block.
			foreach (var b in inconl) b.parentblock = this;
			foreach (var b in outconl) b.parentblock = this;
			this.InConnectionList = inconl.ToArray();
			this.OutConnectionList = outconl.ToArray();
			// This block has no internal variables, so the array is empty.
			this.InternVariableList = hvl.ToArray();
		}

		#region GET IN CONNECTION VALUES
		/// <summary>
		/// Reads an input as a bool: selectors 0 to 2 test DigiStateIn bits 0 to 2, and 3 to 6 are
		/// true when the time value is nonzero. An unknown selector returns false and leaves val
		/// unchanged.
		/// </summary>
		public override bool GetInConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				case 0:
					val = (DigiStateIn & 1) != 0;
					return true;
				case 1:
					val = (DigiStateIn & 2) != 0;
					return true;
				case 2:
					val = (DigiStateIn & 4) != 0;
					return true;
				case 3:
					val = on_t1_var != 0;
					return true;
				case 4:
					val = off_t1_var != 0;
					return true;
				case 5:
					val = on_t2_var != 0;
					return true;
				case 6:
					val = off_t2_var != 0;
					return true;

			}
			return false;
		}

		/// <summary>
		/// Digital inputs read as 1 or 0 and time inputs as their raw Int32; an unknown selector
		/// returns false with val unchanged.
		/// </summary>
		public override bool GetInConValue(int valsel, ref Int32 val)
		{
			switch (valsel)
			{
				case 0:
					val = (DigiStateIn & 1) != 0 ? 1 : 0;
					return true;
				case 1:
					val = (DigiStateIn & 2) != 0 ? 1 : 0;
					return true;
				case 2:
					val = (DigiStateIn & 4) != 0 ? 1 : 0;
					return true;
				case 3:
					val = on_t1_var;
					return true;
				case 4:
					val = off_t1_var;
					return true;
				case 5:
					val = on_t2_var;
					return true;
				case 6:
					val = off_t2_var;
					return true;

			}
			return false;
		}

		/// <summary>
		/// Time values are converted to float, which is exact only up to 2^24 (16777216); larger
		/// magnitudes may be rounded.
		/// </summary>
		public override bool GetInConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 0:
					val = (DigiStateIn & 1) != 0 ? 1.0f : 0.0f;
					return true;
				case 1:
					val = (DigiStateIn & 2) != 0 ? 1.0f : 0.0f;
					return true;
				case 2:
					val = (DigiStateIn & 4) != 0 ? 1.0f : 0.0f;
					return true;
				case 3:
					val = on_t1_var;
					return true;
				case 4:
					val = off_t1_var;
					return true;
				case 5:
					val = on_t2_var;
					return true;
				case 6:
					val = off_t2_var;
					return true;

			}
			return false;
		}

		/// <summary>
		/// Unlike the overloads above, an unknown selector returns 0, which cannot be told apart
		/// from a real zero input.
		/// </summary>
		public override double GetInConValue(int valsel)
		{
			switch (valsel)
			{
				case 0:
					return (DigiStateIn & 1) != 0 ? 1d : 0d;
				case 1:
					return (DigiStateIn & 2) != 0 ? 1d : 0d;
				case 2:
					return (DigiStateIn & 4) != 0 ? 1d : 0d;
				case 3:
					return (Double)on_t1_var;
				case 4:
					return (Double)off_t1_var;
				case 5:
					return (Double)on_t2_var;
				case 6:
					return (Double)off_t2_var;

			}
			return 0;
		}

		/// <summary>
		/// Digital selectors only change the local DigiStateIn bit and send nothing; time selectors
		/// go through the property setters, which write to the device, with true stored as 1 and
		/// false as 0.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
		{
			switch (valsel)
			{
				case 0:
					if (val) DigiStateIn |= (1 << 0); else DigiStateIn &= unchecked((UInt16)~(1 << 0));
					break;
				case 1:
					if (val) DigiStateIn |= (1 << 1); else DigiStateIn &= unchecked((UInt16)~(1 << 1));
					break;
				case 2:
					if (val) DigiStateIn |= (1 << 2); else DigiStateIn &= unchecked((UInt16)~(1 << 2));
					break;
				case 3:
					on_t1_var = val == true ? 1 : 0;
					break;
				case 4:
					off_t1_var = val == true ? 1 : 0;
					break;
				case 5:
					on_t2_var = val == true ? 1 : 0;
					break;
				case 6:
					off_t2_var = val == true ? 1 : 0;
					break;

			}
		}

		/// <summary>
		/// Any nonzero Int32 sets a digital bit and 0 clears it; time values are stored as given.
		/// Unknown selectors are ignored.
		/// </summary>
		public override void SetInConValue(int valsel, Int32 val)
		{
			switch (valsel)
			{
				case 0:
					if (val != 0) DigiStateIn |= (1 << 0); else DigiStateIn &= unchecked((UInt16)~(1 << 0));
					break;
				case 1:
					if (val != 0) DigiStateIn |= (1 << 1); else DigiStateIn &= unchecked((UInt16)~(1 << 1));
					break;
				case 2:
					if (val != 0) DigiStateIn |= (1 << 2); else DigiStateIn &= unchecked((UInt16)~(1 << 2));
					break;
				case 3:
					on_t1_var = val;
					break;
				case 4:
					off_t1_var = val;
					break;
				case 5:
					on_t2_var = val;
					break;
				case 6:
					off_t2_var = val;
					break;

			}
		}

		/// <summary>
		/// Any nonzero float sets a digital bit. Time values are cast to Int32, which truncates
		/// toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
		/// </summary>
		public override void SetInConValue(int valsel, float val)
		{
			switch (valsel)
			{
				case 0:
					if (val != 0) DigiStateIn |= (1 << 0); else DigiStateIn &= unchecked((UInt16)~(1 << 0));
					break;
				case 1:
					if (val != 0) DigiStateIn |= (1 << 1); else DigiStateIn &= unchecked((UInt16)~(1 << 1));
					break;
				case 2:
					if (val != 0) DigiStateIn |= (1 << 2); else DigiStateIn &= unchecked((UInt16)~(1 << 2));
					break;
				case 3:
					on_t1_var = (Int32)val;
					break;
				case 4:
					off_t1_var = (Int32)val;
					break;
				case 5:
					on_t2_var = (Int32)val;
					break;
				case 6:
					off_t2_var = (Int32)val;
					break;

			}
		}
		#endregion

		#region INCONNECTION SET BY BLOCK INPUT BINDING FUNCTION
		/// <summary>
		/// Sends one input's current value to the device. Selectors 0 to 2 all send the whole
		/// DigiStateIn word, so pending changes to the other digital bits are written too.
		/// Selectors 3 to 6 send the 4-byte time at its offset, for example Id 2 and valsel 5 go to
		/// 2*200 + 76 = 476.
		/// </summary>
		public override void WriteInValaue(int valsel)
		{
			// Waits up to one second for the shared data lock and returns without writing if it
			// cannot be taken.
			if (!System.Threading.Monitor.TryEnter(umsrBlock.DataUpdateLock, 1000)) return;
			try
			{
				byte[] ba = null;
				int adr = 0;
				switch (valsel)
				{
					case 0:
						ba = BitConverter.GetBytes(DigiStateIn); adr = DigiStateInAddrOffset;
						break;
					case 1:
						ba = BitConverter.GetBytes(DigiStateIn); adr = DigiStateInAddrOffset;
						break;
					case 2:
						ba = BitConverter.GetBytes(DigiStateIn); adr = DigiStateInAddrOffset;
						break;
					case 3:
						ba = BitConverter.GetBytes(on_t1_var); adr = on_t1_var_memaddr;
						break;
					case 4:
						ba = BitConverter.GetBytes(off_t1_var); adr = off_t1_var_memaddr;
						break;
					case 5:
						ba = BitConverter.GetBytes(on_t2_var); adr = on_t2_var_memaddr;
						break;
					case 6:
						ba = BitConverter.GetBytes(off_t2_var); adr = off_t2_var_memaddr;
						break;

				}
				// An unknown selector leaves ba null, so nothing is sent.
				if (ba != null) Device.commands.umsr_BlockSetBlockConfig((uint)((this.Id * 200) + adr), (UInt32)ba.Length, ba);
			}
			finally
			{
				// Released in finally so an exception from the device call cannot leave the shared
				// lock held.
				System.Threading.Monitor.Exit(umsrBlock.DataUpdateLock);
			}
		}
		#endregion

		#region GET OUT CONNECTION VALUES
		/// <summary>
		/// Reads an output as bool: selectors 0 to 4 test DigiStateOut bits 0 to 4 (masks 1, 2, 4,
		/// 8, 16), and 16 to 20 return the inverse of the same bits. Selector 200 is true when
		/// Status is nonzero; anything else returns false.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				case 0:
					val = (DigiStateOut & 1) != 0;
					return true;
				case 16:
					val = (DigiStateOut & 1) == 0;
					return true;
				case 1:
					val = (DigiStateOut & 2) != 0;
					return true;
				case 17:
					val = (DigiStateOut & 2) == 0;
					return true;
				case 2:
					val = (DigiStateOut & 4) != 0;
					return true;
				case 18:
					val = (DigiStateOut & 4) == 0;
					return true;
				case 3:
					val = (DigiStateOut & 8) != 0;
					return true;
				case 19:
					val = (DigiStateOut & 8) == 0;
					return true;
				case 4:
					val = (DigiStateOut & 16) != 0;
					return true;
				case 20:
					val = (DigiStateOut & 16) == 0;
					return true;
			}
			if (valsel == 200) { val = Status != 0; return true; }
			return false;
		}

		/// <summary>
		/// Outputs read as 1 or 0, inverted for 16 to 20; selector 200 returns the raw Status
		/// value.
		/// </summary>
		public override bool GetConValue(int valsel, ref Int32 val)
		{
			switch (valsel)
			{
				case 0:
					val = (DigiStateOut & 1) != 0 ? 1 : 0;
					return true;
				case 16:
					val = (DigiStateOut & 1) == 0 ? 1 : 0;
					return true;
				case 1:
					val = (DigiStateOut & 2) != 0 ? 1 : 0;
					return true;
				case 17:
					val = (DigiStateOut & 2) == 0 ? 1 : 0;
					return true;
				case 2:
					val = (DigiStateOut & 4) != 0 ? 1 : 0;
					return true;
				case 18:
					val = (DigiStateOut & 4) == 0 ? 1 : 0;
					return true;
				case 3:
					val = (DigiStateOut & 8) != 0 ? 1 : 0;
					return true;
				case 19:
					val = (DigiStateOut & 8) == 0 ? 1 : 0;
					return true;
				case 4:
					val = (DigiStateOut & 16) != 0 ? 1 : 0;
					return true;
				case 20:
					val = (DigiStateOut & 16) == 0 ? 1 : 0;
					return true;
			}
			if (valsel == 200) { val = Status; return true; }
			return false;
		}

		/// <summary>
		/// Same mapping as the Int32 overload, with outputs as 1.0 or 0.0 and Status converted to
		/// float for selector 200.
		/// </summary>
		public override bool GetConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 0:
					val = (DigiStateOut & 1) != 0 ? 1.0f : 0.0f;
					return true;
				case 16:
					val = (DigiStateOut & 1) != 0 ? 0.0f : 1.0f;
					return true;
				case 1:
					val = (DigiStateOut & 2) != 0 ? 1.0f : 0.0f;
					return true;
				case 17:
					val = (DigiStateOut & 2) != 0 ? 0.0f : 1.0f;
					return true;
				case 2:
					val = (DigiStateOut & 4) != 0 ? 1.0f : 0.0f;
					return true;
				case 18:
					val = (DigiStateOut & 4) != 0 ? 0.0f : 1.0f;
					return true;
				case 3:
					val = (DigiStateOut & 8) != 0 ? 1.0f : 0.0f;
					return true;
				case 19:
					val = (DigiStateOut & 8) != 0 ? 0.0f : 1.0f;
					return true;
				case 4:
					val = (DigiStateOut & 16) != 0 ? 1.0f : 0.0f;
					return true;
				case 20:
					val = (DigiStateOut & 16) != 0 ? 0.0f : 1.0f;
					return true;
			}
			if (valsel == 200) { val = Status; return true; }
			return false;
		}
		#endregion
		#region GET IN\OUT CONNECTION STOAGE TYP

		/// <summary>
		/// All output selectors are digital; only the status selector 200 is an integer, and
		/// unknown selectors report No.
		/// </summary>
		public override BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			switch (valsel)
			{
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
			}
			if (valsel == 200) return BlockConnectionDataTyp.int_type;
			return BlockConnectionDataTyp.No;
		}

		/// <summary>
		/// Selectors 0 to 2 are digital and 3 to 6 are month-time values, matching the DataType of
		/// the input connections; unknown selectors report No.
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
					return BlockConnectionDataTyp.monthtimetyp;
				case 4:
					return BlockConnectionDataTyp.monthtimetyp;
				case 5:
					return BlockConnectionDataTyp.monthtimetyp;
				case 6:
					return BlockConnectionDataTyp.monthtimetyp;
			}
			return BlockConnectionDataTyp.No;
		}

		#endregion

		#endregion

		#region GET MESSURE STRING

		#endregion
	}
}
