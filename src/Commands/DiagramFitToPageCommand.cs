/*
 * Two thin commands bind the FitToPage and FitToWidth ids to the matching core commands. Neither
 * adds visibility, enabled or execution logic, so their behaviour comes from the base class.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.XtraDiagram.Bars;

    public class DiagramFitToPageCommand : SimpleXtraDiagramCommand {
        public DiagramFitToPageCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.FitToPageCommand, DiagramCommandId.FitToPage) {
        }
    }

    public class DiagramFitToWidthCommand : SimpleXtraDiagramCommand {
        public DiagramFitToWidthCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.FitToWidthCommand, DiagramCommandId.FitToWidth) {
        }
    }
}
