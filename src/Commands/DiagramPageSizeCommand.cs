/*
 * Page size command bound to EmptyCommand, shown only while the control allows changing page
 * parameters, like the page orientation command.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;
    using DevExpress.XtraDiagram.Bars;

    public class DiagramPageSizeCommand : SimpleXtraDiagramCommand {
        public DiagramPageSizeCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.PageSize) {
        }
        protected override bool IsVisible { get { return DiagramControlActions.AllowAction(Control, x => x.AllowChangePageParameters); } }
    }
}
