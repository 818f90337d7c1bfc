using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;
using System.Xml;
using Telerik.Windows.Examples;
using Telerik.Windows.Examples.Examples.TreeView;
using System.Reflection;
using System.Collections.ObjectModel;

namespace TestColorPicker
{
    /// <summary>
    /// Reads the orders from Orders.xml.
    /// </summary>
    public class OrdersDataSource
    {
        /// <summary>
        /// Relative path of the orders XML inside this assembly's resources.
        /// </summary>
        protected const string OrderDataSource = "Orders/Orders.xml";

        private static ObservableCollection<Orders> orders;

        /// <summary>
        /// Gets data from xml file.
        /// </summary>
        /// <returns>IEnumerable<Orders></returns>
        public static IEnumerable<Orders> GetOrders()
        {
            // Get the relative path to the source file
            StreamResourceInfo resource = Application.GetResourceStream(GetResourceUri(OrderDataSource));
            // A missing resource returns null rather than an empty sequence.
            if (resource == null)
                return null;

            // Parsed on every call, but only the first successful parse is kept in the shared
            // list.
            XDocument xmlDocument;
            using (XmlReader reader = XmlReader.Create(resource.Stream, new XmlReaderSettings() { CloseInput = true }))
            {
                xmlDocument = XDocument.Load(reader);
            }

            if (orders == null)
            {
                orders = GetOrdersFromDocument(xmlDocument);
            }

            return orders;
        }

        /// <summary>
        /// Gets a resource URI to a resource packed in this assembly.
        /// </summary>
        /// <param name="resource">The name of the resource file.</param>
        /// <returns>An instance of <see cref="Uri"/>.</returns>
        internal static Uri GetResourceUri(string resource)
        {
            AssemblyName myAssemblyName = new AssemblyName(typeof(OrdersDataSource).Assembly.FullName);
            // Example: assembly App gives "/App;component/Orders/Orders.xml".
            string resourceUri = "/" + myAssemblyName.Name + ";component/" + resource;
            return new Uri(resourceUri, UriKind.Relative);
        }

        protected static ObservableCollection<Orders> GetOrdersFromDocument(XDocument document)
        {
            ObservableCollection<Orders> orders = new ObservableCollection<Orders>();

            // One Orders item per Orders element; a missing child element makes .Value throw.
            foreach (var element in document.Descendants("Orders"))
            {
                Orders order = new Orders();
                order.OrderID = element.Element("OrderID").Value;
                order.ShipName = element.Element("ShipName").Value;
                order.OrderDate = element.Element("OrderDate").Value;
                orders.Add(order);
            }

            return orders;
        }


        public static void AddNewOrder(Orders order)// add a new order to the orders
        {
            if (order != null)
            {
                // Throws if GetOrders has not yet filled the shared list.
                orders.Add(order);
            }
        }

        public static void DeleteOrder(Orders order)// delete an order
        {
            if (order != null)
            {
                // Matches by reference, as Orders keeps the default Equals.
                orders.Remove(order);
            }
        }
    }
}
