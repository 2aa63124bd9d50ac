/*
 * Theme gallery command, visible when theme changes are allowed. It keeps the gallery's current
 * item in step with the root tools model's "Theme" entry and writes the chosen theme back through
 * that model.
 */
namespace DevExpress.XtraDiagram.Commands {
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;
    using DevExpress.Utils.Commands;
    using DevExpress.XtraDiagram.Bars;

    public class DiagramThemesCommand : SimpleXtraDiagramCommand {
        public DiagramThemesCommand(DiagramControl control)
            : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.Themes) {
        }
        protected override bool IsVisible { get { return DiagramControlActions.AllowAction(Control, x => x.AllowChangeTheme); } }
        protected override void UpdateUIStateCoreInternal(ICommandUIState state) {
            base.UpdateUIStateCoreInternal(state);
            GalleryItemValueChangeItemUIState<DiagramTheme> themesState = state as GalleryItemValueChangeItemUIState<DiagramTheme>;
            if(themesState != null) {
                // A value that is not a DiagramTheme shows as no current item, because the as cast
                // yields null.
                themesState.CurrentItem = Diagram.RootToolsModel["Theme"] as DiagramTheme;
            }
        }
        protected override void ForceExecuteInternal(ICommandUIState state) {
            base.ForceExecuteInternal(state);
            // Uses the root tools model under the same "Theme" key, not the selection model used
            // by the colour commands.
            CommandsHelper.ForceExecuteForRootToolsModel<DiagramTheme>(this, state, "Theme");
        }
    }
}
