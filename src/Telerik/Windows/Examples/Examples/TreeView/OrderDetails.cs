/*
 * Holds one order line as read from XML, with order, product, price, quantity and discount all
 * kept as the raw element text, so no number parsing or culture rules apply here. The parser fills
 * the five string properties; it does not set Product, which stays null unless other code assigns
 * it.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;

namespace Telerik.Windows.Examples.Examples.TreeView
{
    /// <summary>
    /// Represents an order detail read from OrderDetails.xml 
    /// </summary>
    public class OrderDetails
    {

        private string orderID;
        private string productID;
        private string unitPrice;
        private string quantity;
        private string discount;
        private Products product;

        public string OrderID
        {
            get { return orderID; }
            // The inequality check only skips assigning an equal value; none of the setters raise
            // change notification, so a view bound to these properties picks up values only when
            // it reads them.
            set
            {
                if (orderID != value)
                {
                    orderID = value;
                }
            }
        }
        public string ProductID
        {
            get { return productID; }
            set
            {
                if (productID != value)
                {
                    productID = value;
                }
            }
        }
        public string UnitPrice
        {
            get { return unitPrice; }
            set
            {
                if (unitPrice != value)
                {
                    unitPrice = value;
                }
            }
        }
        public string Quantity
        {
            get { return quantity; }
            set
            {
                if (quantity != value)
                {
                    quantity = value;
                }
            }
        }

        public string Discount
        {
            get { return discount; }
            set
            {
                if (discount != value)
                {
                    discount = value;
                }
            }
        }

        /// <summary>
        /// Holds a reference to a Products object, linking an order line back to its product.
        /// </summary>
        public Products Product
        {
            get { return product; }
            set
            {
                if (product != value)
                {
                    product = value;
                }
            }

        }
    }
}
