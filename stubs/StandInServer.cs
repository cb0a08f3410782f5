// Stand-in for the news, quote, calendar and tactics sites and the sign-in service, which can't
// be had here. On 127.0.0.1 at the port given, GET serves the files under the data folder; any
// other request to /login answers with the success marker when the posted name and password
// match a line (name, tab, password) of the users file, and with "refused" otherwise.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

/// <summary>
/// The stand-in server: StandInServer.exe port dataFolder usersFile.
/// </summary>
public static class StandInServer
{
	public static void Main(string[] args)
	{
		Start(int.Parse(args[0]), args[1], args[2]).Join();
	}

	/// <summary>
	/// Serves from a background thread, which it gives back.
	/// </summary>
	public static Thread Start(int port, string dataFolder, string usersFile)
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Thread thread = new Thread(delegate ()
		{
			while (true)
			{
				try
				{
					Answer(listener.GetContext(), dataFolder, usersFile);
				}
				catch (HttpListenerException)
				{
				}
			}
		});
		thread.IsBackground = true;
		thread.Start();
		return thread;
	}

	private static void Answer(HttpListenerContext context, string dataFolder, string usersFile)
	{
		string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.TrimStart('/'));
		byte[] body = new byte[0];
		if (context.Request.HttpMethod != "GET")
		{
			NameValueCollection form = new NameValueCollection();
			using (StreamReader reader = new StreamReader(context.Request.InputStream))
			{
				foreach (string field in reader.ReadToEnd().Split('&'))
				{
					string[] parts = (field + "=").Split('=');
					form[WebUtility.UrlDecode(parts[0])] = WebUtility.UrlDecode(parts[1]);
				}
			}
			string user = form[ResourceStrings.it(-617891710)] + "\t" + form[ResourceStrings.it(-617891587)];
			bool known = (path == "login") && (Array.IndexOf(File.ReadAllLines(usersFile), user) >= 0);
			body = Encoding.UTF8.GetBytes(known ? ResourceStrings.it(-617891826) : "refused");
		}
		else if (File.Exists(Path.Combine(dataFolder, path)))
		{
			body = File.ReadAllBytes(Path.Combine(dataFolder, path));
		}
		else
		{
			context.Response.StatusCode = 404;
		}
		context.Response.OutputStream.Write(body, 0, body.Length);
		context.Response.Close();
	}
}
