/*
 * Toolbox panel that, on load, takes its DataContext as a umsrSim and binds its three list boxes
 * to the digital-in, analog-in and digital-out channel lists. It shows their counts, a fixed
 * analog-out count of 0, and points Systembeschreibung at the sim's conf.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace xSimCtrl
{
    /// <summary>
    /// Interaktionslogik für SimToolBoxControl.xaml
    /// </summary>
    public partial class SimToolBoxControl : UserControl
    {
        public SimToolBoxControl()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            umsrSim sim = DataContext as umsrSim;
            // A null or non-umsrSim DataContext leaves every control unbound.
            if (sim!=null)
            {
                SimIOListLB.ItemsSource = sim.SimIOList;
                SimAnalogInListLB.ItemsSource = sim.AnalogList;
                DoutListLB.ItemsSource = sim.DigtalOutList;
                // Counts are written once at load and do not follow later list changes.
                dincntTB.Text = sim.SimIOList.Count().ToString();
                aincntTB.Text = sim.AnalogList.Count().ToString();
                doutcntTB.Text = sim.DigtalOutList.Count().ToString();
                aoutcntTB.Text = "0";
                Systembeschreibung.DataContext = sim.conf;
 
            }
        }
    }
}
