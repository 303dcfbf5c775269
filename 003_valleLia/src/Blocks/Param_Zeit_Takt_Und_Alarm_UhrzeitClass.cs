/*
 * Maps the low four bits of the owning block's Param byte to an output-selection enum exposed with
 * ComponentModel attributes. Each edit rewrites only that nibble, raises a change notice and has
 * the block send Param to the device.
 */
using System.ComponentModel;
using valleLia.Config;

namespace valleLia.Blocks
{
    public class Param_Zeit_Takt_Und_Alarm_UhrzeitClass : umsrBitField
    {
        umsrBlock parentblock;
        public enum Ausgabe_value 
        {
            Ausgabe_millisekunden = 0,/*0000: Zeit in millisekunden*/
   Ausgabe_Sekunde,/*0001: Sekunde (0..59)*/
   Ausgabe_Minute,/*0010: Minute (0..59)*/
   Ausgabe_Stunde,/*0011: Stunde (0..23)*/
   Ausgabe_Wochentag,/*0100: Wochentag (0=Sonntag..6=Samstag)*/
   Ausgabe_Tag,/*0101: Tag (0..31)*/
   Ausgabe_Monat,/*0110: Monat (1..12)*/
   Ausgabe_Jahr,/*0111: Jahr*/
   Ausgabe_ZeitCode,/*1000: ZeitCode (0=Stunde : 0=Minute)*/
   Ausgabe_Sekunden_der_Woche,/*1001: Zeit in Sekunden ab Sonntag 00:00***/
   Ausgabe_Sekunden_des_Monats,/*1010: Zeit in Sekunden ab dem 1. im Monat 00:00***/

        }

        public Param_Zeit_Takt_Und_Alarm_UhrzeitClass(umsrBlock block)
        {
            parentblock = block;
        }


        //Ausgabewert
        [DefaultValue(Ausgabe_value.Ausgabe_millisekunden)]
        [Category("Parameter")]
        [Description("Ausgabewert-Auswahl")]
        public Ausgabe_value Ausgabe
        {
            get
            {
                // The mask keeps only the low nibble. A nibble of 11 to 15 casts to an unnamed
                // enum value, because the cast does no range check.
                return (Ausgabe_value)(parentblock.Param & 0x0f);
            }
            set
            {
                byte tmp1;
                tmp1 = (byte)(((byte)value) & 0x0f);
                // Keeps the high nibble. With Param 0xA5 and Ausgabe_Stunde (3), 0xA5 & 0xF0 gives
                // 0xA0, and OR with 0x03 gives 0xA3, which the getter reads back as 3.
                parentblock.Param = (byte)(parentblock.Param & 0xf0);
                parentblock.Param = (byte)(parentblock.Param | tmp1);
                OnPropertyChanged("Ausgabe");
                parentblock.WriteParam();
            }
        }
    }
}
