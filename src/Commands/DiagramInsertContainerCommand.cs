/*
 * Starts container insertion by making a ContainerTool, built from the shape description carried
 * in the UI state, the active tool.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;
    using DevExpress.Utils.Commands;
    using DevExpress.XtraDiagram.Bars;

    public class DiagramInsertContainerCommand : SimpleXtraDiagramCommand {
        public DiagramInsertContainerCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.InsertContainer) {
        }

        protected override void ForceExecuteInternal(ICommandUIState state) {
            base.ForceExecuteInternal(state);
            // Only a DefaultValueBasedCommandUIState of ContainerShapeDescription carries the
            // shape. Any other state type leaves the tool unchanged.
            DefaultValueBasedCommandUIState<ContainerShapeDescription> containerState = state as DefaultValueBasedCommandUIState<ContainerShapeDescription>;
            if(containerState != null) {
                // A null description also does nothing. Otherwise UseToolCommand runs with a new
                // ContainerTool for it.
                if(containerState.Value != null)
                    Diagram.Commands().Execute(DiagramCommandsBase.UseToolCommand, new ContainerTool(containerState.Value));
            }
        }
    }
}
