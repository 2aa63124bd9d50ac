/*
 * Defines a large ribbon drop-down item for the PageOrientation command whose menu holds two check
 * items, one for horizontal and one for vertical orientation. Like the other command items, it
 * supplies tagged 16x16 and 32x32 PNG images and an SVG path.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands.Internal;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraDiagram;
using DevExpress.XtraDiagram.Utils;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraDiagram.Bars {
	public class DiagramCommandPageOrientationBarDropDownItem : DiagramCommandBarSubItem {
		protected override DiagramCommandId CommandId => DiagramCommandId.PageOrientation;
		string imagePath = "DevExpress.Diagram.Core.Images.Menu.PageOrientation_16x16.png";
		string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.PageOrientation_32x32.png";
		public DiagramCommandPageOrientationBarDropDownItem() : base() {
			RibbonStyle = RibbonItemStyles.Large;
			// The menu shows small images next to the text, while the ribbon button itself is
			// large.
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
			return "Images/Svg/PageOrientation.svg";
		}
		protected override BarItem[] GetBarItems() {
			// Horizontal takes number 1 in its name and vertical takes number 2, following array
			// order.
			return new BarItem[] {new DiagramCommandPageOrientation_HorizontalBarCheckItem() { Name = "bPageOrientationPageOrientationMetaBarCheckItem1" }, new DiagramCommandPageOrientation_VerticalBarCheckItem() { Name = "bPageOrientationPageOrientationMetaBarCheckItem2" } };
		}
	}
}
