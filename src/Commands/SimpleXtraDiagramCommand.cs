/*
 * Base command that pairs a DiagramControl, a core DiagramCommand and an id. UpdateUIState fills
 * Enabled and Visible, which are true unless a subclass overrides them, and subclasses add Checked
 * or EditValue. ForceExecute runs the core command with the state's EditValue unless a subclass
 * replaces that step. BooleanXtraDiagramCommand toggles a flag, the alignment base writes to the
 * selected items, and CommandsHelper holds shared steps for colour, tools-model and active-tool
 * commands.
 */
namespace DevExpress.XtraDiagram.Commands {
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;
    using DevExpress.Utils;
    using DevExpress.Utils.Commands;
    using DevExpress.XtraDiagram.Bars;
    using DevExpress.XtraDiagram.Extensions;

    public class SimpleXtraDiagramCommand {
        /// <summary>
        /// Run by the default ForceExecuteInternal.
        /// </summary>
        readonly DiagramCommand command;
        public SimpleXtraDiagramCommand(DiagramControl control, DiagramCommand command, DiagramCommandId id) {
            Control = control;
            this.command = command;
            Id = id;
        }
        public DiagramControl Control { get; }
        public DiagramControl Diagram { get { return Control; } }
        public DiagramCommandId Id { get; }
        protected virtual bool IsVisible { get { return true; } }
        protected virtual bool IsEnabled { get { return true; } }
        /// <summary>
        /// The public methods are non-virtual wrappers; subclasses override the Internal methods
        /// instead.
        /// </summary>
        public void UpdateUIState(ICommandUIState state) {
            UpdateUIStateCoreInternal(state);
        }
        protected virtual void UpdateUIStateCoreInternal(ICommandUIState state) {
            state.Enabled = IsEnabled;
            state.Visible = IsVisible;
        }
        public void ForceExecute(ICommandUIState state) {
            ForceExecuteInternal(state);
        }
        protected virtual void ForceExecuteInternal(ICommandUIState state) {
            // Commands() here is an extension method from DevExpress.XtraDiagram.Extensions, not
            // the DiagramCommands property.
            Diagram.Commands().Execute(command, state.EditValue);
        }
    }

    public abstract class BooleanXtraDiagramCommand : SimpleXtraDiagramCommand {
        protected BooleanXtraDiagramCommand(DiagramControl control, DiagramCommand command, DiagramCommandId id)
            : base(control, command, id) {
        }
        protected abstract bool GetValue(IDiagramControl diagram);
        protected abstract void SetValue(IDiagramControl diagram, bool value);
        protected override void UpdateUIStateCoreInternal(ICommandUIState state) {
            base.UpdateUIStateCoreInternal(state);
            state.Checked = GetValue(Diagram);
        }
        protected override void ForceExecuteInternal(ICommandUIState state) {
            // Flips the current value without calling the base method, so the core command and the
            // state's EditValue go unused.
            SetValue(Diagram, !GetValue(Diagram));
        }
    }

    public abstract class DiagramSetHorizontalAlignmentBaseCommand : SimpleXtraDiagramCommand {
        protected DiagramSetHorizontalAlignmentBaseCommand(DiagramControl control, DiagramCommandId id)
            : base(control, DiagramCommandsBase.EmptyCommand, id) {
        }
        protected abstract TextAlignmentKind GetCommandParameter();
        protected virtual HorzAlignment[] DefaultValues { get { return new HorzAlignment[0]; } }
        protected override void UpdateUIStateCoreInternal(ICommandUIState state) {
            base.UpdateUIStateCoreInternal(state);
            // Checked needs a selection in which every item's HAlignment is in DefaultValues. The
            // base list is empty, so without an override this is always false.
            state.Checked = Diagram.ContainsSelection() && Diagram.SelectedItems.All(item => DefaultValues.Contains(item.Appearance.TextOptions.HAlignment));
        }
        protected override void ForceExecuteInternal(ICommandUIState state) {
            base.ForceExecuteInternal(state);
            TextAlignmentKind alignment = GetCommandParameter();
            foreach(DiagramItem item in Diagram.SelectedItems)
                item.Appearance.TextOptions.HAlignment = alignment == TextAlignmentKind.Center ? HorzAlignment.Center : alignment == TextAlignmentKind.Right ? HorzAlignment.Far : HorzAlignment.Near;
        }
    }

    public static class CommandsHelper {
        /// <summary>
        /// With no primary selection EditValue is left untouched.
        /// </summary>
        public static void UpdateColorUIState(SimpleXtraDiagramCommand command, ICommandUIState state, Func<DiagramItem, Color> getColor, Func<DiagramItem, string> getColorId) {
            DiagramItem item = command.Diagram.PrimarySelection;
            if(item != null)
                state.EditValue = new DiagramCommandColorBarDropDownItem.CommandState() { Color = getColor(item), ColorId = getColorId(item) };
        }
        /// <summary>
        /// Does nothing when EditValue is not a T or when nothing is selected, since
        /// SelectionToolsModel is then null.
        /// </summary>
        public static void ForceExecuteForSelectionToolsModel<T>(SimpleXtraDiagramCommand command, ICommandUIState state, string propertyName, Func<T, DiagramItemEditUnit> createEditUnit) where T : class {
            T value = state.EditValue as T;
            if(value != null && command.Diagram.SelectionToolsModel != null)
                command.Diagram.SelectionToolsModel[propertyName] = createEditUnit(value);
        }
        public static DiagramItemEditUnit CreateEditUnit(DiagramCommandColorBarDropDownItem.CommandState value, PropertyInfo colorIdProperty, PropertyInfo colorProperty) {
            // A colour is written only when there is no ColorId and Color is non-empty. A theme
            // choice writes its id and a null colour, and Automatic writes null for both.
            Color? color = value.ColorId != null || value.Color.IsEmpty ? (Color?)null : value.Color;
            return new DiagramItemEditUnit().SetValue(colorIdProperty, value.ColorId).SetValue(colorProperty, color);
        }
        public static void ForceExecuteForRootToolsModel<T>(SimpleXtraDiagramCommand command, ICommandUIState state, string propertyName) where T : class {
            T value = state.EditValue as T;
            // The value is written only when EditValue is a T.
            if(value != null)
                command.Diagram.RootToolsModel[propertyName] = value;
        }
        public static void UpdateSelectTool(SimpleXtraDiagramCommand command, ICommandUIState state, Func<DiagramTool, bool> isActiveTool) {
            // Checked comes from testing the diagram's ActiveTool with the given predicate.
            state.Checked = isActiveTool(command.Diagram.ActiveTool);
        }
    }
}
