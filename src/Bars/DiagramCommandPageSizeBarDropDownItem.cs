/*
 * Defines a large ribbon drop-down item for the PageSize command. Its menu lists ten paper-size
 * check items followed by two buttons, one to fit the page to the drawing and one to open the page
 * parameters. The rest of the code supplies tagged PNG images and an SVG path, as the other
 * command items do.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands.Internal;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraDiagram;
using DevExpress.XtraDiagram.Utils;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraDiagram.Bars {
	public class DiagramCommandPageSizeBarDropDownItem : DiagramCommandBarSubItem {
		protected override DiagramCommandId CommandId => DiagramCommandId.PageSize;
		string imagePath = "DevExpress.Diagram.Core.Images.Menu.PageSize_16x16.png";
		string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.PageSize_32x32.png";
		public DiagramCommandPageSizeBarDropDownItem() : base() {
			RibbonStyle = RibbonItemStyles.Large;
			// Small images with text inside the menu, large button in the ribbon.
			MenuDrawMode = MenuDrawMode.SmallImagesText;
		}
		protected override Image LoadDefaultImage() {
			Image img = ImageUtils.LoadImage(imagePath, false);
			img.Tag = BarCollectorBase.DefaultImageTag;
			return img;
		}
		protected override Image LoadDefaultLargeImage() {
			Image img = ImageUtils.LoadImage(imagePathLarge, false);
			img.Tag = BarCollectorBase.DefaultImageTag;
			return img;
		}
		internal override string GetSvgPath() {
			return "Images/Svg/PageSize.svg";
		}
		protected override BarItem[] GetBarItems() {
			// The ten check items are numbered 1 to 10 in their names in this order: Letter,
			// Tabloid, Legal, Statement, Executive, A3, A4, A5, B4, B5. The two trailing buttons
			// have unnumbered names, bFitToDrawing and bMorePageSize. Adding a size in the middle
			// means renumbering the names that follow it.
			return new BarItem[] {new DiagramCommandPageSize_LetterBarCheckItem() { Name = "bPageSizePageSizeMetaBarCheckItem1" }, new DiagramCommandPageSize_TabloidBarCheckItem() { Name = "bPageSizePageSizeMetaBarCheckItem2" }, new DiagramCommandPageSize_LegalBarCheckItem() { Name = "bPageSizePageSizeMetaBarCheckItem3" }, new DiagramCommandPageSize_StatementBarCheckItem() { Name = "bPageSizePageSizeMetaBarCheckItem4" }, new DiagramCommandPageSize_ExecutiveBarCheckItem() { Name = "bPageSizePageSizeMetaBarCheckItem5" }, new DiagramCommandPageSize_A3BarCheckItem() { Name = "bPageSizePageSizeMetaBarCheckItem6" }, new DiagramCommandPageSize_A4BarCheckItem() { Name = "bPageSizePageSizeMetaBarCheckItem7" }, new DiagramCommandPageSize_A5BarCheckItem() { Name = "bPageSizePageSizeMetaBarCheckItem8" }, new DiagramCommandPageSize_B4BarCheckItem() { Name = "bPageSizePageSizeMetaBarCheckItem9" }, new DiagramCommandPageSize_B5BarCheckItem() { Name = "bPageSizePageSizeMetaBarCheckItem10" }, new DiagramCommandFitToDrawingBarButtonItem() { Name = "bFitToDrawing" }, new DiagramCommandSetPageParameters_PageSizeBarButtonItem() { Name = "bMorePageSize" } };
		}
	}
}
