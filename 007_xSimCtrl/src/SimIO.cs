/*
 * Models one simulated I/O channel (digital in, analog in or digital out) that mirrors its value
 * into umsrSim and raises PropertyChanged for data binding. A DispatcherTimer, switched on and off
 * through AutoUpdate, drives Updatetimer_Tick. For Din channels the tick toggles or pulses State,
 * and for Ain channels it steps a sine wave through AnalogValue. Setting State or AnalogValue
 * passes the value's bytes to umsrSim.write_umsr_blocks_config_Win at DigiStateAddr or
 * AnalogInAddr. ReadDigiStae pulls the digital state back by Id, and Dout channels get no timer
 * behaviour here.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Windows.Threading;

namespace xSimCtrl
{
    public enum SimIOType { Din, Ain, Dout }

    public class SimIO : INotifyPropertyChanged
    {
        public SimIOType typ { get; set; } = SimIOType.Din;
        public int Id { get; set; } = 0;
        public string Name { get; set; } = "";
        public event PropertyChangedEventHandler PropertyChanged;
        public virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged!=null)
            {
                PropertyChanged(this, e);
            }
        }
        DispatcherTimer updatetimer= new DispatcherTimer();
        /// <summary>
        /// Phase of the sine in radians, advanced by 2π/100 per tick, so one full wave takes 100
        /// ticks (10 s at the default 100 ms interval).
        /// </summary>
        double c = 0;
        bool _doImpulse = false;
        public uint AnalogInAddr { get; set; } = 0;
        float _analogValue = 0;
        public string SymbolFile { get; set; } = "";
        public SimIO()
        {
            updatetimer.Tick += Updatetimer_Tick;
            updatetimer.Interval  = TimeSpan.FromMilliseconds(100);
        }
        public double updatetime_in_s
        {
            get { return updatetimer.Interval.TotalSeconds; }
            set 
            { 
                // Value is in seconds, e.g. 0.5 gives a 500 ms tick.
                updatetimer.Interval = TimeSpan.FromSeconds(value);
                OnPropertyChanged(new PropertyChangedEventArgs("updatetime_in_s"));
            }
        }
        public bool AutoUpdate
        {
            get { return updatetimer.IsEnabled; }
            // The getter reports the timer's IsEnabled, so it reads true only while ticks are
            // running.
            set { if (value) updatetimer.Start(); else updatetimer.Stop(); OnPropertyChanged(new PropertyChangedEventArgs("AutoUpdate")); }
        }
        public bool DoImpulse
        {
            get { return _doImpulse; }
            set { _doImpulse = value; OnPropertyChanged(new PropertyChangedEventArgs("DoImpulse"));  }
        }

        private void Updatetimer_Tick(object sender, EventArgs e)
        {
            if (typ==SimIOType.Din)
            {
                // With DoImpulse each tick writes true and then false, so the channel ends every
                // tick false instead of alternating between ticks.
                if (DoImpulse)
                {
                    State = true;
                    Thread.Sleep(1);
                    State = false;
                }
                else
                {
                    State = ! State;
                }
            }

            if (typ== SimIOType.Ain)
            {
                // The phase wraps to 0 once it passes 2π. Output spans 0 to 4096, e.g. c=π/2 gives
                // 4096 and c=3π/2 gives 0.
                if (c > 2 * Math.PI) c = 0;
                AnalogValue = (float)Math.Sin(c) * 2048f + 2048f;
                c += (2 * Math.PI / 100);
            }
        }
        // Digitale I/O
        public UInt16 DigiInState { get; set; } 
        public uint DigiStateAddr { get; set; }   
        public bool State
        {
            get
            {
                // Only bit 0 decides the state; other bits are ignored.
                return ((DigiInState & 0x1)!=0);
            }
            set
            {
                if (value)
                {
                    DigiInState = 0x1;
                }
                else
                {
                    DigiInState = 0x0;
                }
                // The 16-bit state becomes two bytes in BitConverter order, written with length 2.
                Byte[] bytes = BitConverter.GetBytes(DigiInState);
                umsrSim.write_umsr_blocks_config_Win(bytes, DigiStateAddr, 2);
                OnPropertyChanged(new PropertyChangedEventArgs("State"));
            }
        }
        public void ReadDigiStae()
        {
            uint res = umsrSim.read_umsr_blocks_digistate_Win((uint)this.Id);
            // The state is taken from the upper 16 bits of the result, e.g. 0x00010000 gives 1, so
            // State reads true.
            DigiInState = (UInt16)(res >> 16);
            OnPropertyChanged(new PropertyChangedEventArgs("State"));
        }
        // Analoge I/O
        public float AnalogValue
        {
            get
            {
                return _analogValue;
            }
            set
            {
                _analogValue = value;
                Byte[] bytes = BitConverter.GetBytes(_analogValue);
                // An address of 0 skips the write, but the value is still stored and the change is
                // still raised.
                if (AnalogInAddr != 0)
                    umsrSim.write_umsr_blocks_config_Win(bytes, AnalogInAddr, 4);
                OnPropertyChanged(new PropertyChangedEventArgs("AnalogValue"));
            }
        }
    }
}
