/*
 * Keeps one diagram option in step with an environment object fetched from the diagram through a
 * getter. That object may be a DockPanel, a plain WinForms Control, or neither.
 * UpdatePropertyState re-fetches the object, moves event handlers from the old object to the new
 * one, and lets the subclass push the option onto it. In the other direction, visibility events
 * from the object flow through UpdateOptions back into the option. Both directions call
 * DoLockedActionIfNotLocked on the same DiagramLocker. Subclasses supply the mapping between the
 * option value and the object's own state.
 */
namespace DevExpress.XtraDiagram.EnvironmentControls {
    using System;
    using System.Windows.Forms;
    using Diagram.Core.Native;
    using XtraBars.Docking;

    /// <summary>
    /// TProperty is the fetched environment object. TPropertyValue is the option's value type, for
    /// example ToolboxVisibility, which is converted to and from a visible flag.
    /// </summary>
    abstract class DiagramEnvironmentControlPropertyController<TProperty, TPropertyValue> where TProperty: class where TPropertyValue: struct {
        protected readonly DiagramControl diagram;
        readonly Func<DiagramControl, TProperty> propertyGetter;
        readonly Func<Control> propertyAsControlGetter;
        readonly Func<DockPanel> propertyAsDockPanelGetter;
        /// <summary>
        /// The constructor builds this converter from the default value it is given, for example
        /// ToolboxVisibility.Closed for the toolbox.
        /// </summary>
        readonly VisibilityToBooleanConverter<TPropertyValue> propertyValueToBooleanConverter;
        readonly VisibilityToBooleanConverter<DockVisibility> dockPanelVisibilityConverter;
        /// <summary>
        /// These three fields are refreshed together in UpdateProperties. The two cast fields hold
        /// the same object as property, or null when the cast fails.
        /// </summary>
        protected TProperty property;
        protected Control propertyAsControl;
        protected DockPanel propertyAsDockPanel;
        readonly DiagramLocker locker = new DiagramLocker();

        public DiagramEnvironmentControlPropertyController(DiagramControl diagram, Func<DiagramControl, TProperty> propertyGetter, TPropertyValue defaultValue) {
            this.diagram = diagram;
            this.propertyGetter = propertyGetter;
            // These lambdas call propertyGetter again on each use instead of casting the stored
            // field, so they return whatever the diagram exposes at that moment.
            propertyAsControlGetter = () => propertyGetter(diagram) as Control;
            propertyAsDockPanelGetter = () => propertyGetter(diagram) as DockPanel;
            propertyValueToBooleanConverter = new VisibilityToBooleanConverter<TPropertyValue>(defaultValue);
            dockPanelVisibilityConverter = new VisibilityToBooleanConverter<DockVisibility>(DockVisibility.Hidden);
        }

        public void Destroy() {
            // Only the event handlers are removed. The stored references stay, so a later
            // UpdateProperties still compares against the old object.
            Do(property, p => UnsubscribeEvents(), p => p != null);
        }
        private void UpdateProperties() {
            TProperty newProperty = propertyGetter(diagram);
            if(ReferenceEquals(newProperty, property)) return;
            // Handlers must be detached from the old object while the cast fields still point at
            // it. Overwriting the fields first would leave the old handlers attached.
            Do(property, p => Destroy(), p => p != null);
            property = newProperty;
            propertyAsControl = propertyAsControlGetter();
            propertyAsDockPanel = propertyAsDockPanelGetter();
            GetVisibility();
            Do(property, p => SubscribeEvents(), p => p != null);
        }
        /// <summary>
        /// An object exposed as a DockPanel gets only the VisibilityChanged handler. The Control
        /// VisibleChanged handler is used only when the object is not a DockPanel.
        /// </summary>
        protected virtual void SubscribeEvents() {
            if(propertyAsDockPanel != null) {
                DockPanelSubscribeEvents();
            } else {
                ControlSubscribeEvents();
            }
        }
        protected virtual void ControlSubscribeEvents() {
            // This is null when the object is neither a Control nor a DockPanel. In that case
            // nothing is attached.
            if(propertyAsControl == null) return;
            propertyAsControl.VisibleChanged += PropertyAsControl_VisibleChanged;
        }
        protected virtual void DockPanelSubscribeEvents() {
            propertyAsDockPanel.VisibilityChanged += PropertyAsDockPanel_VisibilityChanged;
        }
        /// <summary>
        /// This must choose the same branch SubscribeEvents chose, because it uses the same cast
        /// fields to find the handler to remove.
        /// </summary>
        protected virtual void UnsubscribeEvents() {
            if(propertyAsDockPanel != null) {
                DockPanelUnsubscribeEvents();
            } else {
                ControlUnsubscribeEvents();
            }
        }
        protected virtual void ControlUnsubscribeEvents() {
            if(propertyAsControl == null) return;
            propertyAsControl.VisibleChanged -= PropertyAsControl_VisibleChanged;
        }
        protected virtual void DockPanelUnsubscribeEvents() {
            propertyAsDockPanel.VisibilityChanged -= PropertyAsDockPanel_VisibilityChanged;
        }
        void PropertyAsControl_VisibleChanged(object sender, EventArgs e) {
            UpdateOptions(UpdateOptionsFromControl);
        }
        void PropertyAsDockPanel_VisibilityChanged(object sender, VisibilityChangedEventArgs e) {
            UpdateOptions(UpdateOptionsFromDockPanel);
        }
        public bool IsVisible {
            get {
                return GetVisibility();
            }
            set {
                SetVisibility(value);
                // Commands are invalidated after every set, even when SetVisibility changes
                // nothing because the object is neither a DockPanel nor a Control.
                InvalidateCommands();
            }
        }
        void InvalidateCommands() {
            diagram.Commands.InvalidateCommands();
        }
        protected void UpdateOptions(Action action) {
            // This shares the locker with UpdatePropertyState. So a VisibleChanged or StateChanged
            // raised while UpdatePropertyState is setting IsVisible arrives with that locker
            // already in use.
            locker.DoLockedActionIfNotLocked(() => {
                // When no object is attached, neither the option nor the commands are touched.
                Do(property, p => { 
                    action();
                    InvalidateCommands();
                }, p => p != null);
            });
        }
        public void UpdatePropertyState() {
            locker.DoLockedActionIfNotLocked(() => {
                // UpdateProperties runs first, so the branch below tests freshly cast fields.
                UpdateProperties();
                Do(property, p => {
                    // The order of checks is dock panel, then Control, then the bare object. This
                    // is the same order GetVisibility and SetVisibility use.
                    if(propertyAsDockPanel != null) UpdateStateIfDockPanelInternal();
                    else if(propertyAsControl != null) UpdateStateIfControl();
                    else UpdateStateIfProperty();
                }, p => p != null);
            });
        }
        void UpdateStateIfDockPanelInternal() {
            Do(propertyAsDockPanel, panel => {
                UpdateStateIfDockPanel();
            }, panel => panel.DockManager != null);
        }
        /// <summary>
        /// Runs action on input only when condition holds. With the predicate p =&gt; p != null, it
        /// serves as a null guard.
        /// </summary>
        static void Do<TI>(TI input, Action<TI> action, Predicate<TI> condition) {
            if(condition(input)) {
                action(input);
            }
        }
        void UpdateOptionsFromControl() {
            // The Control's Visible flag is turned back into an option value by the converter and
            // then written through SetPropertyValue.
            SetPropertyValue(propertyValueToBooleanConverter.ConvertBack(propertyAsControl.Visible));
        }
        protected abstract void UpdateOptionsFromDockPanel();
        protected abstract void UpdateStateIfDockPanel();
        protected abstract void UpdateStateIfControl();
        protected abstract void UpdateStateIfProperty();
        /// <summary>
        /// For a Control, the flag comes from the diagram option, not from Control.Visible. With
        /// neither cast succeeding, the result is simply whether an object exists.
        /// </summary>
        bool GetVisibility() {
            if(propertyAsDockPanel != null) {
                return dockPanelVisibilityConverter.Convert(propertyAsDockPanel.Visibility);
            } else if(propertyAsControl != null) {
                return propertyValueToBooleanConverter.Convert(GetPropertyValue(diagram));
            } else {
                return property != null;
            }
        }
        /// <summary>
        /// For an object that is neither a DockPanel nor a Control, this does nothing.
        /// </summary>
        void SetVisibility(bool visible) {
            if(propertyAsDockPanel != null) {
                ChangeDockPanelVisibility(visible);
            } else if(propertyAsControl != null) {
                ChangeControlVisibility(visible);
            }
        }
        void ChangeDockPanelVisibility(bool visible) {
            propertyAsDockPanel.Visibility = dockPanelVisibilityConverter.ConvertBack(visible);
        }
        void ChangeControlVisibility(bool visible) {
            propertyAsControl.Visible = visible;
        }
        protected abstract TPropertyValue GetPropertyValue(DiagramControl diagram);
        protected abstract void SetPropertyValue(TPropertyValue value);
    }
}
