/*
 * Requests a password reset for a mobile phone number and reports the result in the page's
 * snackbar. The submit handler checks the trimmed entry, calls WSMobile.ResetMobilePassword, and
 * on success clears mobile secure storage and calls WSMobile.ClearAirShip with the number. The
 * back handler clears the same storage and swaps in the login page's content, and typing in the
 * entry removes any shown message.
 */
using System;
using System.Numerics;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorveVo
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MobileForgotPasswordPage : ContentPage
	{
		public MobileForgotPasswordPage()
		{
			NavigationPage.SetHasNavigationBar(this, false);
			InitializeComponent();
		}

		async void SubmitButton_Clicked(object sender, EventArgs e)
		{
			WSHelper.ClearMessage(SnackB);

			//Show Loading screen
			IsBusy = true;
			// The overlay is disposed when the using block ends, and both catches sit inside it,
			// so it also closes after an exception.
			using (UserDialogs.Instance.Loading("Loading", null, null, true, MaskType.Black))
			{
				//First Wait to let the loading indicator show
				await Task.Delay(100);

				try
				{
					if (string.IsNullOrWhiteSpace(phoneNumberEntry.Text))
					{
						WSHelper.DisplayMessage(SnackB, "PhoneNumber Required", WSHelper.MessageType.Error);
					}
					else
					{
						string _phoneNumber = phoneNumberEntry.Text.Trim();
						BigInteger _parsedPhoneNumber;
						// Text that does not parse as an integer is rejected here; the length test
						// runs on the trimmed text, so " 0123456789 " passes.
						if (BigInteger.TryParse(_phoneNumber, out _parsedPhoneNumber))
						{
							if (_phoneNumber.Length == 10)
							{
								Response _mobileResetPasswordResponse = WSMobile.ResetMobilePassword(_phoneNumber);

								// Only code 0 counts as success; any other code clears the entry
								// and shows the response's own message.
								if (_mobileResetPasswordResponse.Code == 0)
								{
									WSHelper.DisplayMessage(SnackB, "Password reset: You will receive an email and text message with further instructions.", WSHelper.MessageType.Success);

									MobileStorageHelper.ClearMobileSecureStorage();
									WSMobile.ClearAirShip(_phoneNumber);
								}
								else
								{
									phoneNumberEntry.Text = string.Empty;
									WSHelper.DisplayMessage(SnackB, _mobileResetPasswordResponse.Message, WSHelper.MessageType.Error);
								}
							}
							else
								WSHelper.DisplayMessage(SnackB, "Invalid PhoneNumber", WSHelper.MessageType.Error);
						}
						else
							WSHelper.DisplayMessage(SnackB, "Invalid PhoneNumber", WSHelper.MessageType.Error);
					}
				}
				catch (TimeoutException TimeOutEx)
				{
					// Exceptions are logged and their message shown.
					IsBusy = false;
					Console.WriteLine(TimeOutEx.ToString());
					WSHelper.DisplayMessage(SnackB, TimeOutEx.Message, WSHelper.MessageType.Error);
				}
				catch (Exception Ex)
				{
					IsBusy = false;
					Console.WriteLine(Ex.ToString());
					WSHelper.DisplayMessage(SnackB, Ex.Message, WSHelper.MessageType.Error);
				}
			} //End of Loading                
			// Resets IsBusy on the paths where no catch already did.
			IsBusy = false;
		}

		void BackButton_Clicked(object sender, EventArgs e)
		{
			// Clearing SecureStorage
			MobileStorageHelper.ClearMobileSecureStorage();
			// No number is known on this page, so an empty string is passed.
			WSMobile.ClearAirShip(string.Empty);

			IsBusy = false;

			//Navigate To Login Page
			Common.ChangeToView(new MobileLoginPage().Content);
		}

		void PhoneNumberEntry_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Removes the previous result as soon as the user edits the number.
			WSHelper.ClearMessage(SnackB);
		}

	}
}
