/*
 * Simulation panel whose Start and Stop buttons call start_umsr_main_while and
 * stop_umsr_main_while on the umsrSim found in DataContext. On load it binds its list boxes, count
 * fields and Systembeschreibung to that sim, the same way as SimToolBoxControl. Each handler casts
 * DataContext with as and does nothing when it is not a umsrSim.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace xSimCtrl
{
    /// <summary>
    /// Interaktionslogik für SimUserControl.xaml
    /// </summary>
    public partial class SimUserControl : UserControl
    {
        public SimUserControl()
        {
            InitializeComponent();
        }

        private void StartBtn_Click(object sender, RoutedEventArgs e)
        {
            // Looked up again on each click, so a DataContext replaced after load is still used.
            umsrSim sim=DataContext as umsrSim;
            if (sim != null)
                sim.start_umsr_main_while();
        }

        private void StopBtn_Click(object sender, RoutedEventArgs e)
        {
            umsrSim sim = DataContext as umsrSim;
            if (sim != null)
                sim.stop_umsr_main_while();

        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            umsrSim sim = DataContext as umsrSim;
            if (sim != null)
            {
                SimIOListLB.ItemsSource = sim.SimIOList;
                SimAnalogInListLB.ItemsSource = sim.AnalogList;
                DoutListLB.ItemsSource = sim.DigtalOutList;
                // The count texts are a one-time snapshot and are not refreshed when the lists
                // change.
                dincntTB.Text = sim.SimIOList.Count().ToString();
                aincntTB.Text = sim.AnalogList.Count().ToString();
                doutcntTB.Text = sim.DigtalOutList.Count().ToString();
                aoutcntTB.Text = "0";
                Systembeschreibung.DataContext = sim.conf;

            }
        }
    }
}
