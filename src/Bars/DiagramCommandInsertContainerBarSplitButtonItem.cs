/*
 * Builds a split button with a drop-down gallery for the InsertContainer command, listing the
 * container shapes in DiagramContainerGalleryRegistrator.Shapes. InitializeGallery fills one group
 * with an item per shape, named by the shape's Name, and ItemsCount reads the same collection, so
 * the two stay in step. Each item's image is painted at draw time from a ContainerTool for its
 * shape, not loaded from a file. Row, column and scroll-bar values are read back from the
 * drop-down gallery itself.
 */
using System.Drawing;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands.Internal;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraDiagram.Native;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Localization;

namespace DevExpress.XtraDiagram.Bars
{
	public class DiagramCommandInsertContainerBarSplitButtonItem : DiagramCommandBarButtonGalleryDropDownItem<ContainerShapeDescription>
	{
		protected override DiagramCommandId CommandId => DiagramCommandId.InsertContainer;
		string imagePath = "DevExpress.Diagram.Core.Images.Menu.InsertContainer_16x16.png";
		string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.InsertContainer_32x32.png";
		public DiagramCommandInsertContainerBarSplitButtonItem() : base(){
			RibbonStyle = RibbonItemStyles.Large;
			MenuDrawMode = MenuDrawMode.SmallImagesText;
		}
		protected override Image LoadDefaultImage() {
			Image img = DevExpress.XtraDiagram.Utils.ImageUtils.LoadImage(imagePath, false);
			img.Tag = BarCollectorBase.DefaultImageTag;
			return img;
		}
		protected override Image LoadDefaultLargeImage() {
			Image img = DevExpress.XtraDiagram.Utils.ImageUtils.LoadImage(imagePathLarge, false);
			img.Tag = BarCollectorBase.DefaultImageTag;
			return img;
		}
		internal override string GetSvgPath() {
			return "Images/Svg/InsertContainer.svg";
		}
		/// <summary>
		/// The caption and the supertip title share the InsertContainer meta text; the description
		/// uses its own string.
		/// </summary>
		protected override string GetDefaultCaption() { return DiagramControlLocalizer.GetString(DiagramControlStringId.Menu_Command_Text_InsertContainer_Meta); }
		protected override string GetDefaultSuperTipTitle() { return DiagramControlLocalizer.GetString(DiagramControlStringId.Menu_Command_Text_InsertContainer_Meta); }
		protected override string GetDefaultSuperTipDescription() { return DiagramControlLocalizer.GetString(DiagramControlStringId.Menu_Command_Desc_InsertContainer_Meta); }
		/// <summary>
		/// The single group is shown without a caption.
		/// </summary>
		protected override bool ShowGroupCaption {
			get {
				return false;
			}
		}
		/// <summary>
		/// Calls the base first so its setup is in place before the one group is filled and added.
		/// </summary>
		internal override void InitializeGallery(InDropDownGallery gallery) {
			base.InitializeGallery(gallery);
			var group = new GalleryItemGroup();
			// The callback adds each generated item to the local group; the group joins the
			// gallery only after every shape has been added.
			GalleryItemHelper.InitFromCollection<ContainerShapeDescription>(galleryItem =>
			{
				group.Items.Add(galleryItem);
			}, DiagramContainerGalleryRegistrator.Shapes, item => item.Name);
			gallery.Groups.Add(group);
		}						
		/// <summary>
		/// Default of four columns; the row and column counts used later are read from
		/// GalleryDropDown.Gallery.
		/// </summary>
		internal override int DefaultColumnCount => 4;
		/// <summary>
		/// Count() enumerates the registered shapes on each read; the result is not cached.
		/// </summary>
		internal override int ItemsCount { get { return DiagramContainerGalleryRegistrator.Shapes.Count(); } }
		protected override int GalleryRowCount { get { return GalleryDropDown.Gallery.RowCount; } }
		protected override int GalleryColumnCount { get { return GalleryDropDown.Gallery.ColumnCount; } }
		protected override ShowScrollBar ShowScrollBar { get { return GalleryDropDown.Gallery.ShowScrollBar; } }
		/// <summary>
		/// Items that are not DiagramGalleryItem&lt;ContainerShapeDescription&gt; keep the base
		/// drawing. For the rest, the custom glyph is drawn and Handled is set to true so the
		/// default image is skipped.
		/// </summary>
		protected override void OnGalleryCustomDrawItemImage(GalleryItemCustomDrawEventArgs e) {
			base.OnGalleryCustomDrawItemImage(e);
			DiagramGalleryItem<ContainerShapeDescription> commandGalleryItem = e.Item as DiagramGalleryItem<ContainerShapeDescription>;
			if (commandGalleryItem == null) return;
			ContainerShapeDescription shape = commandGalleryItem.ItemValue;
			// A new ContainerTool is built on each draw and passed, together with the Diagram, to
			// the glyph renderer.
			GalleryUtils.DrawGalleryItemGlyph(Diagram, e, new ContainerTool(shape));
			e.Handled = true;
		}		
	}
}
