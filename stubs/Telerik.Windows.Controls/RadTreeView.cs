// Stand-in for Telerik's RadTreeView (RadControls for WPF), which no package registry serves:
// only the members that WpfApplication1 uses.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls
{
    public enum DropPosition
    {
        BeforeOrAfter,
        Inside
    }

    public class RadTreeView : TreeView
    {
        public bool IsDragDropEnabled { get; set; }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTreeViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadTreeViewItem;
        }
    }

    public class RadTreeViewItem : TreeViewItem
    {
        public DropPosition DropPosition { get; set; }

        public RadTreeViewItem ParentItem
        {
            get { return ItemsControl.ItemsControlFromItemContainer(this) as RadTreeViewItem; }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTreeViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadTreeViewItem;
        }
    }
}
