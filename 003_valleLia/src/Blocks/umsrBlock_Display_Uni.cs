/*
 * Keeps the host-side copy of one block that has ten numeric inputs, ten numeric outputs, seven
 * digital inputs, seven digital outputs, a 10-byte text setting and seventeen input source slots,
 * and mirrors them to the device's memory. InitBlockDetails reads a saved block and
 * GetBlockDetails writes it back, both in one fixed byte order. BlockDataDetailsUpdate applies
 * live value snapshots and raises change events only for values that differ. Each numeric property
 * decodes its raw 32-bit word through UniValue32, using one flag bit of ValueVataTyp. When a
 * device is attached, each numeric setter writes the new word at Id * 200 plus a fixed offset. The
 * connection descriptors and the valsel switch methods share one numbering, so the methods that
 * read or set pins must use the InIndex and ConID values declared here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using valleLia.Resources;
using valleLia.Tools;

namespace valleLia.Blocks
{
	/// <summary>
	/// Raw values live in the private uint fields and are shown to callers only through the public
	/// double properties. Those properties encode and decode on every access. When Device and its
	/// commands exist, a property setter writes the new raw word to the device before it stores it
	/// locally.
	/// </summary>
	public class umsrBlock_Display_Uni : umsrBlock
	{


		#region Display_Uni variable declerations

		/// <summary>
		/// _in1_var to _in10_var and _out1_var to _out10_var hold raw 32-bit words as they are
		/// stored on the device. They are read and written with BitConverter, so their byte order
		/// follows the host's endianness.
		/// </summary>
		uint _in1_var;

		uint _in2_var;

		uint _in3_var;

		uint _in4_var;

		uint _in5_var;

		uint _in6_var;

		uint _in7_var;

		uint _in8_var;

		uint _in9_var;

		uint _in10_var;

		/// <summary>
		/// The output words are filled from device data by InitBlockDetails and
		/// BlockDataDetailsUpdate. Their public properties still have setters that can write back
		/// to the device.
		/// </summary>
		uint _out1_var;

		uint _out2_var;

		uint _out3_var;

		uint _out4_var;

		uint _out5_var;

		uint _out6_var;

		uint _out7_var;

		uint _out8_var;

		uint _out9_var;

		uint _out10_var;

		/// <summary>
		/// These are the offsets of each value after the block's base address Id * 200, so for Id 3
		/// in1 sits at 600 + 68 = 668. The property setters repeat these numbers as literals, while
		/// WriteInValaue reads these fields, so a change here must be made in both places.
		/// </summary>
		public int in1_var_memaddr = 68;

		public int in2_var_memaddr = 72;

		public int in3_var_memaddr = 76;

		public int in4_var_memaddr = 80;

		public int in5_var_memaddr = 84;

		public int in6_var_memaddr = 88;

		public int in7_var_memaddr = 92;

		public int in8_var_memaddr = 96;

		public int in9_var_memaddr = 100;

		public int in10_var_memaddr = 104;

		/// <summary>
		/// The outputs continue in 4-byte steps from 108. out10 at 144 ends at 147, just before the
		/// 10-byte text at 148, which in turn ends just below the first connection byte at 158.
		/// </summary>
		public int out1_var_memaddr = 108;

		public int out2_var_memaddr = 112;

		public int out3_var_memaddr = 116;

		public int out4_var_memaddr = 120;

		public int out5_var_memaddr = 124;

		public int out6_var_memaddr = 128;

		public int out7_var_memaddr = 132;

		public int out8_var_memaddr = 136;

		public int out9_var_memaddr = 140;

		public int out10_var_memaddr = 144;

		/// <summary>
		/// This is the backing field of datablock_var. It starts equal to the default that
		/// SetDefaults assigns, so the first SetDefaults call finds no change and sends nothing to
		/// the device.
		/// </summary>
		string _datablock_var = "DataBlock";

		/// <summary>
		/// This is the offset of the 10-byte text slot. The datablock_var setter uses the literal
		/// 148 instead of reading this field.
		/// </summary>
		public int datablock_var_memaddr = 148;

		#endregion



		#region Display_Uni Init functions

		/// <summary>
		/// This constructor takes no id and no saved data. Id keeps whatever the base constructor
		/// left, and SetDefaults builds the connection lists and default values.
		/// </summary>
		public umsrBlock_Display_Uni(valleLia.umsrSystem.umsrDevice dev) : base(dev)
		{
			SetDefaults();
		}

		//Init for "Save as new Instace"
		public umsrBlock_Display_Uni(valleLia.umsrSystem.umsrDevice dev, byte id, int ExtCode = 0) : base(dev)
		{
			// Id is assigned before SetDefaults because the property setters called there compute
			// device addresses as Id * 200 plus an offset.
			Id = id;

			SetDefaults();

			// ExtCode is stored after SetDefaults, whose own InitByExtCode call saw the earlier
			// value. InitByExtCode therefore runs again here with the requested code.
			MetaInfo.ExtCode = ExtCode;

			InitByExtCode();
		}

		//init for load saved data
		public umsrBlock_Display_Uni(valleLia.umsrSystem.umsrDevice dev, byte id, byte[] ba) : base(dev)
		{
			Id = id;

			SetDefaults();

			// SetDefaults runs first, so every field and every connection list exists before
			// BlockInit receives ba. InitByExtCode is then repeated on the resulting state.
			BlockInit(id, ba);

			InitByExtCode();
		}

		/// <summary>
		/// Resets identity, display metadata and all values to their defaults, then rebuilds the
		/// connection arrays. Every constructor calls it. Numeric values are assigned through the
		/// public properties, so with an attached device any value whose encoding differs from the
		/// stored raw word is written to the device.
		/// </summary>
		public override void SetDefaults()
		{

			DataLength = 98;
			BlockCode = UMSR_BLOCKCODE.UMSR_BLOCKCODE_DISPLAY;
			BlockName = valleLia.Resources.API_Strings.BFGroup__display__Name;
			BlockLabel = "disp";
			BlockDesc = valleLia.Resources.API_Strings.BFGroup__display__Desc;


			FunctionCode = UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_DISPLAY_UNI;
			Name = valleLia.Resources.API_Strings.BF_display__UNI__Name;
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__Desc;
			Label = "uni";

			SymbolFile = "block_image/display_uni.png";
			SymbolFileOrg = "block_image/display_uni.png";

			// ValueVataTyp 0 clears every per-value flag bit, so all twenty numeric properties
			// decode with their flag false until it changes.
			ValueVataTyp = 0;


			HasExtendedSettings = true;

			MetaInfo.Format = 3;
			MetaInfo.Name = valleLia.Resources.API_Strings.BF_display__UNI__DefaultName;
			MetaInfo.PosX = 0;
			MetaInfo.PosY = 0;
			MetaInfo.ImgAlt = 0;
			MetaInfo.SizeY = 100;
			MetaInfo.Unit = "";

			MetaInfo.Setting = 0xFFFF;


			Param = 0;

			// The null-conditional call skips the refresh when ParamBitField is not set at this
			// point.
			ParamBitField?.AllPropertychanged();


			DigiStateIn = 0;

			DigiStateIn = 0;
			// These assignments go through the property setters. A setter returns early when the
			// encoded value equals the stored raw word, so only values that actually change are
			// sent and announced.
			in1_var = 0;
			in2_var = 0;
			in3_var = 0;
			in4_var = 0;
			in5_var = 0;
			in6_var = 0;
			in7_var = 0;
			in8_var = 0;
			in9_var = 0;
			in10_var = 0;
			out1_var = 0;
			out2_var = 0;
			out3_var = 0;
			out4_var = 0;
			out5_var = 0;
			out6_var = 0;
			out7_var = 0;
			out8_var = 0;
			out9_var = 0;
			out10_var = 0;
			// On the first call this equals the field's initial text and sends nothing. On later
			// calls, a text that has been changed is reset here and, with a device attached,
			// written to it.
			datablock_var = "DataBlock";


			// The connection lists are rebuilt on every call, which also resets every input
			// connection's BlockId to 255 and ValSel to 0.
			InitConnektionLists();

			InitByExtCode();
		}

		/// <summary>
		/// Parses a saved block from ba starting at pos and moves pos past what it read. The layout
		/// is twenty 4-byte words (80 bytes), a 10-byte text, then two bytes for each of the 17
		/// input connections (34 bytes), 124 bytes in all. Fields are set directly, so there are no
		/// device writes and no per-field change events. The read order must stay identical to the
		/// write order in GetBlockDetails.
		/// </summary>
		public override void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{
			// Example: with pos at 10, in1 comes from bytes 10 to 13 and pos ends at 14. The order
			// in1 to in10, then out1 to out10, follows the device offsets 68 to 144.
			_in1_var = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;

			_in2_var = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;

			_in3_var = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;

			_in4_var = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;

			_in5_var = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;

			_in6_var = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;

			_in7_var = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;

			_in8_var = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;

			_in9_var = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;

			_in10_var = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;

			_out1_var = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;

			_out2_var = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;

			_out3_var = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;

			_out4_var = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;

			_out5_var = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;

			_out6_var = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;

			_out7_var = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;

			_out8_var = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;

			_out9_var = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;

			_out10_var = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;


			// The text is read as a fixed 10-byte slot, and pos moves by 10 whatever the string's
			// length.
			_datablock_var = valleLia.Tools.StringTools.GetNullTerminatedString(ba, pos, 10);
			pos = pos + 10;



			// Each input connection takes two bytes, BlockId then ValSel. The pairs come in the
			// same order as InList in InitConnektionLists and as the conection_mem_offset_addr
			// values 158, 160 and so on up to 190.
			Visible_Connection.BlockId = ba[pos];
			pos = pos + 1;
			Visible_Connection.ValSel = ba[pos];
			pos = pos + 1;

			Digin1_Connection.BlockId = ba[pos];
			pos = pos + 1;
			Digin1_Connection.ValSel = ba[pos];
			pos = pos + 1;

			Digin2_Connection.BlockId = ba[pos];
			pos = pos + 1;
			Digin2_Connection.ValSel = ba[pos];
			pos = pos + 1;

			Digin3_Connection.BlockId = ba[pos];
			pos = pos + 1;
			Digin3_Connection.ValSel = ba[pos];
			pos = pos + 1;

			Digin4_Connection.BlockId = ba[pos];
			pos = pos + 1;
			Digin4_Connection.ValSel = ba[pos];
			pos = pos + 1;

			Digin5_Connection.BlockId = ba[pos];
			pos = pos + 1;
			Digin5_Connection.ValSel = ba[pos];
			pos = pos + 1;

			Digin6_Connection.BlockId = ba[pos];
			pos = pos + 1;
			Digin6_Connection.ValSel = ba[pos];
			pos = pos + 1;

			// The numeric inputs follow the seven digital ones, so In1's pair is the eighth pair
			// in the block.
			In1_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In1_Connection.ValSel = ba[pos];
			pos = pos + 1;

			In2_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In2_Connection.ValSel = ba[pos];
			pos = pos + 1;

			In3_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In3_Connection.ValSel = ba[pos];
			pos = pos + 1;

			In4_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In4_Connection.ValSel = ba[pos];
			pos = pos + 1;

			In5_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In5_Connection.ValSel = ba[pos];
			pos = pos + 1;

			In6_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In6_Connection.ValSel = ba[pos];
			pos = pos + 1;

			In7_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In7_Connection.ValSel = ba[pos];
			pos = pos + 1;

			In8_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In8_Connection.ValSel = ba[pos];
			pos = pos + 1;

			In9_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In9_Connection.ValSel = ba[pos];
			pos = pos + 1;

			In10_Connection.BlockId = ba[pos];
			pos = pos + 1;
			In10_Connection.ValSel = ba[pos];
			pos = pos + 1;


			// Raises change events for all twenty numeric properties, because their raw fields
			// were replaced without any events above.
			OnValueDataTypeChanged();
		}

		/// <summary>
		/// Applies a live value snapshot from ba at pos. It reads the same twenty words and 10-byte
		/// text as InitBlockDetails, 90 bytes in all, but no connection bytes. Each value is
		/// compared with the stored one, and only a changed value is replaced and announced, so
		/// listeners hear only of real changes. Nothing is sent to the device here.
		/// </summary>
		public override void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{
			uint loadUInt32 = 0;

			string temp_string = "";
			int cutAt = -1;

			// Example: if in1's stored word is 5 and the bytes also hold 5, nothing is raised. If
			// they hold 6, _in1_var becomes 6 and exactly one in1_var event is raised.
			loadUInt32 = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;
			if (_in1_var != loadUInt32)
			{
				_in1_var = loadUInt32;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in1_var"));
			}

			loadUInt32 = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;
			if (_in2_var != loadUInt32)
			{
				_in2_var = loadUInt32;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in2_var"));
			}

			loadUInt32 = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;
			if (_in3_var != loadUInt32)
			{
				_in3_var = loadUInt32;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in3_var"));
			}

			loadUInt32 = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;
			if (_in4_var != loadUInt32)
			{
				_in4_var = loadUInt32;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in4_var"));
			}

			loadUInt32 = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;
			if (_in5_var != loadUInt32)
			{
				_in5_var = loadUInt32;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in5_var"));
			}

			loadUInt32 = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;
			if (_in6_var != loadUInt32)
			{
				_in6_var = loadUInt32;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in6_var"));
			}

			loadUInt32 = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;
			if (_in7_var != loadUInt32)
			{
				_in7_var = loadUInt32;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in7_var"));
			}

			loadUInt32 = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;
			if (_in8_var != loadUInt32)
			{
				_in8_var = loadUInt32;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in8_var"));
			}

			loadUInt32 = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;
			if (_in9_var != loadUInt32)
			{
				_in9_var = loadUInt32;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in9_var"));
			}

			loadUInt32 = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;
			if (_in10_var != loadUInt32)
			{
				_in10_var = loadUInt32;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in10_var"));
			}

			loadUInt32 = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;
			if (_out1_var != loadUInt32)
			{
				_out1_var = loadUInt32;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out1_var"));
			}

			loadUInt32 = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;
			if (_out2_var != loadUInt32)
			{
				_out2_var = loadUInt32;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out2_var"));
			}

			loadUInt32 = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;
			if (_out3_var != loadUInt32)
			{
				_out3_var = loadUInt32;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out3_var"));
			}

			loadUInt32 = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;
			if (_out4_var != loadUInt32)
			{
				_out4_var = loadUInt32;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out4_var"));
			}

			loadUInt32 = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;
			if (_out5_var != loadUInt32)
			{
				_out5_var = loadUInt32;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out5_var"));
			}

			loadUInt32 = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;
			if (_out6_var != loadUInt32)
			{
				_out6_var = loadUInt32;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out6_var"));
			}

			loadUInt32 = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;
			if (_out7_var != loadUInt32)
			{
				_out7_var = loadUInt32;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out7_var"));
			}

			loadUInt32 = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;
			if (_out8_var != loadUInt32)
			{
				_out8_var = loadUInt32;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out8_var"));
			}

			loadUInt32 = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;
			if (_out9_var != loadUInt32)
			{
				_out9_var = loadUInt32;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out9_var"));
			}

			loadUInt32 = BitConverter.ToUInt32(ba, pos);
			pos = pos + 4;
			if (_out10_var != loadUInt32)
			{
				_out10_var = loadUInt32;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out10_var"));
			}

			// Everything after the first '\0' in the slot is dropped, so "Tank" followed by
			// padding compares equal to a stored "Tank".
			temp_string = valleLia.Tools.StringTools.GetNullTerminatedString(ba, pos, 10);
			pos = pos + 10;
			cutAt = temp_string.IndexOf('\0');
			if (cutAt >= 0)
			{
				temp_string = temp_string.Substring(0, cutAt);
			}
			// The comparison uses the cut string. After the cut no '\0' remains, so the Replace
			// call stores the same text that was compared.
			if (_datablock_var != temp_string)
			{
				_datablock_var = temp_string.Replace("\0", "");
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("datablock_var"));
			}
		}

		/// <summary>
		/// Writes the block's details into ba at pos in exactly the layout InitBlockDetails reads,
		/// moving pos by 124 bytes. The caller must supply a buffer with that much room from pos
		/// onward. Raw words are copied unchanged, so the decoding flags in ValueVataTyp have no
		/// effect on what is saved.
		/// </summary>
		public override void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
			// BitConverter.GetBytes of a uint yields 4 bytes, so each copy fills exactly the 4
			// bytes that pos then skips.
			Buffer.BlockCopy(BitConverter.GetBytes(_in1_var), 0, ba, pos, 4);
			pos = pos + 4;
			Buffer.BlockCopy(BitConverter.GetBytes(_in2_var), 0, ba, pos, 4);
			pos = pos + 4;
			Buffer.BlockCopy(BitConverter.GetBytes(_in3_var), 0, ba, pos, 4);
			pos = pos + 4;
			Buffer.BlockCopy(BitConverter.GetBytes(_in4_var), 0, ba, pos, 4);
			pos = pos + 4;
			Buffer.BlockCopy(BitConverter.GetBytes(_in5_var), 0, ba, pos, 4);
			pos = pos + 4;
			Buffer.BlockCopy(BitConverter.GetBytes(_in6_var), 0, ba, pos, 4);
			pos = pos + 4;
			Buffer.BlockCopy(BitConverter.GetBytes(_in7_var), 0, ba, pos, 4);
			pos = pos + 4;
			Buffer.BlockCopy(BitConverter.GetBytes(_in8_var), 0, ba, pos, 4);
			pos = pos + 4;
			Buffer.BlockCopy(BitConverter.GetBytes(_in9_var), 0, ba, pos, 4);
			pos = pos + 4;
			Buffer.BlockCopy(BitConverter.GetBytes(_in10_var), 0, ba, pos, 4);
			pos = pos + 4;
			Buffer.BlockCopy(BitConverter.GetBytes(_out1_var), 0, ba, pos, 4);
			pos = pos + 4;
			Buffer.BlockCopy(BitConverter.GetBytes(_out2_var), 0, ba, pos, 4);
			pos = pos + 4;
			Buffer.BlockCopy(BitConverter.GetBytes(_out3_var), 0, ba, pos, 4);
			pos = pos + 4;
			Buffer.BlockCopy(BitConverter.GetBytes(_out4_var), 0, ba, pos, 4);
			pos = pos + 4;
			Buffer.BlockCopy(BitConverter.GetBytes(_out5_var), 0, ba, pos, 4);
			pos = pos + 4;
			Buffer.BlockCopy(BitConverter.GetBytes(_out6_var), 0, ba, pos, 4);
			pos = pos + 4;
			Buffer.BlockCopy(BitConverter.GetBytes(_out7_var), 0, ba, pos, 4);
			pos = pos + 4;
			Buffer.BlockCopy(BitConverter.GetBytes(_out8_var), 0, ba, pos, 4);
			pos = pos + 4;
			Buffer.BlockCopy(BitConverter.GetBytes(_out9_var), 0, ba, pos, 4);
			pos = pos + 4;
			Buffer.BlockCopy(BitConverter.GetBytes(_out10_var), 0, ba, pos, 4);
			pos = pos + 4;
			// The text is encoded as UTF-8 and cut to 10 bytes by byte count, so a character that
			// crosses byte 10 is split. Shorter text copies fewer bytes and leaves the rest of the
			// slot as it already was in ba; for example, "DataBlock" copies 9 bytes and leaves the
			// tenth byte untouched.
			byte[] datablock_var_bytes = Encoding.UTF8.GetBytes(datablock_var);
			int datablock_var_len = datablock_var_bytes.Length;
			if (datablock_var_len > 10)
			{
				datablock_var_len = 10;
			}
			Buffer.BlockCopy(datablock_var_bytes, 0, ba, pos, datablock_var_len);
			// pos always moves by 10, so the connection bytes that follow land at a fixed position
			// whatever the text length.
			pos = pos + 10;


			// The connection pairs are written in the same order they are read, Visible first and
			// In10 last, as BlockId then ValSel.
			ba[pos] = Visible_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = Visible_Connection.ValSel;
			pos = pos + 1;

			ba[pos] = Digin1_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = Digin1_Connection.ValSel;
			pos = pos + 1;

			ba[pos] = Digin2_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = Digin2_Connection.ValSel;
			pos = pos + 1;

			ba[pos] = Digin3_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = Digin3_Connection.ValSel;
			pos = pos + 1;

			ba[pos] = Digin4_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = Digin4_Connection.ValSel;
			pos = pos + 1;

			ba[pos] = Digin5_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = Digin5_Connection.ValSel;
			pos = pos + 1;

			ba[pos] = Digin6_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = Digin6_Connection.ValSel;
			pos = pos + 1;

			ba[pos] = In1_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In1_Connection.ValSel;
			pos = pos + 1;

			ba[pos] = In2_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In2_Connection.ValSel;
			pos = pos + 1;

			ba[pos] = In3_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In3_Connection.ValSel;
			pos = pos + 1;

			ba[pos] = In4_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In4_Connection.ValSel;
			pos = pos + 1;

			ba[pos] = In5_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In5_Connection.ValSel;
			pos = pos + 1;

			ba[pos] = In6_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In6_Connection.ValSel;
			pos = pos + 1;

			ba[pos] = In7_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In7_Connection.ValSel;
			pos = pos + 1;

			ba[pos] = In8_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In8_Connection.ValSel;
			pos = pos + 1;

			ba[pos] = In9_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In9_Connection.ValSel;
			pos = pos + 1;

			ba[pos] = In10_Connection.BlockId;
			pos = pos + 1;
			ba[pos] = In10_Connection.ValSel;
			pos = pos + 1;
		}
		#endregion



		#region Display_Uni functions

		/// <summary>
		/// Maps this block's status codes 1 to 6 and 16 to localized texts, looked up by resource
		/// key with API_Strings.Culture. Every other code is handed to the base class.
		/// ResourceManager.GetString returns null for a key it cannot find.
		/// </summary>
		protected override string GetInitStatusDescription(byte code)
		{
			switch (code)
			{
				case 1:
					return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_display__UNI__Status_DRIVER_INIT_FAILED", valleLia.Resources.API_Strings.Culture);
				case 2:
					return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_display__UNI__Status_BLOCK_DATA_INVALID", valleLia.Resources.API_Strings.Culture);
				case 3:
					return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_display__UNI__Status_BLOCK_DATA_IO_FAILED", valleLia.Resources.API_Strings.Culture);
				case 4:
					return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_display__UNI__Status_BLOCK_DATA_TRUNCATED", valleLia.Resources.API_Strings.Culture);
				case 5:
					return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_display__UNI__Status_DISPLAY_MEMORY_MISSING", valleLia.Resources.API_Strings.Culture);
				case 6:
					return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_display__UNI__Status_DISPLAY_BUSY", valleLia.Resources.API_Strings.Culture);
				case 16:
					return valleLia.Resources.API_Strings.ResourceManager.GetString("BF_display__UNI__Status_FUNCTION_UNAVAILABLE", valleLia.Resources.API_Strings.Culture);
				default:
					return base.GetInitStatusDescription(code);
			}
		}

		/// <summary>
		/// Bit 0 of DigiStateIn is the Visible input. It is the same bit that Visible_Connection
		/// describes and that valsel 0 reads and writes in the GetInConValue and SetInConValue
		/// overloads.
		/// </summary>
		public bool digin_Visible
		{
			get
			{
				return (DigiStateIn & (1 << 0)) != 0;
			}
			set
			{
				// The setter changes the bit and raises digin_Visible only when the requested
				// state differs from the current one, so assigning the same value again is silent.
				// The setter itself issues no device write.
				bool state_bool = (DigiStateIn & (1 << 0)) != 0;

				if (value != state_bool)
				{
					if (value)
					{
						DigiStateIn |= (1 << 0);
					}
					else
					{
						// 0xFFFE keeps every bit of the low 16 except bit 0; for example, 0x0003 &
						// 0xFFFE = 0x0002.
						DigiStateIn &= 0xFFFE;
					}

					OnPropertyChanged("digin_Visible");
				}
			}
		}

		/// <summary>
		/// Digin1 to Digin6 repeat the Visible pattern on bits 1 to 6. Their masks 0xFFFD, 0xFFFB,
		/// 0xFFF7, 0xFFEF, 0xFFDF and 0xFFBF each clear only their own bit; for example, 0x0007
		/// &amp; 0xFFFD = 0x0005.
		/// </summary>
		public bool digin_Digin1
		{
			get
			{
				return (DigiStateIn & (1 << 1)) != 0;
			}
			set
			{
				bool state_bool = (DigiStateIn & (1 << 1)) != 0;

				if (value != state_bool)
				{
					if (value)
					{
						DigiStateIn |= (1 << 1);
					}
					else
					{
						DigiStateIn &= 0xFFFD;
					}

					OnPropertyChanged("digin_Digin1");
				}
			}
		}

		public bool digin_Digin2
		{
			get
			{
				return (DigiStateIn & (1 << 2)) != 0;
			}
			set
			{
				bool state_bool = (DigiStateIn & (1 << 2)) != 0;

				if (value != state_bool)
				{
					if (value)
					{
						DigiStateIn |= (1 << 2);
					}
					else
					{
						DigiStateIn &= 0xFFFB;
					}

					OnPropertyChanged("digin_Digin2");
				}
			}
		}

		public bool digin_Digin3
		{
			get
			{
				return (DigiStateIn & (1 << 3)) != 0;
			}
			set
			{
				bool state_bool = (DigiStateIn & (1 << 3)) != 0;

				if (value != state_bool)
				{
					if (value)
					{
						DigiStateIn |= (1 << 3);
					}
					else
					{
						DigiStateIn &= 0xFFF7;
					}

					OnPropertyChanged("digin_Digin3");
				}
			}
		}

		public bool digin_Digin4
		{
			get
			{
				return (DigiStateIn & (1 << 4)) != 0;
			}
			set
			{
				bool state_bool = (DigiStateIn & (1 << 4)) != 0;

				if (value != state_bool)
				{
					if (value)
					{
						DigiStateIn |= (1 << 4);
					}
					else
					{
						DigiStateIn &= 0xFFEF;
					}

					OnPropertyChanged("digin_Digin4");
				}
			}
		}

		public bool digin_Digin5
		{
			get
			{
				return (DigiStateIn & (1 << 5)) != 0;
			}
			set
			{
				bool state_bool = (DigiStateIn & (1 << 5)) != 0;

				if (value != state_bool)
				{
					if (value)
					{
						DigiStateIn |= (1 << 5);
					}
					else
					{
						DigiStateIn &= 0xFFDF;
					}

					OnPropertyChanged("digin_Digin5");
				}
			}
		}

		public bool digin_Digin6
		{
			get
			{
				return (DigiStateIn & (1 << 6)) != 0;
			}
			set
			{
				bool state_bool = (DigiStateIn & (1 << 6)) != 0;

				if (value != state_bool)
				{
					if (value)
					{
						DigiStateIn |= (1 << 6);
					}
					else
					{
						DigiStateIn &= 0xFFBF;
					}

					OnPropertyChanged("digin_Digin6");
				}
			}
		}

		/// <summary>
		/// These are read-only views of DigiStateOut bits 0 to 6. The inverted outputs have no
		/// properties; GetConValue computes them.
		/// </summary>
		public bool digout_Is_Visible
		{
			get
			{
				return (DigiStateOut & (1 << 0)) != 0;
			}
		}

		public bool digout_Digout1
		{
			get
			{
				return (DigiStateOut & (1 << 1)) != 0;
			}
		}

		public bool digout_Digout2
		{
			get
			{
				return (DigiStateOut & (1 << 2)) != 0;
			}
		}

		public bool digout_Digout3
		{
			get
			{
				return (DigiStateOut & (1 << 3)) != 0;
			}
		}

		public bool digout_Digout4
		{
			get
			{
				return (DigiStateOut & (1 << 4)) != 0;
			}
		}

		public bool digout_Digout5
		{
			get
			{
				return (DigiStateOut & (1 << 5)) != 0;
			}
		}

		public bool digout_Digout6
		{
			get
			{
				return (DigiStateOut & (1 << 6)) != 0;
			}
		}

		/// <summary>
		/// Decodes the raw word with UniValue32, using bit 0 of ValueVataTyp as the flag. The
		/// twenty numeric properties use bits 0 to 19 in order: in1 to in10 take bits 0 to 9, and
		/// out1 to out10 take bits 10 to 19.
		/// </summary>
		public double in1_var
		{
			get
			{
				return UniValue32.ToNumber(_in1_var, ((ValueVataTyp & 1u) != 0));
			}
			set
			{
				// The value is encoded first and compared as a raw word. Two doubles that encode
				// to the same word therefore count as no change and cause no write.
				uint setUInt32 = UniValue32.FromNumber(value, ((ValueVataTyp & 1u) != 0));

				if (_in1_var == setUInt32) { return; }

				// Without a device or command object the value changes only locally. With one,
				// four bytes go to Id * 200 + 68 before the field is updated; for Id 1 that is
				// address 268.
				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 68u, 4, BitConverter.GetBytes(setUInt32));
				}

				_in1_var = setUInt32;

				// The event fires after the field is set, so handlers that read in1_var see the
				// new value.
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in1_var"));
			}
		}

		public double in2_var
		{
			get
			{
				return UniValue32.ToNumber(_in2_var, ((ValueVataTyp & 2u) != 0));
			}
			set
			{
				uint setUInt32 = UniValue32.FromNumber(value, ((ValueVataTyp & 2u) != 0));

				if (_in2_var == setUInt32) { return; }

				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 72u, 4, BitConverter.GetBytes(setUInt32));
				}

				_in2_var = setUInt32;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in2_var"));
			}
		}

		public double in3_var
		{
			get
			{
				return UniValue32.ToNumber(_in3_var, ((ValueVataTyp & 4u) != 0));
			}
			set
			{
				uint setUInt32 = UniValue32.FromNumber(value, ((ValueVataTyp & 4u) != 0));

				if (_in3_var == setUInt32) { return; }

				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 76u, 4, BitConverter.GetBytes(setUInt32));
				}

				_in3_var = setUInt32;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in3_var"));
			}
		}

		public double in4_var
		{
			get
			{
				// in4 uses flag bit 3 (8u); each following property doubles the mask.
				return UniValue32.ToNumber(_in4_var, ((ValueVataTyp & 8u) != 0));
			}
			set
			{
				uint setUInt32 = UniValue32.FromNumber(value, ((ValueVataTyp & 8u) != 0));

				if (_in4_var == setUInt32) { return; }

				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 80u, 4, BitConverter.GetBytes(setUInt32));
				}

				_in4_var = setUInt32;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in4_var"));
			}
		}

		public double in5_var
		{
			get
			{
				return UniValue32.ToNumber(_in5_var, ((ValueVataTyp & 16u) != 0));
			}
			set
			{
				uint setUInt32 = UniValue32.FromNumber(value, ((ValueVataTyp & 16u) != 0));

				if (_in5_var == setUInt32) { return; }

				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 84u, 4, BitConverter.GetBytes(setUInt32));
				}

				_in5_var = setUInt32;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in5_var"));
			}
		}

		public double in6_var
		{
			get
			{
				return UniValue32.ToNumber(_in6_var, ((ValueVataTyp & 32u) != 0));
			}
			set
			{
				uint setUInt32 = UniValue32.FromNumber(value, ((ValueVataTyp & 32u) != 0));

				if (_in6_var == setUInt32) { return; }

				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 88u, 4, BitConverter.GetBytes(setUInt32));
				}

				_in6_var = setUInt32;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in6_var"));
			}
		}

		public double in7_var
		{
			get
			{
				return UniValue32.ToNumber(_in7_var, ((ValueVataTyp & 64u) != 0));
			}
			set
			{
				uint setUInt32 = UniValue32.FromNumber(value, ((ValueVataTyp & 64u) != 0));

				if (_in7_var == setUInt32) { return; }

				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 92u, 4, BitConverter.GetBytes(setUInt32));
				}

				_in7_var = setUInt32;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in7_var"));
			}
		}

		public double in8_var
		{
			get
			{
				return UniValue32.ToNumber(_in8_var, ((ValueVataTyp & 128u) != 0));
			}
			set
			{
				uint setUInt32 = UniValue32.FromNumber(value, ((ValueVataTyp & 128u) != 0));

				if (_in8_var == setUInt32) { return; }

				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 96u, 4, BitConverter.GetBytes(setUInt32));
				}

				_in8_var = setUInt32;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in8_var"));
			}
		}

		public double in9_var
		{
			get
			{
				return UniValue32.ToNumber(_in9_var, ((ValueVataTyp & 256u) != 0));
			}
			set
			{
				uint setUInt32 = UniValue32.FromNumber(value, ((ValueVataTyp & 256u) != 0));

				if (_in9_var == setUInt32) { return; }

				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 100u, 4, BitConverter.GetBytes(setUInt32));
				}

				_in9_var = setUInt32;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in9_var"));
			}
		}

		public double in10_var
		{
			get
			{
				return UniValue32.ToNumber(_in10_var, ((ValueVataTyp & 512u) != 0));
			}
			set
			{
				uint setUInt32 = UniValue32.FromNumber(value, ((ValueVataTyp & 512u) != 0));

				if (_in10_var == setUInt32) { return; }

				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 104u, 4, BitConverter.GetBytes(setUInt32));
				}

				_in10_var = setUInt32;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in10_var"));
			}
		}

		public double out1_var
		{
			get
			{
				// out1 uses flag bit 10 (1024); the masks continue up to bit 19 (524288) for
				// out10.
				return UniValue32.ToNumber(_out1_var, ((ValueVataTyp & 1024u) != 0));
			}
			set
			{
				uint setUInt32 = UniValue32.FromNumber(value, ((ValueVataTyp & 1024u) != 0));

				if (_out1_var == setUInt32) { return; }

				if (Device != null && Device.commands != null)
				{
					// Output words are writable as well. This setter sends to offset 108, the same
					// offset that Out1_OutConnection names as its var_mem_offset_addr.
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 108u, 4, BitConverter.GetBytes(setUInt32));
				}

				_out1_var = setUInt32;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out1_var"));
			}
		}

		public double out2_var
		{
			get
			{
				return UniValue32.ToNumber(_out2_var, ((ValueVataTyp & 2048u) != 0));
			}
			set
			{
				uint setUInt32 = UniValue32.FromNumber(value, ((ValueVataTyp & 2048u) != 0));

				if (_out2_var == setUInt32) { return; }

				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 112u, 4, BitConverter.GetBytes(setUInt32));
				}

				_out2_var = setUInt32;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out2_var"));
			}
		}

		public double out3_var
		{
			get
			{
				return UniValue32.ToNumber(_out3_var, ((ValueVataTyp & 4096u) != 0));
			}
			set
			{
				uint setUInt32 = UniValue32.FromNumber(value, ((ValueVataTyp & 4096u) != 0));

				if (_out3_var == setUInt32) { return; }

				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 116u, 4, BitConverter.GetBytes(setUInt32));
				}

				_out3_var = setUInt32;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out3_var"));
			}
		}

		public double out4_var
		{
			get
			{
				return UniValue32.ToNumber(_out4_var, ((ValueVataTyp & 8192u) != 0));
			}
			set
			{
				uint setUInt32 = UniValue32.FromNumber(value, ((ValueVataTyp & 8192u) != 0));

				if (_out4_var == setUInt32) { return; }

				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 120u, 4, BitConverter.GetBytes(setUInt32));
				}

				_out4_var = setUInt32;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out4_var"));
			}
		}

		public double out5_var
		{
			get
			{
				return UniValue32.ToNumber(_out5_var, ((ValueVataTyp & 16384u) != 0));
			}
			set
			{
				uint setUInt32 = UniValue32.FromNumber(value, ((ValueVataTyp & 16384u) != 0));

				if (_out5_var == setUInt32) { return; }

				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 124u, 4, BitConverter.GetBytes(setUInt32));
				}

				_out5_var = setUInt32;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out5_var"));
			}
		}

		public double out6_var
		{
			get
			{
				return UniValue32.ToNumber(_out6_var, ((ValueVataTyp & 32768u) != 0));
			}
			set
			{
				uint setUInt32 = UniValue32.FromNumber(value, ((ValueVataTyp & 32768u) != 0));

				if (_out6_var == setUInt32) { return; }

				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 128u, 4, BitConverter.GetBytes(setUInt32));
				}

				_out6_var = setUInt32;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out6_var"));
			}
		}

		public double out7_var
		{
			get
			{
				return UniValue32.ToNumber(_out7_var, ((ValueVataTyp & 65536u) != 0));
			}
			set
			{
				uint setUInt32 = UniValue32.FromNumber(value, ((ValueVataTyp & 65536u) != 0));

				if (_out7_var == setUInt32) { return; }

				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 132u, 4, BitConverter.GetBytes(setUInt32));
				}

				_out7_var = setUInt32;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out7_var"));
			}
		}

		public double out8_var
		{
			get
			{
				return UniValue32.ToNumber(_out8_var, ((ValueVataTyp & 131072u) != 0));
			}
			set
			{
				uint setUInt32 = UniValue32.FromNumber(value, ((ValueVataTyp & 131072u) != 0));

				if (_out8_var == setUInt32) { return; }

				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 136u, 4, BitConverter.GetBytes(setUInt32));
				}

				_out8_var = setUInt32;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out8_var"));
			}
		}

		public double out9_var
		{
			get
			{
				return UniValue32.ToNumber(_out9_var, ((ValueVataTyp & 262144u) != 0));
			}
			set
			{
				uint setUInt32 = UniValue32.FromNumber(value, ((ValueVataTyp & 262144u) != 0));

				if (_out9_var == setUInt32) { return; }

				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 140u, 4, BitConverter.GetBytes(setUInt32));
				}

				_out9_var = setUInt32;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out9_var"));
			}
		}

		public double out10_var
		{
			get
			{
				return UniValue32.ToNumber(_out10_var, ((ValueVataTyp & 524288u) != 0));
			}
			set
			{
				uint setUInt32 = UniValue32.FromNumber(value, ((ValueVataTyp & 524288u) != 0));

				if (_out10_var == setUInt32) { return; }

				if (Device != null && Device.commands != null)
				{
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 144u, 4, BitConverter.GetBytes(setUInt32));
				}

				_out10_var = setUInt32;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out10_var"));
			}
		}

		/// <summary>
		/// Holds the 10-byte text setting. Without a device, the given string is stored as it is.
		/// With one, the string is sent to offset 148, trimmed to at most 9 UTF-8 bytes plus a
		/// terminating '\0', and the stored value is the trimmed text without the '\0'.
		/// </summary>
		public string datablock_var
		{
			get
			{
				return _datablock_var;
			}
			set
			{
				// Equality is checked on the untrimmed input against the stored trimmed text. A
				// string longer than 9 bytes therefore never equals what was stored, and is sent
				// again each time it is assigned.
				if (_datablock_var == value) { return; }

				if (Device != null && Device.commands != null)
				{
					// Embedded '\0' characters are removed first, so the only terminator sent is
					// the one appended below.
					value = value.Replace("\0", "");
					int len = 10;
					// Example for a short value: "Tank" is sent as "Tank\0" with len 5. A value of
					// 10 or more UTF-8 bytes is cut to at most 9 bytes plus "\0", with len their count.
					if (len > Encoding.UTF8.GetByteCount(value))
					{
						value += "\0";
						len = Encoding.UTF8.GetByteCount(value);
					}
					else
					{
						while (Encoding.UTF8.GetByteCount(value) > 10 - 1) value = value.Substring(0, value.Length - 1);
						// The loop above drops one trailing UTF-16 character at a time until the
						// text fits in 9 bytes. For example, "Temperature" (11 bytes) becomes
						// "Temperatu" and is sent with len 10.
						value += "\0";
						len = Encoding.UTF8.GetByteCount(value);
					}
					Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + 148u, (uint)len, Encoding.UTF8.GetBytes(value));
					// The terminator is stripped again, so the stored text, and anything bound to
					// datablock_var, excludes it.
					value = value.Replace("\0", "");
				}

				_datablock_var = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("datablock_var"));
			}
		}

		/// <summary>
		/// Decoded values depend on the ValueVataTyp flags, so a change of those flags must refresh
		/// all twenty numeric properties even though no raw word changed. datablock_var does not
		/// depend on the flags and is not included.
		/// </summary>
		protected override void OnValueDataTypeChanged()
		{
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in1_var"));
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in2_var"));
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in3_var"));
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in4_var"));
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in5_var"));
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in6_var"));
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in7_var"));
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in8_var"));
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in9_var"));
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("in10_var"));
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out1_var"));
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out2_var"));
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out3_var"));
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out4_var"));
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out5_var"));
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out6_var"));
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out7_var"));
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out8_var"));
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out9_var"));
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("out10_var"));
		}

		/// <summary>
		/// In the input descriptors, conection_mem_offset_addr is the position of the
		/// BlockId/ValSel pair: 158 for Visible, rising by 2 up to 190 for In10, in serialization
		/// order. All seven digital inputs name var_mem_offset_addr 60, and their InIndex 0 to 6
		/// matches the valsel cases of the input methods.
		/// </summary>
		public umsrBlockConnection Visible_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__din__VISIBLE_Desc,
			BindingVar = "DigiStateIn_Bit0",
			BindingConnectionVar = "Visible_Connection",
			InIndex = 0,
			IsIn = true,
			Label = "visible",
			conection_mem_offset_addr = 158,
			var_mem_offset_addr = 60,
			ConID = 0,
		};

		public umsrBlockConnection Digin1_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__din__DIGIN1_Desc,
			BindingVar = "DigiStateIn_Bit1",
			BindingConnectionVar = "Digin1_Connection",
			InIndex = 1,
			IsIn = true,
			Label = "DigIn1",
			conection_mem_offset_addr = 160,
			var_mem_offset_addr = 60,
			ConID = 1,
		};

		public umsrBlockConnection Digin2_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__din__DIGIN2_Desc,
			BindingVar = "DigiStateIn_Bit2",
			BindingConnectionVar = "Digin2_Connection",
			InIndex = 2,
			IsIn = true,
			Label = "DigIn2",
			conection_mem_offset_addr = 162,
			var_mem_offset_addr = 60,
			ConID = 2,
		};

		/// <summary>
		/// Digin3 to Digin6 and In1 to In10 set ShowDiagramLine false, while Visible, Digin1 and
		/// Digin2 do not set it.
		/// </summary>
		public umsrBlockConnection Digin3_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__din__DIGIN3_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateIn_Bit3",
			BindingConnectionVar = "Digin3_Connection",
			InIndex = 3,
			IsIn = true,
			Label = "DigIn3",
			conection_mem_offset_addr = 164,
			var_mem_offset_addr = 60,
			ConID = 3,
		};

		public umsrBlockConnection Digin4_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__din__DIGIN4_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateIn_Bit4",
			BindingConnectionVar = "Digin4_Connection",
			InIndex = 4,
			IsIn = true,
			Label = "DigIn4",
			conection_mem_offset_addr = 166,
			var_mem_offset_addr = 60,
			ConID = 4,
		};

		public umsrBlockConnection Digin5_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__din__DIGIN5_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateIn_Bit5",
			BindingConnectionVar = "Digin5_Connection",
			InIndex = 5,
			IsIn = true,
			Label = "DigIn5",
			conection_mem_offset_addr = 168,
			var_mem_offset_addr = 60,
			ConID = 5,
		};

		public umsrBlockConnection Digin6_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__din__DIGIN6_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateIn_Bit6",
			BindingConnectionVar = "Digin6_Connection",
			InIndex = 6,
			IsIn = true,
			Label = "DigIn6",
			conection_mem_offset_addr = 170,
			var_mem_offset_addr = 60,
			ConID = 6,
		};

		/// <summary>
		/// The numeric inputs use uni_type and a var_mem_offset_addr equal to their memaddr field.
		/// Their InIndex 7 to 16 is the valsel the input methods switch on, while their ConID runs
		/// from 32 to 41.
		/// </summary>
		public umsrBlockConnection In1_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.uni_type,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__nin__IN1__Desc,
			BindingVar = "in1_var",
			BindingConnectionVar = "In1_Connection",
			InIndex = 7,
			IsIn = true,
			Label = "In1",
			conection_mem_offset_addr = 172,
			var_mem_offset_addr = 68,
			ConID = 32,
		};

		public umsrBlockConnection In2_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.uni_type,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__nin__IN2__Desc,
			BindingVar = "in2_var",
			BindingConnectionVar = "In2_Connection",
			InIndex = 8,
			IsIn = true,
			Label = "In2",
			conection_mem_offset_addr = 174,
			var_mem_offset_addr = 72,
			ConID = 33,
		};

		public umsrBlockConnection In3_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.uni_type,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__nin__IN3__Desc,
			BindingVar = "in3_var",
			BindingConnectionVar = "In3_Connection",
			InIndex = 9,
			IsIn = true,
			Label = "In3",
			conection_mem_offset_addr = 176,
			var_mem_offset_addr = 76,
			ConID = 34,
		};

		public umsrBlockConnection In4_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.uni_type,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__nin__IN4__Desc,
			BindingVar = "in4_var",
			BindingConnectionVar = "In4_Connection",
			InIndex = 10,
			IsIn = true,
			Label = "in4",
			conection_mem_offset_addr = 178,
			var_mem_offset_addr = 80,
			ConID = 35,
		};

		public umsrBlockConnection In5_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.uni_type,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__nin__IN5__Desc,
			BindingVar = "in5_var",
			BindingConnectionVar = "In5_Connection",
			InIndex = 11,
			IsIn = true,
			Label = "in5",
			conection_mem_offset_addr = 180,
			var_mem_offset_addr = 84,
			ConID = 36,
		};

		public umsrBlockConnection In6_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.uni_type,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__nin__IN6__Desc,
			BindingVar = "in6_var",
			BindingConnectionVar = "In6_Connection",
			InIndex = 12,
			IsIn = true,
			Label = "in6",
			conection_mem_offset_addr = 182,
			var_mem_offset_addr = 88,
			ConID = 37,
		};

		public umsrBlockConnection In7_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.uni_type,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__nin__IN7__Desc,
			BindingVar = "in7_var",
			BindingConnectionVar = "In7_Connection",
			InIndex = 13,
			IsIn = true,
			Label = "in7",
			conection_mem_offset_addr = 184,
			var_mem_offset_addr = 92,
			ConID = 38,
		};

		public umsrBlockConnection In8_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.uni_type,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__nin__IN8__Desc,
			BindingVar = "in8_var",
			BindingConnectionVar = "In8_Connection",
			InIndex = 14,
			IsIn = true,
			Label = "in8",
			conection_mem_offset_addr = 186,
			var_mem_offset_addr = 96,
			ConID = 39,
		};

		public umsrBlockConnection In9_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.uni_type,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__nin__IN9__Desc,
			BindingVar = "in9_var",
			BindingConnectionVar = "In9_Connection",
			InIndex = 15,
			IsIn = true,
			Label = "in9",
			conection_mem_offset_addr = 188,
			var_mem_offset_addr = 100,
			ConID = 40,
		};

		public umsrBlockConnection In10_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.uni_type,
			DefaultValue = "0",
			ShowDiagramLine = false,
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__nin__IN10__Desc,
			BindingVar = "in10_var",
			BindingConnectionVar = "In10_Connection",
			InIndex = 16,
			IsIn = true,
			Label = "in10",
			conection_mem_offset_addr = 190,
			var_mem_offset_addr = 104,
			ConID = 41,
		};

		/// <summary>
		/// The output descriptors set no conection_mem_offset_addr; only inputs store a source
		/// pair. ConID 0 to 6 are the plain DigiStateOut bits and ConID 16 to 22 their inverted
		/// forms, matching the valsel cases in GetConValue.
		/// </summary>
		public umsrBlockConnection Is_Visible_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__dout__IS_VISIBLE_Desc,
			BindingVar = "DigiStateOut_Bit0",
			BindingConnectionVar = "Is_Visible_OutConnection",
			InIndex = 0,
			IsIn = false,
			Label = "is visible",
			var_mem_offset_addr = 60,
			ConID = 0,
		};

		/// <summary>
		/// IsNot marks the inverted form. Its BindingVar names bit 16, but GetConValue computes
		/// valsel 16 as the negation of bit 0.
		/// </summary>
		public umsrBlockConnection NotIs_Visible_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_display__UNI__dout__IS_VISIBLE_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit16",
			BindingConnectionVar = "NotIs_Visible_OutConnection",
			CanInSet = true,
			InIndex = 16,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 16,
		};

		public umsrBlockConnection Digout1_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__dout__DIGOUT1_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit1",
			BindingConnectionVar = "Digout1_OutConnection",
			InIndex = 1,
			IsIn = false,
			Label = "DigOut1",
			var_mem_offset_addr = 60,
			ConID = 1,
		};

		public umsrBlockConnection NotDigout1_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_display__UNI__dout__DIGOUT1_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit17",
			BindingConnectionVar = "NotDigout1_OutConnection",
			CanInSet = true,
			InIndex = 17,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 17,
		};

		public umsrBlockConnection Digout2_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__dout__DIGOUT2_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit2",
			BindingConnectionVar = "Digout2_OutConnection",
			InIndex = 2,
			IsIn = false,
			Label = "DigOut2",
			var_mem_offset_addr = 60,
			ConID = 2,
		};

		public umsrBlockConnection NotDigout2_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_display__UNI__dout__DIGOUT2_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit18",
			BindingConnectionVar = "NotDigout2_OutConnection",
			CanInSet = true,
			InIndex = 18,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 18,
		};

		public umsrBlockConnection Digout3_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__dout__DIGOUT3_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit3",
			BindingConnectionVar = "Digout3_OutConnection",
			InIndex = 3,
			IsIn = false,
			Label = "DigOut3",
			var_mem_offset_addr = 60,
			ConID = 3,
		};

		public umsrBlockConnection NotDigout3_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_display__UNI__dout__DIGOUT3_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit19",
			BindingConnectionVar = "NotDigout3_OutConnection",
			CanInSet = true,
			InIndex = 19,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 19,
		};

		public umsrBlockConnection Digout4_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__dout__DIGOUT4_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit4",
			BindingConnectionVar = "Digout4_OutConnection",
			InIndex = 4,
			IsIn = false,
			Label = "DigOut4",
			var_mem_offset_addr = 60,
			ConID = 4,
		};

		public umsrBlockConnection NotDigout4_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_display__UNI__dout__DIGOUT4_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit20",
			BindingConnectionVar = "NotDigout4_OutConnection",
			CanInSet = true,
			InIndex = 20,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 20,
		};

		public umsrBlockConnection Digout5_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__dout__DIGOUT5_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit5",
			BindingConnectionVar = "Digout5_OutConnection",
			InIndex = 5,
			IsIn = false,
			Label = "DigOut5",
			var_mem_offset_addr = 60,
			ConID = 5,
		};

		public umsrBlockConnection NotDigout5_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_display__UNI__dout__DIGOUT5_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit21",
			BindingConnectionVar = "NotDigout5_OutConnection",
			CanInSet = true,
			InIndex = 21,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 21,
		};

		public umsrBlockConnection Digout6_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__dout__DIGOUT6_Desc,
			ShowDiagramLine = false,
			BindingVar = "DigiStateOut_Bit6",
			BindingConnectionVar = "Digout6_OutConnection",
			InIndex = 6,
			IsIn = false,
			Label = "DigOut6",
			var_mem_offset_addr = 60,
			ConID = 6,
		};

		public umsrBlockConnection NotDigout6_Connection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.dig_type,
			DefaultValue = "0",
			Desc = "Inverted: " + valleLia.Resources.API_Strings.BF_display__UNI__dout__DIGOUT6_Desc,
			ShowDiagramLine = false,
			IsNot = true,
			BindingVar = "DigiStateOut_Bit22",
			BindingConnectionVar = "NotDigout6_OutConnection",
			CanInSet = true,
			InIndex = 22,
			IsIn = false,
			Label = "",
			var_mem_offset_addr = 60,
			ConID = 22,
		};

		/// <summary>
		/// The numeric outputs use ConID and InIndex 42 to 51, the valsel values that GetConValue
		/// and GetOutConnectionDataTyp answer. Their var_mem_offset_addr values, 108 to 144, equal
		/// the out1 to out10 offsets. Out1 is the only numeric output that does not set
		/// ShowDiagramLine false.
		/// </summary>
		public umsrBlockConnection Out1_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.uni_type,
			DefaultValue = "0",
			BindingConnectionVar = "Out1_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__nout__OUT1__Desc,
			BindingVar = "out1_var",
			InIndex = 42,
			IsIn = false,
			Label = "out1",
			var_mem_offset_addr = 108,
			ConID = 42,
		};

		public umsrBlockConnection Out2_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.uni_type,
			DefaultValue = "0",
			BindingConnectionVar = "Out2_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__nout__OUT2__Desc,
			ShowDiagramLine = false,
			BindingVar = "out2_var",
			InIndex = 43,
			IsIn = false,
			Label = "out2",
			var_mem_offset_addr = 112,
			ConID = 43,
		};

		public umsrBlockConnection Out3_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.uni_type,
			DefaultValue = "0",
			BindingConnectionVar = "Out3_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__nout__OUT3__Desc,
			ShowDiagramLine = false,
			BindingVar = "out3_var",
			InIndex = 44,
			IsIn = false,
			Label = "out3",
			var_mem_offset_addr = 116,
			ConID = 44,
		};

		public umsrBlockConnection Out4_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.uni_type,
			DefaultValue = "0",
			BindingConnectionVar = "Out4_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__nout__OUT4__Desc,
			ShowDiagramLine = false,
			BindingVar = "out4_var",
			InIndex = 45,
			IsIn = false,
			Label = "out4",
			var_mem_offset_addr = 120,
			ConID = 45,
		};

		public umsrBlockConnection Out5_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.uni_type,
			DefaultValue = "0",
			BindingConnectionVar = "Out5_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__nout__OUT5__Desc,
			ShowDiagramLine = false,
			BindingVar = "out5_var",
			InIndex = 46,
			IsIn = false,
			Label = "out5",
			var_mem_offset_addr = 124,
			ConID = 46,
		};

		public umsrBlockConnection Out6_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.uni_type,
			DefaultValue = "0",
			BindingConnectionVar = "Out6_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__nout__OUT6__Desc,
			ShowDiagramLine = false,
			BindingVar = "out6_var",
			InIndex = 47,
			IsIn = false,
			Label = "out6",
			var_mem_offset_addr = 128,
			ConID = 47,
		};

		public umsrBlockConnection Out7_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.uni_type,
			DefaultValue = "0",
			BindingConnectionVar = "Out7_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__nout__OUT7__Desc,
			ShowDiagramLine = false,
			BindingVar = "out7_var",
			InIndex = 48,
			IsIn = false,
			Label = "out7",
			var_mem_offset_addr = 132,
			ConID = 48,
		};

		public umsrBlockConnection Out8_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.uni_type,
			DefaultValue = "0",
			BindingConnectionVar = "Out8_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__nout__OUT8__Desc,
			ShowDiagramLine = false,
			BindingVar = "out8_var",
			InIndex = 49,
			IsIn = false,
			Label = "out8",
			var_mem_offset_addr = 136,
			ConID = 49,
		};

		public umsrBlockConnection Out9_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.uni_type,
			DefaultValue = "0",
			BindingConnectionVar = "Out9_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__nout__OUT9__Desc,
			ShowDiagramLine = false,
			BindingVar = "out9_var",
			InIndex = 50,
			IsIn = false,
			Label = "out9",
			var_mem_offset_addr = 140,
			ConID = 50,
		};

		public umsrBlockConnection Out10_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.uni_type,
			DefaultValue = "0",
			BindingConnectionVar = "Out10_OutConnection",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__nout__OUT10__Desc,
			ShowDiagramLine = false,
			BindingVar = "out10_var",
			InIndex = 51,
			IsIn = false,
			Label = "out10",
			var_mem_offset_addr = 144,
			ConID = 51,
		};

		/// <summary>
		/// Describes the editable text setting. text_type_10 matches the 10-byte slot at offset
		/// 148, and BindingVar points at datablock_var.
		/// </summary>
		public umsrInternVarDesc Datablock_InternVarDesc { get; set; } = new umsrInternVarDesc()
		{
			DataType = BlockConnectionDataTyp.text_type_10,
			DefaultValue = "0",
			BindingConnectionVar = "Datablock_InternVarDesc",
			Desc = valleLia.Resources.API_Strings.BF_display__UNI__setting__DATABLOCK__Desc,
			BindingVar = "datablock_var",
			CanEdit = true,
			Label = "DataBlock",
		};


		/// <summary>
		/// Builds the input, output and internal-variable arrays, resets every input's source,
		/// counts the connections by type and sets each connection's parentblock. List order
		/// matters: InList follows the serialized pair order and the InIndex values 0 to 16.
		/// </summary>
		public void InitConnektionLists()
		{
			List<umsrBlockConnection> InList = new List<umsrBlockConnection>();
			List<umsrBlockConnection> OutList = new List<umsrBlockConnection>();
			List<umsrInternVarDesc> IntList = new List<umsrInternVarDesc>();

			// Every input starts with BlockId 255 and ValSel 0. When a saved block is loaded,
			// InitBlockDetails later overwrites both bytes from the saved data.
			Visible_Connection.BlockId = 255;
			Visible_Connection.ValSel = 0;
			InList.Add(Visible_Connection);
			Digin1_Connection.BlockId = 255;
			Digin1_Connection.ValSel = 0;
			InList.Add(Digin1_Connection);
			Digin2_Connection.BlockId = 255;
			Digin2_Connection.ValSel = 0;
			InList.Add(Digin2_Connection);
			Digin3_Connection.BlockId = 255;
			Digin3_Connection.ValSel = 0;
			InList.Add(Digin3_Connection);
			Digin4_Connection.BlockId = 255;
			Digin4_Connection.ValSel = 0;
			InList.Add(Digin4_Connection);
			Digin5_Connection.BlockId = 255;
			Digin5_Connection.ValSel = 0;
			InList.Add(Digin5_Connection);
			Digin6_Connection.BlockId = 255;
			Digin6_Connection.ValSel = 0;
			InList.Add(Digin6_Connection);
			In1_Connection.BlockId = 255;
			In1_Connection.ValSel = 0;
			InList.Add(In1_Connection);
			In2_Connection.BlockId = 255;
			In2_Connection.ValSel = 0;
			InList.Add(In2_Connection);
			In3_Connection.BlockId = 255;
			In3_Connection.ValSel = 0;
			InList.Add(In3_Connection);
			In4_Connection.BlockId = 255;
			In4_Connection.ValSel = 0;
			InList.Add(In4_Connection);
			In5_Connection.BlockId = 255;
			In5_Connection.ValSel = 0;
			InList.Add(In5_Connection);
			In6_Connection.BlockId = 255;
			In6_Connection.ValSel = 0;
			InList.Add(In6_Connection);
			In7_Connection.BlockId = 255;
			In7_Connection.ValSel = 0;
			InList.Add(In7_Connection);
			In8_Connection.BlockId = 255;
			In8_Connection.ValSel = 0;
			InList.Add(In8_Connection);
			In9_Connection.BlockId = 255;
			In9_Connection.ValSel = 0;
			InList.Add(In9_Connection);
			In10_Connection.BlockId = 255;
			In10_Connection.ValSel = 0;
			InList.Add(In10_Connection);

			// Each plain digital output is followed by its inverted twin, so OutList ends with 24
			// entries: 14 digital and 10 numeric.
			OutList.Add(Is_Visible_OutConnection);
			OutList.Add(NotIs_Visible_Connection);
			OutList.Add(Digout1_OutConnection);
			OutList.Add(NotDigout1_Connection);
			OutList.Add(Digout2_OutConnection);
			OutList.Add(NotDigout2_Connection);
			OutList.Add(Digout3_OutConnection);
			OutList.Add(NotDigout3_Connection);
			OutList.Add(Digout4_OutConnection);
			OutList.Add(NotDigout4_Connection);
			OutList.Add(Digout5_OutConnection);
			OutList.Add(NotDigout5_Connection);
			OutList.Add(Digout6_OutConnection);
			OutList.Add(NotDigout6_Connection);
			OutList.Add(Out1_OutConnection);
			OutList.Add(Out2_OutConnection);
			OutList.Add(Out3_OutConnection);
			OutList.Add(Out4_OutConnection);
			OutList.Add(Out5_OutConnection);
			OutList.Add(Out6_OutConnection);
			OutList.Add(Out7_OutConnection);
			OutList.Add(Out8_OutConnection);
			OutList.Add(Out9_OutConnection);
			OutList.Add(Out10_OutConnection);

			IntList.Add(Datablock_InternVarDesc);



			// The counts come from each connection's DataType, giving 10 numeric and 14 digital
			// outputs, and 10 numeric and 7 digital inputs. A connection added to a list is
			// counted without further changes.
			NumericOutConnectionCount = (from b in OutList where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
			NumericInConnectionCout = (from b in InList where b.DataType != BlockConnectionDataTyp.dig_type select b).Count();
			DigitalOutConnectionCount = (from b in OutList where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();
			DigitalInConnectionCount = (from b in InList where b.DataType == BlockConnectionDataTyp.dig_type select b).Count();


			// parentblock is set on the same objects the properties hold, so each connection can
			// reach this block.
			foreach (umsrBlockConnection b in InList)
			{
				b.parentblock = this;
			}
			foreach (umsrBlockConnection b in OutList)
			{
				b.parentblock = this;
			}


			// ToArray copies the lists, but the array elements are the same connection objects as
			// the properties, so a later change through a property shows in the arrays.
			InConnectionList = InList.ToArray();
			OutConnectionList = OutList.ToArray();
			InternVariableList = IntList.ToArray();
		}

		/// <summary>
		/// valsel 0 to 6 read DigiStateIn bits; 7 to 16 read in1 to in10 decoded, giving true when
		/// the value is not zero. Any other valsel leaves val unchanged and returns false.
		/// </summary>
		public override bool GetInConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				case 0:
					val = ((DigiStateIn & (1 << 0)) != 0); return true;
				case 1:
					val = ((DigiStateIn & (1 << 1)) != 0); return true;
				case 2:
					val = ((DigiStateIn & (1 << 2)) != 0); return true;
				case 3:
					val = ((DigiStateIn & (1 << 3)) != 0); return true;
				case 4:
					val = ((DigiStateIn & (1 << 4)) != 0); return true;
				case 5:
					val = ((DigiStateIn & (1 << 5)) != 0); return true;
				case 6:
					val = ((DigiStateIn & (1 << 6)) != 0); return true;
				case 7:
					val = (in1_var != 0); return true;
				case 8:
					val = (in2_var != 0); return true;
				case 9:
					val = (in3_var != 0); return true;
				case 10:
					val = (in4_var != 0); return true;
				case 11:
					val = (in5_var != 0); return true;
				case 12:
					val = (in6_var != 0); return true;
				case 13:
					val = (in7_var != 0); return true;
				case 14:
					val = (in8_var != 0); return true;
				case 15:
					val = (in9_var != 0); return true;
				case 16:
					val = (in10_var != 0); return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Numeric inputs are cast from double to int, which truncates toward zero: 2.7 gives 2 and
		/// -2.7 gives -2. Digital bits give 1 or 0.
		/// </summary>
		public override bool GetInConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 0:
					val = ((DigiStateIn & (1 << 0)) != 0) ? 1 : 0; return true;
				case 1:
					val = ((DigiStateIn & (1 << 1)) != 0) ? 1 : 0; return true;
				case 2:
					val = ((DigiStateIn & (1 << 2)) != 0) ? 1 : 0; return true;
				case 3:
					val = ((DigiStateIn & (1 << 3)) != 0) ? 1 : 0; return true;
				case 4:
					val = ((DigiStateIn & (1 << 4)) != 0) ? 1 : 0; return true;
				case 5:
					val = ((DigiStateIn & (1 << 5)) != 0) ? 1 : 0; return true;
				case 6:
					val = ((DigiStateIn & (1 << 6)) != 0) ? 1 : 0; return true;
				case 7:
					val = (int)in1_var; return true;
				case 8:
					val = (int)in2_var; return true;
				case 9:
					val = (int)in3_var; return true;
				case 10:
					val = (int)in4_var; return true;
				case 11:
					val = (int)in5_var; return true;
				case 12:
					val = (int)in6_var; return true;
				case 13:
					val = (int)in7_var; return true;
				case 14:
					val = (int)in8_var; return true;
				case 15:
					val = (int)in9_var; return true;
				case 16:
					val = (int)in10_var; return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Numeric inputs are narrowed from double to float, which can lose precision for large or
		/// finely divided values. Digital bits give 1.0 or 0.0.
		/// </summary>
		public override bool GetInConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 0:
					val = ((DigiStateIn & (1 << 0)) != 0) ? 1.0f : 0.0f; return true;
				case 1:
					val = ((DigiStateIn & (1 << 1)) != 0) ? 1.0f : 0.0f; return true;
				case 2:
					val = ((DigiStateIn & (1 << 2)) != 0) ? 1.0f : 0.0f; return true;
				case 3:
					val = ((DigiStateIn & (1 << 3)) != 0) ? 1.0f : 0.0f; return true;
				case 4:
					val = ((DigiStateIn & (1 << 4)) != 0) ? 1.0f : 0.0f; return true;
				case 5:
					val = ((DigiStateIn & (1 << 5)) != 0) ? 1.0f : 0.0f; return true;
				case 6:
					val = ((DigiStateIn & (1 << 6)) != 0) ? 1.0f : 0.0f; return true;
				case 7:
					val = (float)in1_var; return true;
				case 8:
					val = (float)in2_var; return true;
				case 9:
					val = (float)in3_var; return true;
				case 10:
					val = (float)in4_var; return true;
				case 11:
					val = (float)in5_var; return true;
				case 12:
					val = (float)in6_var; return true;
				case 13:
					val = (float)in7_var; return true;
				case 14:
					val = (float)in8_var; return true;
				case 15:
					val = (float)in9_var; return true;
				case 16:
					val = (float)in10_var; return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Returns 0.0 for an unknown valsel, which looks the same as a real zero input. The ref
		/// overloads return false in that case, so they can tell the two apart.
		/// </summary>
		public override double GetInConValue(int valsel)
		{
			switch (valsel)
			{
				case 0:
					return ((DigiStateIn & (1 << 0)) == 0) ? 0.0d : 1.0d;
				case 1:
					return ((DigiStateIn & (1 << 1)) == 0) ? 0.0d : 1.0d;
				case 2:
					return ((DigiStateIn & (1 << 2)) == 0) ? 0.0d : 1.0d;
				case 3:
					return ((DigiStateIn & (1 << 3)) == 0) ? 0.0d : 1.0d;
				case 4:
					return ((DigiStateIn & (1 << 4)) == 0) ? 0.0d : 1.0d;
				case 5:
					return ((DigiStateIn & (1 << 5)) == 0) ? 0.0d : 1.0d;
				case 6:
					return ((DigiStateIn & (1 << 6)) == 0) ? 0.0d : 1.0d;
				case 7:
					return (double)in1_var;
				case 8:
					return (double)in2_var;
				case 9:
					return (double)in3_var;
				case 10:
					return (double)in4_var;
				case 11:
					return (double)in5_var;
				case 12:
					return (double)in6_var;
				case 13:
					return (double)in7_var;
				case 14:
					return (double)in8_var;
				case 15:
					return (double)in9_var;
				case 16:
					return (double)in10_var;
				default:
					return 0.0d;
			}
		}

		/// <summary>
		/// valsel 0 to 6 change DigiStateIn directly and raise no digin_ change event. valsel 7 to
		/// 16 set the numeric input to 1 or 0 through its property, which can write to the device
		/// and raise an event.
		/// </summary>
		public override void SetInConValue(int valsel, bool val)
		{
			switch (valsel)
			{
				case 0:
					if (val) { DigiStateIn |= (1 << 0); } else { DigiStateIn &= 0xFFFE; } break;
				case 1:
					if (val) { DigiStateIn |= (1 << 1); } else { DigiStateIn &= 0xFFFD; } break;
				case 2:
					if (val) { DigiStateIn |= (1 << 2); } else { DigiStateIn &= 0xFFFB; } break;
				case 3:
					if (val) { DigiStateIn |= (1 << 3); } else { DigiStateIn &= 0xFFF7; } break;
				case 4:
					if (val) { DigiStateIn |= (1 << 4); } else { DigiStateIn &= 0xFFEF; } break;
				case 5:
					if (val) { DigiStateIn |= (1 << 5); } else { DigiStateIn &= 0xFFDF; } break;
				case 6:
					if (val) { DigiStateIn |= (1 << 6); } else { DigiStateIn &= 0xFFBF; } break;
				case 7:
					in1_var = (val) ? 1 : 0; break;
				case 8:
					in2_var = (val) ? 1 : 0; break;
				case 9:
					in3_var = (val) ? 1 : 0; break;
				case 10:
					in4_var = (val) ? 1 : 0; break;
				case 11:
					in5_var = (val) ? 1 : 0; break;
				case 12:
					in6_var = (val) ? 1 : 0; break;
				case 13:
					in7_var = (val) ? 1 : 0; break;
				case 14:
					in8_var = (val) ? 1 : 0; break;
				case 15:
					in9_var = (val) ? 1 : 0; break;
				case 16:
					in10_var = (val) ? 1 : 0; break;
				default:
					break;
			}
		}

		/// <summary>
		/// Any non-zero int sets a digital bit. Numeric inputs take the int converted to double, so
		/// 5 becomes 5.0 before it is encoded.
		/// </summary>
		public override void SetInConValue(int valsel, int val)
		{
			switch (valsel)
			{
				case 0:
					if (val != 0) { DigiStateIn |= (1 << 0); } else { DigiStateIn &= 0xFFFE; } break;
				case 1:
					if (val != 0) { DigiStateIn |= (1 << 1); } else { DigiStateIn &= 0xFFFD; } break;
				case 2:
					if (val != 0) { DigiStateIn |= (1 << 2); } else { DigiStateIn &= 0xFFFB; } break;
				case 3:
					if (val != 0) { DigiStateIn |= (1 << 3); } else { DigiStateIn &= 0xFFF7; } break;
				case 4:
					if (val != 0) { DigiStateIn |= (1 << 4); } else { DigiStateIn &= 0xFFEF; } break;
				case 5:
					if (val != 0) { DigiStateIn |= (1 << 5); } else { DigiStateIn &= 0xFFDF; } break;
				case 6:
					if (val != 0) { DigiStateIn |= (1 << 6); } else { DigiStateIn &= 0xFFBF; } break;
				case 7:
					in1_var = val; break;
				case 8:
					in2_var = val; break;
				case 9:
					in3_var = val; break;
				case 10:
					in4_var = val; break;
				case 11:
					in5_var = val; break;
				case 12:
					in6_var = val; break;
				case 13:
					in7_var = val; break;
				case 14:
					in8_var = val; break;
				case 15:
					in9_var = val; break;
				case 16:
					in10_var = val; break;
				default:
					break;
			}
		}

		/// <summary>
		/// A float of exactly 0.0 clears a digital bit, and any other value, NaN included, sets it.
		/// Numeric inputs widen the float to double before encoding.
		/// </summary>
		public override void SetInConValue(int valsel, float val)
		{
			switch (valsel)
			{
				case 0:
					if (val != 0.0f) { DigiStateIn |= (1 << 0); } else { DigiStateIn &= 0xFFFE; } break;
				case 1:
					if (val != 0.0f) { DigiStateIn |= (1 << 1); } else { DigiStateIn &= 0xFFFD; } break;
				case 2:
					if (val != 0.0f) { DigiStateIn |= (1 << 2); } else { DigiStateIn &= 0xFFFB; } break;
				case 3:
					if (val != 0.0f) { DigiStateIn |= (1 << 3); } else { DigiStateIn &= 0xFFF7; } break;
				case 4:
					if (val != 0.0f) { DigiStateIn |= (1 << 4); } else { DigiStateIn &= 0xFFEF; } break;
				case 5:
					if (val != 0.0f) { DigiStateIn |= (1 << 5); } else { DigiStateIn &= 0xFFDF; } break;
				case 6:
					if (val != 0.0f) { DigiStateIn |= (1 << 6); } else { DigiStateIn &= 0xFFBF; } break;
				case 7:
					in1_var = val; break;
				case 8:
					in2_var = val; break;
				case 9:
					in3_var = val; break;
				case 10:
					in4_var = val; break;
				case 11:
					in5_var = val; break;
				case 12:
					in6_var = val; break;
				case 13:
					in7_var = val; break;
				case 14:
					in8_var = val; break;
				case 15:
					in9_var = val; break;
				case 16:
					in10_var = val; break;
				default:
					break;
			}
		}

		/// <summary>
		/// Sends one input's current raw value to the device while holding DataUpdateLock. It waits
		/// at most 1000 ms for the lock; if the lock is not obtained, nothing is sent and no error
		/// is reported.
		/// </summary>
		public override void WriteInValaue(int valsel)
		{
			if (System.Threading.Monitor.TryEnter(DataUpdateLock, 1000))
			{
				try
				{
					byte[] ba = null;
					int memAddr = 0;
					switch (valsel)
					{
						case 0:
							// Each of the seven digital inputs sends the whole DigiStateIn word at
							// DigiStateInAddrOffset, so one call also carries the other six bits.
							ba = BitConverter.GetBytes(DigiStateIn);
							memAddr = DigiStateInAddrOffset; break;
						case 1:
							ba = BitConverter.GetBytes(DigiStateIn);
							memAddr = DigiStateInAddrOffset; break;
						case 2:
							ba = BitConverter.GetBytes(DigiStateIn);
							memAddr = DigiStateInAddrOffset; break;
						case 3:
							ba = BitConverter.GetBytes(DigiStateIn);
							memAddr = DigiStateInAddrOffset; break;
						case 4:
							ba = BitConverter.GetBytes(DigiStateIn);
							memAddr = DigiStateInAddrOffset; break;
						case 5:
							ba = BitConverter.GetBytes(DigiStateIn);
							memAddr = DigiStateInAddrOffset; break;
						case 6:
							ba = BitConverter.GetBytes(DigiStateIn);
							memAddr = DigiStateInAddrOffset; break;
						case 7:
							// Numeric inputs send the stored raw word, not the decoded double, at
							// Id * 200 plus the memaddr field. For Id 2 and valsel 7 that is 400 +
							// 68 = 468.
							ba = BitConverter.GetBytes(_in1_var);
							memAddr = in1_var_memaddr; break;
						case 8:
							ba = BitConverter.GetBytes(_in2_var);
							memAddr = in2_var_memaddr; break;
						case 9:
							ba = BitConverter.GetBytes(_in3_var);
							memAddr = in3_var_memaddr; break;
						case 10:
							ba = BitConverter.GetBytes(_in4_var);
							memAddr = in4_var_memaddr; break;
						case 11:
							ba = BitConverter.GetBytes(_in5_var);
							memAddr = in5_var_memaddr; break;
						case 12:
							ba = BitConverter.GetBytes(_in6_var);
							memAddr = in6_var_memaddr; break;
						case 13:
							ba = BitConverter.GetBytes(_in7_var);
							memAddr = in7_var_memaddr; break;
						case 14:
							ba = BitConverter.GetBytes(_in8_var);
							memAddr = in8_var_memaddr; break;
						case 15:
							ba = BitConverter.GetBytes(_in9_var);
							memAddr = in9_var_memaddr; break;
						case 16:
							ba = BitConverter.GetBytes(_in10_var);
							memAddr = in10_var_memaddr; break;
					}
					// An unknown valsel leaves ba null, so nothing is sent.
					if (ba != null)
					{
						Device.commands.umsr_BlockSetBlockConfig((Id * 200u) + (uint)memAddr, (uint)ba.Length, ba);
					}
				}
				finally
				{
					// The lock is released in finally, so an exception from the send does not
					// leave it held.
					System.Threading.Monitor.Exit(DataUpdateLock);
				}
			}
		}

		/// <summary>
		/// Reads an output by ConID. 0 to 6 are DigiStateOut bits, 16 to 22 are the same bits
		/// inverted (16 pairs with bit 0, 22 with bit 6), 42 to 51 are the numeric outputs tested
		/// for not zero, and 200 is Status tested for not zero. Any other valsel returns false with
		/// val unchanged.
		/// </summary>
		public override bool GetConValue(int valsel, ref bool val)
		{
			switch (valsel)
			{
				case 0:
					val = ((DigiStateOut & (1 << 0)) != 0); return true;
				case 16:
					// Example: with DigiStateOut at 0x01, valsel 0 gives true and valsel 16 gives
					// false.
					val = ((DigiStateOut & (1 << 0)) == 0); return true;
				case 1:
					val = ((DigiStateOut & (1 << 1)) != 0); return true;
				case 17:
					val = ((DigiStateOut & (1 << 1)) == 0); return true;
				case 2:
					val = ((DigiStateOut & (1 << 2)) != 0); return true;
				case 18:
					val = ((DigiStateOut & (1 << 2)) == 0); return true;
				case 3:
					val = ((DigiStateOut & (1 << 3)) != 0); return true;
				case 19:
					val = ((DigiStateOut & (1 << 3)) == 0); return true;
				case 4:
					val = ((DigiStateOut & (1 << 4)) != 0); return true;
				case 20:
					val = ((DigiStateOut & (1 << 4)) == 0); return true;
				case 5:
					val = ((DigiStateOut & (1 << 5)) != 0); return true;
				case 21:
					val = ((DigiStateOut & (1 << 5)) == 0); return true;
				case 6:
					val = ((DigiStateOut & (1 << 6)) != 0); return true;
				case 22:
					val = ((DigiStateOut & (1 << 6)) == 0); return true;
				case 42:
					val = (out1_var != 0); return true;
				case 43:
					val = (out2_var != 0); return true;
				case 44:
					val = (out3_var != 0); return true;
				case 45:
					val = (out4_var != 0); return true;
				case 46:
					val = (out5_var != 0); return true;
				case 47:
					val = (out6_var != 0); return true;
				case 48:
					val = (out7_var != 0); return true;
				case 49:
					val = (out8_var != 0); return true;
				case 50:
					val = (out9_var != 0); return true;
				case 51:
					val = (out10_var != 0); return true;
				default:
					if (valsel == 200)
					{
						val = (Status != 0);
						return true;
					}
					else
					{
						return false;
					}
			}
		}

		/// <summary>
		/// Uses the same numbering as the bool overload. Numeric outputs truncate toward zero, an
		/// inverted bit gives 1 when the bit is clear, and 200 returns Status as an int.
		/// </summary>
		public override bool GetConValue(int valsel, ref int val)
		{
			switch (valsel)
			{
				case 0:
					val = ((DigiStateOut & (1 << 0)) != 0) ? 1 : 0; return true;
				case 16:
					val = ((DigiStateOut & (1 << 0)) == 0) ? 1 : 0; return true;
				case 1:
					val = ((DigiStateOut & (1 << 1)) != 0) ? 1 : 0; return true;
				case 17:
					val = ((DigiStateOut & (1 << 1)) == 0) ? 1 : 0; return true;
				case 2:
					val = ((DigiStateOut & (1 << 2)) != 0) ? 1 : 0; return true;
				case 18:
					val = ((DigiStateOut & (1 << 2)) == 0) ? 1 : 0; return true;
				case 3:
					val = ((DigiStateOut & (1 << 3)) != 0) ? 1 : 0; return true;
				case 19:
					val = ((DigiStateOut & (1 << 3)) == 0) ? 1 : 0; return true;
				case 4:
					val = ((DigiStateOut & (1 << 4)) != 0) ? 1 : 0; return true;
				case 20:
					val = ((DigiStateOut & (1 << 4)) == 0) ? 1 : 0; return true;
				case 5:
					val = ((DigiStateOut & (1 << 5)) != 0) ? 1 : 0; return true;
				case 21:
					val = ((DigiStateOut & (1 << 5)) == 0) ? 1 : 0; return true;
				case 6:
					val = ((DigiStateOut & (1 << 6)) != 0) ? 1 : 0; return true;
				case 22:
					val = ((DigiStateOut & (1 << 6)) == 0) ? 1 : 0; return true;
				case 42:
					val = (int)out1_var; return true;
				case 43:
					val = (int)out2_var; return true;
				case 44:
					val = (int)out3_var; return true;
				case 45:
					val = (int)out4_var; return true;
				case 46:
					val = (int)out5_var; return true;
				case 47:
					val = (int)out6_var; return true;
				case 48:
					val = (int)out7_var; return true;
				case 49:
					val = (int)out8_var; return true;
				case 50:
					val = (int)out9_var; return true;
				case 51:
					val = (int)out10_var; return true;
				default:
					if (valsel == 200)
					{
						val = Status;
						return true;
					}
					else
					{
						return false;
					}

			}
		}

		/// <summary>
		/// Uses the same numbering again. An inverted bit gives 1.0 when it is clear, numeric
		/// outputs are narrowed to float, and 200 converts Status to float.
		/// </summary>
		public override bool GetConValue(int valsel, ref float val)
		{
			switch (valsel)
			{
				case 0:
					val = ((DigiStateOut & (1 << 0)) != 0) ? 1.0f : 0.0f; return true;
				case 16:
					val = ((DigiStateOut & (1 << 0)) != 0) ? 0.0f : 1.0f; return true;
				case 1:
					val = ((DigiStateOut & (1 << 1)) != 0) ? 1.0f : 0.0f; return true;
				case 17:
					val = ((DigiStateOut & (1 << 1)) != 0) ? 0.0f : 1.0f; return true;
				case 2:
					val = ((DigiStateOut & (1 << 2)) != 0) ? 1.0f : 0.0f; return true;
				case 18:
					val = ((DigiStateOut & (1 << 2)) != 0) ? 0.0f : 1.0f; return true;
				case 3:
					val = ((DigiStateOut & (1 << 3)) != 0) ? 1.0f : 0.0f; return true;
				case 19:
					val = ((DigiStateOut & (1 << 3)) != 0) ? 0.0f : 1.0f; return true;
				case 4:
					val = ((DigiStateOut & (1 << 4)) != 0) ? 1.0f : 0.0f; return true;
				case 20:
					val = ((DigiStateOut & (1 << 4)) != 0) ? 0.0f : 1.0f; return true;
				case 5:
					val = ((DigiStateOut & (1 << 5)) != 0) ? 1.0f : 0.0f; return true;
				case 21:
					val = ((DigiStateOut & (1 << 5)) != 0) ? 0.0f : 1.0f; return true;
				case 6:
					val = ((DigiStateOut & (1 << 6)) != 0) ? 1.0f : 0.0f; return true;
				case 22:
					val = ((DigiStateOut & (1 << 6)) != 0) ? 0.0f : 1.0f; return true;
				case 42:
					val = (float)out1_var; return true;
				case 43:
					val = (float)out2_var; return true;
				case 44:
					val = (float)out3_var; return true;
				case 45:
					val = (float)out4_var; return true;
				case 46:
					val = (float)out5_var; return true;
				case 47:
					val = (float)out6_var; return true;
				case 48:
					val = (float)out7_var; return true;
				case 49:
					val = (float)out8_var; return true;
				case 50:
					val = (float)out9_var; return true;
				case 51:
					val = (float)out10_var; return true;
				default:
					if (valsel == 200)
					{
						val = Status;
						return true;
					}
					else
					{
						return false;
					}
			}
		}

		/// <summary>
		/// Reports the type of each output ConID: digital for 0 to 6 and 16 to 22, uni for 42 to
		/// 51, int for Status at 200, and No for anything else. It answers exactly the ConIDs that
		/// GetConValue handles.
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
				case 5:
					return BlockConnectionDataTyp.dig_type;
				case 21:
					return BlockConnectionDataTyp.dig_type;
				case 6:
					return BlockConnectionDataTyp.dig_type;
				case 22:
					return BlockConnectionDataTyp.dig_type;
				case 42:
					return BlockConnectionDataTyp.uni_type;
				case 43:
					return BlockConnectionDataTyp.uni_type;
				case 44:
					return BlockConnectionDataTyp.uni_type;
				case 45:
					return BlockConnectionDataTyp.uni_type;
				case 46:
					return BlockConnectionDataTyp.uni_type;
				case 47:
					return BlockConnectionDataTyp.uni_type;
				case 48:
					return BlockConnectionDataTyp.uni_type;
				case 49:
					return BlockConnectionDataTyp.uni_type;
				case 50:
					return BlockConnectionDataTyp.uni_type;
				case 51:
					return BlockConnectionDataTyp.uni_type;
				default:
					if (valsel == 200)
					{
						return BlockConnectionDataTyp.int_type;
					}

					// Leaves the switch and reaches the shared No result below.
					break;
			}

			return BlockConnectionDataTyp.No;
		}

		/// <summary>
		/// Input types follow InIndex: 0 to 6 are digital, 7 to 16 are uni, and any other valsel is
		/// No, matching the cases GetInConValue accepts.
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
					return BlockConnectionDataTyp.uni_type;
				case 8:
					return BlockConnectionDataTyp.uni_type;
				case 9:
					return BlockConnectionDataTyp.uni_type;
				case 10:
					return BlockConnectionDataTyp.uni_type;
				case 11:
					return BlockConnectionDataTyp.uni_type;
				case 12:
					return BlockConnectionDataTyp.uni_type;
				case 13:
					return BlockConnectionDataTyp.uni_type;
				case 14:
					return BlockConnectionDataTyp.uni_type;
				case 15:
					return BlockConnectionDataTyp.uni_type;
				case 16:
					return BlockConnectionDataTyp.uni_type;
				default:
					return BlockConnectionDataTyp.No;
			}
		}

		#endregion
	}
}
