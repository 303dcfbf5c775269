/*
 * Presents bits 0 to 3 of the parent block's Param byte as four boolean properties for a property
 * grid, in the order Clear, AdjBrightness, Flash and DrawBg. Each setter changes only its own bit,
 * raises a change notification and then calls WriteParam on the block, so every toggle is passed
 * to the block at once.
 */
using System.ComponentModel;
using valleLia.Config;

namespace valleLia.Blocks
{
   public class Param_Analog_Ios_RGB_PositionClass : umsrBitField
   {
      /// <summary>
      /// All four properties read and write this block's Param directly and keep no value of their
      /// own.
      /// </summary>
      private umsrBlock parentblock;
      public Param_Analog_Ios_RGB_PositionClass(umsrBlock block)
      {
         parentblock = block;
      }
      [Description("Schaltet beim Deaktivieren des Blocks die zugehörigen LEDs einmalig aus. " +
                   "Ist die Option deaktiviert, bleibt der zuletzt dargestellte LED-Zustand erhalten.")]
      [DefaultValue(true)]
      [Category("Parameter")]
      public bool Clear
      {
         // Tests bit 0; for example, a Param of 0x05 reads as Clear true and Flash true.
         get => (parentblock.Param & (1 << 0)) != 0;
         set
         {
            // Setting ORs the bit in. Clearing ANDs with the inverted bit, where unchecked turns
            // the int -2 into the byte 0xFE so that only bit 0 drops.
            if (value)
               parentblock.Param |= (1 << 0);
            else
               parentblock.Param &= unchecked((byte)~(1 << 0));
            OnPropertyChanged();
            // Runs on every set, even when the bit already held that value.
            parentblock.WriteParam();
         }
      }

      [Description("Helligkeitsanpassung: Aktiviert die zusätzliche Anpassung aller Farbwerte über den brightness-Eingang. " +
                   "Deaktivieren spart Rechenzeit, wenn keine dynamische Helligkeitssteuerung benötigt wird.")]
      [DefaultValue(true)]
      [Category("Parameter")]
      public bool AdjBrightness
      {
         get => (parentblock.Param & (1 << 1)) != 0;
         set
         {
            if (value)
               parentblock.Param |= (1 << 1);
            else
               parentblock.Param &= unchecked((byte)~(1 << 1));
            OnPropertyChanged();
            parentblock.WriteParam();
         }
      }

      [Description("Überlappende Bereiche werden weiß dargestellt.")]
      [DefaultValue(false)]
      [Category("Parameter")]
      public bool Flash
      {
         get => (parentblock.Param & (1 << 2)) != 0;
         set
         {
            if (value)
               parentblock.Param |= (1 << 2);
            else
               parentblock.Param &= unchecked((byte)~(1 << 2));
            OnPropertyChanged();
            parentblock.WriteParam();
         }
      }

      [Description("Hintergrund zeichnen: Beschreibt ungenutzte LEDs mit der eingestellten Hintergrundfarbe. " +
                   "Für überlagerte RGB-Blöcke sollte nur der zuerst ausgeführte Block den Hintergrund zeichnen; " +
                   "nachfolgende Blöcke zeichnen nur ihre aktiven LEDs.")]
      [DefaultValue(true)]
      [Category("Parameter")]
      public bool DrawBg
      {
         get => (parentblock.Param & (1 << 3)) != 0;
         set
         {
            if (value)
               parentblock.Param |= (1 << 3);
            else
               parentblock.Param &= unchecked((byte)~(1 << 3));
            OnPropertyChanged();
            parentblock.WriteParam();
         }
      }

      /// <summary>
      /// Raises notifications for all four flags without writing, for when Param changes by some
      /// path other than these setters.
      /// </summary>
      public override void AllPropertychanged()
      {
         OnPropertyChanged("Clear");
         OnPropertyChanged("AdjBrightness");
         OnPropertyChanged("Flash");
         OnPropertyChanged("DrawBg");
      }
   }
}
