// Stand-in for the vendor's ribbon gallery (DevExpress.XtraBars.Ribbon): groups of items, a click
// event, and DrawItemImage, which raises CustomDrawItemImage as the ribbon does when it paints an item.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace DevExpress.XtraBars.Ribbon {
    public enum RibbonItemStyles { Default, Large, SmallWithText }
    public enum ShowScrollBar { Auto, Show, Hide }

    public class GalleryItem {
        public string Caption { get; set; }
        public object Value { get; set; }
        public bool Checked { get; set; }
    }

    public class GalleryItemGroup {
        public string Caption { get; set; }
        public object Tag { get; set; }
        public List<GalleryItem> Items { get; } = new List<GalleryItem>();
    }

    public class GalleryDropDown : PopupMenu {
        public InDropDownGallery Gallery { get; } = new InDropDownGallery();
    }

    public class GalleryItemClickEventArgs : EventArgs {
        public GalleryItemClickEventArgs(GalleryItem item) { Item = item; }
        public GalleryItem Item { get; }
    }

    public class GalleryItemCustomDrawEventArgs : EventArgs {
        public GalleryItemCustomDrawEventArgs(GraphicsCache cache, GalleryItem item, object itemInfo) {
            Cache = cache;
            Item = item;
            ItemInfo = itemInfo;
        }
        public GraphicsCache Cache { get; }
        public GalleryItem Item { get; }
        public object ItemInfo { get; }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon.Gallery {
    public class BaseGallery {
        public List<GalleryItemGroup> Groups { get; } = new List<GalleryItemGroup>();
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public DefaultBoolean ScaleImages { get; set; }
        public ShowScrollBar ShowScrollBar { get; set; }
        public bool ShowGroupCaption { get; set; } = true;
        public Size ImageSize { get; set; }
        public event EventHandler<GalleryItemClickEventArgs> ItemClick;
        public event EventHandler<GalleryItemCustomDrawEventArgs> CustomDrawItemImage;
        public void PerformItemClick(GalleryItem item) {
            ItemClick?.Invoke(this, new GalleryItemClickEventArgs(item));
        }
        public void DrawItemImage(Graphics graphics, GalleryItem item, Rectangle imageBounds) {
            GalleryItemViewInfo itemInfo = new GalleryItemViewInfo() { ImageBounds = imageBounds };
            CustomDrawItemImage?.Invoke(this, new GalleryItemCustomDrawEventArgs(new GraphicsCache(graphics), item, itemInfo));
        }
    }

    public class InDropDownGallery : BaseGallery {
    }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo {
    public class GalleryItemViewInfo {
        public Rectangle ImageBounds { get; set; }
    }
}
