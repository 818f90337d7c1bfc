// Stand-in for the tree control that can't be had here: a plain WPF TreeView with load on
// demand, written from how TreeviewBinding uses it, with only the members it calls.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Tree whose item containers, at every depth, are RadTreeViewItem.
    /// </summary>
    public class RadTreeView : TreeView
    {
        /// <summary>
        /// Handed to each container when it is prepared.
        /// </summary>
        public bool IsLoadOnDemandEnabled { get; set; }

        /// <summary>
        /// Raised when an item whose IsLoadOnDemandEnabled is true is expanded; OriginalSource is that item.
        /// </summary>
        public event EventHandler<RadRoutedEventArgs> LoadOnDemand;

        /// <summary>
        /// Raised for every container prepared, after its Item and IsLoadOnDemandEnabled are set.
        /// </summary>
        public event EventHandler<RadTreeViewItemPreparedEventArgs> ItemPrepared;

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTreeViewItem();
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            PrepareItem((RadTreeViewItem)element, item);
        }

        internal void PrepareItem(RadTreeViewItem container, object item)
        {
            container.ParentTreeView = this;
            container.Item = item;
            container.IsLoadOnDemandEnabled = IsLoadOnDemandEnabled;
            if (ItemPrepared != null)
            {
                ItemPrepared(this, new RadTreeViewItemPreparedEventArgs(container));
            }
        }

        internal void OnItemExpanded(RadTreeViewItem item)
        {
            if (item.IsLoadOnDemandEnabled && LoadOnDemand != null)
            {
                LoadOnDemand(this, new RadRoutedEventArgs(TreeViewItem.ExpandedEvent, item));
            }
        }
    }

    public class RadRoutedEventArgs : RoutedEventArgs
    {
        public RadRoutedEventArgs(RoutedEvent routedEvent, object source)
            : base(routedEvent, source)
        {
        }
    }

    public class RadTreeViewItemPreparedEventArgs : EventArgs
    {
        public RadTreeViewItemPreparedEventArgs(RadTreeViewItem preparedItem)
        {
            PreparedItem = preparedItem;
        }

        public RadTreeViewItem PreparedItem { get; private set; }
    }
}
