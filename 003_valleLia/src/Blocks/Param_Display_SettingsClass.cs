/*
 * Exposes the low five bits of a block's Param value as five boolean properties, with attributes
 * for a property grid. Nothing is stored here: each getter masks the parent block's current Param.
 * Each setter sets or clears its bit on the parent, raises a change notification for that
 * property, then calls WriteParam on the block, so each flag change is written through on its own.
 */
using System.ComponentModel;
using valleLia.Config;
namespace valleLia.Blocks
{
    public class Param_Display_SettingsClass: umsrBitField
    {
        /// <summary>
        /// The block whose Param holds every flag; it is set once in the constructor, and a null
        /// block makes each getter and setter throw.
        /// </summary>
        private umsrBlock parentblock;
        public Param_Display_SettingsClass(umsrBlock block) : base()
        {
            parentblock = block;
        }
        [Description("1 übernimmt bei Initialisierung die analogen und digitalen Startwerte; 0 verwendet die vorhandenen Blockwerte.")]
        [DefaultValue(false), Category("Parameter")]
        public bool UseDefault
        {
            get
            {
               // Bit 0 (mask 1); for example Param 5 (binary 101) reads true here and false for
               // DigOut1.
               return  (parentblock.Param & 1) > 0;
            }
            set
            {
                // Clearing uses the inverted mask 254 (binary 11111110), which zeroes bit 0 and
                // keeps bits 1 to 7 of the low byte.
                if (value)
                    parentblock.Param |= 1;
                else
                    parentblock.Param &= 254;
                // The notification is raised before WriteParam, so listeners already see the new
                // value if the write then fails.
                this.OnPropertyChanged("UseDefault");
                parentblock.WriteParam();
            }
        }
        [Description("Digitaler Startzustand des Schalters 1 bei aktivierter Option use default: 0 = aus, 1 = ein.")]
        [DefaultValue(false), Category("Parameter")]
        public bool DigOut1
        {
            get
            {
                // DigOut1 to DigOut4 use bits 1 to 4 (masks 2, 4, 8, 16, clear masks 253, 251,
                // 247, 239), following the UseDefault pattern.
                return (parentblock.Param & 2) > 0;
            }
            set
            {
                if (value)
                    parentblock.Param |= 2;
                else
                    parentblock.Param &= 253;
                this.OnPropertyChanged("DigOut1");
                parentblock.WriteParam();
            }
        }
        [Description("Digitaler Startzustand des Schalters 2 bei aktivierter Option use default: 0 = aus, 1 = ein.")]
        [DefaultValue(false), Category("Parameter")]
        public bool DigOut2
        {
            get
            {
                return (parentblock.Param & 4) > 0;
            }
            set
            {
                if (value)
                    parentblock.Param |= 4;
                else
                    parentblock.Param &= 251;
                this.OnPropertyChanged("DigOut2");
                parentblock.WriteParam();
            }
        }
        [Description("Digitaler Startzustand des Schalters 3 bei aktivierter Option use default: 0 = aus, 1 = ein.")]
        [DefaultValue(false), Category("Parameter")]
        public bool DigOut3
        {
            get
            {
                return (parentblock.Param & 8) > 0;
            }
            set
            {
                if (value)
                    parentblock.Param |= 8;
                else
                    parentblock.Param &= 247;
                this.OnPropertyChanged("DigOut3");
                parentblock.WriteParam();
            }
        }
        [Description("Digitaler Startzustand des Schalters 4 bei aktivierter Option use default: 0 = aus, 1 = ein.")]
        [DefaultValue(false), Category("Parameter")]
        public bool DigOut4
        {
            get
            {
                return (parentblock.Param & 16) > 0;
            }
            set
            {
                if (value)
                    parentblock.Param |= 16;
                else
                    parentblock.Param &= 239;
                this.OnPropertyChanged("DigOut4");
                parentblock.WriteParam();
            }
        }
        /// <summary>
        /// Raises notifications for all five flags without writing, so bound views re-read each bit
        /// after Param changed outside these setters.
        /// </summary>
        public override void AllPropertychanged()
        {
            this.OnPropertyChanged("UseDefault");
            this.OnPropertyChanged("DigOut1");
            this.OnPropertyChanged("DigOut2");
            this.OnPropertyChanged("DigOut3");
            this.OnPropertyChanged("DigOut4");
        }
    }
}
