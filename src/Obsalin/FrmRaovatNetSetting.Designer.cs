using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
	partial class FrmRaovatNetSetting
	{
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Tab1 = new UITabControl { Name = "Tab1", Dock = DockStyle.Fill };
			TabOptions = new TabPage { Name = "TabOptions" };
			TabFilters = new TabPage { Name = "TabFilters" };
			LblLogin = new UILabel { Name = "LblLogin", Location = new Point(10, 10), AutoSize = true };
			LblUsername = new UILabel { Name = "LblUsername", Location = new Point(20, 38), AutoSize = true };
			Username = new UITextBox { Name = "Username", Location = new Point(140, 35), Width = 220 };
			LblPassword = new UILabel { Name = "LblPassword", Location = new Point(20, 68), AutoSize = true };
			Password = new UITextBox { Name = "Password", Location = new Point(140, 65), Width = 220, UseSystemPasswordChar = true };
			LblOptions = new UILabel { Name = "LblOptions", Location = new Point(10, 100), AutoSize = true };
			IsSaveOnlyHasPhone = new UICheckBox { Name = "IsSaveOnlyHasPhone", Location = new Point(20, 122), Width = 340 };
			LblInterval = new UILabel { Name = "LblInterval", Location = new Point(10, 158), AutoSize = true };
			LblIntervalList = new UILabel { Name = "LblIntervalList", Location = new Point(20, 188), AutoSize = true };
			IntervalListMin = new UITextBox { Name = "IntervalListMin", Location = new Point(140, 185), Width = 50 };
			LblDash1 = new UILabel { Name = "LblDash1", Location = new Point(195, 188), AutoSize = true, Text = "-" };
			IntervalListMax = new UITextBox { Name = "IntervalListMax", Location = new Point(215, 185), Width = 50 };
			LblSecond1 = new UILabel { Name = "LblSecond1", Location = new Point(275, 188), AutoSize = true };
			LblIntervalNextPage = new UILabel { Name = "LblIntervalNextPage", Location = new Point(20, 218), AutoSize = true };
			IntervalNextPageMin = new UITextBox { Name = "IntervalNextPageMin", Location = new Point(140, 215), Width = 50 };
			LblDash2 = new UILabel { Name = "LblDash2", Location = new Point(195, 218), AutoSize = true, Text = "-" };
			IntervalNextPageMax = new UITextBox { Name = "IntervalNextPageMax", Location = new Point(215, 215), Width = 50 };
			LblSecond2 = new UILabel { Name = "LblSecond2", Location = new Point(275, 218), AutoSize = true };
			LblIntervalDetail = new UILabel { Name = "LblIntervalDetail", Location = new Point(20, 248), AutoSize = true };
			IntervalDetailMin = new UITextBox { Name = "IntervalDetailMin", Location = new Point(140, 245), Width = 50 };
			LblDash3 = new UILabel { Name = "LblDash3", Location = new Point(195, 248), AutoSize = true, Text = "-" };
			IntervalDetailMax = new UITextBox { Name = "IntervalDetailMax", Location = new Point(215, 245), Width = 50 };
			LblSecond3 = new UILabel { Name = "LblSecond3", Location = new Point(275, 248), AutoSize = true };
			BtnReset = new UISymbolButton { Name = "BtnReset", Location = new Point(20, 282), Width = 160 };
			LblPhoneFormat = new UILabel { Name = "LblPhoneFormat", Location = new Point(10, 13), AutoSize = true, Text = "Phone format" };
			PhoneFormat = new UIComboBox { Name = "PhoneFormat", Location = new Point(140, 10), Width = 220, DropDownStyle = ComboBoxStyle.DropDownList };
			PhoneFormat.Items.AddRange(new object[] { "{0}912345678", "{84}912345678", "{+84}912345678" });
			LblFilterPhoneInitial = new UILabel { Name = "LblFilterPhoneInitial", Location = new Point(10, 43), AutoSize = true, Text = "Phone initial" };
			FilterPhoneInitial = new UITextBox { Name = "FilterPhoneInitial", Location = new Point(140, 40), Size = new Size(220, 80), Multiline = true, ScrollBars = ScrollBars.Vertical };
			FilterPhoneInitialInfo = new UILabel { Name = "FilterPhoneInitialInfo", Location = new Point(140, 125), Size = new Size(320, 40) };
			LblFilterUrls = new UILabel { Name = "LblFilterUrls", Location = new Point(10, 170), AutoSize = true };
			FilterUrls = new UITextBox { Name = "FilterUrls", Location = new Point(10, 192), Size = new Size(450, 80), Multiline = true, ScrollBars = ScrollBars.Vertical };
			TabOptions.Controls.AddRange(new Control[] { LblLogin, LblUsername, Username, LblPassword, Password, LblOptions, IsSaveOnlyHasPhone, LblInterval,
				LblIntervalList, IntervalListMin, LblDash1, IntervalListMax, LblSecond1, LblIntervalNextPage, IntervalNextPageMin, LblDash2, IntervalNextPageMax, LblSecond2,
				LblIntervalDetail, IntervalDetailMin, LblDash3, IntervalDetailMax, LblSecond3, BtnReset });
			TabFilters.Controls.AddRange(new Control[] { LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo, LblFilterUrls, FilterUrls });
			Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
			Controls.Add(Tab1);
			Tab1.BringToFront();
			Name = "FrmRaovatNetSetting";
			ClientSize = new Size(480, 380);
			StartPosition = FormStartPosition.CenterParent;
			Load += FrmRaovatNetSetting_Load;
			PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
			IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
			FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
			BtnReset.Click += BtnReset_Click;
			btnOK.Click += btnOK_Click;
		}
	}
}
