using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
    internal class AutomationListView: ListView
    {
        private ScrollViewer _scrollViewer;

        /// <summary>
        /// Every generated container is an AutomationListViewItem, so each item gets the custom
        /// item peer and its name bindings.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new AutomationListViewItem();
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Children stay visible so the item peers, with their bound names, are reachable.
            return new CustomListViewAutomationPeer(this, AutomationControlType.List, hideChildren: false);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Null when the template has no part named ScrollViewer, because the as cast fails
            // quietly.
            _scrollViewer = GetTemplateChild("ScrollViewer") as ScrollViewer;
        }
        class CustomListViewAutomationPeer : ListViewAutomationPeer
        {
            private bool hideElements;
            private AutomationControlType controlType = AutomationControlType.List;

            public CustomListViewAutomationPeer(AutomationListView owner, AutomationControlType automationControlType, bool hideChildren)
                : base(owner)
            {
                hideElements = hideChildren;
                controlType = automationControlType;
            }
            // Called to get the children of the element. Can return
            // null if there are no children.
            protected override IList<AutomationPeer> GetChildrenCore()
            {
                // Hide the children if requested.
                if (hideElements)
                {
                    // Null would hide every item of the list from the automation tree.
                    return null;
                }
                return base.GetChildrenCore();
            }

            // Called to get the control type of the element. Can return
            // any of the enumerated values, but usually just returns the
            // value passed in the constructor.
            protected override AutomationControlType GetAutomationControlTypeCore()
            {
                return controlType;
            }
        }
    }
}
