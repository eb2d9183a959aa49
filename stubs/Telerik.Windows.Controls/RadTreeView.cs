// Stand-in for Telerik's RadTreeView (RadControls for WPF), which no package registry serves:
// only the members that WpfApplication1 uses, with the tree's drag and drop done by WPF's own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using Telerik.Windows.Controls.DragDrop;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Telerik's DropPosition keeps Before and After as separate values, while this stub merges
    /// them into BeforeOrAfter and holds the side in the tree's private dropAfter field, which
    /// QueryDrop sets.
    /// </summary>
    public enum DropPosition
    {
        BeforeOrAfter,
        Inside
    }

    public class RadTreeView : TreeView
    {
        private Point dragStart;
        private RadTreeViewItem draggedItem;
        private bool dropAfter;

        public RadTreeView()
        {
            this.AllowDrop = true;
        }

        /// <summary>
        /// Telerik declares IsDragDropEnabled as a dependency property, while this stub gives a
        /// plain property, so XAML can set it but cannot bind or style it.
        /// </summary>
        public bool IsDragDropEnabled { get; set; }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            this.dragStart = e.GetPosition(this);
            this.draggedItem = this.IsDragDropEnabled ? ItemAt(e.OriginalSource) : null;
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            base.OnPreviewMouseMove(e);
            Vector moved = e.GetPosition(this) - this.dragStart;
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                this.draggedItem = null;
            }
            else if (this.draggedItem != null
                && (Math.Abs(moved.X) >= SystemParameters.MinimumHorizontalDragDistance
                    || Math.Abs(moved.Y) >= SystemParameters.MinimumVerticalDragDistance))
            {
                System.Windows.DragDrop.DoDragDrop(this, this.draggedItem.DataContext, DragDropEffects.Move);
                this.draggedItem = null;
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            e.Effects = this.QueryDrop(e) != null ? DragDropEffects.Move : DragDropEffects.None;
            e.Handled = true;
        }

        protected override void OnDrop(DragEventArgs e)
        {
            base.OnDrop(e);
            RadTreeViewItem destination = this.QueryDrop(e);
            if (destination == null)
            {
                return;
            }

            object item = this.draggedItem.DataContext;
            (ItemsControl.ItemsControlFromItemContainer(this.draggedItem).ItemsSource as IList).Remove(item);
            if (destination.DropPosition == DropPosition.Inside)
            {
                (destination.ItemsSource as IList).Add(item);
            }
            else
            {
                IList target = ItemsControl.ItemsControlFromItemContainer(destination).ItemsSource as IList;
                target.Insert(target.IndexOf(destination.DataContext) + (this.dropAfter ? 1 : 0), item);
            }

            e.Handled = true;
        }

        // Sets the DropPosition of the item under the pointer and asks DropQuery of it; null where refused.
        private RadTreeViewItem QueryDrop(DragEventArgs e)
        {
            RadTreeViewItem destination = ItemAt(e.OriginalSource);
            if (this.draggedItem == null || destination == null || destination == this.draggedItem)
            {
                return null;
            }

            FrameworkElement row = destination.Template.FindName("PART_Header", destination) as FrameworkElement ?? destination;
            double y = e.GetPosition(row).Y;
            destination.DropPosition = y > row.ActualHeight / 4 && y < row.ActualHeight * 3 / 4 ? DropPosition.Inside : DropPosition.BeforeOrAfter;
            this.dropAfter = y >= row.ActualHeight / 2;

            DragDropOptions options = new DragDropOptions { Payload = new List<object> { this.draggedItem.DataContext }, Destination = destination };
            DragDropQueryEventArgs query = new DragDropQueryEventArgs(RadDragAndDropManager.DropQueryEvent, destination, options);
            destination.RaiseEvent(query);
            return query.QueryResult ? destination : null;
        }

        private static RadTreeViewItem ItemAt(object source)
        {
            DependencyObject element = source as DependencyObject;
            while (element != null && !(element is RadTreeViewItem))
            {
                element = element is Visual ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
            }

            return element as RadTreeViewItem;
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
