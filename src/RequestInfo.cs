using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Text;

namespace JYH
{
	/// <summary>
	/// One item of a feed.
	/// </summary>
	public class HxInfo
	{
		public HxInfo(string time, string text, string link)
		{
			this.Time = time;
			this.Text = text;
			this.Link = link;
		}

		public string Time { get; private set; }

		public string Text { get; private set; }

		public string Link { get; private set; }
	}

	/// <summary>
	/// One source's feed on the stand-in server, feeds/ClassName.txt or, with an argument,
	/// feeds/ClassName_argument.txt: one item a line, its time, text and link tab-separated. It
	/// keeps the items of its last fetch.
	/// </summary>
	public abstract class RequestInfoBase
	{
		private readonly string path;
		private readonly HashSet<string> seen = new HashSet<string>();
		private bool loaded;

		protected RequestInfoBase(string argument)
		{
			this.path = "feeds/" + this.GetType().Name + ((argument == null) ? "" : "_" + argument) + ".txt";
			this.Items = new List<HxInfo>();
		}

		public List<HxInfo> Items { get; private set; }

		/// <summary>
		/// Fetches the feed and gives the items not seen before; the first load gives none. A feed
		/// that can't be fetched keeps its items as they were.
		/// </summary>
		public List<HxInfo> Request()
		{
			List<HxInfo> fresh = new List<HxInfo>();
			List<string[]> lines;
			try
			{
				lines = DownloadLines(this.path);
			}
			catch (WebException)
			{
				return fresh;
			}
			List<HxInfo> items = new List<HxInfo>();
			foreach (string[] fields in lines)
			{
				HxInfo info = new HxInfo(fields[0], fields[1], fields[2]);
				items.Add(info);
				if (this.seen.Add(info.Time + info.Text) && this.loaded)
				{
					fresh.Add(info);
				}
			}
			this.Items = items;
			this.loaded = true;
			return fresh;
		}

		/// <summary>
		/// The address of a file on the stand-in server, whose base address the .config's "feed"
		/// setting holds. An address that is already whole stays as it is.
		/// </summary>
		public static string GetAddress(string path)
		{
			return new Uri(new Uri(ConfigurationManager.AppSettings["feed"]), path).ToString();
		}

		public static string Download(string path)
		{
			using (WebClient client = new WebClient())
			{
				client.Encoding = Encoding.UTF8;
				return client.DownloadString(GetAddress(path));
			}
		}

		/// <summary>
		/// The file's lines that are not empty, split at tabs; each gets at least five fields, the
		/// missing ones empty.
		/// </summary>
		public static List<string[]> DownloadLines(string path)
		{
			List<string[]> lines = new List<string[]>();
			foreach (string line in Download(path).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				lines.Add((line + "\t\t\t\t").Split('\t'));
			}
			return lines;
		}
	}

	/// <summary>
	/// A flash source.
	/// </summary>
	public class FX678_KX : RequestInfoBase
	{
		public FX678_KX() : base(null)
		{
		}
	}

	/// <summary>
	/// A flash source.
	/// </summary>
	public class FX168_KX : RequestInfoBase
	{
		public FX168_KX() : base(null)
		{
		}
	}

	/// <summary>
	/// A flash source.
	/// </summary>
	public class DailyFx : RequestInfoBase
	{
		public DailyFx() : base(null)
		{
		}
	}

	/// <summary>
	/// A news source.
	/// </summary>
	public class FX678_XW : RequestInfoBase
	{
		public FX678_XW() : base(null)
		{
		}
	}

	/// <summary>
	/// A news source.
	/// </summary>
	public class Kitco : RequestInfoBase
	{
		public Kitco() : base(null)
		{
		}
	}

	/// <summary>
	/// A news source.
	/// </summary>
	public class Reuters : RequestInfoBase
	{
		public Reuters() : base(null)
		{
		}
	}
}

namespace JYH.RequestInfo
{
	/// <summary>
	/// A flash source.
	/// </summary>
	public class Live_KX : RequestInfoBase
	{
		public Live_KX() : base(null)
		{
		}
	}

	/// <summary>
	/// A news or comment source, by its column.
	/// </summary>
	public class FX168_JGPL : RequestInfoBase
	{
		public FX168_JGPL(string argument) : base(argument)
		{
		}
	}

	/// <summary>
	/// A news source, by its column.
	/// </summary>
	public class Cnforex : RequestInfoBase
	{
		public Cnforex(string argument) : base(argument)
		{
		}
	}

	/// <summary>
	/// A comment source, by its column.
	/// </summary>
	public class FX678_JGPL : RequestInfoBase
	{
		public FX678_JGPL(string argument) : base(argument)
		{
		}
	}

	/// <summary>
	/// A comment source, by its column.
	/// </summary>
	public class HeXun_JGPL : RequestInfoBase
	{
		public HeXun_JGPL(string argument) : base(argument)
		{
		}
	}

	/// <summary>
	/// A comment source, by its column.
	/// </summary>
	public class HeXun_HJPL : RequestInfoBase
	{
		public HeXun_HJPL(string argument) : base(argument)
		{
		}
	}

	/// <summary>
	/// A comment source, by its column.
	/// </summary>
	public class Sina_JGPL : RequestInfoBase
	{
		public Sina_JGPL(string argument) : base(argument)
		{
		}
	}

	/// <summary>
	/// A comment source.
	/// </summary>
	public class Kitco_PL : RequestInfoBase
	{
		public Kitco_PL() : base(null)
		{
		}
	}

	/// <summary>
	/// The own comments.
	/// </summary>
	public class VALVORO_PL : RequestInfoBase
	{
		public VALVORO_PL() : base(null)
		{
		}
	}
}
