/*
 * Image-tools form of send-to-back. It is bound to EmptyCommand and runs the core
 * SendToBackCommand itself when executed.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;
    using DevExpress.Utils.Commands;
    using DevExpress.XtraDiagram.Bars;

    public class DiagramImageToolsSendToBackContainerCommand : SimpleXtraDiagramCommand {
        public DiagramImageToolsSendToBackContainerCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.ImageToolsSendToBackContainer) {
        }

        protected override void ForceExecuteInternal(ICommandUIState state) {
            base.ForceExecuteInternal(state);
            // Runs after the base execution, through the diagram's command dispatcher, because the
            // base binding holds EmptyCommand.
            Diagram.Commands().Execute(DiagramCommandsBase.SendToBackCommand);
        }
    }
}
