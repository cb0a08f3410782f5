using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace JYH
{
	public delegate void NewHxInfoEventHandler(HxInfo info, string title, Color color);

	/// <summary>
	/// A news list over requests, each bound under a key. It shows the items of every bound
	/// request, newest first, each source in its colour; it fetches only the requests that play,
	/// and a click on an item opens its link.
	/// </summary>
	public class HxListView : ScrollableControl
	{
		private const int RowHeight = 22;
		private static readonly Color[] palette = { Color.FromArgb(67, 152, 212), Color.Firebrick, Color.SeaGreen, Color.DarkOrange, Color.Purple, Color.Teal };
		private readonly Dictionary<string, RequestInfoBase> requests = new Dictionary<string, RequestInfoBase>();
		private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		private readonly List<string> playing = new List<string>();
		private readonly Timer timer = new Timer();
		private List<KeyValuePair<HxInfo, Color>> rows = new List<KeyValuePair<HxInfo, Color>>();

		/// <summary>
		/// Raised once for each item that a refresh finds and that was not seen before.
		/// </summary>
		public event NewHxInfoEventHandler NewHxInfo;

		/// <summary>
		/// Raised once after a refresh that found new items.
		/// </summary>
		public event EventHandler OverNewHxInfo;

		public HxListView()
		{
			this.AutoScroll = true;
			this.DoubleBuffered = true;
			this.BackColor = Color.White;
			this.timer.Tick += delegate { this.OnRefresh(); };
			this.Disposed += delegate { this.timer.Dispose(); };
		}

		/// <summary>
		/// Ends the list with a "more" row, which fetches again when it is clicked.
		/// </summary>
		public bool IsMoreItem { get; set; }

		public void BindHx(RequestInfoBase request, string key)
		{
			this.requests[key] = request;
			this.colors[key] = palette[this.colors.Count % palette.Length];
		}

		public void PlayRequest(string key)
		{
			if (!this.playing.Contains(key))
			{
				this.playing.Add(key);
			}
		}

		/// <summary>
		/// Plays every bound request.
		/// </summary>
		public void PlayRequest()
		{
			foreach (string key in this.requests.Keys)
			{
				PlayRequest(key);
			}
		}

		public void StopRequest(string key)
		{
			this.playing.Remove(key);
		}

		/// <summary>
		/// The period of the list's own refresh, in milliseconds; 0 means none.
		/// </summary>
		public void SetRefreshInterval(double ms)
		{
			this.timer.Enabled = ms > 0;
			if (ms > 0)
			{
				this.timer.Interval = (int)ms;
			}
		}

		/// <summary>
		/// Fetches the playing requests, raises the new-item events and redraws.
		/// </summary>
		public void OnRefresh()
		{
			bool found = false;
			foreach (string key in this.playing)
			{
				foreach (HxInfo info in this.requests[key].Request())
				{
					found = true;
					if (this.NewHxInfo != null)
					{
						this.NewHxInfo(info, key, this.colors[key]);
					}
				}
			}
			if (found && (this.OverNewHxInfo != null))
			{
				this.OverNewHxInfo(this, EventArgs.Empty);
			}
			// The lists beside this one may show the same requests, so they are redrawn too.
			(this.Parent ?? this).Invalidate(true);
		}

		/// <summary>
		/// The rows are read from the requests at each paint, so a list shows what another list
		/// that shares its requests has fetched.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			this.rows = new List<KeyValuePair<HxInfo, Color>>();
			foreach (KeyValuePair<string, RequestInfoBase> kvp in this.requests)
			{
				foreach (HxInfo info in kvp.Value.Items)
				{
					this.rows.Add(new KeyValuePair<HxInfo, Color>(info, this.colors[kvp.Key]));
				}
			}
			this.rows.Sort((a, b) => string.CompareOrdinal(b.Key.Time, a.Key.Time));
			Size size = new Size(0, (this.rows.Count + (this.IsMoreItem ? 1 : 0)) * RowHeight);
			if (this.AutoScrollMinSize != size)
			{
				this.AutoScrollMinSize = size;
			}
			int y = this.AutoScrollPosition.Y + 4;
			foreach (KeyValuePair<HxInfo, Color> row in this.rows)
			{
				TextRenderer.DrawText(e.Graphics, row.Key.Time, this.Font, new Point(4, y), row.Value);
				TextRenderer.DrawText(e.Graphics, row.Key.Text, this.Font, new Point(150, y), this.ForeColor);
				y += RowHeight;
			}
			if (this.IsMoreItem)
			{
				TextRenderer.DrawText(e.Graphics, "more...", this.Font, new Point(4, y), Color.Gray);
			}
			base.OnPaint(e);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			int index = (e.Y - this.AutoScrollPosition.Y) / RowHeight;
			if (index < this.rows.Count)
			{
				try
				{
					Process.Start(this.rows[index].Key.Link);
				}
				catch
				{
				}
			}
			else if (this.IsMoreItem && (index == this.rows.Count))
			{
				OnRefresh();
			}
		}
	}
}
