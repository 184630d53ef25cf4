/*
 * Turns a contact received on activation into a directions search. Execute runs the work at once
 * when the map is ready, or otherwise defers it to a one-shot "MapReady" listener. The deferred
 * step moves the UI to the map with a progress bar, collects the contact's home, work and other
 * addresses and its thumbnail into a ContactData, and passes it to ContactHelper's search. An
 * exception while collecting is logged and the search is skipped.
 */
using DataTypes;
using Map.Diagnostics;
using System;
using System.Linq;
using Utils;
using Windows.ApplicationModel.Contacts;
using Windows.UI.Core;
using Windows.UI.Xaml.Media.Imaging;

namespace Map.Contacts
{
    class ContactActivationParser
    {
        private Contact contactSource;
        private readonly AppPageModel model = App.Current.Model;

        public ContactActivationParser(Contact contactSource)
        {
            this.contactSource = contactSource;
        }

        public void Execute()
        {
            // With no model there is no map to move to and nothing to search, so the activation is
            // dropped.
            if (model == null)
            {
                return;
            }

            // If the map is not ready yet, the work waits for the "MapReady" notification instead
            // of running now.
            if (!model.MapReady)
            {
                model.ListenForOneShot("MapReady", ExecuteAfterMapReady);
            }
            else
            {
                ExecuteAfterMapReady();
            }
        }

        /// <summary>
        /// This is async void, so the awaited thumbnail load is kept inside the try below, where
        /// its failures are logged.
        /// </summary>
        private async void ExecuteAfterMapReady()
        {
            ContactData contactData = null;

            // Navigation and the progress bar are UI state, so they are set through the UI-thread
            // dispatcher.
            Dispatcher.DispatchOnUIThread(() =>
            {
                // We're about to navigate to map: indicate that we're creating a directions route
                model.Activations.NavigateToMap();
                model.ShowProgressBar = true;
            }, false);

            try {
                if (contactSource != null)
                {
                    string addressLine1 = null;
                    string addressLine2 = null;
                    string addressLine3 = null;

                    // A later address of the same kind overwrites an earlier one, so two Home
                    // addresses leave only the second in addressLine1. Other kinds are ignored.
                    foreach (ContactAddress address in contactSource.Addresses)
                    {
                        switch (address.Kind)
                        {
                            case ContactAddressKind.Home:
                                addressLine1 = ContactHelper.UnstructuredContactAddress(address);
                                break;

                            case ContactAddressKind.Work:
                                addressLine2 = ContactHelper.UnstructuredContactAddress(address);
                                break;

                            case ContactAddressKind.Other:
                                addressLine3 = ContactHelper.UnstructuredContactAddress(address);
                                break;
                        }
                    }

                    // Get the thumbnail image from the contact, if there is one
                    BitmapImage contactAvatar = await ContactHelper.LoadThumbnailForContact(contactSource);

                    contactData = new ContactData(contactSource.DisplayName,
                        contactSource.YomiGivenName, contactSource.YomiFamilyName, contactAvatar,
                        addressLine1, addressLine2, addressLine3);
                }
            }
            catch (Exception e)
            {
                MapsEventSource.Log.TraceException(e.Message);
                // Clearing contactData here makes any failure skip the search below.
                contactData = null;
            }

            // Do the directions search
            if (contactData != null)
            {
                ContactHelper contactHelper = new ContactHelper();
                // A new helper is created for each search, and results go to the shared static
                // OnContactResultReadyListener.
                contactHelper.ExecuteContactSearch(contactData, ContactHelper.OnContactResultReadyListener);
            }
        }
    }
}
