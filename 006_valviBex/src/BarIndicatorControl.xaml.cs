/*
 * Shows a float value on a bar scaled to an InputInterval, with a context menu for picking that
 * interval. The value and the selected interval id are two-way dependency properties. Their change
 * callbacks send values set by bindings back through the CLR setters. That way the value gets
 * rounded and the id is resolved to MinMaxIntervall through IOIntervalList.GetById. When the data
 * context changes, the inner grid is bound to the control itself and the menu is rebuilt from
 * IOIntervalList.list, with each item carrying its InputInterval in Tag.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace valviBex
{
    /// <summary>
    /// Interaction logic for BarIndicatorControl.xaml
    /// </summary>
    public partial class BarIndicatorControl : UserControl, INotifyPropertyChanged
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

        public BarIndicatorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Current value shown by the bar, rounded to two decimals
        /// </summary>
        public float CurrentBarIndicatorValue
        {
            get { return (float)GetValue(StatesProperty); }
            set 
            {
                // Rounds to two places, so 3.14159 is stored as 3.14; values set by a binding skip
                // this setter and are rounded in OnValueChanged instead.
                float v = (float)Math.Round(value, 2);
                SetValue(StatesProperty, v);
            }
        }

        public static readonly DependencyProperty StatesProperty =
            DependencyProperty.Register("CurrentBarIndicatorValue", typeof(float), typeof(BarIndicatorControl),
            new FrameworkPropertyMetadata(0f, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        /// <summary>
        /// Re-enters the setter with the new value. If rounding changes it, SetValue fires this
        /// callback once more with the rounded value, and setting that same value again raises no
        /// further change, so the loop ends.
        /// </summary>
        private static void OnValueChanged(DependencyObject obj,
            DependencyPropertyChangedEventArgs args)
        {
            ((BarIndicatorControl)obj).CurrentBarIndicatorValue = (float)args.NewValue;
        }

        public ushort SelectValue
        {
            get { return (ushort)GetValue(SelectValueProperty); }
            set 
            {
                SetValue(SelectValueProperty, value);
                // The range is looked up by id on every call, including calls from
                // OnSelectValPropertyValueChanged for values that arrive through a binding.
                MinMaxIntervall = IOIntervalList.GetById(SelectValue);
            }
        }

        public static readonly DependencyProperty SelectValueProperty =
            DependencyProperty.Register("SelectValue", typeof(ushort), typeof(BarIndicatorControl),
            new FrameworkPropertyMetadata((ushort)0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectValPropertyValueChanged));

        private static void OnSelectValPropertyValueChanged(DependencyObject obj,
            DependencyPropertyChangedEventArgs args)
        {
            ((BarIndicatorControl)obj).SelectValue = (ushort)args.NewValue;
        }

         private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext != null)
            {
                try
                {
                    // Inner bindings resolve against this control, while the control's own
                    // DataContext stays the outer one.
                    maingrid.DataContext = this;
                    // Walks backwards so that RemoveAt keeps the indices of unvisited items valid;
                    // only items tagged with an InputInterval are unhooked and removed, and any
                    // other menu items stay in place.
                    for (int i = Menu.Items.Count - 1; i >= 0; i--)
                    {
                        if (Menu.Items[i] is MenuItem old && old.Tag is InputInterval)
                        {
                            old.Click -= Mi_Click;
                            Menu.Items.RemoveAt(i);
                        }
                    }

                    // Adds one menu item per list entry, so rebuilding after every data-context
                    // change never duplicates items.
                    foreach (InputInterval interval in IOIntervalList.list)
                    {
                        MenuItem mi = new MenuItem();
                        mi.Tag = interval;
                        mi.Header = interval.ToString();
                        mi.Click += Mi_Click;
                        Menu.Items.Add(mi);
                    }

                }
                catch (Exception)
                {
                }
            }
        }

        private void Mi_Click(object sender, RoutedEventArgs e)
        {
            var mi = sender as MenuItem;
            if (mi != null)
            {
                var interval = mi.Tag as InputInterval;
                if (interval != null)
                {
                    // SelectValue's setter then reassigns MinMaxIntervall from
                    // IOIntervalList.GetById, so that lookup decides the final range.
                    MinMaxIntervall = interval;
                    ushort Id = interval.id;
                    SelectValue = Id;
                }
            }
        }

        /// <summary>
        /// Range the bar is scaled to
        /// </summary>
        public InputInterval MinMaxIntervall
        {
            get { return _intervall; }
            set 
            {
                // This is a plain field rather than a dependency property, so bindings to it
                // refresh only through the PropertyChanged event raised here.
                _intervall = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MinMaxIntervall"));
            }
        }
        InputInterval _intervall ;
    }
}
