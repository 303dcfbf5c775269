/*
 * Shows a 32-bit value as individual bit flags and lets the user edit it one bit at a time or a
 * byte at a time. The int dependency property States holds the value. Each Bit property reads and
 * writes its own bit of it. The States setter copies the value into UintVal, raises change
 * notifications for UintVal and all 32 Bit properties, and decides which upper groups are visible.
 * Button and menu handlers assign States directly, so they go through the same setter. The mouse
 * handlers show every group while the pointer is over the control. When the pointer leaves and
 * AutoShow is on, they collapse groups that hold only zero bits.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;

namespace valviBex
{
	/// <summary>
	/// Interaction logic for UINT32BitControl.xaml
	/// </summary>
	public partial class UINT32BitControl : UserControl, INotifyPropertyChanged
	{
        /// <summary>
        /// This unsigned copy of States is written only by the States setter. The visibility checks
        /// compare this value rather than States, so a value with bit 31 set, e.g. States = -1,
        /// counts as 4294967295 instead of a negative number.
        /// </summary>
        public uint UintVal { get; set; }

		/// <summary>
		/// The setter runs for code assignments and, through OnValueChanged, for changes made by
		/// the property system. It stores the value, refreshes UintVal and visibility, then
		/// notifies listeners for every bit, because any subset of bits may have changed.
		/// </summary>
		public int States       // Dependency property
		{
			get {
				return (int)GetValue(StatesProperty);
			}
			set
			{
				SetValue(StatesProperty, value);
				// In the default unchecked context this cast keeps the bit pattern, so -1 becomes
				// 4294967295 and int.MinValue becomes 2147483648.
				UintVal = (uint)value;
				OnPropertyChanged(new PropertyChangedEventArgs("UintVal"));

                // Every group is shown first, so a value that grows past a byte boundary brings
                // its group back. The collapse below runs only when AutoShow is on and the pointer
                // is not over the control.
                SP815.Visibility = Visibility.Visible;
                SP1623.Visibility = Visibility.Visible;
                SP2431.Visibility = Visibility.Visible;
                if (AutoShow && !this.IsMouseOver)
                {
                    // Each test collapses a group only when no bit at or above that group's lowest
                    // bit is set. For example, 0x1234 (4660) hides SP2431 and SP1623 but keeps
                    // SP815 visible, because 4660 is at least 256.
                    if (UintVal < (1U << 24)) SP2431.Visibility = Visibility.Collapsed;
                    if (UintVal < (1U << 16)) SP1623.Visibility = Visibility.Collapsed;
                    if (UintVal < (1U << 8)) SP815.Visibility = Visibility.Collapsed;
                }

                OnPropertyChanged(new PropertyChangedEventArgs("Bit0"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit1"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit2"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit3"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit4"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit5"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit6"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit7"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit8"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit9"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit10"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit11"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit12"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit13"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit14"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit15"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit16"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit17"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit18"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit19"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit20"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit21"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit22"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit23"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit24"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit25"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit26"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit27"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit28"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit29"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit30"));
				OnPropertyChanged(new PropertyChangedEventArgs("Bit31"));
			}
		}

		/// <summary>
		/// Two-way binding by default means a bound source receives edits made through the Bit
		/// properties. The default of 0 means all bits start clear.
		/// </summary>
		public static readonly DependencyProperty StatesProperty =
			DependencyProperty.Register("States", typeof(int), typeof(UINT32BitControl),
			new FrameworkPropertyMetadata(0,
				FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
				new PropertyChangedCallback(OnValueChanged)));

		/// <summary>
		/// Forwards changes made through the property system, such as bindings, into the CLR setter
		/// so its side effects run. The setter then stores an equal value, so no further change
		/// callback follows.
		/// </summary>
		private static void OnValueChanged(DependencyObject obj,
								DependencyPropertyChangedEventArgs args)
		{
			((UINT32BitControl)obj).States = (int)args.NewValue;
		}

		public bool ShowLabel { get; set; }     // Need to set this in construction if uses with List
        public bool AutoShow { get; set; } = true;     // Auto hide unused high bits after mouse leaves control

		public UINT32BitControl()
		{
			// The States setter uses SP815, SP1623 and SP2431, which exist only after this call,
			// so States must not be assigned before it.
			InitializeComponent();
			ShowLabel=true;
		}

        // for some reason the default is wrong. .. i.e. it gets set to this
        private void UserControl_DataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            // Pointing maingrid at the control itself makes bindings inside the grid resolve
            // against Bit0 to Bit31 and the other members here, instead of the inherited data
            // context. Any exception from the assignment is ignored.
            if(DataContext != null)
            {
                try
                {
                    maingrid.DataContext=this;
                }
                catch(Exception) { }
            }
        }
		/// <summary>
		/// Each BitN getter tests States against the mask 1&lt;&lt;N. Its setter ORs the mask in,
		/// or ANDs with the mask's complement to clear it, and assigns through States so visibility
		/// and every bit notification refresh. For example, setting Bit3 true on 0x05 gives 0x0D,
		/// and setting it false on 0x0D gives 0x05.
		/// </summary>
		public bool Bit0
		{
			get { return (States & (1<<0)) != 0; }
			set { int bi= 1<<0; if(value) States |= bi; else States &= ~bi; States=States; OnPropertyChanged(new PropertyChangedEventArgs("Bit0")); }
		}
		public bool Bit1
		{
			get { return (States & (1<<1)) != 0; }
			set { int bi= 1<<1; if(value) States |= bi; else States &= ~bi; States=States; OnPropertyChanged(new PropertyChangedEventArgs("Bit1")); }
		}
		public bool Bit2
		{
			get { return (States & (1<<2)) != 0; }
			set { int bi= 1<<2; if(value) States |= bi; else States &= ~bi; States=States; OnPropertyChanged(new PropertyChangedEventArgs("Bit2")); }
		}
		public bool Bit3
		{
			get { return (States & (1<<3)) != 0; }
			set { int bi= 1<<3; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit3")); }
		}
		public bool Bit4
		{
			get { return (States & (1<<4)) != 0; }
			set { int bi= 1<<4; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit4")); }
		}
		public bool Bit5
		{
			get { return (States & (1<<5)) != 0; }
			set { int bi= 1<<5; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit5")); }
		}
		public bool Bit6
		{
			get { return (States & (1<<6)) != 0; }
			set { int bi= 1<<6; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit6")); }
		}
		public bool Bit7
		{
			get { return (States & (1<<7)) != 0; }
			set { int bi= 1<<7; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit7")); }
		}
		public bool Bit8
		{
			get { return (States & (1<<8)) != 0; }
			set { int bi= 1<<8; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit8")); }
		}
		public bool Bit9
		{
			get { return (States & (1<<9)) != 0; }
			set { int bi= 1<<9; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit9")); }
		}
		public bool Bit10
		{
			get { return (States & (1<<10)) != 0; }
			set { int bi= 1<<10; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit10")); }
		}
		public bool Bit11
		{
			get { return (States & (1<<11)) != 0; }
			set { int bi= 1<<11; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit11")); }
		}
		public bool Bit12
		{
			get { return (States & (1<<12)) != 0; }
			set { int bi= 1<<12; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit12")); }
		}
		public bool Bit13
		{
			get { return (States & (1<<13)) != 0; }
			set { int bi= 1<<13; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit13")); }
		}
		public bool Bit14
		{
			get { return (States & (1<<14)) != 0; }
			set { int bi= 1<<14; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit14")); }
		}
		public bool Bit15
		{
			get { return (States & (1<<15)) != 0; }
			set { int bi= 1<<15; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit15")); }
		}
		public bool Bit16
		{
			get { return (States & (1<<16)) != 0; }
			set { int bi= 1<<16; if(value) States |= bi; else States &= ~bi; States=States; OnPropertyChanged(new PropertyChangedEventArgs("Bit16")); }
		}
		public bool Bit17
		{
			get { return (States & (1<<17)) != 0; }
			set { int bi= 1<<17; if(value) States |= bi; else States &= ~bi; States=States; OnPropertyChanged(new PropertyChangedEventArgs("Bit17")); }
		}
		public bool Bit18
		{
			get { return (States & (1<<18)) != 0; }
			set { int bi= 1<<18; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit18")); }
		}
		public bool Bit19
		{
			get { return (States & (1<<19)) != 0; }
			set { int bi= 1<<19; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit19")); }
		}
		public bool Bit20
		{
			get { return (States & (1<<20)) != 0; }
			set { int bi= 1<<20; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit20")); }
		}
		public bool Bit21
		{
			get { return (States & (1<<21)) != 0; }
			set { int bi= 1<<21; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit21")); }
		}
		public bool Bit22
		{
			get { return (States & (1<<22)) != 0; }
			set { int bi= 1<<22; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit22")); }
		}
		public bool Bit23
		{
			get { return (States & (1<<23)) != 0; }
			set { int bi= 1<<23; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit23")); }
		}
		public bool Bit24
		{
			get { return (States & (1<<24)) != 0; }
			set { int bi= 1<<24; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit24")); }
		}
		public bool Bit25
		{
			get { return (States & (1<<25)) != 0; }
			set { int bi= 1<<25; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit25")); }
		}
		public bool Bit26
		{
			get { return (States & (1<<26)) != 0; }
			set { int bi= 1<<26; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit26")); }
		}
		public bool Bit27
		{
			get { return (States & (1<<27)) != 0; }
			set { int bi= 1<<27; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit27")); }
		}
		public bool Bit28
		{
			get { return (States & (1<<28)) != 0; }
			set { int bi= 1<<28; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit28")); }
		}
		public bool Bit29
		{
			get { return (States & (1<<29)) != 0; }
			set { int bi= 1<<29; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit29")); }
		}
		public bool Bit30
		{
			get { return (States & (1<<30)) != 0; }
			set { int bi= 1<<30; if(value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit30")); }
		}
		/// <summary>
		/// Here 1&lt;&lt;31 is int.MinValue (0x80000000), so this tests the sign bit. Clearing it
		/// ANDs with 0x7FFFFFFF, which turns States -1 into 2147483647.
		/// </summary>
		public bool Bit31
		{
			get { return (States & (1 << 31)) != 0; }
			set { int bi = (1 << 31); if (value) States |= bi; else States &= ~bi; OnPropertyChanged(new PropertyChangedEventArgs("Bit31")); }
		}



#region PropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// The null-conditional call does nothing when no listener is attached.
		/// </summary>
		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			PropertyChanged?.Invoke(this, e);
		}
#endregion

		/// <summary>
		/// Assigning through States clears all 32 bits and raises every notification.
		/// </summary>
		private void ClrBtn_Click(object sender, RoutedEventArgs e)
		{
			States = 0x0;
		}

		/// <summary>
		/// In two's complement -1 has all 32 bits set, so UintVal becomes 4294967295 and every
		/// group stays visible.
		/// </summary>
		private void SetAllBtn_Click(object sender, RoutedEventArgs e)
		{
			States = -1;
		}

		private void BitCB0_ToolTipOpening(object sender, ToolTipEventArgs e)
		{
		}

        /// <summary>
        /// Uses the same thresholds as the States setter, so leaving the control hides groups that
        /// hold only zero bits. For example, UintVal 200 collapses all three groups.
        /// </summary>
        private void UserControl_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!AutoShow) return;
            if (UintVal < (1U << 24)) SP2431.Visibility = Visibility.Collapsed;
            if (UintVal < (1U << 16)) SP1623.Visibility = Visibility.Collapsed;
            if (UintVal < (1U << 8)) SP815.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Undoes any collapse so every bit can be edited while the pointer is over the control,
        /// whatever AutoShow is set to.
        /// </summary>
        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            SP815.Visibility = Visibility.Visible;
            SP1623.Visibility = Visibility.Visible;
            SP2431.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Same effect as SetAllBtn_Click.
        /// </summary>
        private void SetAllMenuItem_Click(object sender, RoutedEventArgs e)
        {
            States = -1;
        }

        private void DelAllMenuItem_Click(object sender, RoutedEventArgs e)
        {
            States = 0;
        }

        /// <summary>
        /// ORing keeps the bits outside this byte, e.g. States 0x100 becomes 0x1FF. The compound
        /// assignment reads and writes through States, so the setter's refresh runs.
        /// </summary>
        private void Set07MenuItem_Click(object sender, RoutedEventArgs e)
        {
            States |= 0xFF;
        }

        private void Set815MenuItem_Click(object sender, RoutedEventArgs e)
        {
            States |= (0xFF<<8);
        }

        private void Set1623MenuItem_Click(object sender, RoutedEventArgs e)
        {
            States |= (0xFF<<16);
        }

        private void Set2431MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // 0xFF<<24 is the int -16777216 (0xFF000000), so ORing it sets bits 24 to 31 and makes
            // States negative. For example, 0 becomes -16777216, while UintVal becomes 4278190080.
            States |= (0xFF<<24);
        }
    }
}
