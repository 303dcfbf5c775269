/*
 * Holds one state of the global state machine as a bindable object. Each setter stores a new value
 * and raises PropertyChanged only when the value really differs. GSM_StateMachine creates these
 * objects and sets Id and DisplayId from the state's list position. Its 32-byte record carries
 * Name, TimeoutMs, TimeoutTarget, PosX, PosY and GuiFlags, but not the enter or last-from fields.
 */
using System.ComponentModel;

namespace valleLia.GlobalStateMachine {
	public class GSM_StateConfig : INotifyPropertyChanged {
		public event PropertyChangedEventHandler? PropertyChanged;
		protected void OnPropertyChanged( string propertyName )
			=> PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );

		/// <summary>
		/// Setters write these fields and then notify; Show reads and writes guiFlags directly
		/// instead of having a field of its own.
		/// </summary>
		private byte _Id;
		private byte displayId;
		private string name = string.Empty;
		private uint timeoutMs;
		private byte timeoutTarget;
		private ushort posX;
		private ushort posY;
		private uint guiFlags;
		private uint enterTimestampMs;
		private uint enterCount;
		private byte lastFromState;
		private byte lastRequester;

		public byte Id {
			get => _Id;
			set {
				if( _Id != value ) {
					_Id = value;
					OnPropertyChanged( nameof( Id ) );
				}
			}
		}
		public byte DisplayId {
			get => displayId;
			set {
				if( displayId != value ) {
					displayId = value;
					OnPropertyChanged( nameof( DisplayId ) );
				}
			}
		}

		public string Name {
			get => name;
			set {
				if( name != value ) {
					name = value;
					OnPropertyChanged( nameof( Name ) );
				}
			}
		}

		public uint TimeoutMs {
			get => timeoutMs;
			set {
				if( timeoutMs != value ) {
					timeoutMs = value;
					OnPropertyChanged( nameof( TimeoutMs ) );
				}
			}
		}

		public byte TimeoutTarget {
			get => timeoutTarget;
			set {
				if( timeoutTarget != value ) {
					timeoutTarget = value;
					OnPropertyChanged( nameof( TimeoutTarget ) );
				}
			}
		}

		public ushort PosX {
			get => posX;
			set {
				if( posX != value ) {
					posX = value;
					OnPropertyChanged( nameof( PosX ) );
				}
			}
		}

		public ushort PosY {
			get => posY;
			set {
				if( posY != value ) {
					posY = value;
					OnPropertyChanged( nameof( PosY ) );
				}
			}
		}

		public uint GuiFlags {
			get => guiFlags;
			set {
				if( guiFlags != value ) {
					guiFlags = value;
					OnPropertyChanged( nameof( GuiFlags ) );
				}
			}
		}

		// Bequemer Zugriff auf das Show-Bit im GuiFlags
		public bool Show {
			// Show is bit 0 of GuiFlags: GuiFlags 0x5 reads as true and 0x4 as false.
			get => ( guiFlags & 0x00000001 ) != 0;
			set {
				// Only a real change of the bit acts. Clearing uses the unsigned mask ~1u so the
				// other 31 flag bits keep their values. Both Show and GuiFlags are announced
				// because both readings change.
				if( ( ( guiFlags & 0x00000001 ) != 0 ) != value ) {
					if( value ) guiFlags |= 0x00000001;
					else guiFlags &= ~0x00000001u;
					OnPropertyChanged( nameof( Show ) );
					OnPropertyChanged( nameof( GuiFlags ) );
				}
			}
		}

		public uint EnterTimestampMs {
			get => enterTimestampMs;
			set {
				if( enterTimestampMs != value ) {
					enterTimestampMs = value;
					OnPropertyChanged( nameof( EnterTimestampMs ) );
				}
			}
		}

		public uint EnterCount {
			get => enterCount;
			set {
				if( enterCount != value ) {
					enterCount = value;
					OnPropertyChanged( nameof( EnterCount ) );
				}
			}
		}

		public byte LastFromState {
			get => lastFromState;
			set {
				if( lastFromState != value ) {
					lastFromState = value;
					OnPropertyChanged( nameof( LastFromState ) );
				}
			}
		}

		public byte LastRequester {
			get => lastRequester;
			set {
				if( lastRequester != value ) {
					lastRequester = value;
					OnPropertyChanged( nameof( LastRequester ) );
				}
			}
		}

		/// <summary>
		/// States with TimeoutMs 0 show only id and name; otherwise the timeout target is appended.
		/// For example, Id 0 named Start with TimeoutMs 1000 and TimeoutTarget 1 renders as "0:
		/// Start (t-&gt;1)".
		/// </summary>
		public override string ToString() {
			if( TimeoutMs == 0 )
				return $"{Id}: {Name}";
			return $"{Id}: {Name} (t->{TimeoutTarget})";
		}
	}
}
