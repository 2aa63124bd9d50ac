/*
 * Page orientation command bound to EmptyCommand, shown only while the control allows changing
 * page parameters, the same permission the page size command uses.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;
    using DevExpress.XtraDiagram.Bars;

    public class DiagramPageOrientationCommand : SimpleXtraDiagramCommand {
        public DiagramPageOrientationCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.PageOrientation) {
        }
        protected override bool IsVisible { get { return DiagramControlActions.AllowAction(Control, x => x.AllowChangePageParameters); } }
    }
}
