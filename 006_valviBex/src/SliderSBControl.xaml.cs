/*
 * A WPF user control that exposes a two-decimal float value and a ushort interval id as two-way
 * bindable dependency properties, plus a menu for choosing an input interval. Each time a non-null
 * data context arrives, the menu is rebuilt from IOIntervalList.list. Clicking an entry sets
 * MinMaxIntervall and SelectValue, and the SelectValue setter looks the interval up again by id.
 * MinMaxIntervall is a plain property that reports changes through PropertyChanged, so the inner
 * grid, whose context is the control itself, can bind to it.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace valviBex
{
    public partial class SliderSBControl : UserControl, INotifyPropertyChanged
    {
        private InputInterval _intervall;

        /// <summary>
        /// Registered under the name "CurrentSliderValue", which is the name bindings must use.
        /// </summary>
        public static readonly DependencyProperty StatesProperty =
                DependencyProperty.Register("CurrentSliderValue", typeof(float), typeof(SliderSBControl),
                new FrameworkPropertyMetadata((float)0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                        new PropertyChangedCallback(OnValueChanged)));

        public static readonly DependencyProperty SelectValueProperty =
                DependencyProperty.Register("SelectValue", typeof(ushort), typeof(SliderSBControl),
                new FrameworkPropertyMetadata((ushort)0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                        new PropertyChangedCallback(OnSelectValPropertyValueChanged)));

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public SliderSBControl()
        {
            this.InitializeComponent();
        }

        public float CurrentSliderValue
        {
            get
            {
                return (float)GetValue(StatesProperty);
            }
            set
            {
                // Rounds to two decimals, so 1.236 is stored as 1.24.
                float newVal = (float)Math.Round(value, 2);
                SetValue(StatesProperty, newVal);
            }
        }
        /// <summary>
        /// Bindings write the dependency property directly and skip the CLR setter, so this
        /// callback calls the setter to apply rounding. The second write stores an equal value,
        /// which does not raise the callback again.
        /// </summary>
        private static void OnValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as SliderSBControl).CurrentSliderValue = (float)args.NewValue;
        }

        public ushort SelectValue
        {
            get
            {
                return (ushort)GetValue(SelectValueProperty);
            }
            set
            {
                SetValue(SelectValueProperty, value);
                // Every id write, from a binding or from a click, refreshes the interval.
                MinMaxIntervall = IOIntervalList.GetById(SelectValue);
            }
        }
        private static void OnSelectValPropertyValueChanged(DependencyObject obj,
                DependencyPropertyChangedEventArgs args)
        {
            (obj as SliderSBControl).SelectValue = (ushort)args.NewValue;
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext != null)
            {
                try
                {

                    // Points the grid's bindings at the control's own properties, not at the outer
                    // context.
                    maingrid.DataContext = this;

                    // Walks backwards so that removing an item does not shift the indices still to
                    // be visited. Only interval entries are removed, and their handlers are
                    // detached so they are not left attached.
                    for (int i = Menu.Items.Count - 1; i >= 0; i--)
                    {
                        if (Menu.Items[i] is MenuItem old && old.Tag is InputInterval)
                        {
                            old.Click -= Mi_Click;
                            Menu.Items.RemoveAt(i);
                        }
                    }

                    foreach (InputInterval iIntv in IOIntervalList.list)
                    {
                        MenuItem mi = new MenuItem();
                        mi.Tag = iIntv;
                        mi.Header = iIntv.ToString();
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
            if (sender is MenuItem item)
            {
                if (item.Tag is InputInterval iin)
                {
                    // Setting SelectValue looks up the same interval again by its id.
                    MinMaxIntervall = iin;
                    ushort ut = iin.id;
                    SelectValue = ut;
                }
            }
        }

        public InputInterval MinMaxIntervall
        {
            get { return _intervall; }
            set
            {
                _intervall = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MinMaxIntervall"));
            }
        }
    }
}
