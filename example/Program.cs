/*
 * A short example that does the host program's part: it loads the plug-in for one account (code
 * and id from the command line) and drives it from a small menu window with Start, Stop and
 * Reset count, showing the plug-in's form beside it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Obsalin;

static class Program
{
	[STAThread]
	static void Main(string[] args)
	{
		var account = new Account { Code = args.Length > 0 ? args[0] : "DEMO", Id = args.Length > 1 ? args[1] : "1", Name = "Example account" };
		var menu = new Form { ClientSize = new Size(300, 40), StartPosition = FormStartPosition.Manual, Location = new Point(10, 10) };
		var plugin = new AppPlugin(account, menu);
		menu.Text = plugin.Name();
		var start = new Button { Text = "Start" };
		var stop = new Button { Text = "Stop" };
		var reset = new Button { Text = "Reset count", AutoSize = true };
		start.Click += async (sender, e) => await plugin.Start();
		stop.Click += (sender, e) => plugin.Stop();
		reset.Click += (sender, e) => plugin.ResetCount();
		var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
		buttons.Controls.AddRange(new Control[] { start, stop, reset });
		menu.Controls.Add(buttons);
		menu.Shown += (sender, e) =>
		{
			Form form = plugin.PluginForm();
			form.StartPosition = FormStartPosition.Manual;
			form.Location = new Point(10, menu.Bottom + 10);
			form.Show(menu);
		};
		Application.Run(menu);
	}
}
