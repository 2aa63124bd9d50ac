/*
 * Maps the InsertImage command id directly onto the core InsertImageCommand, adding no overrides
 * of its own.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.XtraDiagram.Bars;

    public class DiagramInsertImageCommand : SimpleXtraDiagramCommand {
        public DiagramInsertImageCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.InsertImageCommand, DiagramCommandId.InsertImage) {
        }
    }
}
