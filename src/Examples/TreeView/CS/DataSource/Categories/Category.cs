/*
 * Holds a category's numeric id, name and product list, which the tree view fills when the
 * category node is expanded.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;
using Telerik.Windows.Examples.Examples.TreeView;
using System.Collections.ObjectModel;

namespace Examples.TreeView.CS.DataSource.Categories
{
    public class Category
    {
        private string _name;
        private int _id;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private ObservableCollection<Products> _products = null;
        public ObservableCollection<Products> Products
        {
            get
            {
                // Created on first read and never replaced, so callers can add to it without a
                // null check and a bound view keeps the same list.
                if (_products == null)
                {
                    _products = new ObservableCollection<Products>();
                }
                return _products;
            }

        }
    }
}
