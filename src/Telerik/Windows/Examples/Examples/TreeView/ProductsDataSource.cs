using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;
using System.Xml;
using Telerik.Windows.Examples.Examples.TreeView;
using System.Collections.ObjectModel;
using System.Reflection;

namespace Telerik.Windows.Examples.Examples.TreeView
{
    /// <summary>
    /// Reads the products from Products.xml.
    /// </summary>
    public class ProductsDataSource
    {
        /// <summary>
        /// Path of the XML file inside this assembly's resources, combined by GetResourceUri into a
        /// pack-style relative URI.
        /// </summary>
        protected const string ProductDataSource = "Products/Products.xml";

        private static ObservableCollection<Products> products;

        /// <summary>
        /// Gets data from xml file.
        /// </summary>
        /// <returns>IEnumerable<Products></returns>
        public static IEnumerable<Products> GetProducts()
        {
            // Get the relative path to the source file
            StreamResourceInfo resource = Application.GetResourceStream(GetResourceUri(ProductDataSource));
            // A missing resource yields null rather than an empty list, so callers must check
            // before enumerating.
            if (resource == null)
                return null;

            // The document is loaded on every call even when the cached list is already set and
            // the parse result is discarded.
            XDocument xmlDocument;
            using (XmlReader reader = XmlReader.Create(resource.Stream, new XmlReaderSettings() { CloseInput = true }))
            {
                xmlDocument = XDocument.Load(reader);
            }

            // The first successful call fills the shared list; later calls return that same
            // instance.
            if (products == null)
            {
                products = GetProductsFromDocument(xmlDocument);
            }

            return products;
        }

        /// <summary>
        /// Gets a resource URI to a resource packed in this assembly.
        /// </summary>
        /// <param name="resource">The name of the resource file.</param>
        /// <returns>An instance of <see cref="Uri"/>.</returns>
        internal static Uri GetResourceUri(string resource)
        {
            AssemblyName myAssemblyName = new AssemblyName(typeof(ProductsDataSource).Assembly.FullName);
            // Example: for an assembly named App this gives
            // "/App;component/Products/Products.xml".
            string resourceUri = "/" + myAssemblyName.Name + ";component/" + resource;
            return new Uri(resourceUri, UriKind.Relative);
        }

        protected static ObservableCollection<Products> GetProductsFromDocument(XDocument document)
        {
            ObservableCollection<Products> products = new ObservableCollection<Products>();

            // Each Products element becomes one item; a missing child element makes Element return
            // null and .Value throw.
            foreach (var element in document.Descendants("Products"))
            {
                Products product = new Products();
                product.ProductID = element.Element("ProductID").Value;
                product.CategoryID = element.Element("CategoryID").Value;
                product.UnitPrice = element.Element("UnitPrice").Value;
                product.UnitsInStock = element.Element("UnitsInStock").Value;
                product.ProductName = element.Element("ProductName").Value;
                products.Add(product);
            }

            return products;
        }

        public static IEnumerable<Products> GetProductsByCategory(string categoryID)
        {
            // Get the relative path to the source file
            StreamResourceInfo resource = Application.GetResourceStream(GetResourceUri(ProductDataSource));
            if (resource == null)
                return null;

            XDocument xmlDocument;
            using (XmlReader reader = XmlReader.Create(resource.Stream, new XmlReaderSettings() { CloseInput = true }))
            {
                xmlDocument = XDocument.Load(reader);
            }
            ObservableCollection<Products> productsByCategory = new ObservableCollection<Products>();

            // Fills the shared list only once, so items added through AddNewOrder stay and
            // DeleteOrder finds the objects returned earlier.
            if (products == null)
            {
                products = GetProductsFromDocument(xmlDocument);
            }

            foreach (Products product in products)
            {
                // Ordinal string match: "1" and "01" are different categories.
                if (product.CategoryID == categoryID)
                {
                    productsByCategory.Add(product);
                }
            }


            return productsByCategory;
        }

        // add a new product to the products
        public static void AddNewOrder(Products product)
        {
            if (product != null)
            {
                // Throws if the shared list was never filled by GetProducts or
                // GetProductsByCategory.
                products.Add(product);
            }
        }
        // delete a product
        public static void DeleteOrder(Products product)
        {
            if (product != null)
            {
                // Remove matches by reference, since Products does not override Equals.
                products.Remove(product);
            }
        }
    }
}
