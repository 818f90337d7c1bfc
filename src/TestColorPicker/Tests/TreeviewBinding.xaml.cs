/*
 * Shows three fixed categories in a RadTreeView and fills a node's children only when it is
 * expanded. Expanding raises LoadOnDemand, which starts a 100 ms timer tagged with that node. On
 * tick, the node's products or order lines are fetched from the XML data sources and appended to
 * the bound item's collection, and load on demand is then switched off for the node. The product
 * whose ProductID is "5" is remembered and selected once its container exists.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;
using System.Windows.Threading;
using Telerik.Windows.Examples.Examples.TreeView;
using Examples.TreeView.CS.DataSource.Categories;

namespace TestColorPicker.Tests
{
    public partial class TreeviewBinding : UserControl
    {
        /// <summary>
        /// Item whose children are being loaded; each timer sets it to its own item when it ticks.
        /// </summary>
        private RadTreeViewItem currentItem;
        /// <summary>
        /// Product to select once containers are generated; the tick handler sets it and
        /// ItemContainerGenerator_StatusChanged reads it.
        /// </summary>
        Products currentProduct;

        public TreeviewBinding()
        {
            InitializeComponent();


            List<Category> categories = new List<Category>();
            categories.Add(new Category() { Id = 1, Name = "Bevareges" });
            categories.Add(new Category() { Id = 2, Name = "Condiments" });
            categories.Add(new Category() { Id = 3, Name = "Confections" });

            this.treeView.ItemsSource = categories;
            this.treeView.LoadOnDemand += new EventHandler<RadRoutedEventArgs>(treeView_LoadOnDemand);
            this.treeView.ItemPrepared += new EventHandler<RadTreeViewItemPreparedEventArgs>(treeView_ItemPrepared);
        }

        private void ItemContainerGenerator_StatusChanged(object sender, EventArgs e)
        {
            // StatusChanged fires for several statuses, and only after ContainersGenerated can the
            // product's container be looked up.
            if ((sender as ItemContainerGenerator).Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
            {
                // Looks up the product under the node whose generator raised the event; currentItem
                // may by now be another node.
                RadTreeViewItem productContainer = (sender as ItemContainerGenerator).ContainerFromItem(this.currentProduct) as RadTreeViewItem;
                productContainer.IsSelected = true;
            }
        }

        private void treeView_ItemPrepared(object sender, RadTreeViewItemPreparedEventArgs e)
        {
            RadTreeViewItem container = e.PreparedItem;
            if (container.Item is OrderDetails)
            {
                // Order lines are leaves, so switching load on demand off means expanding one
                // never raises LoadOnDemand.
                container.IsLoadOnDemandEnabled = false;
            }
        }

        void treeView_LoadOnDemand(object sender, RadRoutedEventArgs e)
        {
            RadTreeViewItem item = e.OriginalSource as RadTreeViewItem;
            this.currentItem = item;

            DispatcherTimer loadOnDemandTimer = new DispatcherTimer();
            loadOnDemandTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);
            // Tag carries the node to the tick handler, because currentItem would be overwritten
            // if another node expanded first.
            loadOnDemandTimer.Tag = item;
            loadOnDemandTimer.Tick += new EventHandler(loadOnDemandTimer_Tick);
            loadOnDemandTimer.Start();
        }

        void loadOnDemandTimer_Tick(object sender, EventArgs e)
        {
            // Each timer loads the node that it was started for, even if another node expanded
            // within 100 ms.
            currentItem = (sender as DispatcherTimer).Tag as RadTreeViewItem;
            Category category = currentItem.Item as Category;
            if (category != null)
            {

                // Category 2 is looked up as "2", matching the CategoryID text read from XML.
                IEnumerable<Products> products = ProductsDataSource.GetProductsByCategory(category.Id.ToString());
                AddRange<Products>(category.Products, products);

                foreach (var product in products)
                {
                    if (product.ProductID == "5")
                    {
                        // The subscription is on this category node's generator, so only its
                        // product containers trigger the selection.
                        currentProduct = product;
                        //when the container is generated we select the product
                        currentItem.ItemContainerGenerator.StatusChanged += new EventHandler(ItemContainerGenerator_StatusChanged);
                    }
                }
            }
            else
            {

                Products product = (currentItem.Item as Products);
                if (product != null)
                {
                    // Each call builds new OrderDetails objects, matched by ProductID text.
                    IEnumerable<OrderDetails> orders = OrderDetailsDataSource.GetOrderDetailsByProduct(product.ProductID);
                    AddRange<OrderDetails>(product.OrderDetails, orders);
                }
            }
            // Switched off after any load so that expanding the node again does not append the
            // same children twice.
            currentItem.IsLoadOnDemandEnabled = false;
            (sender as DispatcherTimer).Stop();
        }

        /// <summary>
        /// Appends one item at a time because Collection&lt;T&gt; has no AddRange; on an
        /// ObservableCollection each Add raises its own change notification.
        /// </summary>
        private static void AddRange<T>(System.Collections.ObjectModel.Collection<T> collection, IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                collection.Add(item);
            }
        }
    }
}
