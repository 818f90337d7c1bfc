/*
 * Each test class derives from its data source to reach the file path and parse method, loads the
 * packed XML through ProgramResources, and checks one known record. Field values are compared as
 * strings.
 */
using System.Linq;
using Telerik.Windows.Examples.Examples.TreeView;
using TestColorPicker;
using Xunit;

namespace WPFTreeView_LoadOnDemand.Tests
{
    public class ProductsFileTests : ProductsDataSource
    {
        [Fact]
        public void ProductFiveIsACondimentWithItsStock()
        {
            // Single fails the test if product 5 is missing or appears more than once.
            var product = GetProductsFromDocument(ProgramResources.Load(ProductDataSource)).Single(p => p.ProductID == "5");

            Assert.Equal("Gumbo Mix", product.ProductName);
            Assert.Equal("2", product.CategoryID);
            Assert.Equal("76", product.UnitsInStock);
        }
    }

    public class OrderDetailsFileTests : OrderDetailsDataSource
    {
        [Fact]
        public void ProductFiveHasItsOrderLines()
        {
            var lines = GetOrderDetailsFromDocument(ProgramResources.Load(OrderDetailDataSource)).Where(l => l.ProductID == "5");

            // Sequence equality also checks order, so these lines must appear in this order in the
            // file.
            Assert.Equal(new[] { "10248", "10250", "10252" }, lines.Select(l => l.OrderID));
            Assert.Equal(new[] { "10", "35", "25" }, lines.Select(l => l.Quantity));
        }
    }

    public class OrdersFileTests : OrdersDataSource
    {
        [Fact]
        public void OrderHasItsShipNameAndDate()
        {
            var order = GetOrdersFromDocument(ProgramResources.Load(OrderDataSource)).Single(o => o.OrderID == "10250");

            Assert.Equal("Hanari Carnes", order.ShipName);
            Assert.Equal("1996-07-08", order.OrderDate);
        }
    }
}
