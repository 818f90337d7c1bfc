// Stand-in for the tree control that can't be had here: the item container of RadTreeView,
// written from how TreeviewBinding uses it, with only the members it calls.
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadTreeViewItem : TreeViewItem
    {
        /// <summary>
        /// The data item this container shows.
        /// </summary>
        public object Item { get; set; }

        /// <summary>
        /// While true, expanding the item raises the tree's LoadOnDemand.
        /// </summary>
        public bool IsLoadOnDemandEnabled { get; set; }

        internal RadTreeView ParentTreeView { get; set; }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTreeViewItem();
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            ParentTreeView.PrepareItem((RadTreeViewItem)element, item);
        }

        protected override void OnExpanded(RoutedEventArgs e)
        {
            base.OnExpanded(e);
            ParentTreeView.OnItemExpanded(this);
        }
    }
}
