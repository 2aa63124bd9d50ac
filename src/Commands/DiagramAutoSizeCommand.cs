/*
 * Command for the AutoSize id, bound to EmptyCommand; its only override shows it just while the
 * control allows canvas size mode changes.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;
    using DevExpress.XtraDiagram.Bars;

    public class DiagramAutoSizeCommand : SimpleXtraDiagramCommand {
        public DiagramAutoSizeCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.AutoSize) {
        }
        protected override bool IsVisible { get { return DiagramControlActions.AllowAction(Control, x => x.AllowChangeCanvasSizeMode); } }
    }
}
