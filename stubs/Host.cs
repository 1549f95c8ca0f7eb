/*
 * Stand-in for the host program that loads the plug-in, which cannot be had here: only the types
 * and members the plug-in calls. FrmTemplate shows the plug-in's form inside itself, App collects
 * the forms to translate and writes debug lines to the console, CT holds the English texts, and
 * StringExtensions has the host's string helpers, RSA included.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
	public interface IPlugin2
	{
		string Name();
		FrmTemplate PluginForm();
		void Stop();
		void ResetCount();
		Task Start();
	}

	public class Account
	{
		public string Code { get; set; }
		public string Id { get; set; }
		public string Name { get; set; }
	}

	public class FrmTemplate : Form
	{
		public FrmTemplate(Account account, dynamic frmMenu, Form plugin)
		{
			Text = account.Code + " - " + account.Name;
			Size = new System.Drawing.Size(900, 500);
			plugin.TopLevel = false;
			plugin.FormBorderStyle = FormBorderStyle.None;
			plugin.Dock = DockStyle.Fill;
			Controls.Add(plugin);
			plugin.Show();
		}
	}

	public static class App
	{
		public static List<Form> TranslateForms = new List<Form>();

		public static void Debug(string message, string tag)
		{
			Console.WriteLine(message);
		}
	}

	public class BaseConfig<T> where T : new()
	{
		public static T Current { get; set; } = new T();
	}

	public class CT : BaseConfig<CT>
	{
		public string Options { get; set; } = "Options";
		public string Filters { get; set; } = "Filters";
		public string Login { get; set; } = "Login";
		public string Username { get; set; } = "Username";
		public string Password { get; set; } = "Password";
		public string IsSaveOnlyHasPhone { get; set; } = "Save only users with a phone";
		public string Interval { get; set; } = "Interval";
		public string GetList { get; set; } = "Get list";
		public string NextPage { get; set; } = "Next page";
		public string GetDetail { get; set; } = "Get detail";
		public string Seconds { get; set; } = "seconds";
		public string FilterBlockedUrls { get; set; } = "Blocked URLs (comma separated)";
		public string ResetDefault { get; set; } = "Reset default";
		public string PhoneInitial { get; set; } = "phone initial";
	}

	public static class StringExtensions
	{
		// The host's default key, made once a run; "" as a key means this one.
		private static readonly string DefaultKey = new RSACryptoServiceProvider(2048).ToXmlString(true);

		public static string Left(this string text, int length) => text.Substring(0, Math.Min(length, text.Length));

		public static string Right(this string text, int length) => text.Substring(Math.Max(0, text.Length - length));

		public static string GetBetween(this string text, string start, string end)
		{
			int from = text.IndexOf(start, StringComparison.Ordinal);
			int to = from < 0 ? -1 : text.IndexOf(end, from + start.Length, StringComparison.Ordinal);
			return to < 0 ? "" : text.Substring(from + start.Length, to - from - start.Length);
		}

		public static string[] Split(this string text, string separator, StringSplitOptions options) => text.Split(new[] { separator }, options);

		public static string EncryptRSA(this string text, string key) => Convert.ToBase64String(Rsa(key).Encrypt(Encoding.UTF8.GetBytes(text), true));

		public static string DecryptRSA(this string text, string key) => Encoding.UTF8.GetString(Rsa(key).Decrypt(Convert.FromBase64String(text), true));

		private static RSACryptoServiceProvider Rsa(string key)
		{
			var rsa = new RSACryptoServiceProvider();
			rsa.FromXmlString(key == "" ? DefaultKey : key);
			return rsa;
		}
	}
}
