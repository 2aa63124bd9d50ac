/*
 * Shape style gallery command. It is visible when item style changes are allowed and enabled when
 * a selection tools model exists, but it is disabled under the NoTheme theme. The gallery's
 * current item follows the primary selection's theme style, and execution applies the chosen style
 * to the selected items.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;
    using DevExpress.Utils.Commands;
    using DevExpress.XtraDiagram.Bars;
    using DevExpress.XtraDiagram.Extensions;

    public class DiagramShapeStylesCommand : SimpleXtraDiagramCommand {
        public DiagramShapeStylesCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.ShapeStyles) {
        }
        protected override bool IsVisible { get { return DiagramControlActions.AllowAction(Control, x => x.AllowChangeItemStyle); } }
        protected override void UpdateUIStateCoreInternal(ICommandUIState state) {
            base.UpdateUIStateCoreInternal(state);
            // Narrows the enabled state from the base. With DiagramThemes.NoTheme the gallery is
            // disabled even when a selection tools model exists.
            state.Enabled &= Diagram.OptionsView.Theme != DiagramThemes.NoTheme;
            GalleryItemValueChangeItemUIState<DiagramItemStyleId> allState = state as GalleryItemValueChangeItemUIState<DiagramItemStyleId>;
            // Without a gallery state or a primary selection, the current item is left as it was.
            if (allState == null || Diagram.PrimarySelection == null)
                return;
            // A primary selection with no ThemeStyleId shows DefaultStyleId as the current item.
            allState.CurrentItem = Diagram.PrimarySelection.ThemeStyleId ?? DiagramItemStyleId.DefaultStyleId;
        }
        protected override void ForceExecuteInternal(ICommandUIState state) {
            base.ForceExecuteInternal(state);
            // The edit value is cast with as, so a value of another type reaches
            // SetSelectedItemsStyle as null.
            DiagramControlActions.SetSelectedItemsStyle(Diagram, state.EditValue as DiagramItemStyleId);
        }
        protected override bool IsEnabled { get { return Diagram.SelectionToolsModel != null; } }
    }
}
