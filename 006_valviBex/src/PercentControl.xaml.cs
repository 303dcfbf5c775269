using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace valviBex
{
    /// <summary>
    /// Interaction logic for PercentControl.xaml
    /// </summary>
    public partial class PercentControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// PropertyChanged Event Handler
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Property changed to allow the UI to update when an exposed property changes
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public PercentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Current percent value shown by the control
        /// </summary>
        public float CurrentValue
        {
            get { return (float)GetValue(StatesProperty); }
            // Stored as given, without rounding. The bar is fixed to 0 to 100, so values outside
            // show as an empty or full bar while the text shows the number with one decimal.
            set { SetValue(StatesProperty, value); }
        }

        public static readonly DependencyProperty StatesProperty =
            DependencyProperty.Register("CurrentValue", typeof(float), typeof(PercentControl),
            new FrameworkPropertyMetadata(0f, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        /// <summary>
        /// Sends bound values through the setter. Storing the same value again raises no further
        /// change, so this does not loop.
        /// </summary>
        private static void OnValueChanged(DependencyObject obj,
            DependencyPropertyChangedEventArgs args)
        {
            ((PercentControl)obj).CurrentValue = (float)args.NewValue;
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext != null)
            {
                try
                {
                    // Only the inner grid binds to this control, leaving the control's DataContext
                    // with the parent for outside bindings.
                    maingrid.DataContext = this;

                }
                catch (Exception)
                {
                }
            }
        }

    }
}
