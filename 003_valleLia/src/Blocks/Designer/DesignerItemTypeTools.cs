/*
 * Tells whether a designer item type counts as an input type. The result is true for the listed
 * input kinds (pushbutton, switch, the In… value types and the GSM state and time-seconds inputs)
 * and false for everything else. This includes the signal and Out… display types and any type the
 * switch does not name.
 */
namespace valleLia.Blocks.Designer
{
    public class DesignerItemTypeTools
    {

        #region IsInType

        /// <summary>
        /// Returns true only for the types named in the first group of cases below. Callers can use
        /// it to separate items the user sets from items that only show values.
        /// </summary>
        public static bool IsInType(DesignerItemType typ)
        {

            // Several cases share a return by falling through. The explicit false cases give the
            // same result as the default branch; they list which types are known outputs.
            switch (typ)
            {
                case DesignerItemType.Pushbutton:
                case DesignerItemType.InGSMStateNr:
                case DesignerItemType.InGSMStateMask:
                case DesignerItemType.InTimeSecounds:
                    return true;
                case DesignerItemType.Switch:
                    return true;
                case DesignerItemType.InIntValue:
                    return true;
                case DesignerItemType.InNumValue:
                    return true;
                case DesignerItemType.InDTValue:
                    return true;
                case DesignerItemType.InConst:
                    return true;
                case DesignerItemType.InBitIntValue:
                    return true;
                case DesignerItemType.InNumSliderValue:
                    return true;
                case DesignerItemType.InRGB:
                    return true;
                case DesignerItemType.InIpAddr:
                    return true;

                // Signal, the Out… types, OutAnalogGauge and OutGSMState all report false.
                case DesignerItemType.Signal:
                    return false;
                case DesignerItemType.OutIntValue:
                    return false;
                case DesignerItemType.OutNumValue:
                    return false;
                case DesignerItemType.OutBitIntValue:
                    return false;
                case DesignerItemType.OutPercentValue:
                    return false;
                case DesignerItemType.OutBarIndicator:
                    return false;
                case DesignerItemType.OutDiagram:
                    return false;
                case DesignerItemType.OutRGB:
                    return false;
                case DesignerItemType.OutRotate:
                    return false;
                case DesignerItemType.OutLRSignal:
                    return false;
                case DesignerItemType.OutColorSignal:
                    return false;
                case DesignerItemType.OutPosition:
                    return false;
                case DesignerItemType.OutIPAddr:
                    return false;
                case DesignerItemType.OutUnixTimeCode:
                    return false;
                case DesignerItemType.OutTimeSecounds:
                case DesignerItemType.OutAnalogGauge:
                case DesignerItemType.OutGSMState:
                    return false;
                // Any type not named above, including documentation types such as DocTitle or
                // DocList, is treated as not an input.
                default:
                    return false;
            }

        }

        #endregion

    }
}
