using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;

namespace Telerik.Windows.Examples
{
    /// <summary>
    /// Represents an order read from Orders.xml 
    /// </summary>
    public class Orders
    {

        #region Orders members

        /// <summary>
        /// Values are kept as the raw XML text; OrderDate is not parsed into a date.
        /// </summary>
        private string orderID;
        private string orderDate;
        private string shipName;

        /// <summary>
        /// This is the order's ID
        /// </summary>
        public string OrderID
        {
            // Plain pass-through properties with no change notification, so the UI does not see
            // later edits to a shown item.
            get { return orderID; }
            set
            {
                orderID = value;
            }
        }
        /// <summary>
        /// This is the order's date 
        /// </summary>
        public string OrderDate
        {
            get { return orderDate; }
            set
            {
                orderDate = value;
            }
        }
        /// <summary>
        /// This is the shipper's name
        /// </summary>
        public string ShipName
        {
            get { return shipName; }
            set { shipName = value; }
        }
        #endregion
    }
}
