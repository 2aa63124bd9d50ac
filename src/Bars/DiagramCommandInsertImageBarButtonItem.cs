/*
 * Defines a plain button for the InsertImage command, shown large in the ribbon. It supplies only
 * its icons: a 16x16 and a 32x32 embedded PNG, each tagged as a default image, plus an SVG path.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands.Internal;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraDiagram;
using DevExpress.XtraDiagram.Utils;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraDiagram.Bars {
	public class DiagramCommandInsertImageBarButtonItem : DiagramCommandBarButtonItem {
		protected override DiagramCommandId CommandId => DiagramCommandId.InsertImage;
		string imagePath = "DevExpress.Diagram.Core.Images.Menu.InsertImage_16x16.png";
		string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.InsertImage_32x32.png";
		/// <summary>
		/// Only the ribbon style is set here; MenuDrawMode is left at the base value.
		/// </summary>
		public DiagramCommandInsertImageBarButtonItem() : base(){
			RibbonStyle = RibbonItemStyles.Large;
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
			return "Images/Svg/InsertImage.svg";
		}
	}
}
