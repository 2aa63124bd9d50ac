/*
 * Specializes the controller for the diagram toolbox by mapping OptionsView.ToolboxVisibility
 * (Closed, Compact, Full) to the toolbox's visibility and its Minimized or Normal state. Besides
 * the base visibility handlers, it listens to StateChanged, so minimizing or restoring the toolbox
 * writes Compact or Full back into the options. In the other direction, every kind of attached
 * object is updated through one path, driven by the option value.
 */
namespace DevExpress.XtraDiagram.EnvironmentControls {
    using System;
    using Diagram.Core;
    using Diagram.Core.Native;
    using XtraBars.Docking;
    using XtraToolbox;

    class ToolboxStateController : DiagramEnvironmentControlPropertyController<IToolboxControl, ToolboxVisibility> {
        public ToolboxStateController(DiagramControl diagram, Func<DiagramControl, IToolboxControl> toolboxGetter) : base(diagram, toolboxGetter, ToolboxVisibility.Closed) {
        }
        protected override void SubscribeEvents() {
            base.SubscribeEvents();
            // The base calls this only when property is non-null, so property needs no check here.
            property.StateChanged += Toolbox_StateChanged;
        }
        protected override void UnsubscribeEvents() {
            base.UnsubscribeEvents();
            property.StateChanged -= Toolbox_StateChanged;
        }
        private void Toolbox_StateChanged(object sender, ToolboxStateChangedEventArgs e) {
            UpdateOptions(UpdateOptionsFromProperty);
        }

        private void UpdateOptionsFromDockPanelInternal() {
            // A hidden dock panel always means Closed. Any other visibility lets the toolbox state
            // choose between Compact and Full.
            if (propertyAsDockPanel.Visibility != DockVisibility.Hidden) {
                UpdateOptionsFromProperty();
            } else {
                diagram.OptionsView.ToolboxVisibility = ToolboxVisibility.Closed;
            }
        }

        protected override void UpdateOptionsFromDockPanel() {
            UpdateOptionsFromDockPanelInternal();
        }

        private void UpdateOptionsFromProperty() {
            // A state other than Minimized or Normal leaves the option unchanged.
            switch(property.State) {
                case ToolboxState.Minimized:
                    diagram.OptionsView.ToolboxVisibility = ToolboxVisibility.Compact;
                    break;
                case ToolboxState.Normal:
                    diagram.OptionsView.ToolboxVisibility = ToolboxVisibility.Full;
                    break;
                default:
                    break;
            }
        }
        protected override void UpdateStateIfDockPanel() {
            // All three kinds of object share one path, because IsVisible already picks between a
            // dock panel, a Control and neither.
            UpdateStateIfProperty();
        }

        protected override void UpdateStateIfControl() {
            UpdateStateIfProperty();
        }

        protected override void UpdateStateIfProperty() {
            switch(diagram.OptionsView.ToolboxVisibility) {
                case ToolboxVisibility.Closed:
                    // Closed only hides the toolbox. Its State is left as it was.
                    IsVisible = false;
                    break;
                case ToolboxVisibility.Compact:
                    // This runs inside the UpdatePropertyState lock. Setting IsVisible applies the
                    // visibility and then invalidates commands before State is changed.
                    IsVisible = true;
                    // For example, the option Compact gives a visible toolbox with state
                    // Minimized, and UpdateOptionsFromProperty maps Minimized back to Compact.
                    property.State = ToolboxState.Minimized;
                    break;
                case ToolboxVisibility.Full:
                    IsVisible = true;
                    property.State = ToolboxState.Normal;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The base reads this in GetVisibility when the toolbox is a plain Control, and writes
        /// through SetPropertyValue when the Control's visibility changes.
        /// </summary>
        protected override ToolboxVisibility GetPropertyValue(DiagramControl diagram) {
            return diagram.OptionsView.ToolboxVisibility;
        }

        protected override void SetPropertyValue(ToolboxVisibility value) {
            diagram.OptionsView.ToolboxVisibility = value;
        }
    }
}
