/*
 * Exposes a packed 32-bit GPIO configuration word as separate typed properties, with
 * ComponentModel attributes for property-grid display, each reading and writing its own bit range
 * of Config_GPIO_Config. Bits 0-7 hold Portnr, 8-15 Pinnr, 16-19 Mode, 20-21 Speed, 22-23 Pull,
 * 24-25 ADC_Select and 26-29 Interrupt_Typ; bits 30-31 belong to none of them. Each field setter
 * clears its range with an inverted mask, ORs in the shifted and masked value, and assigns through
 * Config_GPIO_Config, whose setter announces every field.
 */
using System.ComponentModel;
using valleLia.umsrSystem;

namespace valleLia.Blocks
{
     public class umsrBlock_GPIOConfig:INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        /// <summary>
        /// The only stored state; every other property is a view of a bit range in it.
        /// </summary>
        private uint _Config_GPIO_Config;

        [Description("GPIO Config")]
        [DefaultValue(typeof(uint), "0")]
        [Category("Config_GPIO_Config")]
        public uint Config_GPIO_Config
        {
            get => _Config_GPIO_Config;
            set
            {
                // There is no equality check, so every assignment raises all eight notifications
                // even when the value is unchanged.
                _Config_GPIO_Config = value;
                OnPropertyChanged("Config_GPIO_Config");
                OnPropertyChanged("Portnr" );
                OnPropertyChanged("Pinnr" );
                OnPropertyChanged("Mode" );
                OnPropertyChanged("Speed");
                OnPropertyChanged("Pull" );
                OnPropertyChanged("ADC_Select");
                OnPropertyChanged("Interrupt_Typ");}
        }

        [Description("Portnummer 0: GPIOA, 1: GPIOB, ...")]
        [DefaultValue(typeof(uint), "0")]
        [Category("Config_GPIO_Config")]
        public uint Portnr
        {
            // Bits 0-7; e.g. a word of 0x00050302 gives port 2.
            get => Config_GPIO_Config & 0xFF;
            set
            {
                uint temp = value & 0xFF;
                // Clearing and setting are two assignments, so Config_GPIO_Config's setter fires
                // twice and listeners briefly see this field as 0.
                Config_GPIO_Config &= 0xFFFFFF00; Config_GPIO_Config |= temp;
                OnPropertyChanged("Portnr");
            }
        }

        [Description("Pinnummer")]
        [DefaultValue(typeof(uint), "0")]
        [Category("Config_GPIO_Config")]
        public uint Pinnr
        {
            // Bits 8-15; with 0x00050302 the pin is 3.
            get => (Config_GPIO_Config & 0xFF00)>>8;
            set
            {
                // Values above 255 lose their upper bits, e.g. 260 shifts to 0x10400, masks to
                // 0x0400 and reads back as 4.
                uint temp = (value<<8) & 0xFF00;
                Config_GPIO_Config &= 0xFFFF00FF; Config_GPIO_Config |= temp;
                OnPropertyChanged("Pinnr");
            }
        }
        /// <summary>
        /// The numbers are the 4-bit codes stored in bits 16-19; all 16 codes are named, so any
        /// stored value maps to a defined member.
        /// </summary>
        public enum  Mode_value{
        Mode_GPIO_MODE_INPUT = 0,
        Mode_GPIO_MODE_OUTPUT_PP = 1,
        Mode_GPIO_MODE_OUTPUT_OD = 2,
        Mode_GPIO_MODE_AF_PP = 3,
        Mode_GPIO_MODE_AF_OD = 4,
        Mode_GPIO_MODE_ANALOG = 5,
        Mode_GPIO_MODE_IT_RISING = 6,
        Mode_GPIO_MODE_IT_FALLING = 7,
        Mode_GPIO_MODE_IT_RISING_FALLING = 8,
        Mode_GPIO_MODE_EVT_RISING_ = 9,
        Mode_GPIO_MODE_EVT_FALLING = 10,
        Mode_GPIO_MODE_EVT_RISING_FALLING = 11,
        GPIO_MODE_DISABLE = 12,
        GPIO_MODE_OUTPUT = 13,
        GPIO_MODE_INPUT_OUTPUT_OD = 14,
        GPIO_MODE_INPUT_OUTPUT = 15
}

        [Description("GPIO Configuration Mode ")]
        [DefaultValue(Mode_value.Mode_GPIO_MODE_INPUT)]
        [Category("Config_GPIO_Config")]
        public Mode_value Mode
        {
            // With 0x00050302 this gives 5, Mode_GPIO_MODE_ANALOG.
            get => (Mode_value)((Config_GPIO_Config &0xF0000)>>16);
            set
            {
                uint temp = ((uint)value << 16) & 0xF0000;
                Config_GPIO_Config &= 0xFFF0FFFF; Config_GPIO_Config |= temp;
                OnPropertyChanged("Mode");
            }
        }

        public enum Speed_value
        {
            Speed_GPIO_SPEED_FREQ_LOW = 0,
            Speed_GPIO_SPEED_FREQ_MEDIUM = 1,
            Speed_GPIO_SPEED_FREQ_HIGH_ = 2,
            Speed_GPIO_SPEED_FREQ_VERY_HIGH = 3
        }

        [Description("GPIO Output Maximum frequency")]
        [DefaultValue(Speed_value.Speed_GPIO_SPEED_FREQ_LOW)]
        [Category("Config_GPIO_Config")]
        public Speed_value Speed
        {
            // Bits 20-21 hold two bits, so only the four Speed_value members fit.
            get => (Speed_value) ((Config_GPIO_Config & 0x300000)>>20);
            set
            {
                uint temp = ((uint)value << 20) & 0x300000;
                Config_GPIO_Config &= 0xFFCFFFFF; Config_GPIO_Config |= temp;
                OnPropertyChanged("Speed");
            }
        }

        public enum  Pull_value
        {
            Pull_GPIO_NOPULL = 0,
            Pull_GPIO_PULLUP = 1,
            Pull_GPIO_PULLDOWN = 2,
            Pull_GPIO_PULL_UP_DOWN = 3
        }

        [Description("?")]
        [DefaultValue(Pull_value.Pull_GPIO_NOPULL )]
        [Category("Config_GPIO_Config")]
        public Pull_value Pull
        {
            // Bits 22-23, shifted down to 0..3.
            get => (Pull_value)(( Config_GPIO_Config &0xC00000)>>22);
            set
            {
                uint temp = ((uint)value << 22) & 0xC00000;
                Config_GPIO_Config &= 0xFF3FFFFF; Config_GPIO_Config |= temp;
                OnPropertyChanged("Pull");
            }
        }


        public enum ADC_Select_value { ADC_ND = 0, ADC1 = 1, ADC2 = 2, ADC3 = 3 }
        [Description("An welchen ADC ist dieser Port/Pin angeschlossen, bzw. Welcher ADC soll verwendet werden?")]
        [DefaultValue(ADC_Select_value.ADC_ND)]
        [Category("Config_GPIO_Config")]
        public ADC_Select_value ADC_Select
        {
            // Bits 24-25, shifted down to 0..3.
            get => (ADC_Select_value)((Config_GPIO_Config & 0x3000000) >> 24);
            set
            {
                uint temp = ((uint)value << 24) & 0x3000000;
                Config_GPIO_Config &= 0xFCFFFFFF; Config_GPIO_Config |= temp;
                OnPropertyChanged("ADC_Select");
            }
        }


        /// <summary>
        /// Stored in 4 bits, so codes 7..15 read back as numbers with no named member.
        /// </summary>
        public enum Interrupt_Typ_value
        {
            GPIO_INTR_DISABLE = 0,
            GPIO_INTR_POSEDGE=1 ,
            GPIO_INTR_NEGEDGE=2 ,
            GPIO_INTR_ANYEDGE=3 ,
            GPIO_INTR_LOW_LEVEL=4 ,
            GPIO_INTR_HIGH_LEVEL=5 ,
            GPIO_INTR_MAX=6 
        }

        [Description("interrupt type")]
        [DefaultValue(Interrupt_Typ_value.GPIO_INTR_DISABLE)]
        [Category("Config_GPIO_Config")]
        public Interrupt_Typ_value Interrupt_Typ
        {
            get => (Interrupt_Typ_value)(( Config_GPIO_Config  & 0x3C000000)>>26);
            set
            {
                // Masking keeps only the low 4 bits of the code, e.g. a cast value of 17 is stored
                // as 1.
                uint temp = ((uint)value << 26) & 0x3C000000;
                Config_GPIO_Config &= 0xC3FFFFFF; Config_GPIO_Config |= temp;
                OnPropertyChanged("Interrupt_Typ");
            }
        }
    }
}
