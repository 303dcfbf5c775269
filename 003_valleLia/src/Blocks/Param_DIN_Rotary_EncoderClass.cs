/*
 * Exposes the low four bits of a parent block's Param byte as an editable divider setting. Reads
 * and writes work directly on the shared block, and each write raises a change notification and
 * then calls WriteParam on the block.
 */
using System.ComponentModel;

using valleLia.Converter;

namespace valleLia.Blocks
   {
   public class Param_DIN_Rotary_EncoderClass :valleLia.Config.umsrBitField
      {
      private umsrBlock parentblock;
      public Param_DIN_Rotary_EncoderClass
              (umsrBlock block)
         {
         parentblock = block;
         }
      [Category("Parameter")]
      [DefaultValue(Divider_value.Divider_divider1)]
      [Description("?")]
      public Divider_value Divider
         {
         get 
            {
            return (Divider_value)(parentblock.Param & 0xF);
            }
         set
            {
            // The value is masked to the low nibble, then Param keeps its upper bits and takes the
            // new ones. For example, Param 0xA7 set to Divider_divider3 (2) gives 0xA0 | 0x02 =
            // 0xA2.
            byte v = (byte)((int)value & 0xF);
            parentblock.Param &= 0xF0;
            parentblock.Param |= v;
            OnPropertyChanged(nameof(Divider));
            parentblock.WriteParam();
            }
         }
      public override void AllPropertychanged()
         {
         // Divider is this class's only property, so this one notification covers everything it
         // shows.
         OnPropertyChanged(nameof(Divider));
         }
      [TypeConverter(typeof(EnumDescriptionTypeConverter))]
      public enum Divider_value
         {
         /// <summary>
         /// The members are numbered from zero, so Divider_divider1 is stored as nibble value 0.
         /// </summary>
         [Description("divider1")]Divider_divider1,
         [Description("divider2")]Divider_divider2,
         [Description("divider3")]Divider_divider3,
         [Description("divider4")]Divider_divider4,
         [Description("divider5")]Divider_divider5,
         [Description("divider6")]Divider_divider6,
         [Description("divider7")]Divider_divider7,
         [Description("divider8")]Divider_divider8,
         [Description("divider9")]Divider_divider9,
         [Description("divider10")]Divider_divider10,
         [Description("divider11")]Divider_divider11,
         }
      }
   }
