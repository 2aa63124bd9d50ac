/*
 * Maps the SendToBack command id directly onto the core SendToBackCommand, with no overrides of
 * its own.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.XtraDiagram.Bars;

    public class DiagramSendToBackCommand : SimpleXtraDiagramCommand {
        public DiagramSendToBackCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.SendToBackCommand, DiagramCommandId.SendToBack) {
        }
    }
}
