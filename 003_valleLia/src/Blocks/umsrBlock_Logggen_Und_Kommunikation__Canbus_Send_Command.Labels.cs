/*
 * Keeps the Com1 to Com8 connection labels in step with the editable names. OnPropertyChanged does
 * this for one name as its change event passes through. InitByExtCode does it for all eight at
 * once and is called from the constructors and SetDefaults. A name that is empty or only
 * whitespace leaves the label as it was; otherwise the trimmed name, passed through
 * RemoveInvalidXmlChars, becomes the label.
 */
using System;
using valleLia.Resources;
using valleLia.umsrSystem;
using valleLia.Tools;
using System.ComponentModel;

namespace valleLia.Blocks
{
    public partial class umsrBlock_Logggen_Und_Kommunikation__Canbus_Send_Command : umsrBlock
    {
        public override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "com1_name_var":
                    // The label is changed before base.OnPropertyChanged runs, so it already holds
                    // the new name when the base method is reached.
                    if (com1_name_var.Trim().Length > 0)
                        Com1_Connection.Label = com1_name_var.Trim().RemoveInvalidXmlChars();
                    break;
                case "com2_name_var":
                    if (com2_name_var.Trim().Length > 0)
                        Com2_Connection.Label = com2_name_var.Trim().RemoveInvalidXmlChars();
                    break;
                case "com3_name_var":
                    if (com3_name_var.Trim().Length > 0)
                        Com3_Connection.Label = com3_name_var.Trim().RemoveInvalidXmlChars();
                    break;
                case "com4_name_var":
                    if (com4_name_var.Trim().Length > 0)
                        Com4_Connection.Label = com4_name_var.Trim().RemoveInvalidXmlChars();
                    break;
                case "com5_name_var":
                    if (com5_name_var.Trim().Length > 0)
                        Com5_Connection.Label = com5_name_var.Trim().RemoveInvalidXmlChars();
                    break;
                case "com6_name_var":
                    if (com6_name_var.Trim().Length > 0)
                        Com6_Connection.Label = com6_name_var.Trim().RemoveInvalidXmlChars();
                    break;
                case "com7_name_var":
                    if (com7_name_var.Trim().Length > 0)
                        Com7_Connection.Label = com7_name_var.Trim().RemoveInvalidXmlChars();
                    break;
                case "com8_name_var":
                    if (com8_name_var.Trim().Length > 0)
                        Com8_Connection.Label = com8_name_var.Trim().RemoveInvalidXmlChars();
                    break;
            }
            // Every property name, handled here or not, is passed on to the base.
            base.OnPropertyChanged(e);
        }
        /// <summary>
        /// For example, "  Pump " gives the label "Pump", while "   " keeps the previous label.
        /// </summary>
        public override void InitByExtCode()
        {
            if (com1_name_var.Trim().Length > 0)
                Com1_Connection.Label = com1_name_var.Trim().RemoveInvalidXmlChars();
            if (com2_name_var.Trim().Length > 0)
                Com2_Connection.Label = com2_name_var.Trim().RemoveInvalidXmlChars();
            if (com3_name_var.Trim().Length > 0)
                Com3_Connection.Label = com3_name_var.Trim().RemoveInvalidXmlChars();
            if (com4_name_var.Trim().Length > 0)
                Com4_Connection.Label = com4_name_var.Trim().RemoveInvalidXmlChars();
            if (com5_name_var.Trim().Length > 0)
                Com5_Connection.Label = com5_name_var.Trim().RemoveInvalidXmlChars();
            if (com6_name_var.Trim().Length > 0)
                Com6_Connection.Label = com6_name_var.Trim().RemoveInvalidXmlChars();
            if (com7_name_var.Trim().Length > 0)
                Com7_Connection.Label = com7_name_var.Trim().RemoveInvalidXmlChars();
            if (com8_name_var.Trim().Length > 0)
                Com8_Connection.Label = com8_name_var.Trim().RemoveInvalidXmlChars();
        }
    }
}
