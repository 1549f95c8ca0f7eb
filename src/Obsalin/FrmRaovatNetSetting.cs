/*
 * Settings dialog that loads an AppSession's AppSettings into its controls, validates and writes
 * them back when OK is pressed, and previews the phone-prefix filter pattern. Some handlers write
 * to Session.Cfg as soon as a control changes, so phone format, phone prefixes and the phone-only
 * flag reach the session before OK. The other values reach Session.Cfg only through btnOK_Click.
 * SdhInit holds back preview rebuilding until Load has filled the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Obsalin;
using Sunny.UI;

namespace Obsalin
{
	public partial class FrmRaovatNetSetting : UIEditForm
	{
		/// <summary>
		/// Shared session whose Cfg is read on Load and written by the handlers and by OK.
		/// </summary>
		private AppSession Session;

		/// <summary>
		/// Stays false until Load has run SetCfg, so text and selection events raised while filling
		/// controls do not rebuild the preview.
		/// </summary>
		private bool SdhInit;

		private IContainer components;

		private UITabControl Tab1;

		private TabPage TabOptions;

		private TabPage TabFilters;

		private UITextBox FilterUrls;

		private UILabel LblFilterUrls;

		private UILabel LblSecond1;

		private UITextBox IntervalListMin;

		private UILabel LblIntervalList;

		private UILabel LblDash1;

		private UITextBox IntervalListMax;

		private UILabel LblDash2;

		private UITextBox IntervalNextPageMax;

		private UILabel LblSecond2;

		private UITextBox IntervalNextPageMin;

		private UILabel LblIntervalNextPage;

		private UILabel LblDash3;

		private UITextBox IntervalDetailMax;

		private UILabel LblSecond3;

		private UITextBox IntervalDetailMin;

		private UILabel LblIntervalDetail;

		private UISymbolButton BtnReset;

		private UITextBox Password;

		private UILabel LblPassword;

		private UITextBox Username;

		private UILabel LblUsername;

		private UILabel LblLogin;

		private UILabel LblInterval;

		private UILabel LblOptions;

		private UICheckBox IsSaveOnlyHasPhone;

		private UILabel FilterPhoneInitialInfo;

		private UITextBox FilterPhoneInitial;

		private UILabel LblPhoneFormat;

		private UILabel LblFilterPhoneInitial;

		private UIComboBox PhoneFormat;

		public FrmRaovatNetSetting(AppSession session)
		{
			InitializeComponent();
			Session = session;
			// Tab pages take the form's background so they match it.
			TabOptions.BackColor = BackColor;
			TabFilters.BackColor = BackColor;
			App.TranslateForms.Add(this);
			TranslateForm();
		}

		private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Runs on every selection change, including those caused by SetCfg, so the session's
			// format follows the combo box even before OK.
			Session.Cfg.PhoneFormat = PhoneFormat.Text;
			if (SdhInit)
			{
				SetFilterPhoneInitial();
			}
		}

		private void FrmRaovatNetSetting_Load(object sender, EventArgs e)
		{
			SetCfg(Session.Cfg);
			SdhInit = true;
			SetFilterPhoneInitial();
		}

		/// <summary>
		/// Shows default settings. Because SdhInit is already true, the resulting change events
		/// push the default phone format, prefixes and phone-only flag into Session.Cfg at once.
		/// Other values wait for OK.
		/// </summary>
		private void BtnReset_Click(object sender, EventArgs e)
		{
			SetCfg(new AppSettings());
		}

		private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
		{
			Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// step records how far the method got, so the debug log shows which stage threw.
			int step = 0;
			try
			{
				step = 1;
				Session.Cfg.PhoneFormat = PhoneFormat.Text;
				Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
				step = 2;
				// Blank interval boxes are filled with default seconds before validation, and the
				// defaults stay visible in the form.
				if (IntervalListMin.Text == "")
				{
					IntervalListMin.Text = "5";
				}
				if (IntervalListMax.Text == "")
				{
					IntervalListMax.Text = "10";
				}
				if (IntervalNextPageMin.Text == "")
				{
					IntervalNextPageMin.Text = "10";
				}
				if (IntervalNextPageMax.Text == "")
				{
					IntervalNextPageMax.Text = "15";
				}
				if (IntervalDetailMin.Text == "")
				{
					IntervalDetailMin.Text = "5";
				}
				if (IntervalDetailMax.Text == "")
				{
					IntervalDetailMax.Text = "10";
				}
				// Only one trailing comma is removed. For example, "a,b,," becomes "a,b,".
				if (FilterUrls.Text.Right(1) == ",")
				{
					FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);
				}
				foreach (UITextBox box in new[] { IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax })
				{
					// A non-integer value focuses its box and throws. The catch then keeps the
					// form open. The phone settings from step 1 have already been written by then.
					if (!int.TryParse(box.Text, out _))
					{
						box.Focus();
						throw new FormatException(LblInterval.Text + ": " + box.Text);
					}
				}
				step = 3;
				Session.Cfg.Username = Username.Text;
				Session.Cfg.Password = Password.Text.EncryptRSA("");
				Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
				Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
				Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
				Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
				Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
				Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
				Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
				Session.Cfg.FilterUrls = FilterUrls.Text;
				// Stamped only when every value was stored without error.
				Session.LastUpdate = DateTime.UtcNow;
			}
			catch (Exception ex)
			{
				App.Debug(string.Format("[BtnOK_Click.{0}] [{1}]", step, ex.Message), "Ъ■Ћшцтя\ue25f");
				// Setting None cancels the close that pressing OK would otherwise cause, so the
				// user can correct the input.
				DialogResult = DialogResult.None;
				MessageBox.Show(this, ex.Message, Text);
			}
		}

		private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
		{
			if (SdhInit)
			{
				SetFilterPhoneInitial();
			}
		}

		public void SetCfg(AppSettings cfg)
		{
			Username.Text = cfg.Username;
			// Cleared first so that a config with no password does not leave the previous text in
			// the box.
			Password.Text = "";
			FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
			PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
			if (!string.IsNullOrEmpty(cfg.Password))
			{
				// The stored password is kept in its EncryptRSA form and decrypted only for
				// display. btnOK_Click encrypts it again.
				Password.Text = cfg.Password.DecryptRSA("");
			}
			IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
			IntervalListMin.Text = cfg.IntervalListMin.ToString();
			IntervalListMax.Text = cfg.IntervalListMax.ToString();
			IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
			IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
			IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
			IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
			FilterUrls.Text = cfg.FilterUrls;
		}

		public void TranslateForm()
		{
			// Captions come from the matching properties of BaseConfig<CT>.Current. The Options
			// text is used for the window title, the first tab and a label.
			CT current = BaseConfig<CT>.Current;
			Text = current.Options;
			TabOptions.Text = current.Options;
			TabFilters.Text = current.Filters;
			LblLogin.Text = current.Login;
			LblUsername.Text = current.Username;
			LblPassword.Text = current.Password;
			LblOptions.Text = current.Options;
			IsSaveOnlyHasPhone.Text = current.IsSaveOnlyHasPhone;
			LblInterval.Text = current.Interval;
			LblIntervalList.Text = current.GetList;
			LblIntervalNextPage.Text = current.NextPage;
			LblIntervalDetail.Text = current.GetDetail;
			LblSecond1.Text = current.Seconds;
			LblSecond2.Text = current.Seconds;
			LblSecond3.Text = current.Seconds;
			LblFilterUrls.Text = current.FilterBlockedUrls;
			BtnReset.Text = current.ResetDefault;
		}

		public void SetFilterPhoneInitial()
		{
			// Default preview, kept when either input is empty or when an exception occurs.
			string info = "@\"\"";
			try
			{
				// Removes carriage returns so that splitting on "\n" leaves no stray "\r" at line
				// ends. The cleaned text is also stored in the session.
				FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("\r", "");
				Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
				if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
				{
					string prefix = PhoneFormat.Text.GetBetween("{", "}");
					if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
					{
						// Each line, including an empty one left by a trailing newline, becomes
						// one alternative. For example, if GetBetween returns "P" and the lines
						// are "09" and "03", the preview becomes P09}@""|P03}@"".
						string[] lines = FilterPhoneInitial.Text.Split("\n", StringSplitOptions.None);
						List<string> patterns = new List<string>();
						foreach (string line in lines)
						{
							patterns.Add(prefix + line + "}@\"\"");
						}
						info = string.Join("|", patterns);
					}
				}
			}
			catch (Exception ex)
			{
				App.Debug("[SetFilterPhoneInitial] " + ex.Message, "薴薴薴薴薴");
			}
			// The label is always rewritten, followed by the PhoneInitial caption.
			FilterPhoneInitialInfo.Text = info + " " + BaseConfig<CT>.Current.PhoneInitial;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
