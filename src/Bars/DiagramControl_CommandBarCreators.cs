/*
 * Declares the pieces that build the diagram's command bar: a bar type, a creator that supplies
 * that bar and its items, a generation manager, and a controller that links bar items to a
 * DiagramControl. The generation manager takes a creator, a container component and a controller,
 * and passes all three to its base class without adding anything of its own. The creator and the
 * controller carry the diagram-specific choices: which bar and items to build, and which items get
 * the control.
 */
#pragma warning disable 1591
namespace DevExpress.XtraDiagram.Bars {
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Commands;
    using DevExpress.XtraBars.Commands.Design;
    using DevExpress.XtraBars.Commands.Internal;

    internal class DiagramCommandBar : ControlCommandBasedBar<DiagramControl, DiagramCommandId> {
        /// <summary>
        /// The bar has no default caption, because an empty string is returned for every instance.
        /// </summary>
        public override string DefaultText { get { return string.Empty; } }
    }
    internal abstract class DiagramCommandBarCreator : ControlCommandBarCreator {
        /// <summary>
        /// Both flags return false here. A derived creator overrides them to ask for a new ribbon
        /// page group or a new ribbon page.
        /// </summary>
        public virtual bool ShouldCreateNewRibbonPageGroupInstance { get { return false; } }
        public virtual bool ShouldCreateNewRibbonPageInstance { get { return false; } }
    }
    internal class DiagramBarGenerationManager : BarGenerationManager<DiagramControl, DiagramCommandId> {
        public DiagramBarGenerationManager(ControlCommandBarCreator creator, System.ComponentModel.Component container, ControlCommandBarControllerBase<DiagramControl, DiagramCommandId> barController) : base(creator, container, barController) {
        }
    }
    /// <summary>
    /// Hands its DiagramControl to the diagram bar items it is given.
    /// </summary>
    internal class DiagramBarController : ControlCommandBarControllerBase<DiagramControl, DiagramCommandId> {
        protected override void AssignControl(BarItem item, DiagramControl control) {
            DiagramCommandBarButtonItem commandItem = item as DiagramCommandBarButtonItem;
            // The "as" cast lets DiagramCommandBarButtonItem and its subclasses through. Items of
            // any other type are left untouched and receive no diagram.
            if(commandItem != null)
                commandItem.Diagram = control;
        }
    }
    /// <summary>
    /// Creates the diagram command bar with its ten items.
    /// </summary>
    internal class DiagramDefaultBarCreator : DiagramCommandBarCreator {
        public override Bar CreateBar() { return new DiagramCommandBar(); }
        public override BarItem[] CreateBarItems() {
            // The items come in this order: image insertion, container, shape styles, background
            // and stroke colors, bring to front and send to back, then the page size, page
            // orientation and auto size drop-downs.
            return new BarItem[] { new DiagramCommandInsertImageBarButtonItem(), new DiagramCommandInsertContainerBarSplitButtonItem(), new DiagramCommandShapeStylesBarGalleryItem(),
                new DiagramCommandBackgroundColorBarSplitButtonItem(), new DiagramCommandStrokeColorBarSplitButtonItem(), new DiagramCommandBringToFrontBarSplitButtonItem(),
                new DiagramCommandSendToBackBarSplitButtonItem(), new DiagramCommandPageSizeBarDropDownItem(), new DiagramCommandPageOrientationBarDropDownItem(), new DiagramCommandAutoSizeBarDropDownItem() };
        }
    }
}
