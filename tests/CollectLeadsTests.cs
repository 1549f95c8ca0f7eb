/*
 * Runs the plug-in end to end against the local RaovatSite server. Each test starts the site on a
 * free port and points RAOVAT_URL at it. It then builds a plug-in with the filters cleared and
 * zero intervals, and drives Start by pumping the message loop until IsProcessing clears. The
 * cases cover a full collection with its counters, Stop, each filter, a refused login and the
 * target limit.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Stubs;
using Xunit;

public class CollectLeadsTests : IDisposable
{
	private readonly HttpListener Site;

	private readonly Account Account = new Account { Code = "C1", Id = "42", Name = "Shop" };

	public CollectLeadsTests()
	{
		// Binding port 0 lets the system pick a free port, which is released at once for the site
		// to take.
		var free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		Site = RaovatSite.Start(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "raovat.json"));
		Environment.SetEnvironmentVariable("RAOVAT_URL", "http://127.0.0.1:" + port);
	}

	public void Dispose()
	{
		Site.Stop();
	}

	private AppPlugin NewPlugin(int interval = 0)
	{
		var plugin = new AppPlugin(Account, null);
		AppSettings cfg = plugin.FrmPlugin.Session.Cfg;
		cfg.PhoneFormat = "{0}912345678";
		cfg.FilterPhoneInitial = "";
		cfg.FilterUrls = "";
		cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = cfg.IntervalDetailMin = cfg.IntervalDetailMax = interval;
		// The limit of 100 lies above the 11 leads in the data, so only the end of the ads stops
		// the run.
		plugin.FrmPlugin.Session.TargetLimit = 100;
		return plugin;
	}

	private static AppSession Run(AppPlugin plugin)
	{
		AppSession session = plugin.FrmPlugin.Session;
		plugin.Start();
		DateTime until = DateTime.Now.AddSeconds(30);
		while (session.IsProcessing && DateTime.Now < until)
		{
			// Start is not awaited, and its continuations come back through this thread's message
			// queue, so DoEvents must pump them. The 30-second cap turns a hang into a failed
			// assert.
			Application.DoEvents();
			Thread.Sleep(10);
		}
		Assert.False(session.IsProcessing);
		return session;
	}

	private static string Ids(AppSession session)
	{
		return string.Join(",", session.Results.Select(l => l.Id));
	}

	[Fact]
	public void StartCollectsLeadsAndResetCountZeroesTheCounts()
	{
		AppPlugin plugin = NewPlugin();
		plugin.FrmPlugin.Session.Cfg.PhoneFormat = "{+84}912345678";
		Assert.StartsWith("C1", plugin.Name());
		Assert.EndsWith("42", plugin.Name());
		AppSession session = Run(plugin);
		Assert.Equal("1,2,3,4,5,6,7,8,9,10,11", Ids(session));
		// Twelve ads lead to eleven users: one user appears twice, giving 11 inserts and 1 update.
		Assert.Equal(new[] { 11, 1, 0 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
		Lead binh = session.Results[1];
		Assert.Equal("Tran Thi Binh", binh.Name);
		Assert.Equal("+84987654321", binh.Phone);
		Assert.Equal("12 Le Loi, Ben Nghe, Ho Chi Minh, HCM", binh.Address);
		Assert.Equal("+84912345678", session.Results[0].Phone);
		// AllowUserToAddRows is off, so the grid shows exactly one row per lead.
		Assert.Equal(session.Results.Count, ((DataGridView)plugin.FrmPlugin.Controls.Find("Grid", true)[0]).Rows.Count);
		plugin.ResetCount();
		Assert.Equal(new[] { 0, 0, 0 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
	}

	[Fact]
	public void StopEndsTheRun()
	{
		AppPlugin plugin = NewPlugin(1);
		plugin.PluginForm().Show();
		// The one-second intervals keep the run waiting, so Stop comes first; the run then only
		// goes on until the disposed form ends its loop.
		plugin.Start();
		plugin.Stop();
		// Run's own Start returns at once, as a run is going.
		AppSession session = Run(plugin);
		Assert.Empty(session.Results);
		Assert.True(plugin.FrmPlugin.IsDisposed);
	}

	[Theory]
	[InlineData(true, "", "", "1,2,4,6,7,8,9,11")]
	[InlineData(false, "91\r\n38", "", "1,3,4,5,10,11")]
	[InlineData(false, "", "/ad/101, /ad/112", "2,3,4,5,6,7,8,9,10")]
	public void FiltersLeaveOutUsersAndAds(bool onlyWithPhone, string phoneInitials, string blockedUrls, string ids)
	{
		AppPlugin plugin = NewPlugin();
		AppSettings cfg = plugin.FrmPlugin.Session.Cfg;
		cfg.IsSaveOnlyHasPhone = onlyWithPhone;
		cfg.FilterPhoneInitial = phoneInitials;
		cfg.FilterUrls = blockedUrls;
		Assert.Equal(ids, Ids(Run(plugin)));
	}

	[Fact]
	public void RefusedLoginEndsTheRunWithNoLeads()
	{
		AppPlugin plugin = NewPlugin();
		AppSettings cfg = plugin.FrmPlugin.Session.Cfg;
		cfg.Username = "demo";
		// The site refuses this password. The same plug-in then logs in with the right one and
		// collects all 11 leads.
		cfg.Password = "wrong".EncryptRSA("");
		AppSession session = Run(plugin);
		Assert.Empty(session.Results);
		Assert.Equal("Login refused", session.LastProcess);
		cfg.Password = "demo123".EncryptRSA("");
		Assert.Equal(11, Run(plugin).Results.Count);
	}

	[Fact]
	public void TargetLimitEndsTheRun()
	{
		AppPlugin plugin = NewPlugin();
		plugin.FrmPlugin.Session.TargetLimit = 3;
		AppSession session = Run(plugin);
		Assert.Equal("1,2,3", Ids(session));
		// Page stays 1 because the limit check returns before Page++.
		Assert.Equal(1, session.Page);
	}
}
