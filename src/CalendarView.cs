using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using JYH.Forms;

namespace JYH.Calendar
{
	public delegate void NewInfoEventHandler(string c);

	/// <summary>
	/// The day's economic calendar from the stand-in server's calendar.txt: one event a line, its
	/// time, name, previous, forecast and actual values tab-separated, the actual value empty until
	/// it is published.
	/// </summary>
	public class CalendarView : ScrollableControl
	{
		private const int RowHeight = 24;
		private static readonly string[] headers = { "Time", "Event", "Previous", "Forecast", "Actual" };
		private static readonly int[] widths = { 70, 330, 90, 90, 90 };
		private readonly Timer timer = new Timer();
		private List<string[]> events;
		private int refreshSeconds;

		/// <summary>
		/// Raised with a line for each event whose actual value was published since the last fetch.
		/// </summary>
		public event NewInfoEventHandler NewHxInfo;

		/// <summary>
		/// Raised once after a fetch that found published values.
		/// </summary>
		public event EventHandler OverNewHxInfo;

		public CalendarView()
		{
			this.AutoScroll = true;
			this.DoubleBuffered = true;
			this.BackColor = Color.White;
			this.timer.Tick += delegate { this.OnRefresh(); };
			this.Disposed += delegate { this.timer.Dispose(); };
		}

		/// <summary>
		/// The refresh period in seconds; 0 means none.
		/// </summary>
		public int RefreshSeconds
		{
			get
			{
				return this.refreshSeconds;
			}
			set
			{
				this.refreshSeconds = value;
				this.timer.Enabled = value > 0;
				if (value > 0)
				{
					this.timer.Interval = value * 1000;
				}
			}
		}

		/// <summary>
		/// Fetches the calendar and redraws. The first load raises no event, and a calendar that
		/// can't be fetched stays as it was.
		/// </summary>
		public void OnRefresh()
		{
			List<string[]> fetched;
			try
			{
				fetched = RequestInfoBase.DownloadLines("calendar.txt");
			}
			catch (WebException)
			{
				return;
			}
			bool found = false;
			foreach (string[] row in fetched)
			{
				string[] old = (this.events == null) ? null : this.events.Find(r => (r[0] == row[0]) && (r[1] == row[1]));
				if ((old != null) && (old[4].Length == 0) && (row[4].Length > 0))
				{
					found = true;
					if (this.NewHxInfo != null)
					{
						this.NewHxInfo(string.Join("  ", row, 0, 5));
					}
				}
			}
			this.events = fetched;
			if (found && (this.OverNewHxInfo != null))
			{
				this.OverNewHxInfo(this, EventArgs.Empty);
			}
			this.AutoScrollMinSize = new Size(0, (fetched.Count + 1) * RowHeight);
			this.Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			List<string[]> rows = new List<string[]>();
			rows.Add(headers);
			if (this.events != null)
			{
				rows.AddRange(this.events);
			}
			int y = this.AutoScrollPosition.Y + this.Padding.Top;
			foreach (string[] row in rows)
			{
				int x = 0;
				for (int i = 0; i < widths.Length; i++)
				{
					TextRenderer.DrawText(e.Graphics, row[i], this.Font, new Rectangle(x + 4, y, widths[i] - 4, RowHeight), (row == headers) ? Color.DimGray : this.ForeColor, TextFormatFlags.VerticalCenter);
					x += widths[i];
				}
				y += RowHeight;
				e.Graphics.DrawLine(Pens.Gainsboro, 0, y - 1, x, y - 1);
			}
			base.OnPaint(e);
		}
	}

	/// <summary>
	/// The calendar's alert popup: AddItem adds a line, and PlayAlert shows it like TipForm.
	/// </summary>
	public class CalendarPopupForm : PopupForm
	{
		public void AddItem(string text)
		{
			AddLine(text, this.ForeColor);
		}
	}
}
