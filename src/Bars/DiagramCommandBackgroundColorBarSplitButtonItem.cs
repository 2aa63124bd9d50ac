/*
 * Supplies the ribbon color drop-down for the BackgroundColor command. It is shown small with text
 * and has only a 16x16 PNG and an SVG icon. Its one override with behavior derives the automatic
 * color from the brush background of a diagram item style.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands.Internal;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraDiagram;
using DevExpress.XtraDiagram.Utils;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraDiagram.Bars {
	public class DiagramCommandBackgroundColorBarSplitButtonItem : DiagramCommandColorBarDropDownItem {
		protected override DiagramCommandId CommandId => DiagramCommandId.BackgroundColor;
		string imagePath = "DevExpress.Diagram.Core.Images.Menu.FillBackground_16x16.png";
		public DiagramCommandBackgroundColorBarSplitButtonItem() : base() {
			RibbonStyle = RibbonItemStyles.SmallWithText;
			MenuDrawMode = MenuDrawMode.LargeImagesText;
		}
		protected override Image LoadDefaultImage() {
			Image img = ImageUtils.LoadImage(imagePath, false);
			img.Tag = BarCollectorBase.DefaultImageTag;
			return img;
		}
		internal override string GetSvgPath() {
			return "Images/Svg/FillBackground.svg";
		}
		protected override Color GetAutomaticColorFromItemStyle(DevExpress.Diagram.Core.Themes.DiagramItemStyle itemStyle) {
			// For a null style, the ?. operator yields null and ?? falls back to Color.Empty, so a
			// missing style gives an empty color instead of throwing.
			return itemStyle?.Brush.Background ?? Color.Empty;
		}
	}
}
