/*
 * Stand-in for the classifieds site, which cannot be had here: an HttpListener on 127.0.0.1 that
 * answers the search page, the user API and the login from a JSON data file (raovat.json beside
 * it). Run alone: mono Obsalin.Stubs.exe PORT [DATAFILE].
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json.Linq;

namespace Obsalin.Stubs
{
	public static class RaovatSite
	{
		public static void Main(string[] args)
		{
			Start(int.Parse(args[0]), args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "raovat.json"));
			Console.WriteLine("Listening on http://127.0.0.1:" + args[0] + "/");
			Thread.Sleep(Timeout.Infinite);
		}

		public static HttpListener Start(int port, string dataFile)
		{
			JObject data = JObject.Parse(File.ReadAllText(dataFile));
			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			new Thread(() =>
			{
				// Ends when the listener is stopped and GetContext throws.
				try
				{
					while (true)
					{
						Answer(listener.GetContext(), data);
					}
				}
				catch (Exception)
				{
				}
			}) { IsBackground = true }.Start();
			return listener;
		}

		private static void Answer(HttpListenerContext context, JObject data)
		{
			HttpListenerRequest request = context.Request;
			HttpListenerResponse response = context.Response;
			string path = request.Url.AbsolutePath;
			string body = "";
			if (path == "/search")
			{
				string keyword = request.QueryString["q"] ?? "";
				int.TryParse(request.QueryString["page"], out int page);
				var ads = data["ads"].Where(a => ((string)a["title"]).IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0).Skip((Math.Max(page, 1) - 1) * 10).Take(10);
				body = "<html><body>\n" + string.Concat(ads.Select(a => string.Format("<a class=\"ad\" href=\"/ad/{0}\" data-user=\"{1}\">{2}</a>\n", a["id"], a["user"], WebUtility.HtmlEncode((string)a["title"])))) + "</body></html>";
				response.ContentType = "text/html; charset=utf-8";
			}
			else if (path.StartsWith("/api/users/"))
			{
				JToken user = data["users"].FirstOrDefault(u => (string)u["id"] == path.Substring("/api/users/".Length));
				if (user == null)
				{
					response.StatusCode = 404;
				}
				else
				{
					body = new JObject { ["data"] = user }.ToString();
					response.ContentType = "application/json";
				}
			}
			else if (path == "/api/login" && request.HttpMethod == "POST")
			{
				var form = HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd());
				if (data["accounts"].Any(a => (string)a["username"] == form["username"] && (string)a["password"] == form["password"]))
				{
					response.AppendHeader("Set-Cookie", "session=" + Guid.NewGuid().ToString("N") + "; Path=/");
				}
				else
				{
					response.StatusCode = 401;
				}
			}
			else
			{
				response.StatusCode = 404;
			}
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			response.ContentLength64 = bytes.Length;
			response.OutputStream.Write(bytes, 0, bytes.Length);
			response.Close();
		}
	}
}
