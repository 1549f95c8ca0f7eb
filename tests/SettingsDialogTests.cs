/*
 * Drives the settings dialog through its controls, found by name, against a fresh session for each
 * test, and checks what OK writes into Session.Cfg. The cases cover saved fields with the password
 * stored encrypted, a non-numeric interval refused with a message, Reset default and the
 * phone-prefix preview. The assembly attribute keeps all tests in the assembly serial, since the
 * lead tests set the process-wide RAOVAT_URL variable.
 */
using System.Windows.Forms;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SettingsDialogTests
{
	private readonly AppSession Session = new AppSession("C1", "Shop", new AppSettings());

	/// <summary>
	/// Searches nested controls too; a name that is not found throws IndexOutOfRangeException.
	/// </summary>
	internal static T Find<T>(Form form, string name) where T : Control
	{
		return (T)form.Controls.Find(name, true)[0];
	}

	private FrmRaovatNetSetting Open()
	{
		var form = new FrmRaovatNetSetting(Session);
		// Show raises Load, which fills the controls from Session, as the reopened dialog below
		// shows.
		form.Show();
		return form;
	}

	[Fact]
	public void OkStoresTheFieldsWithThePasswordEncrypted()
	{
		using (FrmRaovatNetSetting form = Open())
		{
			Find<TextBox>(form, "Username").Text = "demo";
			Find<TextBox>(form, "Password").Text = "secret";
			Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
			Find<ComboBox>(form, "PhoneFormat").SelectedIndex = 1;
			Find<TextBox>(form, "FilterPhoneInitial").Text = "9";
			Find<TextBox>(form, "FilterUrls").Text = "/ad/1,/ad/2";
			Find<TextBox>(form, "IntervalListMin").Text = "2";
			foreach (string box in new[] { "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" })
			{
				// The cleared interval boxes end up as the values asserted below (10, 10, 15, 5
				// and 10), while the typed "2" is kept.
				Find<TextBox>(form, box).Text = "";
			}
			Find<Button>(form, "btnOK").PerformClick();
		}
		AppSettings cfg = Session.Cfg;
		Assert.Equal("demo", cfg.Username);
		Assert.NotEqual("secret", cfg.Password);
		Assert.Equal("secret", cfg.Password.DecryptRSA(""));
		Assert.True(cfg.IsSaveOnlyHasPhone);
		Assert.Equal("{84}912345678", cfg.PhoneFormat);
		Assert.Equal("9", cfg.FilterPhoneInitial);
		Assert.Equal("/ad/1,/ad/2", cfg.FilterUrls);
		Assert.Equal(new[] { 2, 10, 10, 15, 5, 10 }, new[] { cfg.IntervalListMin, cfg.IntervalListMax, cfg.IntervalNextPageMin, cfg.IntervalNextPageMax, cfg.IntervalDetailMin, cfg.IntervalDetailMax });
		using (FrmRaovatNetSetting form = Open())
		{
			// On reopening, the stored password is decrypted back into its box.
			Assert.Equal("secret", Find<TextBox>(form, "Password").Text);
			Assert.Equal("demo", Find<TextBox>(form, "Username").Text);
		}
	}

	[Fact]
	public void OkWithANonNumericIntervalSavesNothingAndTellsTheUser()
	{
		var told = new System.Collections.Generic.List<string>();
		// A Forms timer ticks on this thread even inside the modal loop of the message that OK
		// opens. It records that form's title and closes it, so PerformClick can return.
		var timer = new Timer { Interval = 200 };
		timer.Tick += (sender, e) =>
		{
			foreach (Form open in Application.OpenForms)
			{
				if (open.Modal)
				{
					told.Add(open.Text);
					open.Close();
					return;
				}
			}
		};
		using (FrmRaovatNetSetting form = Open())
		{
			Find<TextBox>(form, "Username").Text = "demo";
			Find<TextBox>(form, "IntervalListMax").Text = "abc";
			timer.Start();
			Find<Button>(form, "btnOK").PerformClick();
			timer.Stop();
			// A DialogResult of None means the dialog stays open.
			Assert.Equal(DialogResult.None, form.DialogResult);
		}
		Assert.Single(told);
		Assert.NotEqual("demo", Session.Cfg.Username);
		Assert.Equal(new AppSettings().IntervalListMax, Session.Cfg.IntervalListMax);
	}

	[Fact]
	public void ResetDefaultPutsBackTheValuesOfNewSettings()
	{
		Session.Cfg.Username = "demo";
		Session.Cfg.IntervalDetailMax = 99;
		Session.Cfg.FilterUrls = "/ad/1";
		using (FrmRaovatNetSetting form = Open())
		{
			Find<Button>(form, "BtnReset").PerformClick();
			Find<Button>(form, "btnOK").PerformClick();
		}
		var defaults = new AppSettings();
		AppSettings cfg = Session.Cfg;
		Assert.Equal(defaults.Username, cfg.Username);
		Assert.Equal(defaults.FilterPhoneInitial, cfg.FilterPhoneInitial);
		Assert.Equal(defaults.FilterUrls, cfg.FilterUrls);
		Assert.Equal(defaults.IntervalDetailMax, cfg.IntervalDetailMax);
	}

	[Fact]
	public void PreviewJoinsTheFormatPrefixToEachLine()
	{
		using (FrmRaovatNetSetting form = Open())
		{
			Find<ComboBox>(form, "PhoneFormat").SelectedIndex = 2;
			Find<TextBox>(form, "FilterPhoneInitial").Text = "9\r\n3";
			string preview = Find<Label>(form, "FilterPhoneInitialInfo").Text;
			// The prefix "+84" is joined to each line, and the lines are separated by "|":
			// "9\r\n3" shows "+849" first and "|+843" after it.
			Assert.StartsWith("+849", preview);
			Assert.Contains("|+843", preview);
		}
	}
}
