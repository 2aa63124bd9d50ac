/*
 * Two toggle commands for the pointer and connector tools. Each reports checked when the active
 * tool's ToolId matches its tool, and when set to true it makes that tool active. The connector
 * command is also hidden unless adding and removing items is allowed.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;
    using DevExpress.XtraDiagram.Bars;

    public class DiagramSelectPointerToolCommand : BooleanXtraDiagramCommand {
        public DiagramSelectPointerToolCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.SelectPointerToolCommand, DiagramCommandId.SelectPointerTool) {
        }
        protected override bool GetValue(IDiagramControl diagram) {
            // The pointer tool is the static DiagramController.DefaultTool, while the pan and
            // connector tools are read from the diagram instance.
            return diagram.ActiveTool.ToolId == DiagramController.DefaultTool.ToolId;
        }
        protected override void SetValue(IDiagramControl diagram, bool value) {
            // False is ignored, as in the other tool toggles.
            if(value)
                diagram.ActiveTool = DiagramController.DefaultTool;
        }
    }

    public class DiagramSelectConnectorToolCommand : BooleanXtraDiagramCommand {
        public DiagramSelectConnectorToolCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.SelectConnectorToolCommand, DiagramCommandId.SelectConnectorTool) {
        }
        protected override bool IsVisible {
            // Drawing connectors adds items, so this command is hidden when adding and removing
            // items is not allowed.
            get { return DiagramControlActions.AllowAction(Control, x => x.AllowAddRemoveItems); }
        }
        protected override bool GetValue(IDiagramControl diagram) {
            return diagram.ActiveTool.ToolId == diagram.ConnectorTool.ToolId;
        }
        protected override void SetValue(IDiagramControl diagram, bool value) {
            // Only true switches to the connector tool.
            if(value)
                diagram.ActiveTool = diagram.ConnectorTool;
        }
    }
}
