/*
 * Toggle commands for snapping to items and to the grid, backed by OptionsBehavior flags. Both
 * true and false are written, so each command turns snapping on and off.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.XtraDiagram.Bars;

    public class DiagramSnapToItemsCommand : BooleanXtraDiagramCommand {
        public DiagramSnapToItemsCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.SnapToItems) {
        }
        protected override bool GetValue(IDiagramControl diagram) {
            // Reads the Diagram property's OptionsBehavior and does not use the diagram argument.
            return Diagram.OptionsBehavior.SnapToItems;
        }
        protected override void SetValue(IDiagramControl diagram, bool value) {
            Diagram.OptionsBehavior.SnapToItems = value;
        }
    }

    public class DiagramSnapToGridCommand : BooleanXtraDiagramCommand {
        public DiagramSnapToGridCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.SnapToGrid) {
        }
        protected override bool GetValue(IDiagramControl diagram) {
            return Diagram.OptionsBehavior.SnapToGrid;
        }
        protected override void SetValue(IDiagramControl diagram, bool value) {
            // Writes the flag directly, with no visibility override, so the command always shows.
            Diagram.OptionsBehavior.SnapToGrid = value;
        }
    }
}
