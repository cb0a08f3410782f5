using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace JYH.Forms
{
	/// <summary>
	/// A popup near the lower right corner of the screen that lists lines, the newest on top, and
	/// shows itself for a while when an alert plays.
	/// </summary>
	public class PopupForm : Form
	{
		private const int LineHeight = 20;
		private readonly List<KeyValuePair<string, Color>> lines = new List<KeyValuePair<string, Color>>();
		private readonly Timer timer = new Timer();

		public PopupForm()
		{
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.BackColor = Color.White;
			this.StartPosition = FormStartPosition.Manual;
			Rectangle area = Screen.PrimaryScreen.WorkingArea;
			this.Bounds = new Rectangle(area.Right - 360, area.Bottom - 200, 360, 200);
			this.timer.Tick += delegate { this.timer.Stop(); this.Visible = false; };
			this.Disposed += delegate { this.timer.Dispose(); };
		}

		protected override bool ShowWithoutActivation
		{
			get
			{
				return true;
			}
		}

		protected void AddLine(string text, Color color)
		{
			this.lines.Insert(0, new KeyValuePair<string, Color>(text, color));
			this.Invalidate();
		}

		/// <summary>
		/// Shows the popup for time milliseconds, then hides it; 0 shows nothing. value is the
		/// alert value of the settings: a .wav file that exists is played, and where no sound can
		/// play the alert goes on silently.
		/// </summary>
		public void PlayAlert(int time, string value)
		{
			if (time <= 0)
			{
				return;
			}
			if (!string.IsNullOrEmpty(value) && value.EndsWith(".wav", StringComparison.OrdinalIgnoreCase) && File.Exists(value))
			{
				try
				{
					new SoundPlayer(value).Play();
				}
				catch
				{
				}
			}
			this.Visible = true;
			this.timer.Stop();
			this.timer.Interval = time;
			this.timer.Start();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int y = 6;
			foreach (KeyValuePair<string, Color> line in this.lines)
			{
				TextRenderer.DrawText(e.Graphics, line.Key, this.Font, new Rectangle(6, y, this.ClientSize.Width - 12, LineHeight), line.Value, TextFormatFlags.EndEllipsis);
				y += LineHeight;
			}
		}
	}

	/// <summary>
	/// The alert popup of new flash and news items, each with its source's title and colour. A
	/// click on it brings up the main window. The main window is not made its owner, which would
	/// hide the popup while that window is minimized.
	/// </summary>
	public class TipForm : PopupForm
	{
		private readonly Form mainForm;

		public TipForm(Form owner)
		{
			this.mainForm = owner;
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			this.mainForm.Visible = true;
			if (this.mainForm.WindowState == FormWindowState.Minimized)
			{
				this.mainForm.WindowState = FormWindowState.Normal;
			}
			this.mainForm.Activate();
		}

		public void AddItem(HxInfo info, string title, Color color)
		{
			AddLine(title + "  " + info.Time + "  " + info.Text, color);
		}
	}

	/// <summary>
	/// A thin always-on-top strip at the top of the screen that scrolls the newest item across,
	/// with a "more" link that raises ClickMore.
	/// </summary>
	public class SwimForm : Form
	{
		private readonly Timer timer = new Timer();
		private readonly LinkLabel moreLabel = new LinkLabel();
		private string text = string.Empty;
		private Color color;
		private int offset;

		public event EventHandler ClickMore;

		public SwimForm()
		{
			this.FormBorderStyle = FormBorderStyle.None;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.DoubleBuffered = true;
			this.BackColor = Color.White;
			this.StartPosition = FormStartPosition.Manual;
			Rectangle area = Screen.PrimaryScreen.WorkingArea;
			this.Bounds = new Rectangle(area.Left + area.Width / 4, area.Top, area.Width / 2, 26);
			this.moreLabel.Text = "more";
			this.moreLabel.Dock = DockStyle.Right;
			this.moreLabel.Width = 40;
			this.moreLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.moreLabel.LinkClicked += delegate
			{
				if (this.ClickMore != null)
				{
					this.ClickMore(this, EventArgs.Empty);
				}
			};
			this.Controls.Add(this.moreLabel);
			this.timer.Interval = 40;
			this.timer.Tick += delegate { this.offset -= 2; this.Invalidate(); };
			this.timer.Start();
			this.Disposed += delegate { this.timer.Dispose(); };
		}

		public void SetHxInfo(HxInfo info, string title, Color color)
		{
			this.text = title + "  " + info.Time + "  " + info.Text;
			this.color = color;
			this.offset = this.Width - this.moreLabel.Width;
			this.Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (this.offset < -TextRenderer.MeasureText(this.text, this.Font).Width)
			{
				this.offset = this.Width - this.moreLabel.Width;
			}
			TextRenderer.DrawText(e.Graphics, this.text, this.Font, new Point(this.offset, 6), this.color);
		}
	}
}
