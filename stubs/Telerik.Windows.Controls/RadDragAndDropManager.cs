// Stand-in for Telerik's RadDragAndDropManager (RadControls for WPF), which no package registry serves:
// only the members that WpfApplication1 uses.
using System;
using System.Windows;

namespace Telerik.Windows.Controls.DragDrop
{
    public static class RadDragAndDropManager
    {
        /// <summary>
        /// Telerik also has DragQuery, DragInfo and DropInfo; this stub registers only DropQuery.
        /// </summary>
        public static readonly RoutedEvent DropQueryEvent = EventManager.RegisterRoutedEvent(
            "DropQuery", RoutingStrategy.Bubble, typeof(EventHandler<DragDropQueryEventArgs>), typeof(RadDragAndDropManager));
    }

    public class DragDropOptions
    {
        public object Payload { get; set; }

        public object Destination { get; set; }
    }

    public class DragDropQueryEventArgs : RoutedEventArgs
    {
        public DragDropQueryEventArgs(RoutedEvent routedEvent, object source, DragDropOptions options)
            : base(routedEvent, source)
        {
            this.Options = options;
        }

        public DragDropOptions Options { get; private set; }

        public bool QueryResult { get; set; }
    }
}
