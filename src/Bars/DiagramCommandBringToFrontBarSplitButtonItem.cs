/*
 * Defines a drop-down button for the BringToFront command whose menu offers Bring Forward and
 * Bring to Front buttons. It also gives the item a default keyboard shortcut and opts in to having
 * that shortcut assigned.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands.Internal;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraDiagram;
using DevExpress.XtraDiagram.Utils;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraDiagram.Bars {
	public class DiagramCommandBringToFrontBarSplitButtonItem : DiagramCommandDropDownButtonItem {
		protected override DiagramCommandId CommandId => DiagramCommandId.BringToFront;
		string imagePath = "DevExpress.Diagram.Core.Images.Menu.BringToFront_16x16.png";
		public DiagramCommandBringToFrontBarSplitButtonItem() : base() {
			RibbonStyle = RibbonItemStyles.SmallWithText;
			MenuDrawMode = MenuDrawMode.LargeImagesText;
		}
		protected override Image LoadDefaultImage() {
			Image img = ImageUtils.LoadImage(imagePath, false);
			img.Tag = BarCollectorBase.DefaultImageTag;
			return img;
		}
		internal override string GetSvgPath() {
			return "Images/Svg/BringToFront.svg";
		}
		protected override Keys GetDefaultShortcutKeys() {
			// Ctrl+Shift+F, with the Keys flags OR'ed into one combined value.
			return Keys.F | Keys.Shift | Keys.Control;
		}
		/// <summary>
		/// Returning true opts this item in to receiving the default shortcut above.
		/// </summary>
		protected override bool ShouldAssignItemShortcut {
			get {
				return true;
			}
		}
		protected override BarItem[] GetBarItems() {
			// Bring Forward is listed before Bring to Front.
			return new BarItem[] {new DiagramCommandBringForwardBarButtonItem() { Name = "bBringForward" }, new DiagramCommandBringToFrontBarButtonItem() { Name = "bBringToFront" } };
		}
	}
}
