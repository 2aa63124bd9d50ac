/*
 * Container tools command bound to EmptyCommand. It is hidden unless items may be added and
 * removed, and its UI state reflects whether a shape tool is selected.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;
    using DevExpress.Utils.Commands;
    using DevExpress.XtraDiagram.Bars;
    using DevExpress.XtraDiagram.Extensions;

    public class DiagramToolsContainerCommand : SimpleXtraDiagramCommand {
        public DiagramToolsContainerCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.ToolsContainer) {
        }

        protected override bool IsVisible {
            get { return DiagramControlActions.AllowAction(Control, x => x.AllowAddRemoveItems); }
        }

        protected override void UpdateUIStateCoreInternal(ICommandUIState state) {
            base.UpdateUIStateCoreInternal(state);
            // The helper is given a predicate that accepts the ShapeTool type and any type derived
            // from it.
            CommandsHelper.UpdateSelectTool(this, state, item => item is ShapeTool);
        }
    }
}
