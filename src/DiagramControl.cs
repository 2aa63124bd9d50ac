/*
 * A diagram control that holds its items, selection, view and behaviour options, tool state and
 * permission flags, and exposes them to core code through IDiagramControl. Items added through its
 * collection get the control set as their owner. Selection changes raise CommandsInvalidated so
 * that bound bar items refresh. Commands creates command objects by reflection from the id names.
 * Assigning a toolbox and changing ToolboxVisibility both refresh the toolbox state through the
 * ToolboxStateController.
 */
namespace DevExpress.XtraDiagram {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;
    using DevExpress.XtraDiagram.Bars;
    using DevExpress.XtraDiagram.Commands;
    using DevExpress.XtraDiagram.EnvironmentControls;
    using DevExpress.XtraToolbox;

    public class DiagramControl : Control, IDiagramControl {
        /// <summary>
        /// Order is kept, and the first entry is the primary selection.
        /// </summary>
        readonly List<DiagramItem> selectedItems = new List<DiagramItem>();
        readonly ToolboxStateController toolboxStateController;
        IToolboxControl toolbox;

        public DiagramControl() {
            Items = new DiagramItemCollection(this);
            OptionsView = new DiagramOptionsView(this);
            Commands = new DiagramCommands(this);
            // The controller reads the toolbox through a lambda, so a toolbox assigned later is
            // still seen.
            toolboxStateController = new ToolboxStateController(this, diagram => diagram.Toolbox);
        }
        public DiagramItemCollection Items { get; }
        public DiagramOptionsView OptionsView { get; }
        public DiagramOptionsBehavior OptionsBehavior { get; } = new DiagramOptionsBehavior();
        public DiagramCommands Commands { get; }
        public IToolboxControl Toolbox {
            get { return toolbox; }
            set {
                // Unlike ToolboxVisibility, assigning the same toolbox again still refreshes the
                // state.
                toolbox = value;
                UpdateToolboxState();
            }
        }
        internal void UpdateToolboxState() {
            toolboxStateController.UpdatePropertyState();
        }

        public IReadOnlyList<DiagramItem> SelectedItems { get { return selectedItems; } }
        /// <summary>
        /// Null when nothing is selected.
        /// </summary>
        public DiagramItem PrimarySelection { get { return selectedItems.FirstOrDefault(); } }
        /// <summary>
        /// Replaces the whole selection; an item that is not a DiagramItem makes the Cast throw
        /// InvalidCastException.
        /// </summary>
        public void SelectItems(params IDiagramItem[] items) {
            selectedItems.Clear();
            selectedItems.AddRange(items.Cast<DiagramItem>());
            // Makes every subscribed bar item re-read its command state for the new selection.
            Commands.InvalidateCommands();
        }
        /// <summary>
        /// A new model over OptionsView on every access.
        /// </summary>
        public RootToolsModel RootToolsModel { get { return new RootToolsModel(OptionsView); } }
        /// <summary>
        /// Null when the selection is empty; CommandsHelper checks for this before writing.
        /// </summary>
        public SelectionToolsModel SelectionToolsModel { get { return selectedItems.Count > 0 ? new SelectionToolsModel(this) : null; } }

        public bool ShowRulers { get; set; } = true;
        public bool ShowGrid { get; set; } = true;
        public bool ShowPageBreaks { get; set; } = true;
        public DiagramTool ActiveTool { get; set; } = DiagramController.DefaultTool;
        public DiagramTool PanTool { get; } = new DiagramTool("PanTool");
        public DiagramTool ConnectorTool { get; } = new DiagramTool("ConnectorTool");
        public float ZoomFactor { get; set; } = 1;

        public bool AllowAddRemoveItems { get; set; } = true;
        public bool AllowApplyAutomaticLayout { get; set; } = true;
        public bool AllowApplyAutomaticLayoutForSubordinates { get; set; } = true;
        public bool AllowChangeCanvasSizeMode { get; set; } = true;
        public bool AllowChangeConnectorsType { get; set; } = true;
        public bool AllowChangeGridVisibility { get; set; } = true;
        public bool AllowChangeImageStretchMode { get; set; } = true;
        public bool AllowChangeItemBackground { get; set; } = true;
        public bool AllowChangeItemStroke { get; set; } = true;
        public bool AllowChangeItemStyle { get; set; } = true;
        public bool AllowChangePageBreaksVisibility { get; set; } = true;
        public bool AllowChangePageParameters { get; set; } = true;
        public bool AllowChangeRulerVisibility { get; set; } = true;
        public bool AllowChangeTheme { get; set; } = true;
        public bool AllowFlipImage { get; set; } = true;
        public bool AllowResizeItems { get; set; } = true;
        public bool AllowRotateItems { get; set; } = true;

        IList IDiagramControl.Items { get { return Items; } }
        IEnumerable<IDiagramItem> IDiagramControl.SelectedItems { get { return selectedItems; } }
        SizeF IDiagramControl.PageSize { get { return OptionsView.PageSize; } set { OptionsView.PageSize = value; } }
        /// <summary>
        /// The viewport reported to core code is the client area.
        /// </summary>
        Size IDiagramControl.ViewportSize { get { return ClientSize; } }
        IDiagramItem IDiagramControl.CreateImageItem(Image image) {
            // The image item takes the image's pixel width and height; a null image throws.
            return new DiagramImage() { Image = image, Width = image.Width, Height = image.Height };
        }
    }

    public class DiagramItemCollection : Collection<DiagramItem> {
        readonly DiagramControl owner;
        internal DiagramItemCollection(DiagramControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, DiagramItem item) {
            // The owner is set before insertion, so the item already refers to this diagram once
            // it is in the list.
            item.Diagram = owner;
            base.InsertItem(index, item);
        }
    }

    public class DiagramOptionsView {
        readonly DiagramControl owner;
        ToolboxVisibility toolboxVisibility;
        internal DiagramOptionsView(DiagramControl owner) { this.owner = owner; }
        public DiagramTheme Theme { get; set; } = DiagramThemes.Office;
        /// <summary>
        /// 816×1056 is 8.5×11 inches at 96 units an inch, Letter in portrait.
        /// </summary>
        public SizeF PageSize { get; set; } = new SizeF(816, 1056);
        public CanvasSizeMode CanvasSizeMode { get; set; }
        public ToolboxVisibility ToolboxVisibility {
            get { return toolboxVisibility; }
            set {
                // An unchanged value returns early, so no toolbox refresh happens.
                if(toolboxVisibility == value)
                    return;
                toolboxVisibility = value;
                owner.UpdateToolboxState();
            }
        }
    }

    public class DiagramOptionsBehavior {
        public bool SnapToItems { get; set; } = true;
        public bool SnapToGrid { get; set; } = true;
    }

    public class DiagramCommands {
        readonly DiagramControl control;
        internal DiagramCommands(DiagramControl control) { this.control = control; }
        public event EventHandler CommandsInvalidated;
        public void InvalidateCommands() {
            // The control is the sender; with no subscribers nothing happens.
            CommandsInvalidated?.Invoke(control, EventArgs.Empty);
        }
        public SimpleXtraDiagramCommand CreateCommand(DiagramCommandId id) {
            // Builds the name from the Commands namespace, so PageSize_A4 becomes
            // DevExpress.XtraDiagram.Commands.DiagramPageSize_A4Command. Only this assembly is
            // searched, and an unknown name throws because throwOnError is true.
            Type type = typeof(SimpleXtraDiagramCommand).Assembly.GetType(typeof(SimpleXtraDiagramCommand).Namespace + ".Diagram" + id + "Command", true);
            // A new instance on every call. The type needs a public constructor that takes the
            // control, otherwise MissingMethodException is thrown, and abstract types cannot be
            // created.
            return (SimpleXtraDiagramCommand)Activator.CreateInstance(type, control);
        }
    }
}
