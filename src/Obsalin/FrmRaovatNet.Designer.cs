using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
	partial class FrmRaovatNet
	{
		private TextBox Keyword;
		private NumericUpDown Limit;
		private Button BtnSettings;
		private DataGridView Grid;
		private Label Status;

		private void InitializeComponent()
		{
			Keyword = new TextBox { Name = "Keyword", Width = 220 };
			Limit = new NumericUpDown { Name = "Limit", Width = 70, Maximum = 100000 };
			BtnSettings = new Button { Name = "BtnSettings", Text = "Settings", AutoSize = true };
			Grid = new DataGridView { Name = "Grid", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
			Status = new Label { Name = "Status", Dock = DockStyle.Bottom, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
			var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
			top.Controls.AddRange(new Control[] { Keyword, Limit, BtnSettings });
			Controls.AddRange(new Control[] { Grid, top, Status });
			Name = "FrmRaovatNet";
			Text = "Raovat";
			ClientSize = new Size(760, 420);
			Keyword.TextChanged += Keyword_TextChanged;
			Limit.ValueChanged += Limit_ValueChanged;
			BtnSettings.Click += BtnSettings_Click;
		}
	}
}
