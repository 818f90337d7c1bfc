/*
 * Loads order lines from an XML resource embedded in the same assembly and turns each
 * Order_Details element into an OrderDetails object. Both public methods locate the resource
 * through GetResourceUri, parse it into an XDocument and pass it to GetOrderDetailsFromDocument.
 * They share the static orders list: GetOrderDetails fills it once and then returns it, while
 * GetOrderDetailsByProduct replaces it on every call before filtering, so objects returned earlier
 * may no longer be in the list.
 */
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

namespace Telerik.Windows.Examples.Examples.TreeView
{
    /// <summary>
    /// Reads the order details from OrderDetails.xml.
    /// </summary>
    public class OrderDetailsDataSource
    {
        protected const string OrderDetailDataSource = "OrderDetails/OrderDetails.xml";

        private static ObservableCollection<OrderDetails> orders;

        /// <summary>
        /// Gets order details.
        /// </summary>
        /// <returns>IEnumerable</returns>
        public static IEnumerable<OrderDetails> GetOrderDetails()
        {

            // Get the relative path to the source file
            StreamResourceInfo resource = Application.GetResourceStream(GetResourceUri(OrderDetailDataSource));
            // When no resource stream comes back, the result is null rather than an empty
            // sequence, so callers must check for null.
            if (resource == null)
                return null;

            XDocument xmlDocument;
            // CloseInput makes disposing the reader also close the resource stream.
            using (XmlReader reader = XmlReader.Create(resource.Stream, new XmlReaderSettings() { CloseInput = true }))
            {
                xmlDocument = XDocument.Load(reader);
            }

            if (orders == null)
            {
                orders = GetOrderDetailsFromDocument(xmlDocument);
            }

            return orders;
        }

        public static IEnumerable<OrderDetails> GetOrderDetailsByProduct(string productID)
        {
            // Get the relative path to the source file
            StreamResourceInfo resource = Application.GetResourceStream(GetResourceUri(OrderDetailDataSource));
            if (resource == null)
                return null;

            XDocument xmlDocument;
            using (XmlReader reader = XmlReader.Create(resource.Stream, new XmlReaderSettings() { CloseInput = true }))
            {
                xmlDocument = XDocument.Load(reader);
            }
            ObservableCollection<OrderDetails> orderDetailsByProduct = new ObservableCollection<OrderDetails>();

            // Rebuilt from the document on each call, so each call returns new OrderDetails
            // objects.
            orders = GetOrderDetailsFromDocument(xmlDocument);

            foreach (OrderDetails orderDetail in orders)
            {
                // Exact ordinal string comparison: "5" matches only "5", not "05" or " 5".
                if (orderDetail.ProductID == productID)
                {
                    orderDetailsByProduct.Add(orderDetail);
                }
            }

            return orderDetailsByProduct;
        }

        /// <summary>
        /// Gets a resource URI to a resource packed in this assembly.
        /// </summary>
        /// <param name="resource">The name of the resource file.</param>
        /// <returns>An instance of <see cref="Uri"/>.</returns>
        internal static Uri GetResourceUri(string resource)
        {
            AssemblyName myAssemblyName = new AssemblyName(typeof(OrderDetailsDataSource).Assembly.FullName);
            // For an assembly named Demo this yields
            // /Demo;component/OrderDetails/OrderDetails.xml, a relative pack URI that
            // Application.GetResourceStream resolves against the application's resources.
            string resourceUri = "/" + myAssemblyName.Name + ";component/" + resource;
            return new Uri(resourceUri, UriKind.Relative);
        }

        protected static ObservableCollection<OrderDetails> GetOrderDetailsFromDocument(XDocument document)
        {
            ObservableCollection<OrderDetails> orders = new ObservableCollection<OrderDetails>();

            // Every Order_Details element anywhere in the document must have the five children
            // read below; Element returns null for a missing one, and reading its Value then
            // throws.
            foreach (var element in document.Descendants("Order_Details"))
            {
                OrderDetails order = new OrderDetails();
                
                order.Discount = element.Element("Discount").Value;
                order.OrderID = element.Element("OrderID").Value;
                order.ProductID = element.Element("ProductID").Value;
                order.Quantity = element.Element("Quantity").Value;
                order.UnitPrice = element.Element("UnitPrice").Value;

                orders.Add(order);
            }

            return orders;
        }


    }
}
