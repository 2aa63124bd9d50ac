/*
 * Defines a large ribbon drop-down item for the AutoSize command whose menu holds three check
 * items, one for each auto-size mode. It overrides what the base item draws on: 16x16 and 32x32
 * PNG paths, an SVG path, and the list of menu items.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands.Internal;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraDiagram;
using DevExpress.XtraDiagram.Utils;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraDiagram.Bars {
	public class DiagramCommandAutoSizeBarDropDownItem : DiagramCommandBarSubItem {
		protected override DiagramCommandId CommandId => DiagramCommandId.AutoSize;
		string imagePath = "DevExpress.Diagram.Core.Images.Menu.AutoSize_16x16.png";
		string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.AutoSize_32x32.png";
		public DiagramCommandAutoSizeBarDropDownItem() : base() {
			RibbonStyle = RibbonItemStyles.Large;
			MenuDrawMode = MenuDrawMode.SmallImagesText;
		}
		protected override Image LoadDefaultImage() {
			Image img = ImageUtils.LoadImage(imagePath, false);
			// Both loaders tag their image with BarCollectorBase.DefaultImageTag, in the same way
			// as the other command items.
			img.Tag = BarCollectorBase.DefaultImageTag;
			return img;
		}
		protected override Image LoadDefaultLargeImage() {
			Image img = ImageUtils.LoadImage(imagePathLarge, false);
			img.Tag = BarCollectorBase.DefaultImageTag;
			return img;
		}
		internal override string GetSvgPath() {
			return "Images/Svg/AutoSize.svg";
		}
		protected override BarItem[] GetBarItems() {
			// Each check item gets a name with a number from 1 to 3, in array order: None,
			// AutoSize, Fill.
			return new BarItem[] {new DiagramCommandAutoSize_NoneBarCheckItem() { Name = "bAutoSizeAutoSizeMetaBarCheckItem1" }, new DiagramCommandAutoSize_AutoSizeBarCheckItem() { Name = "bAutoSizeAutoSizeMetaBarCheckItem2" }, new DiagramCommandAutoSize_FillBarCheckItem() { Name = "bAutoSizeAutoSizeMetaBarCheckItem3" } };
		}
	}
}
