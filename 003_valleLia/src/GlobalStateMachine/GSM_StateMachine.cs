/*
 * Keeps the device's global state machine configuration as an observable list of state objects.
 * Alongside it are the live current state, previous state, time in state and last requester, all
 * raising PropertyChanged for binding. States are filled by SetDefault or by LoadFromBinary, which
 * parses fixed 32-byte records read through ReadGSM_StateMachineData. ToBinary packs the list back
 * into the same layout for WriteGSM_StateMachineData. The enable switch is not stored here but
 * passes straight through to the device configuration.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using valleLia.umsrSystem;

namespace valleLia.GlobalStateMachine {
	public class GSM_StateMachine : INotifyPropertyChanged {
		/// <summary>
		/// SetDefault creates StateCount slots; each binary record is StructSize bytes, of which
		/// NameLength hold the name.
		/// </summary>
		public const int StateCount = 32;
		public const int NameLength = 18;
		public const int StructSize = 32;

		public event PropertyChangedEventHandler? PropertyChanged;

		protected void OnPropertyChanged( string propertyName )
			=> PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );

		public ObservableCollection<GSM_StateConfig> States { get; private set; } = new ObservableCollection<GSM_StateConfig>();  // StateConfig
		/// <summary>
		/// Out-of-range numbers, including the initial -1, fall back to a generated name, so 40
		/// yields "State40".
		/// </summary>
		public string GetStateName( int stateNr ) {
			if( stateNr < 0 || stateNr >= States.Count ) return $"State{stateNr}";
			return States[stateNr].Name ?? $"State{stateNr}";
		}
		// Observable current state by index
		private int _currentStateNr = -1;
		public int CurrentStateNr {
			get => _currentStateNr;
			set {
				if( _currentStateNr != value ) {
					_currentStateNr = value;
					OnPropertyChanged( nameof( CurrentStateNr ) );
					// CurrentState is computed from CurrentStateNr, so its change is announced
					// here as well.
					OnPropertyChanged( nameof( CurrentState ) );
				}
			}
		}
		private int _prevStateNr = -1;
		public int PrevStateNr {
			get => _prevStateNr;
			set {
				if( _prevStateNr != value ) {
					_prevStateNr = value;
					OnPropertyChanged( nameof( PrevStateNr ) );
				}
			}
		}
		private uint _instatetime_ms;
		public uint InStateTimeMS {
			get => _instatetime_ms;
			set {
				if( _instatetime_ms != value ) {
					_instatetime_ms = value;
					OnPropertyChanged( nameof( InStateTimeMS ) );
					OnPropertyChanged( nameof( InStateTimeS ) );
				}
			}
		}
		/// <summary>
		/// Gives whole seconds rounded half away from zero: 1499 ms gives 1 and 1500 ms gives 2.
		/// </summary>
		public double InStateTimeS => Math.Round( _instatetime_ms / 1000.0, 0, MidpointRounding.AwayFromZero );

		private int last_requester = -1;
		public int LastRequester {
			get => last_requester;
			set {
				if( last_requester != value ) {
					last_requester = value;
					OnPropertyChanged( nameof( LastRequester ) );
				}
			}
		}

		// Convenience to the current state object
		public GSM_StateConfig? CurrentState {
			get {
				// Returns null while no state is current (the initial -1) or when the number
				// points past the loaded list.
				if( CurrentStateNr < 0 || CurrentStateNr >= States.Count ) return null;
				return States[CurrentStateNr];
			}
		}

		private umsrDevice Device { get; set; }

		// Settings
		public bool Use {
			get {
				// Without a device the machine reports itself disabled and ignores writes.
				if( Device == null ) return false;
				return Device.config.System_Gsm_Settings.Enable;
			}
			set {
				if( Device == null ) return;
				if( Device.config.System_Gsm_Settings.Enable != value ) {
					Device.config.System_Gsm_Settings.Enable = value;
					OnPropertyChanged( nameof( Use ) );
				}
			}
		}

		public GSM_StateMachine( umsrDevice dev ) {
			this.Device = dev;
		}
		/// <summary>
		/// Asks the device to switch to state s; CurrentStateNr is not changed here.
		/// </summary>
		public void SetState( byte s ) {
			if( Device.commands == null ) throw new Exception( "ReadDesignerBlockData hat kein Interface!" );

			Device.commands.umsr_SystemSetGsmState( s, 10 );
		}
		public void ReadGSM_StateMachineData() {
			if( Device.commands == null ) throw new Exception( "ReadDesignerBlockData hat kein Interface!" );
			// Requests 1024 bytes from offset 0, which at 32 bytes per record covers 32 states.
			// LoadFromBinary throws if the returned length is not a multiple of 32.
			byte[] command = Device.commands.umsr_SystemGetGsmConfig(0, 1024);
			this.LoadFromBinary( command );
		}

		public void WriteGSM_StateMachineData() {
			if( Device == null || Device.config == null ) return;
			// A missing device or config, or firmware below version 6, makes this a silent no-op,
			// whereas a missing command interface throws.
			if( Device.config.System_Firmwareversion < 6 ) return;
			if( Device.commands == null ) throw new Exception( "WriteGSM_StateMachineData hat kein Interface!" );

			var data_block = this.ToBinary();
			Device.commands.umsr_SystemSetGsmConfig(0, (uint)data_block.Length, data_block );
		}

		public void LoadFromBinary( byte[] data ) {
			// The list is cleared before the length check, so a rejected buffer leaves States
			// empty.
			States.Clear();
			if( data.Length % StructSize != 0 ) {
				throw new ArgumentException( $"Ungültige Datenlänge ({data.Length} Bytes). Erwartet Vielfaches von {StructSize}." );
			}
			int count = data.Length / StructSize;
			for( int i = 0; i < count; i++ ) {
				// The record at offset o is laid out as follows. Byte 0 is an index byte, which is
				// not read; the list position is used instead. Bytes 1-18 hold the NUL-padded
				// UTF-8 name, 19-22 TimeoutMs, 23 TimeoutTarget, 24-25 PosX, 26-27 PosY and 28-31
				// GuiFlags, 32 bytes in all, in BitConverter's host byte order.
				int o = i * StructSize;
				var s = new GSM_StateConfig {
					Id = (byte)i,
					DisplayId = (byte)i,
					Name = Encoding.UTF8.GetString( data, o + 1, NameLength ).TrimEnd( '\0' ),
					TimeoutMs = BitConverter.ToUInt32( data, o + 1 + NameLength ),
					TimeoutTarget = data[o + 1 + NameLength + 4],
					PosX = BitConverter.ToUInt16( data, o + 1 + NameLength + 4 + 1 ),
					PosY = BitConverter.ToUInt16( data, o + 1 + NameLength + 4 + 1 + 2 ),
					GuiFlags = BitConverter.ToUInt32( data, o + 1 + NameLength + 4 + 1 + 2 + 2 ),
				};
				States.Add( s );
			}
		}
		public byte[] ToBinary() {
			var result = new List<byte>();
			for( int i = 0; i < States.Count; i++ ) {
				var s = States[i];
				// Writes the same layout in list order; the index byte is the list position, not
				// s.Id.
				result.Add( (byte)i );
				var nameBytes = new byte[NameLength];
				var encoded = Encoding.UTF8.GetBytes( s.Name ?? string.Empty );
				// Names are cut to 18 encoded bytes and shorter ones are zero-padded, which the
				// loader's TrimEnd('\0') strips again. For example, "Start" becomes 5 bytes plus
				// 13 zeros.
				Array.Copy( encoded, nameBytes, Math.Min( encoded.Length, NameLength ) );
				result.AddRange( nameBytes );

				result.AddRange( BitConverter.GetBytes( s.TimeoutMs ) );
				result.Add( s.TimeoutTarget );
				result.AddRange( BitConverter.GetBytes( s.PosX ) );
				result.AddRange( BitConverter.GetBytes( s.PosY ) );
				result.AddRange( BitConverter.GetBytes( s.GuiFlags ) );
			}
			// The result is States.Count times 32 bytes, which is 1024 for the 32 default states.
			return result.ToArray();
		}
		public void SetDefault() {
			States.Clear();
			for( int i = 0; i < StateCount; i++ ) {
				var s = new GSM_StateConfig {
					Id = (byte)i,
					DisplayId = (byte)i,
					Name = $"State{i}",
					TimeoutMs = 0,
					TimeoutTarget = 0,
					PosX = 0,
					PosY = 0,
					GuiFlags = 0,
					EnterTimestampMs = 0,
					EnterCount = 0,
					LastFromState = 0,
					LastRequester = 0
				};
				// Two of the 32 generic states are specialised. State 0 "Start" is shown and moves
				// to state 1 after 1000 ms. State 30 "Error" is shown and has no timeout.
				switch( i ) {
					case 0:
						s.Name = "Start";
						s.Show = true;
						s.TimeoutTarget = 1;
						s.TimeoutMs = 1000;
						break;
					case 30:
						s.Name = "Error";
						s.Show = true;
						s.TimeoutTarget = 0;
						s.TimeoutMs = 0;
						break;
				}
				States.Add( s );
			}
		}

		public override string ToString() {
			// Each line prefixes the two-digit list position, for example "00: 0: Start (t->1)"
			// after SetDefault.
			var sb = States.Select( ( s, i ) => $"{i:D2}: {s}" );
			return string.Join( Environment.NewLine, sb );
		}
	}
}
