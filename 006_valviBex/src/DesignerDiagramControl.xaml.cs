/*
 * Records the bound value once per second and draws it as a scrolling line scaled to an
 * InputInterval. A DispatcherTimer, started on the first non-null data context, calls
 * DataLineUpdateFunc. That method appends a raw sample to pointdata, keeps the last 600 and
 * rebuilds Points from them within a vertical range of 0 to 95. The value and the interval id are
 * two-way dependency properties whose callbacks route binding-set values through the rounding and
 * lookup setters. The mouse handlers move a cursor line over the canvas and show the sample under
 * it with its age; a double click clears the samples.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace valviBex
{
    /// <summary>
    /// Interaction logic for DesignerDiagramControl.xaml
    /// </summary>
    public partial class DesignerDiagramControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Ever-increasing X stored with each raw sample, never reset, not even when the samples
        /// are cleared; the drawn X is the list index instead.
        /// </summary>
        private int pos;
        /// <summary>
        /// Created once on the first non-null data context and not stopped anywhere in this class.
        /// </summary>
        private DispatcherTimer timer;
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

        /// <summary>
        /// Raw samples in arrival order, oldest first, at most 600, with Y holding the unscaled
        /// value.
        /// </summary>
        private ObservableCollection<Point> pointdata = new ObservableCollection<Point>();
        /// <summary>
        /// Backing field for Points, replaced by a fresh collection on every update.
        /// </summary>
        private PointCollection points = new PointCollection();

        public DesignerDiagramControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Current value to be recorded, rounded to two decimals
        /// </summary>
        public float CurrentBarIndicatorValue
        {
            get { return (float)GetValue(StatesProperty); }
            set 
            {
                float v = (float)Math.Round(value, 2);
                SetValue(StatesProperty, v);
            }
        }
        /// <summary>
        /// Scaled points of the drawn data line
        /// </summary>
        public PointCollection Points
        {
            get { return points; }
            set
            {
                points = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Points"));
            }
        }
        public void DataLineUpdateFunc()
        {
            // Runs on the dispatcher thread through Timer_Tick, which is why reading the
            // dependency property here is allowed.
            pointdata.Add(new Point(pos++, CurrentBarIndicatorValue));

            // Dropping the oldest sample keeps a 600-point window, which is ten minutes at one
            // tick per second.
            if (pointdata.Count > 600)
            {
                pointdata.RemoveAt(0);
            }

            int start = 0;

            double y_shift = MinMaxIntervall.von;
            // Maps the range onto 95 units; with von 0 and bis 10 the ratio is 9.5.
            double y_ratio = (95d) / (MinMaxIntervall.bis - MinMaxIntervall.von);
            y_shift *= y_ratio;
            PointCollection col = new PointCollection();
            for (int i = start; i < pointdata.Count; i++)
            {
                // Equals 95 - (Y - von) * ratio, so von lands at 95 (the bottom) and bis at 0 (the
                // top); with von 0, bis 10 and Y 5 it gives 47.5. Values outside the range are
                // clamped to the edges below.
                double ypos = 95 - ( pointdata[i].Y * y_ratio) + y_shift;
                if (ypos > 95)
                {
                    ypos = 95;
                }
                if (ypos < 0)
                {
                    ypos = 0;
                }
                // X is the list index, so once the window is full the whole line shifts left one
                // unit per sample.
                col.Add(new Point(i, ypos));
            }
            // Assigning a new collection rather than editing the old one raises PropertyChanged,
            // so bindings pick up the redrawn line.
            Points = col;
        }

        public static readonly DependencyProperty StatesProperty =
            DependencyProperty.Register("CurrentBarIndicatorValue", typeof(float), typeof(DesignerDiagramControl),
            new FrameworkPropertyMetadata(0f, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        private static void OnValueChanged(DependencyObject obj,
            DependencyPropertyChangedEventArgs args)
        {
            ((DesignerDiagramControl)obj).CurrentBarIndicatorValue = (float)args.NewValue;
        }

        public ushort SelectValue
        {
            get { return (ushort)GetValue(SelectValueProperty); }
            set 
            {
                SetValue(SelectValueProperty, value);
                MinMaxIntervall = IOIntervalList.GetById(SelectValue);
            }
        }

        public static readonly DependencyProperty SelectValueProperty =
            DependencyProperty.Register("SelectValue", typeof(ushort), typeof(DesignerDiagramControl),
            new FrameworkPropertyMetadata((ushort)0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectValPropertyValueChanged));

        private static void OnSelectValPropertyValueChanged(DependencyObject obj,
            DependencyPropertyChangedEventArgs args)
        {
            ((DesignerDiagramControl)obj).SelectValue = (ushort)args.NewValue;
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext != null)
            {
                try
                {
                    maingrid.DataContext = this;
                    for (int i = Menu.Items.Count - 1; i >= 0; i--)
                    {
                        if (Menu.Items[i] is MenuItem old && old.Tag is InputInterval)
                        {
                            old.Click -= Mi_Click;
                            Menu.Items.RemoveAt(i);
                        }
                    }

                    foreach (InputInterval interval in IOIntervalList.list)
                    {
                        MenuItem mi = new MenuItem();
                        mi.Tag = interval;
                        mi.Header = interval.ToString();
                        mi.Click += Mi_Click;
                        Menu.Items.Add(mi);
                    }

                    // The null check keeps repeated data-context changes from starting extra
                    // timers and sampling more than once per second.
                    if (timer == null)
                    {
                        timer = new DispatcherTimer();
                        //Setting the Interval of datatTimer
                        timer.Interval = TimeSpan.FromMilliseconds(1000);
                        //Specify the name of the method in Tick Event
                        timer.Tick += Timer_Tick;
                        //Start data Timer
                        timer.Start();

                    }
                    // Every non-null data-context change resets the range to the first list entry,
                    // regardless of SelectValue. Because ticks run on the same dispatcher, this
                    // assignment happens before the first tick can call DataLineUpdateFunc.
                    MinMaxIntervall = IOIntervalList.list[0];

                }
                catch (Exception)
                {
                }
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            DataLineUpdateFunc();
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
        /// Range the diagram is scaled to
        /// </summary>
        public InputInterval MinMaxIntervall
        {
            get { return _intervall; }
            set
            {
                _intervall = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MinMaxIntervall"));
            }
        }
        InputInterval _intervall;

        private void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            var canvas = sender as Canvas;
            Point pos = e.GetPosition(canvas);
            CursorLine.X1 = CursorLine.X2 = pos.X;
            // The cast truncates, mapping the cursor X straight to a sample index, because points
            // are drawn one unit apart.
            int idx = (int)pos.X;
            // Keeps the value box 12 units above the cursor.
            Canvas.SetTop(CurrentValueBorder, pos.Y - 12);
            if (idx < pointdata.Count)
            {
                double str = pointdata[idx].Y;
                // Age counted in one-second ticks; with 600 samples, index 599 reads -1s and index
                // 0 reads -600s.
                int time = pointdata.Count - idx;
                CurrentValueTB.Text = string.Format("-{0}s\n{1}",time,str.ToString("F3"));
            }
            else
            {
                // Past the last sample, the label is emptied instead of showing a stale value.
                CurrentValueTB.Text = "";
            }
        }

        private void Canvas_MouseEnter(object sender, MouseEventArgs e)
        {
            CursorLine.Visibility = Visibility.Visible;
        }
        private void Canvas_MouseLeave(object sender, MouseEventArgs e)
        {
            CursorLine.Visibility = Visibility.Collapsed;

        }

        private void Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if(e.ChangedButton == MouseButton.Left)
            {
                if (e.ClickCount == 2)
                {
                    // Only the raw samples are cleared. The drawn line stays until the next tick
                    // rebuilds Points, and pos keeps counting.
                    pointdata.Clear();
                }
            }
        }
    }
}
