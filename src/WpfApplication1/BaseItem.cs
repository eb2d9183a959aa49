/*
 * Defines a named tree node holding an observable list of child nodes, plus empty subclasses that
 * only mark each node's kind for type checks.
 */
using System.Collections.ObjectModel;

namespace WpfApplication1
{
    public class BaseItem
    {
        public BaseItem()
        {
            // Children starts non-null so callers can add items right after construction, though
            // the setter can still replace it.
            this.Children = new ObservableCollection<BaseItem>();
        }

        string name;
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        ObservableCollection<BaseItem> children;
        public ObservableCollection<BaseItem> Children
        {
            get { return this.children; }
            set { this.children = value; }
        }
    }

    public class Junkyard : BaseItem
    {
    }

    public class Computers : BaseItem
    {
    }

    public class Computer : BaseItem
    {
    }

    public class Furniture : BaseItem
    {
    }

    public class PieceOfFurniture : BaseItem
    {
    }

    public class Cars : BaseItem
    {
    }

    public class Car : BaseItem
    {
    }
}
