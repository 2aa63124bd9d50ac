/*
 * Three commands bound to EmptyCommand whose only override is visibility. Each is tied to one
 * permission: automatic layout, connector type changes, or automatic layout for subordinates.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;
    using DevExpress.XtraDiagram.Bars;

    public class DiagramReLayoutCommand : SimpleXtraDiagramCommand {
        public DiagramReLayoutCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.ReLayout) {
        }

        /// <summary>
        /// Hidden unless automatic layout may be applied.
        /// </summary>
        protected override bool IsVisible { get { return DiagramControlActions.AllowAction(Control, x => x.AllowApplyAutomaticLayout); } }
    }

    public class DiagramChangeConnectorTypeCommand : SimpleXtraDiagramCommand {
        public DiagramChangeConnectorTypeCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.ChangeConnectorType) {
        }

        /// <summary>
        /// Visibility depends on permission to change connector types.
        /// </summary>
        protected override bool IsVisible { get { return DiagramControlActions.AllowAction(Control, x => x.AllowChangeConnectorsType); } }
    }

    public class DiagramReLayoutPartsCommand : SimpleXtraDiagramCommand {
        public DiagramReLayoutPartsCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.ReLayoutParts) {
        }
        /// <summary>
        /// Uses a separate permission from ReLayout, so relayout of subordinates can be hidden
        /// while full relayout stays visible, or the reverse.
        /// </summary>
        protected override bool IsVisible { get { return DiagramControlActions.AllowAction(Control, x => x.AllowApplyAutomaticLayoutForSubordinates); } }
    }
}
