/*
 * Maps the BringToFront command id directly onto the core BringToFrontCommand, with no visibility,
 * enabled or execution overrides.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.XtraDiagram.Bars;

    public class DiagramBringToFrontCommand : SimpleXtraDiagramCommand {
        public DiagramBringToFrontCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.BringToFrontCommand, DiagramCommandId.BringToFront) {
        }
    }
}
