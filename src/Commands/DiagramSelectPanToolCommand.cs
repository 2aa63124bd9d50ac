/*
 * Toggle command for the pan tool. It reports checked when the active tool's id equals the pan
 * tool's id, and setting it to true makes the pan tool active.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.XtraDiagram.Bars;

    public class DiagramSelectPanToolCommand : BooleanXtraDiagramCommand {
        public DiagramSelectPanToolCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.SelectPanToolCommand, DiagramCommandId.SelectPanTool) {
        }
        protected override bool GetValue(IDiagramControl diagram) {
            // Tools are compared by ToolId, not by reference.
            return diagram.ActiveTool.ToolId == diagram.PanTool.ToolId;
        }
        protected override void SetValue(IDiagramControl diagram, bool value) {
            // Only true switches tools. False is ignored, so unchecking leaves the pan tool active
            // until another tool is chosen.
            if (value)
                diagram.ActiveTool = diagram.PanTool;
        }
    }

}
