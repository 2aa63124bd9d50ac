/*
 * Stroke colour command for selected diagram items. It is visible when stroke changes are allowed
 * and enabled only while there is a selection. The UI state reads each item's resolved border
 * colour and StrokeId. Execution sends the chosen value through the selection tools model as an
 * edit unit pairing the stroke id with the stroke colour.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;
    using DevExpress.Utils.Commands;
    using DevExpress.XtraDiagram.Bars;
    using DevExpress.XtraDiagram.Extensions;

    public class DiagramStrokeColorCommand : SimpleXtraDiagramCommand {
        public DiagramStrokeColorCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.StrokeColor) {
        }
        protected override bool IsVisible { get { return DiagramControlActions.AllowAction(Control, x => x.AllowChangeItemStroke); } }
        protected override void UpdateUIStateCoreInternal(ICommandUIState state) {
            base.UpdateUIStateCoreInternal(state);
            // The base update runs first. The helper then reads the border colour from
            // GetActualAppearance and the StrokeId of each item.
            CommandsHelper.UpdateColorUIState(this, state, item => item.GetActualAppearance().BorderColor, item => item.StrokeId);
        }

        protected override void ForceExecuteInternal(ICommandUIState state) {
            base.ForceExecuteInternal(state);
            // The value is applied under the "StrokeColor" name as an edit unit setting StrokeId
            // and Stroke together.
            CommandsHelper.ForceExecuteForSelectionToolsModel<DiagramCommandColorBarDropDownItem.CommandState>(this, state, "StrokeColor",
                value => CommandsHelper.CreateEditUnit(value, DiagramItemEditUnit.StrokeIdProperty, DiagramItemEditUnit.StrokeProperty));
        }
        /// <summary>
        /// Enabled only while the diagram contains a selection.
        /// </summary>
        protected override bool IsEnabled { get { return Diagram.ContainsSelection(); } }
    }
}
