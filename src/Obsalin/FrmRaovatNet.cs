/*
 * The plug-in's working form for one account. Start runs one collection: it logs in when a
 * username is set, reads the site's search pages for the keyword, and turns each new ad's user into
 * a lead (name, phone) in Session, under the filters and intervals of Session.Cfg. The grid shows
 * Session.Results and the status line the last step and the counters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Obsalin
{
	public partial class FrmRaovatNet : Form
	{
		/// <summary>
		/// Captures, in order, the link target, its last path segment (used as the ad id) and the
		/// data-user value; the attributes must come in exactly this order, so &lt;a class="ad"
		/// href="/ad/101" data-user="1"&gt; gives "/ad/101", "101" and "1".
		/// </summary>
		private static readonly Regex AdLink = new Regex("<a class=\"ad\" href=\"([^\"]*/([^\"/]+))\" data-user=\"([^\"]+)\"");

		private readonly Random Rnd = new Random();

		public AppSession Session;

		/// <summary>
		/// InitializeComponent must run before the controls are filled. Setting Keyword and Limit
		/// then fires their change handlers, which write the same values back into Session. Limit
		/// throws when TargetLimit lies outside 0 to 100000.
		/// </summary>
		public FrmRaovatNet(Account account, dynamic frmMenu)
		{
			Session = new AppSession(account.Code, account.Name, new AppSettings());
			InitializeComponent();
			Keyword.Text = Session.SearchKeyword;
			Limit.Value = Session.TargetLimit;
			ShowStatus();
		}

		/// <summary>
		/// A second call while a run is going returns at once. Any exception from Run is only
		/// logged, so IsProcessing is always cleared again afterwards.
		/// </summary>
		public async Task Start()
		{
			if (Session.IsProcessing)
			{
				return;
			}
			Session.IsProcessing = true;
			ShowStatus();
			try
			{
				await Run();
			}
			catch (Exception ex)
			{
				App.Debug("[Start] " + ex.Message, "FrmRaovatNet");
			}
			Session.IsProcessing = false;
			ShowStatus();
		}

		/// <summary>
		/// Only the counters are zeroed. Results, seen ids and Page stay, so the next Start carries
		/// on from there.
		/// </summary>
		public void ResetCount()
		{
			Session.JmlInsert = 0;
			Session.JmlUpdate = 0;
			Session.JmlIgnored = 0;
			ShowStatus();
		}

		private async Task Run()
		{
			AppSettings cfg = Session.Cfg;
			string site = Environment.GetEnvironmentVariable("RAOVAT_URL") ?? "https://raovat.net";
			// The cookie container carries the login's session cookie into every later request of
			// this run.
			using (var http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(site) })
			{
				if (!string.IsNullOrEmpty(cfg.Username))
				{
					Step("Login " + cfg.Username);
					var login = new Dictionary<string, string> { { "username", cfg.Username }, { "password", cfg.Password.DecryptRSA("") } };
					if (!(await http.PostAsync("/api/login", new FormUrlEncodedContent(login))).IsSuccessStatusCode)
					{
						Step("Login refused");
						return;
					}
				}
				// Filters are read once per run. "/ad/101, /ad/112" gives two entries, matched as
				// substrings of each absolute ad URL. "{+84}912345678" gives the prefix "+84", and
				// "91\r\n38" gives the initials "91" and "38".
				string[] blocked = cfg.FilterUrls.Split(',').Select(u => u.Trim()).Where(u => u != "").ToArray();
				string prefix = cfg.PhoneFormat.GetBetween("{", "}");
				string[] initials = cfg.FilterPhoneInitial.Replace("\r", "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
				while (!IsDisposed)
				{
					Step("Page " + Session.Page);
					string html = await http.GetStringAsync("/search?q=" + Uri.EscapeDataString(Session.SearchKeyword) + "&page=" + Session.Page);
					MatchCollection ads = AdLink.Matches(html);
					if (ads.Count == 0)
					{
						Step("No more ads");
						return;
					}
					var found = new List<LeadTarget>();
					foreach (Match ad in ads)
					{
						string url = new Uri(http.BaseAddress, ad.Groups[1].Value).AbsoluteUri;
						// An ad whose id is already in ListIdsStr is skipped. A new ad is marked
						// as seen before its user is fetched, so ads cut off by the limit or a
						// stop are not visited by a later run either.
						if (blocked.Any(url.Contains) || Session.ListIdsStr.Contains(ad.Groups[2].Value))
						{
							continue;
						}
						found.Add(new LeadTarget { Url = url, UserId = ad.Groups[3].Value });
						Session.ListIdsStr.Add(ad.Groups[2].Value);
					}
					Session.Targets.AddRange(found);
					await Wait(cfg.IntervalListMin, cfg.IntervalListMax);
					foreach (LeadTarget target in found)
					{
						if (IsDisposed || Session.Results.Count >= Session.TargetLimit)
						{
							break;
						}
						Step("User " + target.UserId);
						Collect(JsonConvert.DeserializeObject<RaovatUser>(await http.GetStringAsync("/api/users/" + target.UserId)).data, target.Url, prefix, initials);
						await Wait(cfg.IntervalDetailMin, cfg.IntervalDetailMax);
					}
					// Returning before Page++ leaves Page on the page that filled the limit, so a
					// later Start reads that page again.
					if (Session.Results.Count >= Session.TargetLimit)
					{
						Step("Target limit reached");
						return;
					}
					Session.Page++;
					await Wait(cfg.IntervalNextPageMin, cfg.IntervalNextPageMax);
				}
			}
		}

		private void Collect(RaovatUserData user, string url, string prefix, string[] initials)
		{
			string phone = "";
			if (!string.IsNullOrEmpty(user.phone))
			{
				phone = new string(user.phone.Where(char.IsDigit).ToArray());
				// Only the digits are kept, then a leading 84 or 0 is replaced by the format
				// prefix: "0987 654 321" with prefix "+84" becomes "+84987654321".
				phone = prefix + (phone.StartsWith("84") ? phone.Substring(2) : phone.StartsWith("0") ? phone.Substring(1) : phone);
			}
			// A user without a phone is dropped only under IsSaveOnlyHasPhone and skips the
			// initial filter. A user with a phone is dropped when initials are set and none
			// follows the prefix: with prefix "0" and initials "91" and "38", "0912..." is kept
			// and "0987..." is dropped.
			if (phone == "" ? Session.Cfg.IsSaveOnlyHasPhone : initials.Length > 0 && !initials.Any(i => phone.StartsWith(prefix + i)))
			{
				Session.JmlIgnored++;
				return;
			}
			string id = user.id.ToString();
			Lead lead;
			// The same user behind another ad overwrites the existing lead and counts as an
			// update.
			if (Session.ListIds.Contains(id))
			{
				lead = Session.Results.Find(l => l.Id == id);
				Session.JmlUpdate++;
			}
			else
			{
				lead = new Lead { Id = id };
				Session.Results.Add(lead);
				Session.ListIds.Add(id);
				Session.JmlInsert++;
			}
			RaovatShowroomAddress a = user.showroom_address;
			lead.Name = user.name;
			lead.Phone = phone;
			lead.Address = a == null ? null : string.Join(", ", new[] { a.addressLine1, a.addressLine2, a.locality, a.city, a.state }.Where(s => !string.IsNullOrEmpty(s)));
			lead.Url = url;
		}

		private Task Wait(int min, int max)
		{
			// Waits a whole number of seconds, both ends included: 5 and 10 give 5 to 10 seconds,
			// and 0 and 0 give no delay. Random.Next throws when min exceeds max + 1.
			return Task.Delay(Rnd.Next(min, max + 1) * 1000);
		}

		private void Step(string message)
		{
			Session.LastProcess = message;
			Session.Logs.Add(new Log { Time = DateTime.Now, Message = message });
			ShowStatus();
		}

		private void ShowStatus()
		{
			if (IsDisposed)
			{
				return;
			}
			Status.Text = string.Format("{0} | Insert: {1} | Update: {2} | Ignored: {3}", Session.LastProcess, Session.JmlInsert, Session.JmlUpdate, Session.JmlIgnored);
			// Clearing the source first makes the grid rebind, since assigning the same list again
			// does not refresh it.
			Grid.DataSource = null;
			Grid.DataSource = Session.Results;
		}

		private void Keyword_TextChanged(object sender, EventArgs e)
		{
			// Run reads SearchKeyword and TargetLimit afresh on each page and each user, so edits
			// here take effect during a run.
			Session.SearchKeyword = Keyword.Text;
		}

		private void Limit_ValueChanged(object sender, EventArgs e)
		{
			Session.TargetLimit = (int)Limit.Value;
		}

		private void BtnSettings_Click(object sender, EventArgs e)
		{
			using (var frm = new FrmRaovatNetSetting(Session))
			{
				frm.ShowDialog(this);
			}
		}
	}
}
