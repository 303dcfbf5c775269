/*
 * Exposes the eight bits of the owning block's Param value as eight boolean properties for a
 * property editor. Bit n (0x01 through 0x80) belongs to IO(n+1): a set bit marks that connection
 * as an input, a clear bit as an output. Each setter changes only its own bit in
 * parentblock.Param, raises its change notification and then has the block write the parameter
 * out. Getters read Param live every time, so the class holds no copy of the value.
 * AllPropertychanged refreshes all eight bindings at once after Param has been changed by other
 * means.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;


namespace valleLia.Blocks
{
public class Param_I2C_Sensoren_Ioexpander_TCA9554Class : valleLia.Config.umsrBitField {
            

   /// <summary>
   /// Owning block whose Param is read and changed by every property; it is shared state, so a
   /// change through any property shows up in the getters of all the others.
   /// </summary>
   umsrBlock parentblock;
   /// <summary>
   /// Must be given a non-null block, because every getter and setter dereferences parentblock
   /// without a check.
   /// </summary>
   public Param_I2C_Sensoren_Ioexpander_TCA9554Class(umsrBlock block) { parentblock = block; }


        [global::System.ComponentModel.Description(@"Richtung von Anschluss 1: eingeschaltet = Eingang, ausgeschaltet = Ausgang. Als Eingang wird der anliegende Zustand an In1 ausgegeben; Out1 hat dann keine Schaltfunktion. Als Ausgang wird der Anschluss mit Out1 geschaltet.")]
        [global::System.ComponentModel.DefaultValue(false)]
        [global::System.ComponentModel.Category("Parameter")]
        public bool IO1_Is_Input
        {
            // Bit 0 (0x01); with the DefaultValue of false and Param at 0, all eight connections
            // start as outputs.
            get
            {
                        return (parentblock.Param & 0x01) != 0;
            }
            set
            {
                // Sets or clears only this bit; the clear mask is the bitwise complement of 0x01.
                // Example: Param 0x05 with false gives 0x05 & 0xfe = 0x04; with true it stays
                // 0x05.
                if (value) parentblock.Param |= 0x01; else parentblock.Param &= 0xfe;
                OnPropertyChanged();
                // Writes the whole Param value, so all eight direction bits go out together, not
                // just this one.
                parentblock.WriteParam();
            }
        }

        [global::System.ComponentModel.Description(@"Richtung von Anschluss 2: eingeschaltet = Eingang, ausgeschaltet = Ausgang. Als Eingang wird der anliegende Zustand an In2 ausgegeben; Out2 hat dann keine Schaltfunktion. Als Ausgang wird der Anschluss mit Out2 geschaltet.")]
        [global::System.ComponentModel.DefaultValue(false)]
        [global::System.ComponentModel.Category("Parameter")]
        public bool IO2_Is_Input
        {
            get
            {
                        // Bit 1 (0x02); cleared with 0xfd.
                        return (parentblock.Param & 0x02) != 0;
            }
            set
            {
                if (value) parentblock.Param |= 0x02; else parentblock.Param &= 0xfd;
                OnPropertyChanged();
                parentblock.WriteParam();
            }
        }

        [global::System.ComponentModel.Description(@"Richtung von Anschluss 3: eingeschaltet = Eingang, ausgeschaltet = Ausgang. Als Eingang wird der anliegende Zustand an In3 ausgegeben; Out3 hat dann keine Schaltfunktion. Als Ausgang wird der Anschluss mit Out3 geschaltet.")]
        [global::System.ComponentModel.DefaultValue(false)]
        [global::System.ComponentModel.Category("Parameter")]
        public bool IO3_Is_Input
        {
            get
            {
                        // Bit 2 (0x04); cleared with 0xfb.
                        return (parentblock.Param & 0x04) != 0;
            }
            set
            {
                if (value) parentblock.Param |= 0x04; else parentblock.Param &= 0xfb;
                OnPropertyChanged();
                parentblock.WriteParam();
            }
        }

        [global::System.ComponentModel.Description(@"Richtung von Anschluss 4: eingeschaltet = Eingang, ausgeschaltet = Ausgang. Als Eingang wird der anliegende Zustand an In4 ausgegeben; Out4 hat dann keine Schaltfunktion. Als Ausgang wird der Anschluss mit Out4 geschaltet.")]
        [global::System.ComponentModel.DefaultValue(false)]
        [global::System.ComponentModel.Category("Parameter")]
        public bool IO4_Is_Input
        {
            get
            {
                        // Bit 3 (0x08); cleared with 0xf7.
                        return (parentblock.Param & 0x08) != 0;
            }
            set
            {
                // Example: Param 0x00 with true gives 0x08, which makes IO4 an input while the
                // other seven stay outputs.
                if (value) parentblock.Param |= 0x08; else parentblock.Param &= 0xf7;
                OnPropertyChanged();
                parentblock.WriteParam();
            }
        }

        [global::System.ComponentModel.Description(@"Richtung von Anschluss 5: eingeschaltet = Eingang, ausgeschaltet = Ausgang. Als Eingang wird der anliegende Zustand an In5 ausgegeben; Out5 hat dann keine Schaltfunktion. Als Ausgang wird der Anschluss mit Out5 geschaltet.")]
        [global::System.ComponentModel.DefaultValue(false)]
        [global::System.ComponentModel.Category("Parameter")]
        public bool IO5_Is_Input
        {
            get
            {
                        // Bit 4 (0x10); cleared with 0xef.
                        return (parentblock.Param & 0x10) != 0;
            }
            set
            {
                if (value) parentblock.Param |= 0x10; else parentblock.Param &= 0xef;
                OnPropertyChanged();
                parentblock.WriteParam();
            }
        }

        [global::System.ComponentModel.Description(@"Richtung von Anschluss 6: eingeschaltet = Eingang, ausgeschaltet = Ausgang. Als Eingang wird der anliegende Zustand an In6 ausgegeben; Out6 hat dann keine Schaltfunktion. Als Ausgang wird der Anschluss mit Out6 geschaltet.")]
        [global::System.ComponentModel.DefaultValue(false)]
        [global::System.ComponentModel.Category("Parameter")]
        public bool IO6_Is_Input
        {
            get
            {
                        // Bit 5 (0x20); cleared with 0xdf.
                        return (parentblock.Param & 0x20) != 0;
            }
            set
            {
                if (value) parentblock.Param |= 0x20; else parentblock.Param &= 0xdf;
                OnPropertyChanged();
                parentblock.WriteParam();
            }
        }

        [global::System.ComponentModel.Description(@"Richtung von Anschluss 7: eingeschaltet = Eingang, ausgeschaltet = Ausgang. Als Eingang wird der anliegende Zustand an In7 ausgegeben; Out7 hat dann keine Schaltfunktion. Als Ausgang wird der Anschluss mit Out7 geschaltet.")]
        [global::System.ComponentModel.DefaultValue(false)]
        [global::System.ComponentModel.Category("Parameter")]
        public bool IO7_Is_Input
        {
            get
            {
                        // Bit 6 (0x40); cleared with 0xbf.
                        return (parentblock.Param & 0x40) != 0;
            }
            set
            {
                if (value) parentblock.Param |= 0x40; else parentblock.Param &= 0xbf;
                OnPropertyChanged();
                parentblock.WriteParam();
            }
        }

        [global::System.ComponentModel.Description(@"Richtung von Anschluss 8: eingeschaltet = Eingang, ausgeschaltet = Ausgang. Als Eingang wird der anliegende Zustand an In8 ausgegeben; Out8 hat dann keine Schaltfunktion. Als Ausgang wird der Anschluss mit Out8 geschaltet.")]
        [global::System.ComponentModel.DefaultValue(false)]
        [global::System.ComponentModel.Category("Parameter")]
        public bool IO8_Is_Input
        {
            get
            {
                        // Bit 7 (0x80), the highest bit; cleared with 0x7f.
                        return (parentblock.Param & 0x80) != 0;
            }
            set
            {
                if (value) parentblock.Param |= 0x80; else parentblock.Param &= 0x7f;
                OnPropertyChanged();
                parentblock.WriteParam();
            }
        }

        /// <summary>
        /// Raises a change for all eight properties without writing anything to the block. Callers
        /// use it after Param has been replaced directly, for example by a reset to 0, so bound
        /// views read the new bits again.
        /// </summary>
        public override void AllPropertychanged()
{
    
            OnPropertyChanged(nameof(this.IO1_Is_Input));
    
            OnPropertyChanged(nameof(this.IO2_Is_Input));
    
            OnPropertyChanged(nameof(this.IO3_Is_Input));
    
            OnPropertyChanged(nameof(this.IO4_Is_Input));
    
            OnPropertyChanged(nameof(this.IO5_Is_Input));
    
            OnPropertyChanged(nameof(this.IO6_Is_Input));
    
            OnPropertyChanged(nameof(this.IO7_Is_Input));
    
            OnPropertyChanged(nameof(this.IO8_Is_Input));
    }
}}
