/*
 * Models one function block of a connected device as a bindable object. It decodes the block's
 * 200-byte configuration record into properties, encodes them back, and raises PropertyChanged and
 * DataChanged so views can follow. BlockInit parses the full record in a fixed order: header, task
 * function, meta data, timing, value type, digital in/out words and optional GPIO words. It then
 * hands the rest to the virtual InitBlockDetails. GetBlockBytes writes the same layout in the same
 * order, and BlockDataUpdate parses a shorter live record that starts at the digital input word.
 * Device access goes through Device.commands at address Id * 200, and IsConfEdit tracks
 * configuration changes that are cleared after a read or write.
 */
namespace valleLia.Blocks
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using System.Text;
	using System.Xml.Serialization;

	using valleLia.Config;
	using valleLia.Converter;
	using valleLia.hardwaredesc;
	using valleLia.Resources;
	using valleLia.umsrSystem;

	using norvavan;

	/// <summary>
	///  Das Blockobjekt wo alle Funktionsblöcke ihre Funktionen Programmiert werden.
	///  Allgemeine Struktur die in jedem Funktions-Block vorhanden ist.
	/// </summary>
	public class umsrBlock : INotifyPropertyChanged
	{
		/// <summary>
		/// Zugehörige Controllerklasse
		/// </summary>
		[Category("Device"), Description("Die verbundene Hardware"), XmlIgnore, ReadOnly(true)]
		public umsrDevice Device { get; set; }

		/// <summary>
		/// Leaves Device and MetaInfo null, so members that read MetaInfo (name texts, tooltips,
		/// value formatting) need it assigned before use.
		/// </summary>
		public umsrBlock()
		{
		}

		/// <summary>
		/// Creates the meta info for the same device; Id stays 0 until it is set.
		/// </summary>
		public umsrBlock(umsrDevice dev)
		{
			Device = dev;
			MetaInfo = new umsrBlockMetaInfo(dev);
		}

		public umsrBlock(umsrDevice dev, byte id)
		{
			Id = id;
			Device = dev;
			MetaInfo = new umsrBlockMetaInfo(dev);
		}

		/// <summary>
		/// Builds a block directly from a configuration record; ba must hold the full layout
		/// BlockInit reads, otherwise BitConverter throws on the short array.
		/// </summary>
		public umsrBlock(umsrDevice dev, byte id, byte[] ba)
		{
			Id = id;
			Device = dev;
			MetaInfo = new umsrBlockMetaInfo(dev);
			BlockInit(id, ba);
			UpdateSymbolFile();
		}

		/// <summary>
		/// Der Blockcode als übergeordnete Gruppe für den einzelnen Blockfunktionen
		/// </summary>
		private UMSR_BLOCKCODE _blockcode;
		[Category("Blockbeschreibung"), Description("Der Blockcode als übergeordnete Gruppe für den einzelnen Blockfunktionen"), ReadOnly(true)]
		public UMSR_BLOCKCODE BlockCode
		{
			get { return _blockcode; }
			set
			{
				_blockcode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BlockCode"));
			}
		}

		/// <summary>
		/// Bezeichnung den Blocks
		/// </summary>
		private string _blockname;
		[Category("Blockbeschreibung"), ReadOnly(true)]
		public string BlockName { get => _blockname;
			set
			{
				_blockname = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BlockName"));
			}
		}

		/// <summary>
		/// Blocklabel für die Steckplatzbezeichnung z.B. AI (Analog-In), AO (Analog-Out), DI (Digital-In)....
		/// </summary>
		private string _blocklabel;
		[Category("Blockbeschreibung"), ReadOnly(true)]
		public string BlockLabel { get => _blocklabel;
			set
			{
				_blocklabel = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BlockLabel"));
			}
		}

		/// <summary>
		/// Blockbeschreibung für allgemeine Verwendung
		/// </summary>
		private string _blockdesc;
		[Category("Blockbeschreibung"), ReadOnly(true)]
		public string BlockDesc { get => _blockdesc;
			set
			{
				_blockdesc = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BlockDesc"));
			}
		}

		/// <summary>
		/// PropertyChanged Event Implementierung
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Führt PropertyChange aus
		/// </summary>
		/// <param name="e"></param>
		public virtual void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			PropertyChanged?.Invoke(this, e);
		}

		/// <summary>
		/// Overload that fills in the calling property's name when called without an argument.
		/// </summary>
		public void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// DataChanged
		/// </summary>
		public event Action DataChanged;
		/// <summary>
		/// Führt DataChange aus
		/// </summary>
		public virtual void OnDataChanged()
		{
			DataChanged?.Invoke();
		}

		public bool DoRecord = true;
		public int RecordCount = 1000;

		public void BlockInit(byte id, byte[] ba)
		{
			int pos = 0;
			Id = id;

			// Byte 0 is used twice: alone it is the block code, and it is also the high byte of
			// FunctionCode together with byte 1. Example: bytes 0x03, 0x05 give BlockCode 3 and
			// FunctionCode 0x0305.
			BlockCode = (UMSR_BLOCKCODE)ba[0];

			FunctionCode = (UMSR_BLOCKFUNCTION_CODE)(ba[0] * 256 + ba[1]);
			pos += 2;

			Param = ba[pos];
			pos++;

			// Byte 3 is stepped over on read; GetBlockBytes writes DataLength there, but parsing
			// leaves DataLength unchanged.
			pos++;

			TaskFnc = BitConverter.ToUInt32(ba, pos);
			pos += 4;

			// MetaInfo reads its own section and advances pos past it, so every offset after this
			// point depends on that section's length.
			MetaInfo.InitMetaDate(ba, ref pos);

			uTimeStamp = BitConverter.ToUInt32(ba, pos);
			pos += 4;
			Taskcyclecnt = BitConverter.ToUInt32(ba, pos);
			pos += 4;

			ValueVataTyp = BitConverter.ToUInt32(ba, pos);
			pos += 4;

			// The position of the input word inside the record is kept so WriteDigiInState can
			// later write just these two bytes at Id * 200 + offset.
			DigiStateInAddrOffset = pos;
			// Assigning the field instead of DigiStateIn skips the setter, which would send the
			// value just read back to the device; notifications are raised below instead.
			_digistate_in = BitConverter.ToUInt16(ba, pos);
			pos += 2;

			DigiStateOutAddrOffset = pos;
			DigiStateOut = BitConverter.ToUInt16(ba, pos);
			pos += 2;

			PreviousDigiState = BitConverter.ToUInt32(ba, pos);
			pos += 4;

			DigiInPropertyChanged();
			OnPropertyChanged(new PropertyChangedEventArgs("DigiStateOut"));

			// The three GPIO words are present only for real I/O blocks. IsRealIO must be set
			// before parsing, or the details would be read from the wrong position.
			if (IsRealIO)
			{
				GPIO_Config.Config_GPIO_Config = BitConverter.ToUInt32(ba, pos);
				pos += 4;
				GPIOx = BitConverter.ToUInt32(ba, pos);
				pos += 4;
				Pin = BitConverter.ToUInt32(ba, pos);
				pos += 4;
			}
			// Subclasses read their own fields from pos onward. IsConfEdit is cleared only
			// afterwards, so edits flagged by their setters while parsing do not remain marked.
			InitBlockDetails(id, ba, ref pos);
			IsConfEdit = false;
			UpdateSymbolFile();
			OnDataChanged();

		}

		/// <summary>
		/// Applies a live data record that starts directly at the digital input word: inputs,
		/// outputs, previous state, GPIO words for real I/O, then subclass data. Example without
		/// real I/O: bytes 0-1 inputs, 2-3 outputs, 4-7 previous state, details from byte 8.
		/// </summary>
		public void BlockDataUpdate(byte[] ba)
		{
			int pos = 0;
			_digistate_in = BitConverter.ToUInt16(ba, pos);
			pos += 2;

			DigiStateOut = BitConverter.ToUInt16(ba, pos);
			pos += 2;

			PreviousDigiState = BitConverter.ToUInt32(ba, pos);
			pos += 4;

			if (IsRealIO)
			{
				GPIO_Config.Config_GPIO_Config = BitConverter.ToUInt32(ba, pos);
				pos += 4;
				GPIOx = BitConverter.ToUInt32(ba, pos);
				pos += 4;
				Pin = BitConverter.ToUInt32(ba, pos);
				pos += 4;
			}

			BlockDataDetailsUpdate(ba, ref pos);

			DigiInPropertyChanged();
			OnPropertyChanged(new PropertyChangedEventArgs("DigiStateOut"));
			// Value and parameter texts are computed by subclasses, so they are announced as
			// changed after every update.
			OnPropertyChanged(new PropertyChangedEventArgs("BlockValueText"));
			OnPropertyChanged(new PropertyChangedEventArgs("BlockParamText"));
			OnDataChanged();
		}

		public byte[] GetBlockBytes()
		{
			// The buffer is 200 bytes, the size of one block slot on the device; bytes not written
			// stay zero, and subclass details must fit in the remainder.
			byte[] ba = new byte[200];
			int pos = 0;
			ba[pos] = (byte)BlockCode;
			pos++;

			// The cast keeps only the low byte of FunctionCode; the high byte travels as BlockCode
			// in byte 0, matching how BlockInit joins the two.
			ba[pos] = (byte)FunctionCode;
			pos++;

			ba[pos] = Param;
			pos++;

			ba[pos] = DataLength;
			pos++;

			// BitConverter writes in host byte order, the same order BlockInit reads with, so each
			// field round-trips between the two methods.
			byte[] b = BitConverter.GetBytes(TaskFnc);
			System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
			pos += 4;

			MetaInfo.GetByteMetaDate(ba, ref pos);

			b = BitConverter.GetBytes(uTimeStamp);
			System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
			pos += 4;

			b = BitConverter.GetBytes(Taskcyclecnt);
			System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
			pos += 4;

			b = BitConverter.GetBytes(value_data_typ);
			System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
			pos += 4;

			b = BitConverter.GetBytes(DigiStateIn);
			System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
			pos += 2;

			b = BitConverter.GetBytes(DigiStateOut);
			System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
			pos += 2;

			b = BitConverter.GetBytes(PreviousDigiState);
			System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
			pos += 4;

			if (IsRealIO)
			{
				b = BitConverter.GetBytes(GPIO_Config.Config_GPIO_Config);
				System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
				pos += 4;
				b = BitConverter.GetBytes(GPIOx);
				System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
				pos += 4;
				b = BitConverter.GetBytes(Pin);
				System.Buffer.BlockCopy(b, 0, ba, pos, b.Length);
				pos += 4;
			}
			// Subclasses append their fields here in the order their InitBlockDetails reads them.
			GetBlockDetails(Id, ba, ref pos);
			return ba;
		}

		/// <summary>
		/// Liest die Blockkonfiguration ein
		/// </summary>
		/// <param name="ba"></param>
		/// <param name="pos"></param>
		public virtual void InitBlockDetails(byte id, byte[] ba, ref int pos)
		{ }

		/// <summary>
		/// Schreibt die Blockkonfiguration in das Array
		/// </summary>
		/// <param name="ba"></param>
		/// <param name="pos"></param>
		public virtual void GetBlockDetails(byte id, byte[] ba, ref int pos)
		{
		}

		/// <summary>
		/// Liest die Blockkonfiguration ein
		/// </summary>
		/// <param name="ba"></param>
		/// <param name="pos"></param>
		public virtual void BlockDataDetailsUpdate(byte[] ba, ref int pos)
		{ }

		public virtual void InitByExtCode()
		{ }

		/// <summary>
		/// Subclass hook for a newly added block; the base does nothing and returns true.
		/// </summary>
		public virtual bool InitNewBlock()
		{
			return true;
		}

		private byte _id;
		[Category("Block"), ReadOnly(true)]
		public byte Id
		{
			get => _id;
			set
			{
				// The Id also feeds the connector and name texts, so their notifications are
				// raised along with it.
				_id = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Id"));
				OnPropertyChanged(new PropertyChangedEventArgs("AnschlussText"));
				OnPropertyChanged(new PropertyChangedEventArgs("IdText"));
				OnPropertyChanged(new PropertyChangedEventArgs("NameIdText"));
			}
		}

		public bool IsControlBlock { get; set; }

		private UMSR_BLOCKFUNCTION_CODE _functionsCode;
		[Category("Block"), ReadOnly(true)]
		public UMSR_BLOCKFUNCTION_CODE FunctionCode
		{
			get { return _functionsCode; }
			set
			{
				// Only a real change marks the configuration as edited; assigning the same code
				// leaves IsConfEdit untouched.
				if (_functionsCode != value)
				{
					IsConfEdit = true;
					_functionsCode = value;
					OnPropertyChanged(new PropertyChangedEventArgs("FunctionCode"));
				}
			}
		}

		private ushort _digistate_in;
		[Category("Block")]
		public ushort DigiStateIn
		{
			get { return _digistate_in; }
			set
			{
				// A changed input word is sent to the device at once through WriteDigiInState, and
				// then the word and all sixteen bit properties are announced.
				if (_digistate_in != value)
				{
					_digistate_in = value;
					WriteDigiInState();
					DigiInPropertyChanged();
				}
			}
		}

		private uint _previous_digistate;
		[Category("Block")]
		public uint PreviousDigiState
		{
			get { return _previous_digistate; }
			set
			{
				// Stored without raising any notification.
				if (_previous_digistate != value)
				{
					_previous_digistate = value;
				}
			}
		}

		/// <summary>
		/// Raises the word and each of its sixteen bit properties, since bindings to a single bit
		/// do not react to a change of the whole word.
		/// </summary>
		public void DigiInPropertyChanged()
		{
			OnPropertyChanged(new PropertyChangedEventArgs("DigiStateIn"));
			OnPropertyChanged(new PropertyChangedEventArgs("DigiStateIn_Bit0"));
			OnPropertyChanged(new PropertyChangedEventArgs("DigiStateIn_Bit1"));
			OnPropertyChanged(new PropertyChangedEventArgs("DigiStateIn_Bit2"));
			OnPropertyChanged(new PropertyChangedEventArgs("DigiStateIn_Bit3"));
			OnPropertyChanged(new PropertyChangedEventArgs("DigiStateIn_Bit4"));
			OnPropertyChanged(new PropertyChangedEventArgs("DigiStateIn_Bit5"));
			OnPropertyChanged(new PropertyChangedEventArgs("DigiStateIn_Bit6"));
			OnPropertyChanged(new PropertyChangedEventArgs("DigiStateIn_Bit7"));
			OnPropertyChanged(new PropertyChangedEventArgs("DigiStateIn_Bit8"));
			OnPropertyChanged(new PropertyChangedEventArgs("DigiStateIn_Bit9"));
			OnPropertyChanged(new PropertyChangedEventArgs("DigiStateIn_Bit10"));
			OnPropertyChanged(new PropertyChangedEventArgs("DigiStateIn_Bit11"));
			OnPropertyChanged(new PropertyChangedEventArgs("DigiStateIn_Bit12"));
			OnPropertyChanged(new PropertyChangedEventArgs("DigiStateIn_Bit13"));
			OnPropertyChanged(new PropertyChangedEventArgs("DigiStateIn_Bit14"));
			OnPropertyChanged(new PropertyChangedEventArgs("DigiStateIn_Bit15"));
		}

		/// <summary>
		/// Each bit property yields 0 or 1 for one bit of the input word. Example: DigiStateIn
		/// 0x0005 gives Bit0 = 1, Bit1 = 0, Bit2 = 1.
		/// </summary>
		public int DigiStateIn_Bit0 { get => (DigiStateIn & 0x1) == 0 ? 0 : 1; }
		public int DigiStateIn_Bit1 { get => (DigiStateIn & 0x2) == 0 ? 0 : 1; }
		public int DigiStateIn_Bit2 { get => (DigiStateIn & 0x4) == 0 ? 0 : 1; }
		public int DigiStateIn_Bit3 { get => (DigiStateIn & 0x8) == 0 ? 0 : 1; }
		public int DigiStateIn_Bit4 { get => (DigiStateIn & 0x10) == 0 ? 0 : 1; }
		public int DigiStateIn_Bit5 { get => (DigiStateIn & 0x20) == 0 ? 0 : 1; }
		public int DigiStateIn_Bit6 { get => (DigiStateIn & 0x40) == 0 ? 0 : 1; }
		public int DigiStateIn_Bit7 { get => (DigiStateIn & 0x80) == 0 ? 0 : 1; }
		public int DigiStateIn_Bit8 { get => (DigiStateIn & 0x100) == 0 ? 0 : 1; }
		public int DigiStateIn_Bit9 { get => (DigiStateIn & 0x200) == 0 ? 0 : 1; }
		public int DigiStateIn_Bit10 { get => (DigiStateIn & 0x400) == 0 ? 0 : 1; }
		public int DigiStateIn_Bit11 { get => (DigiStateIn & 0x800) == 0 ? 0 : 1; }
		public int DigiStateIn_Bit12 { get => (DigiStateIn & 0x1000) == 0 ? 0 : 1; }
		public int DigiStateIn_Bit13 { get => (DigiStateIn & 0x2000) == 0 ? 0 : 1; }
		public int DigiStateIn_Bit14 { get => (DigiStateIn & 0x4000) == 0 ? 0 : 1; }
		public int DigiStateIn_Bit15 { get => (DigiStateIn & 0x8000) == 0 ? 0 : 1; }

		/// <summary>
		/// Ganzes Ausgangswort; die Ausgänge, die daran binden, wählen ihr Bit über InIndex.
		/// </summary>
		public int DigiStateIOut { get => DigiStateOut; }
		/// <summary>
		/// Output bits work the same way on DigiStateOut, but only DigiStateOut itself is announced
		/// when the word changes.
		/// </summary>
		public int DigiStateOut_Bit0 { get => (DigiStateOut & 0x1) == 0 ? 0 : 1; }
		public int DigiStateOut_Bit1 { get => (DigiStateOut & 0x2) == 0 ? 0 : 1; }
		public int DigiStateOut_Bit2 { get => (DigiStateOut & 0x4) == 0 ? 0 : 1; }
		public int DigiStateOut_Bit3 { get => (DigiStateOut & 0x8) == 0 ? 0 : 1; }
		public int DigiStateOut_Bit4 { get => (DigiStateOut & 0x10) == 0 ? 0 : 1; }
		public int DigiStateOut_Bit5 { get => (DigiStateOut & 0x20) == 0 ? 0 : 1; }
		public int DigiStateOut_Bit6 { get => (DigiStateOut & 0x40) == 0 ? 0 : 1; }
		public int DigiStateOut_Bit7 { get => (DigiStateOut & 0x80) == 0 ? 0 : 1; }
		public int DigiStateOut_Bit8 { get => (DigiStateOut & 0x100) == 0 ? 0 : 1; }
		public int DigiStateOut_Bit9 { get => (DigiStateOut & 0x200) == 0 ? 0 : 1; }
		public int DigiStateOut_Bit10 { get => (DigiStateOut & 0x400) == 0 ? 0 : 1; }
		public int DigiStateOut_Bit11 { get => (DigiStateOut & 0x800) == 0 ? 0 : 1; }
		public int DigiStateOut_Bit12 { get => (DigiStateOut & 0x1000) == 0 ? 0 : 1; }
		public int DigiStateOut_Bit13 { get => (DigiStateOut & 0x2000) == 0 ? 0 : 1; }
		public int DigiStateOut_Bit14 { get => (DigiStateOut & 0x4000) == 0 ? 0 : 1; }
		public int DigiStateOut_Bit15 { get => (DigiStateOut & 0x8000) == 0 ? 0 : 1; }

		/// <summary>
		/// Blocks with an enable input (bit 0) report it here; the setter is ignored.
		/// </summary>
		public virtual bool IsEnableInSet { get => DigiStateIn_Bit0 != 0; set { } }
		public virtual bool HasEnableFunctionIn { get; set; }

		private ushort _digistate_out;
		[Category("Block")]
		public ushort DigiStateOut
		{
			get { return _digistate_out; }
			set
			{
				if (_digistate_out != value)
				{
					_digistate_out = value;
					OnPropertyChanged(new PropertyChangedEventArgs("DigiStateOut"));
				}
			}
		}
		/// <summary>
		/// Decides whether the 12 GPIO bytes (config, GPIOx, Pin) are part of the record in
		/// BlockInit, BlockDataUpdate and GetBlockBytes.
		/// </summary>
		public bool IsRealIO { get; set; }
		public uint GPIOx { get; set; }
		public uint Pin { get; set; }

		/// <summary>
		/// Starts with an instance, so the parsers can fill Config_GPIO_Config without assigning a
		/// new object first.
		/// </summary>
		private umsrBlock_GPIOConfig _gpio_Config = new umsrBlock_GPIOConfig();
		[Detail]
		public umsrBlock_GPIOConfig GPIO_Config { get => _gpio_Config;
			set
			{
				_gpio_Config = value;
				OnPropertyChanged(new PropertyChangedEventArgs("GPIO_Config"));
			}
		}

		private byte _param;
		[Category("Block")]
		public byte Param
		{
			get { return _param; }
			set
			{
				if (_param != value)
				{
					IsConfEdit = true;
					_param = value;
					OnPropertyChanged(new PropertyChangedEventArgs("Param"));
				}
			}
		}

		private byte _data_length;
		[Category("Block")]
		public byte DataLength
		{
			get { return _data_length; }
			set
			{
				// Written as byte 3 of the header; it is set without a change check and does not
				// mark an edit.
				_data_length = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DataLength"));
			}
		}

		[Detail]
		public umsrBitField ParamBitField { get; set; }

		private uint _utimestamp;
		[Category("Block-intern"), ReadOnly(true)]
		public uint uTimeStamp
		{
			get { return _utimestamp; }
			set
			{
				if (_utimestamp != value)
				{
					_utimestamp = value;
					IsConfEdit = true;
					OnPropertyChanged(new PropertyChangedEventArgs("uTimeStamp"));
				}
			}
		}

		private uint _taskcyclecnt;
		[Category("Block-intern"), ReadOnly(true)]
		public uint Taskcyclecnt
		{
			get { return _taskcyclecnt; }
			set
			{
				if (_taskcyclecnt != value)
				{
					_taskcyclecnt = value;
					IsConfEdit = true;
					OnPropertyChanged(new PropertyChangedEventArgs("Taskcyclecnt"));
				}
			}
		}

		private uint value_data_typ;
		[Category("Block-intern"), ReadOnly(true)]
		public uint ValueVataTyp
		{
			get { return value_data_typ; }
			set
			{
				// Besides marking an edit, a change calls OnValueDataTypeChanged so subclasses can
				// react to the new value type.
				if (value_data_typ != value)
				{
					value_data_typ = value;
					IsConfEdit = true;
					OnPropertyChanged(new PropertyChangedEventArgs("ValueVataTyp"));
					OnValueDataTypeChanged();
				}
			}
		}

		[ReadOnly(true)]
		public uint TaskFnc { get; set; }
		[Category("Block-intern"), ReadOnly(true)]
		public UInt32 GetIntFnct { get; set; }
		[Category("Block-intern"), ReadOnly(true)]
		public UInt32 GetFloatFnct { get; set; }

		private umsrBlockMetaInfo _metainfo;
		[Category("Block"), Detail]
		public umsrBlockMetaInfo MetaInfo { get => _metainfo;
			set
			{
				// Assigning the same instance returns early, so the handler is not subscribed
				// twice. A new value must not be null, because its IsConfEdit is read and taken
				// over by the block.
				if(value == _metainfo)
				{
					return;
				}
				_metainfo = value;
				IsConfEdit = _metainfo.IsConfEdit;
				_metainfo.PropertyChanged += _metainfo_PropertyChanged;
				OnPropertyChanged(new PropertyChangedEventArgs("MetaInfo"));
			}
		}

		/// <summary>
		/// Any meta change may rename the block, so NameIdText is announced. A meta edit also marks
		/// the block as edited, but a cleared meta flag never clears the block's flag.
		/// </summary>
		private void _metainfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			OnPropertyChanged(new PropertyChangedEventArgs("NameIdText"));
			if(MetaInfo.IsConfEdit)
			{
				IsConfEdit = true;
			}
		}

		public int DigiStateInAddrOffset { get; set; }
		public int DigiStateOutAddrOffset { get; set; }

		private string _name;
		[Category("BlockFunktionsbeschreibung"), ReadOnly(true)]
		public string Name { get => _name;
			set
			{
				_name = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Name"));
			}
		}

		private string _desc;
		[Category("BlockFunktionsbeschreibung"), ReadOnly(true)]
		public string Desc { get => _desc;
			set
			{
				_desc = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Desc"));
			}
		}

		private string _label;
		[Category("BlockFunktionsbeschreibung"), ReadOnly(true)]
		public string Label { get => _label;
			set
			{
				_label = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Label"));
			}
		}

		/// <summary>
		/// Needs MetaInfo to be set; the meta name appears on a second line under the block and
		/// function names.
		/// </summary>
		public string ToolTipTitel { get => $"{this.BlockName} - {this.Name}  [{this.Label}]  \n {this.MetaInfo.Name}"; }
		public string ToolTipDesc { get => this.Desc; }

		[ReadOnly(true)]
		public umsrBlockConnection[] InConnectionList { get; set; }
		[ReadOnly(true)]
		public umsrBlockConnection[] OutConnectionList { get; set; }

		[ReadOnly(true)]
		public umsrInternVarDesc[] InternVariableList { get; set; }


		public int NumericOutConnectionCount
		{
			get;set;
		}
		public int NumericInConnectionCout
		{
			get; set;
		}

		public int DigitalInConnectionCount
		{
			get; set;
		}

		public int DigitalOutConnectionCount
		{
			get; set;
		}

		public bool HasNumericOutConnection
		{
			get { return NumericOutConnectionCount > 0; }
		}

		public bool HasNumericInConnection
		{
			get { return NumericInConnectionCout > 0; }
		}

		public bool HasDigitalInConnection
		{
			get { return DigitalInConnectionCount > 0; }
		}

		public bool HasDigitalOutConnection
		{
			get { return DigitalOutConnectionCount > 0; }
		}

		/// <summary>
		/// Liefert die Anschlussbezeichnung als String z.B. "AI-0" für Analog-In in 0
		/// </summary>
		public string AnschlussText { get => Label + "-" + Id.ToString(); }

		public string IdText
		{
			get
			{
				// Id 255 marks an unused slot, the same value ClearBlockInConnectionToBlock writes
				// into cleared connections. Otherwise the result is label and id, e.g. Label "AI"
				// and Id 3 give "AI[3]".
				if (Id == 255)
				{
					return "nicht verwenden";
				}
				return string.Format("{0}[{1}]", Label, Id);
			}
		}

		public string NameIdText
		{
			get
			{
				if (Id == 255)
				{
					return "nicht verwenden";
				}
				// Example: meta name "Pump", Label "AI" and Id 3 give "Pump (AI[3])".
				return string.Format("{0} ({1})", MetaInfo.Name, IdText);
			}
		}

		public string NameOrIdText
        {
            get
            {
				if (Id == 255)
				{
					return "nicht verwenden";
				}
				// A null or empty meta name falls back to IdText.
				if(MetaInfo.Name != null && MetaInfo.Name.Length > 0)
				{
					return MetaInfo.Name;
				}
				return IdText;
			}
			
		}

		public bool IsBlockUse
		{
			// A block counts as used unless its function code is ND or zero.
			get { return (this.FunctionCode != UMSR_BLOCKFUNCTION_CODE.UMSR_BLOCKFUNCTION_CODE_ND) && (this.FunctionCode != 0); }
		}

		public string SymbolFile { get; set; } = "";
		public string SymbolFileOrg { get; set; } = "";
		public bool HasDoc { get; set; }
		public string DocFileName { get; set; } = "";
		public bool UseGPIOPin { get; set; }
		public string GPIOPinDesc { get; set; } = "";
		public bool UsePullConfig { get; set; }
		public bool HasExtendedSettings { get; set; }
		public virtual string ToolTipHardwareDesc { get { return GPIOPinDesc; } }

		/// <summary>
		/// Looks up an alternate image for MetaInfo.ImgAlt; when none is found, SymbolFile keeps
		/// its previous value and no notification is raised.
		/// </summary>
		public void UpdateSymbolFile()
		{
			var r = img_resource_tools.GetAlternateImageByID(MetaInfo.ImgAlt);
			if (r != null)
			{
				SymbolFile = r;
				OnPropertyChanged(new PropertyChangedEventArgs("SymbolFile"));

			}
		}

		public override string ToString()
		{
			return Label;
		}

		/// <summary>
		/// The base text getters return null, so both Has checks are false until a subclass
		/// overrides them; each Has check computes the text once just to test it.
		/// </summary>
		public bool HasBlockValueText
		{
			get { return GetBlockValueText() != null; }
		}

		public string BlockValueText
		{
			get { return GetBlockValueText(); }
		}

		public virtual string GetBlockValueText()
		{
			return null;
		}

		public bool HasBlockParamText
		{
			get { return GetBlockParamText() != null; }
		}

		public string BlockParamText
		{
			get { return GetBlockParamText(); }
		}

		public virtual string GetBlockParamText()
		{
			return null;
		}

		private bool isConfEdit;
		[ReadOnly(true)]
		public bool IsConfEdit
		{
			get => isConfEdit;
			// Clearing the flag also clears the meta info flag, so one reset marks both as saved;
			// setting it to true leaves MetaInfo unchanged.
			set
			{
				isConfEdit = value;
				if (!value)
				{
					if (MetaInfo != null)
						MetaInfo.IsConfEdit = false;
				}
				OnPropertyChanged(new PropertyChangedEventArgs("IsConfEdit"));
			}
		}

		public virtual void InitExtParameter(byte[] ba)
		{ }

		public virtual void SetDefaults()
		{ }

		/// <summary>
		/// Raised when ValueVataTyp changes.
		/// </summary>
		protected virtual void OnValueDataTypeChanged()
		{ }

		/// <summary>
		/// Status of the block on the device: the low byte is the init code, the high byte the
		/// runtime code (shown as code * 256).
		/// </summary>
		public int Status { get; set; }

		public virtual bool ShowStatusOutput { get { return false; } }

		/// <summary>
		/// Status output binding to the Status property as an int with default 0, using 200 as both
		/// its InIndex and ConID.
		/// </summary>
		public umsrBlockConnection Status_OutConnection { get; set; } = new umsrBlockConnection()
		{
			DataType = BlockConnectionDataTyp.int_type,
			DefaultValue = "0",
			BindingVar = "Status",
			BindingConnectionVar = "Status_OutConnection",
			InIndex = 200,
			ConID = 200,
			IsIn = false,
			Label = "status"
		};

		/// <summary>
		/// The base description lists only code 0 with its ok text.
		/// </summary>
		protected virtual string StatusOutputDescription { get { return "0: " + GetInitStatusDescription(0); } }

		/// <summary>
		/// The texts shared by all blocks; a block handles its own codes and passes the rest here.
		/// </summary>
		protected virtual string GetInitStatusDescription(byte code)
		{
			// Codes not listed here, e.g. 0x20, give the unknown-init text; overrides handle their
			// own codes first and call this for the rest.
			switch (code)
			{
				case 0: return Strings.Status_Ok;
				case 0x10: return Strings.Status_FunctionUnavailable;
				case 0xFD: return Strings.Status_InvalidFunction;
				case 0xFE: return Strings.Status_InvalidBlock;
				case 0xFF: return Strings.Status_Init;
			}
			return Strings.Status_UnknownInit;
		}

		protected virtual string GetRuntimeStatusDescription(byte code)
		{
			// Only code 0 is known at this level; every other runtime code gives the
			// unknown-runtime text.
			return code == 0 ? Strings.Status_Ok : Strings.Status_UnknownRuntime;
		}

		public virtual void ReadParameter()
		{ }

		public virtual void WriteParameter()
		{ }

		public virtual void WriteParameter(byte[] destarray)
		{ }

		public virtual void UpdateValues()
		{ }

		public virtual void InitExtValues()
		{ }

		public virtual void WriteExtParameter()
		{ }

		public virtual void UpdateValuesExt()
		{ }

		public virtual bool IfChannelLinkTo(byte id)
		{
			return false;
		}

		

		[XmlIgnore]
		public virtual Dictionary<byte,string> OptionalInChList 
		{
			get { return null; }
			set { }
		}

		public virtual double GetlOutValueByIndex(int index)
		{
			return 0;
		}

		public event Action InConnectionChange;
		public void OnInConnectionChange()
		{
			InConnectionChange?.Invoke();
		}

		/// <summary>
		/// An index past the end of InConnectionList is ignored. Otherwise the connection gets its
		/// source block and value selection, the subclass hook runs, listeners are told, and the
		/// whole record is written to the device without reinit.
		/// </summary>
		public virtual void SetInToBlock(int indexin, byte blocknummer, byte wertauswahl)
		{
			if (indexin >= InConnectionList.Length)
				return;
			umsrBlockConnection ci = InConnectionList[indexin];
			ci.BlockId = blocknummer;
			ci.ValSel = wertauswahl;
			SetInToBlock_Ext(indexin, blocknummer, wertauswahl);
			OnInConnectionChange();
			WriteBlockData();
		}

		
		public bool IsBlockInConnectionToBlock(int bid)
        {
			// Returns true as soon as any input is fed by block bid, and false for an empty list.
			foreach (var sc in this.InConnectionList)
			{
				if (sc.BlockId == bid)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Disconnects every input fed by block bid by setting its source to 255 and its selection
		/// to 0. The event and the device write with reinit run once, and only if at least one
		/// input changed.
		/// </summary>
		public void ClearBlockInConnectionToBlock(int bid)
		{
			bool refresh = false;
			foreach (var sc in this.InConnectionList)
			{
				if (sc.BlockId == bid)
				{
					sc.BlockId = 255;
					sc.ValSel = 0;
					refresh = true;

				}
			}
			if(refresh)
			{
				OnInConnectionChange();
				WriteBlockDataAndReinit();
			}
		}

		public virtual bool SetInToBlock_Ext(int indexin, byte blocknummer, byte wertauswahl) { return false; }

        #region read parameter from Hardware

        public virtual void ReadBlockData()
		{
			// Without a command channel nothing is read, and the block keeps its current values.
			if (Device.commands == null)
				return;
			// Each block owns a 200-byte slot, so block Id 5 is read from address 1000.
			byte[] ba = Device.commands.umsr_BlockGetBlocksConfig((uint)(Id * 200), 200);
			BlockInit(Id, ba);
			IsConfEdit = false;
		}

		public virtual void WriteBlockDataAndReinit()
		{
			if (Device.commands == null)
				return;
			byte[] ba = GetBlockBytes();
			// After the write and reinit, the record is read back so the properties show what the
			// device now holds.
			Device.commands.umsr_BlockSetBlocksConfigAndReinit((uint)(Id * 200), (uint)ba.Length, ba);
			ReadBlockData();
			IsConfEdit = false;
		}

		public virtual void WriteBlockData()
		{
			if (Device.commands == null)
				return;
			byte[] ba = GetBlockBytes();
			// Writes the full record without reinit and without reading it back.
			Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200), (uint)ba.Length, ba);
			IsConfEdit = false;
		}
		#endregion

		/// <summary>
		/// Looks up the input connection at valsel - 1. Only for a digital input with valsel below
		/// 16 does it set or clear bit number valsel of DigiStateIn, whose setter forwards the word
		/// to the device. Example: valsel 3 with value 1 ORs 0x0008 into the word; other cases
		/// change nothing.
		/// </summary>
		public void SetValue(byte valsel, int value)
		{
			umsrBlockConnection BC = InConnectionList[valsel - 1];
			if ((BC != null) && (BC.DataType == BlockConnectionDataTyp.dig_type))
			{
				if (valsel < 16)
				{
					if (value != 0)
					{
						DigiStateIn |= (ushort)(1 << (valsel));
						return;
					}
					else
					{
						DigiStateIn &= (ushort)~(1 << (valsel));
						return;
					}
				}
			}
		}

		public void WriteDigiInState()
		{
			if (Device == null || Device.commands == null)
				return;
			// BlockInit places this offset after the header and meta fields, so zero means no
			// record has been parsed yet and no target address is known.
			if (DigiStateInAddrOffset == 0)
				return;
			byte[] ba = BitConverter.GetBytes(DigiStateIn);
			Device.commands.umsr_BlockSetBlockConfig((uint)(Id * 200 + DigiStateInAddrOffset), (uint)ba.Length, ba);
		}

		public void WriteParam()
		{
			if (Device == null || Device.commands == null)
				return;
			// Only the four header bytes are written, at the start of the block's slot, followed
			// by a reinit.
			byte[] bb = new byte[4];
			bb[0] = (byte)BlockCode;
			bb[1] = (byte)FunctionCode;
			bb[2] = Param;
			bb[3] = DataLength;
			Device.commands.umsr_BlockSetBlocksConfigAndReinit((uint)(Id * 200), (uint)bb.Length, bb);
		}

		public virtual void WriteInValaue(int valsel)
		{
			return;
		}

		public virtual bool GetInConValue(int valsel, ref bool val)
		{
			return false;
		}

		public virtual bool GetInConValue(int valsel, ref int val)
		{
			return false;
		}

		public virtual bool GetInConValue(int valsel, ref float val)
		{
			return false;
		}

		public virtual double GetInConValue(int valsel)
		{
			return 0;
		}

		public virtual string GetOutLabel(int valsel)
		{
			return "";
		}

		public virtual string GetInLabel(int valsel)
		{
			return "";
		}

		public virtual void SetInConValue(int valsel, bool val)
		{
			return;
		}

		public virtual void SetInConValue(int valsel, int val)
		{
			return;
		}

		public virtual void SetInConValue(int valsel, float val)
		{
			return;
		}

		public virtual bool GetConValue(int valsel, ref bool val)
		{
			return false;
		}

		public virtual bool GetConValue(int valsel, ref int val)
		{
			return false;
		}

		public virtual bool GetConValue(int valsel, ref float val)
		{
			return false;
		}

		/// <summary>
		/// Formats an output value by its data type. intDT values go through umsrDT and int values
		/// are shown as plain integers. Every other type, including No, is treated as a float
		/// rounded to MetaInfo.Format decimals. Example: 3.14159 with Format 2 gives 3.14 in the
		/// current culture's notation. Values a subclass does not supply stay 0.
		/// </summary>
		public string GetConValueText(int valsel)
		{
			if (GetOutConnectionDataTyp(valsel) == BlockConnectionDataTyp.intDT_type)
			{
				int val = 0;
				GetConValue(valsel, ref val);
				var d = new umsrDT() { umsrDTValue_int32 = val };
				return d.ToString();
			}
			if (GetOutConnectionDataTyp(valsel) == BlockConnectionDataTyp.int_type)
			{
				int val = 0;
				GetConValue(valsel, ref val);
				return val.ToString();
			}
			else
			{
				float val = 0;
				GetConValue(valsel, ref val);
				val = (float)Math.Round(val, MetaInfo.Format);
				return val.ToString();
			}
		}

		public virtual BlockConnectionDataTyp GetOutConnectionDataTyp(int valsel)
		{
			return BlockConnectionDataTyp.No;
		}

		public virtual BlockConnectionDataTyp GetInConnectionDataTyp(int valsel)
		{
			return BlockConnectionDataTyp.No;
		}

		/// <summary>
		/// Searches the in or out list by InIndex and returns the first match, or null when none
		/// matches.
		/// </summary>
		public umsrBlockConnection GetBlockConnection(bool IsIn, int ConPos)
		{
			umsrBlockConnection bc = null;
			if (IsIn)
			{
				bc = InConnectionList.Where(b => b.InIndex == ConPos).FirstOrDefault();
			}
			else
				bc = OutConnectionList.Where(b => b.InIndex == ConPos).FirstOrDefault();
			return bc;
		}

		/// <summary>
		/// A single lock object shared by all block instances, since the field is static.
		/// </summary>
		public static object DataUpdateLock = new object();

		public static string APIVearsion { get; set; } = "5.1.285\t22.02.2023 17:10:15\n";
	}
}
