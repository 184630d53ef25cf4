using System;
using System.Threading.Tasks;
using Windows.UI.ApplicationSettings;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Map.Authentication;
using Map.Common;
using Map.Controls;
using Map.Requests;
using Map.Utils;
using Platform.Configuration;
using Platform.Globalization;
using Account = Map.Authentication.Account;
using Provider = Map.Authentication.AccountManager.Provider;

namespace Map
{
	/// <summary>
	/// A basic page that provides characteristics common to most applications.
	/// </summary>
	public sealed partial class MainPage : LayoutAwarePage, IGeoBlockCallback
	{
		private async void MandatoryUpdateAvailable()
		{
			bool dialogShown = false;

			// ShowAsync throws UnauthorizedAccessException while another dialog is open, so this
			// loop keeps retrying every 500 ms until the dialog is shown.
			while (!dialogShown)
			{
				try
				{
					var messageDialog = new MessageDialog(string.Format(
						Common.ResourceManager.Instance.MandatoryUpdateAvailable,
						Common.ResourceManager.Instance.AppDisplayName,
						Common.ResourceManager.Instance.UpdateButtonText
					));

					// Add a command to go the store.
					messageDialog.Commands.Add(new UICommand(
						Common.ResourceManager.Instance.UpdateButtonText,
						ManditoryUpgradeClick
					));

					await messageDialog.ShowAsync();

					dialogShown = true;
				}
				catch (UnauthorizedAccessException)
				{
				}

				// Another dialog may still be open; try again shortly.
				if (!dialogShown)
				{
					await Task.Delay(500);
				}
			}
		}

		private async void ManditoryUpgradeClick(IUICommand command)
		{
			if (upgradeData != null && upgradeData.Message != null)
			{
				await Helper.SafeLaunchUri(upgradeData.Message);
			}

			// The app exits after any click on the update command, even when there is no store
			// link to launch, so an outdated version cannot be used.
			Application.Current.Exit();
		}

		/// <summary>
		/// Refresh the map, essentially causing it to reload around its current viewport. This is invoked
		/// when country or some other map setting changes in order to load data that was not previously loaded.
		/// </summary>
		private async void ReloadMap()
		{
			// The pending view-change timer is stopped so it does not trigger its own refresh
			// alongside this reload.
			if (viewChangeTimer != null)
			{
				viewChangeTimer.Stop();
			}

			await MapContainer.UpdateTrafficIncidents();
		}

		private async void TaskPinPage(object sender, RoutedEventArgs e)
		{
			// A pin already in progress ignores further clicks, so two Start pin flows never
			// overlap.
			if (isPinningToStart)
			{
				return;
			}

			try
			{
				isPinningToStart = true;

				// The command bar stays open and sticky while pinning; the pin flow gets the
				// sender, which is presumably the bar's button.
				CommandBar.IsSticky = true;
				model.AppBarsOpen = false;
				CommandBar.IsOpen = true;

				await TileManager.PinToStart(sender, shareManager);

				CommandBar.IsSticky = false;
				CommandBar.IsOpen = false;
			}
			finally
			{
				// The flag is cleared in finally, so a failed pin does not block later pins; the
				// bar may stay sticky in that case.
				isPinningToStart = false;
			}
		}

		#region Account Management

		/// <summary>
		/// Sign in to Microsoft account.
		/// </summary>
		private async void SignInMSAccountSilentCallBack()
		{
			// Get hold of the account object.
			var msAccount = AccountManager.Instance.GetAccount(Provider.Microsoft);

			if (msAccount != null)
			{
				msAccount.AccountChange += MsAccountChangedHandler;

				await msAccount.SignIn(true);
			}
		}

		/// <summary>
		/// Handles the Microsoft account command from the Account Settings UI.
		/// </summary>
		/// <param name="args">Params obtained from the external provider</param>
		private async void WebAccountSignInProcedure(WebAccountInvokedArgs args)
		{
			if (args.Action == WebAccountAction.Remove)
			{
				var msAccount = AccountManager.Instance.GetAccount(Provider.Microsoft);
				if (msAccount != null)
				{
					await msAccount.SignOut(true);
				}

				var fbAccount = AccountManager.Instance.GetAccount(Provider.Facebook);

				// Facebook is signed out only when it is connected, loading or needs action.
				// Removing the Microsoft account also signs out Facebook.
				if (fbAccount != null &&
					(fbAccount.Status == Account.ConnectionStatus.Connected ||
					 fbAccount.Status == Account.ConnectionStatus.ActionRequired ||
					 fbAccount.Status == Account.ConnectionStatus.Loading))
				{
					await fbAccount.SignOut(true);
				}
			}

			AccountsSettingsPane.Show();
		}

		/// <summary>
		/// Sign in to Facebook account.
		/// </summary>
		private async void FbSignInCallBack()
		{
			var account = AccountManager.Instance.GetAccount(Provider.Facebook);

			// A Facebook account is created only when none exists and Facebook login is enabled. A
			// new account gets both change handlers.
			if (account == null && Helper.IsFacebookLoginEnabled.Value)
			{
				account = AccountManager.Instance.AddAccount(Provider.Facebook, null);

				account.AccountChange += FbLoginAccountChanged;
			}

			if (account != null)
			{
				account.AccountChange += FbkAccountChangedHandler;

				await account.SignIn(true);
			}
		}

		/// <summary>
		/// Handles the Facebook account command from the Account Settings UI.
		/// </summary>
		private async void WebAccountInvokedHandler(WebAccountCommand command, WebAccountInvokedArgs args)
		{
			if (args.Action == WebAccountAction.Remove)
			{
				var fbAccount = AccountManager.Instance.GetAccount(Provider.Facebook);

				if (fbAccount != null)
				{
					// Sign out of Facebook.
					await fbAccount.SignOut(true);
				}
			}

			AccountsSettingsPane.Show();
		}

		#endregion

		private static async void LaunchCommandUri(IUICommand cmd)
		{
			await Helper.SafeLaunchUri((string)cmd.Id);
		}

		private static async void SendSearchMarker(Uri url)
		{
			if (null != url && Helper.IsAttributionEnabled.Value)
			{
				var request = new SearchMarkerRequest(url);
				await request.Send();
			}
		}
	}
}
