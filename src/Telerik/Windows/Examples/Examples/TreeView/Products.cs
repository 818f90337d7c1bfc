/*
 * Holds one product as read from XML, with every field kept as the raw element text, plus a list
 * of its order lines. CategoryID is matched as a string when products are grouped under a
 * category, and the order list is filled when the product node is expanded.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;
using System.Collections.ObjectModel;

namespace Telerik.Windows.Examples.Examples.TreeView
{
    /// <summary>
    /// Represents a product read from Products.xml 
    /// </summary>
    public class Products
    {

        private string productID;
        private string categoryID;
        private string productName;
        private string unitsInStock;
        private string unitPrice;
        private ObservableCollection<OrderDetails> orders = null;


        public ObservableCollection<OrderDetails> OrderDetails
        {
            get
            {
                // Created on first read and never replaced, so AddRange in the tree view can
                // append to it and a bound view keeps watching the same collection.
                if (orders == null)
                {
                    orders = new ObservableCollection<OrderDetails>();
                }
                return orders;
            }
        }
        public string ProductID
        {
            get { return productID; }
            set
            {
                productID = value;
            }
        }
        public string CategoryID
        {
            get { return categoryID; }
            set { categoryID = value; }
        }

        /// <summary>
        /// Filled from the UnitsInStock element.
        /// </summary>
        public string UnitsInStock
        {
            get { return unitsInStock; }
            set
            {
                unitsInStock = value;
            }
        }

        public string UnitPrice
        {
            get { return unitPrice; }
            set { unitPrice = value; }
        }

        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

    }
}
