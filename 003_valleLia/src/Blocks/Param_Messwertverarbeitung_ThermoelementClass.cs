/*
 * Exposes one byte of the parent block's Param as two properties: the low seven bits pick a
 * thermocouple curve and the top bit turns on the range check. Each setter masks its value, merges
 * it into parentblock.Param, raises a change notification and calls WriteParam. A new curve value
 * also goes to a thermocouple parent block through ApplyKennlinieDefaults. The nested converter
 * builds a closed pick list of curves from the parent block and maps between curve ids and their
 * display names.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using valleLia.Config;
using valleLia.Resources;
using System.Globalization;

namespace valleLia.Blocks
{
    /// <summary>
    /// Param für Messwertverarbeitung_Thermoelement (Device) mit bitweiser Getter und Setter. Alle Feldwerte beziehen sich auf Param.Bit0 bis Param.Bit7.
    /// </summary>
    public class Param_Messwertverarbeitung_ThermoelementClass : umsrBitField
    {
        /// <summary>
        /// Both properties read and write this block's Param byte. It is set only in the
        /// constructor and is not null-checked before use.
        /// </summary>
        umsrBlock parentblock;

        public Param_Messwertverarbeitung_ThermoelementClass(umsrBlock block)
        {
            parentblock = block;
        }

        [Description("Kennlinie aus TC_Data. 0: keine Auswahl.")]
        [DefaultValue(typeof(uint), "0")]
        [Category("Parameter")]
        [TypeConverter(typeof(KennlinieConverter))]
        public uint Kennlinie
        {
            get
            {
                // Masks to bits 0..6, giving 0..127. Example: Param 0b10000101 gives curve 5.
                return (uint)(parentblock.Param & 0b01111111);
            }
            set
            {
                // Values above 127 lose their high bits. For example, 130 is stored as 2.
                uint val = value & 0b01111111;
                // Computed before the write, because afterwards the getter would already return
                // the new value.
                bool changed = Kennlinie != value;
                // Clears only the curve bits, so the Checkrange flag in bit 7 survives the merge.
                parentblock.Param &= 0b10000000;
                parentblock.Param |= (byte)val;
                // Curve defaults are applied before the notification and WriteParam below.
                if (changed)
                    OnKennlinieChanged();

                // Notification and WriteParam run even when the curve did not change.
                OnPropertyChanged("Kennlinie");
                parentblock.WriteParam();
            }
        }

        private void OnKennlinieChanged()
        {
            (parentblock as umsrBlock_Messwertverarbeitung_Thermoelement)?.ApplyKennlinieDefaults(Kennlinie);
        }

        [Description("Anwendungsbereich Min bis Max prüfen. Außerhalb bleibt T unverändert, valid wird false.")]
        [DefaultValue(false)]
        [Category("Parameter")]
        public bool Checkrange
        {
            get
            {
                // Reads bit 7. Example: 0b10000101 gives true.
                return (parentblock.Param & 0b10000000) != 0 ? true : false;
            }
            set
            {
                // Sets or clears only bit 7, leaving the curve id untouched.
                if (value == true)
                    parentblock.Param |= 0b10000000;
                else
                    parentblock.Param &= 0b01111111;

                OnPropertyChanged("Checkrange");
                parentblock.WriteParam();
            }
        }

        /// <summary>
        /// Notifies both properties at once, since both derive from the same Param byte.
        /// </summary>
        public override void AllPropertychanged()
        {
            OnPropertyChanged("Kennlinie");
            OnPropertyChanged("Checkrange");
        }

        /// <summary>
        /// Zeigt Kennlinienauswahl aus TC_Data der VM an.
        /// </summary>
        public sealed class KennlinieConverter : UInt32Converter
        {
            /// <summary>
            /// Ermittelt alle verfügbaren Kennlinien sowie die Option "keine Auswahl" für die aktuelle Zeile.
            /// </summary>
            private static Dictionary<uint, string> Names(ITypeDescriptorContext context)
            {
                // Each cast uses as and ?., so any mismatch yields null. That happens with no
                // context, another instance type, or a non-thermocouple parent.
                var names = (((context?.Instance) as Param_Messwertverarbeitung_ThermoelementClass)
                    ?.parentblock as umsrBlock_Messwertverarbeitung_Thermoelement)
                    ?.GetKennlinienAuswahl();
                // The fallback list holds only key 0, so the dropdown still offers the
                // no-selection entry.
                if (names == null)
                {
                    names = new Dictionary<uint, string>();
                    names[0] = Strings.ResourceManager.GetString("ThermocoupleNoCurveSelected", API_Strings.Culture);
                }

                return names;
            }

            /// <summary>
            /// Markiert das Feld als Auswahlfeld.
            /// </summary>
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;
            /// <summary>
            /// Verhindert freie Werteingabe.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

            /// <summary>
            /// Baut die Auswahlliste mit tatsächlich verfügbaren Kennlinien.
            /// </summary>
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
                => new StandardValuesCollection(Names(context).Keys.ToArray());

            /// <summary>
            /// Wandelt die interne Kennlinien-ID für Anzeige und Eingabe in Text um.
            /// </summary>
            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                // An id missing from the list is shown through a format string containing the id
                // rather than failing.
                if (destinationType == typeof(string) && value is uint id)
                {
                    var names = Names(context);
                    var res = names.TryGetValue(id, out var name)
                        ? name
                        : string.Format(CultureInfo.CurrentCulture, Strings.ResourceManager.GetString("ThermocoupleCurveMissing", API_Strings.Culture), id);
                    return res;
                }

                return base.ConvertTo(context, culture, value, destinationType);
            }

            /// <summary>
            /// Übernimmt nur gültige Eingaben aus DEV bzw. TC_Data.
            /// </summary>
            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                if (value is string text)
                {
                    // Display names are compared case-insensitively, and the first matching
                    // entry's id is returned.
                    foreach (var entry in Names(context))
                    {
                        if (string.Equals(entry.Value, text, StringComparison.OrdinalIgnoreCase))
                            return entry.Key;
                    }

                    // Text that matches no listed name is rejected, so only listed curve ids can
                    // be entered as text.
                    throw new FormatException(Strings.ResourceManager.GetString("ThermocoupleSelectCurve", API_Strings.Culture));
                }

                // Non-string input, such as a number, is handled by the UInt32Converter base.
                return base.ConvertFrom(context, culture, value);
            }
        }
    }
}
