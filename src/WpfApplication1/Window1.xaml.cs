/*
 * Builds a sample tree of two junkyards, binds it to a Telerik tree view and limits drag-and-drop
 * so a drop is accepted only when a Car lands within a Cars group. The constructor fills the tree
 * and registers OnDropQuery, which answers each drop query by checking the dragged item's type
 * against the destination node's data.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.DragDrop;

namespace WpfApplication1
{
    public partial class Window1 : Window
    {
        public Window1()
        {
            this.InitializeComponent();
            ObservableCollection<Junkyard> junkyards = new ObservableCollection<Junkyard>();
            junkyards.Add(this.CreateJunkyard("Junkyard 1"));
            junkyards.Add(this.CreateJunkyard("Junkyard 2"));
            this.treeView1.ItemsSource = junkyards;

            // Passing true makes the handler run even for drop-query events the tree view has
            // already marked handled.
            this.treeView1.AddHandler(RadDragAndDropManager.DropQueryEvent, new EventHandler<DragDropQueryEventArgs>(OnDropQuery), true);
        }

        private void OnDropQuery(object sender, DragDropQueryEventArgs e)
        {
            // Only the first dragged item decides the result.
            BaseItem baseItem = (e.Options.Payload as IList)[0] as BaseItem;

            RadTreeViewItem destination = e.Options.Destination as RadTreeViewItem;
            // Dropping before or after a node makes the item its sibling, so the parent's data is
            // checked, while dropping inside makes the node itself the new parent. Example: a Car
            // dropped beside the Nissan Sentra node is accepted because that node's parent holds
            // Cars.
            if (destination.DropPosition == DropPosition.BeforeOrAfter)
            {
                if (baseItem is Car && destination.ParentItem != null && destination.ParentItem.DataContext is Cars)
                {
                    e.QueryResult = true;
                }
                else
                {
                    e.QueryResult = false;
                }
            }
            else
            {
                if (baseItem is Car && destination.DataContext is Cars)
                {
                    e.QueryResult = true;
                }
                else
                {
                    e.QueryResult = false;
                }
            }
        }

        /// <summary>
        /// Each call builds new objects, so the two junkyards share no nodes; each holds Computers,
        /// Cars and Furniture groups of two items.
        /// </summary>
        private Junkyard CreateJunkyard(string junkyardName)
        {
            Computer hpComputer = new Computer { Name = "HP a2921" };
            Computer dellComputer = new Computer { Name = "Dell Inspiron" };
            Computers computers = new Computers { Name = "Computers" };
            computers.Children.Add(hpComputer);
            computers.Children.Add(dellComputer);

            PieceOfFurniture stove = new PieceOfFurniture { Name = "Stove" };
            PieceOfFurniture desk = new PieceOfFurniture { Name = "Desk" };
            Furniture furniture = new Furniture { Name = "Furniture" };
            furniture.Children.Add(stove);
            furniture.Children.Add(desk);

            Car corolla = new Car { Name = "Toyota Corola" };
            Car sentra = new Car { Name = "Nissan Sentra" };
            Cars cars = new Cars { Name = "Cars" };
            cars.Children.Add(corolla);
            cars.Children.Add(sentra);

            Junkyard junkyard = new Junkyard { Name = junkyardName };
            junkyard.Children.Add(computers);
            junkyard.Children.Add(cars);
            junkyard.Children.Add(furniture);
            return junkyard;
        }
    }
}
