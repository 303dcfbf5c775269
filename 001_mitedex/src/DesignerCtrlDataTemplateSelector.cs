/*
 * Picks the MAUI data template for a designer control by taking the DesignerTyp of a SwitchBlock
 * item and matching its string form against a fixed table of names. Each template is a settable
 * property, so the templates must be assigned, for example as XAML resources, before the selector
 * is asked for any item. Several names share one template. Any item that is not a SwitchBlock, or
 * whose name is not in the table, falls back to UnDefTemplate.
 */
using System.Runtime.CompilerServices;
using valleLia.Blocks.Designer;

namespace mitedex
{
    using DataTemplate = Microsoft.Maui.Controls.DataTemplate;

    public class DesignerCtrlDataTemplateSelector : Microsoft.Maui.Controls.DataTemplateSelector
    {
        /// <summary>
        /// The null! initializers only silence nullable warnings. A template left unassigned is
        /// returned as null when its name is matched.
        /// </summary>
        public DataTemplate SwitchTemplate { get; set; } = null!;
        public DataTemplate PushTemplate { get; set; } = null!;
        public DataTemplate SignalTemplate { get; set; } = null!;
        public DataTemplate LRSignalTemplate { get; set; } = null!;

        public DataTemplate InIntValueTemplate { get; set; } = null!;
        public DataTemplate InNumValueTemplate { get; set; } = null!;
        public DataTemplate InNumSliderTemplate { get; set; } = null!;
        public DataTemplate InputNumValueCtrlTemplate { get; set; } = null!;
        public DataTemplate InputIntValueCtrlTemplate { get; set; } = null!;

        public DataTemplate OutputColorBoxValueCtrlTemplate { get; set; }  = null!;
        public DataTemplate ProgressBarCtrlTemplate { get; set;}  = null!;
        public DataTemplate ColorSelectCtrlTemplate { get; set; } = null!;
        public DataTemplate OutputRGBCtrlTemplate { get; set; } = null!;

        public DataTemplate BitInputCtrlTemplate { get; set; } = null!;
        public DataTemplate BitOutputCtrlTemplate { get; set; } = null!;
        public DataTemplate TimeInputCtrlTemplate { get; set; } = null!;
        public DataTemplate TimeOutputCtrlTemplate { get; set; } = null!;
        public DataTemplate ConstInputCtrlTemplate { get; set; } = null!;
        public DataTemplate StateInputCtrlTemplate { get; set; } = null!;   
        public DataTemplate IPInputCtrlTemplate { get; set; } = null!;
        public DataTemplate IPOutputCtrlTemplate { get; set; } = null!;

        public DataTemplate BarIndicatorCtrlTemplate { get; set; } = null!;
        public DataTemplate PositionCtrlTemplate { get; set; } = null!;
        public DataTemplate RotateCtrlTemplate { get; set; } = null!;
        public DataTemplate DiagramCtrlTemplate { get; set; } = null!;

        /// <summary>
        /// This property is declared nullable, so the fallback result can itself be null when no
        /// undefined-case template was set.
        /// </summary>
        public DataTemplate? UnDefTemplate { get; set; } = null!;
        /// <summary>
        /// MAUI calls this with the bound item and its container. The container is never read, so
        /// the choice depends only on the item.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, Microsoft.Maui.Controls.BindableObject container)
        {
            // A null item, or an item of any other type, also fails this pattern test and gets the
            // fallback.
            if ((item is SwitchBlock Block) == false) return UnDefTemplate!;

            // Matching uses the exact, case-sensitive text from ToString, so "InIpAddr" and
            // "InIPAddr" need separate arms even though both give IPInputCtrlTemplate. In the same
            // way, "InGSMStateMask" and "InBitIntValue" both resolve to BitInputCtrlTemplate.
            return Block.DesignerTyp.ToString() switch
            {
                "Switch" => SwitchTemplate,
                "Pushbutton" => PushTemplate,
                "Signal" => SignalTemplate,
                "OutLRSignal" => LRSignalTemplate,
                "OutColorSignal" => OutputColorBoxValueCtrlTemplate,

                "InIntValue" => InputIntValueCtrlTemplate,
                "InNumValue" => InputNumValueCtrlTemplate,
                "OutIntValue" => InIntValueTemplate,
                "OutNumValue" => InNumValueTemplate,
                "InNumSliderValue" => InNumSliderTemplate,
                "InRGB" => ColorSelectCtrlTemplate,

                "InBitIntValue" => BitInputCtrlTemplate,
                "InGSMStateMask" => BitInputCtrlTemplate,
                "InDTValue" => TimeInputCtrlTemplate,
                "InTimeSecounds" => TimeInputCtrlTemplate,
                "InConst" => ConstInputCtrlTemplate,
                "InGSMStateNr" => StateInputCtrlTemplate,

                "InIpAddr" => IPInputCtrlTemplate,
                "InIPAddr" => IPInputCtrlTemplate,
                "OutPercentValue" => ProgressBarCtrlTemplate,
                "OutRGB" => OutputRGBCtrlTemplate,

                "OutBitIntValue" => BitOutputCtrlTemplate,
                "OutIPAddr" => IPOutputCtrlTemplate,
                "OutUnixTimeCode" => TimeOutputCtrlTemplate,
                "OutTimeSecounds" => TimeOutputCtrlTemplate,

                "OutBarIndicator" => BarIndicatorCtrlTemplate,
                "OutPosition" => PositionCtrlTemplate,
                "OutRotate" => RotateCtrlTemplate,
                "OutDiagram" => DiagramCtrlTemplate,


              _ => UnDefTemplate!
            };
        }
    }
}
