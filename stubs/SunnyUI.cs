/*
 * Stand-in for the Sunny.UI control library, which cannot be had here: only the controls the
 * plug-in uses, each a plain Windows Forms control. UIEditForm is a dialog with OK and Cancel
 * buttons along its bottom.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
	public class UIEditForm : Form
	{
		protected Button btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
		protected Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };

		public UIEditForm()
		{
			var bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
			bottom.Controls.Add(btnCancel);
			bottom.Controls.Add(btnOK);
			Controls.Add(bottom);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}
	}

	public class UITabControl : TabControl { }

	public class UITextBox : TextBox { }

	public class UILabel : Label { }

	public class UISymbolButton : Button { }

	public class UICheckBox : CheckBox { }

	public class UIComboBox : ComboBox { }
}
