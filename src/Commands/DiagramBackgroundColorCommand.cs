/*
 * Background colour command for selected diagram items. It is visible when item background changes
 * are allowed and enabled only while the diagram has a selection. The UI state is refreshed from
 * each item's resolved back colour and BackgroundId. Execution sends the chosen value through the
 * selection tools model as an edit unit that pairs the background id with the background colour.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;
    using DevExpress.Utils.Commands;
    using DevExpress.XtraDiagram.Bars;
    using DevExpress.XtraDiagram.Extensions;

    public class DiagramBackgroundColorCommand : SimpleXtraDiagramCommand {
        public DiagramBackgroundColorCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.BackgroundColor) {
        }
        protected override bool IsVisible { get { return DiagramControlActions.AllowAction(Control, x => x.AllowChangeItemBackground); } }
        protected override void UpdateUIStateCoreInternal(ICommandUIState state) {
            base.UpdateUIStateCoreInternal(state);
            // The base update runs first, then the helper gets two readers per item: the back
            // colour from GetActualAppearance and the BackgroundId.
            CommandsHelper.UpdateColorUIState(this, state, item => item.GetActualAppearance().BackColor, item => item.BackgroundId);
        }

        protected override void ForceExecuteInternal(ICommandUIState state) {
            base.ForceExecuteInternal(state);
            // The drop-down's CommandState value is applied under the "BackgroundColor" name, and
            // each value becomes an edit unit setting BackgroundId and Background together.
            CommandsHelper.ForceExecuteForSelectionToolsModel<DiagramCommandColorBarDropDownItem.CommandState>(this, state, "BackgroundColor", value =>
                CommandsHelper.CreateEditUnit(value, DiagramItemEditUnit.BackgroundIdProperty, DiagramItemEditUnit.BackgroundProperty));
        }
        /// <summary>
        /// Enabled only while the diagram contains a selection.
        /// </summary>
        protected override bool IsEnabled { get { return Diagram.ContainsSelection(); } }
    }
}
