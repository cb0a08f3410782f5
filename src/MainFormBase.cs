using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JYH
{
	public delegate void SelectEventHandler(string key);

	/// <summary>
	/// The frame of a borderless main window: a header with the title, the navigation items, the
	/// user's items, a settings button, minimize and close. A click on an item raises
	/// SelectComplete with its key, which is also its text; dragging the header moves the window.
	/// </summary>
	public class MainFormBase : Form
	{
		private const string MinimizeKey = "\u2013";
		private const string CloseKey = "\u00d7";
		private const string ConfigKey = "\u2261";
		private static readonly int[] navigationIds = { -617897259, -617892532, -617897276, -617897417, -617897642, -617897434, -617897455, -617897468, -617893776 };

		/// <summary>
		/// Shown from the header's settings button.
		/// </summary>
		protected ContextMenuStrip configMenuStrip;

		/// <summary>
		/// Shown from the user's name.
		/// </summary>
		protected ContextMenuStrip userMenuStrip;

		/// <summary>
		/// The signed-in user, or null.
		/// </summary>
		protected string userName;

		private Point dragStart;

		public event SelectEventHandler SelectComplete;

		public MainFormBase()
		{
			this.FormBorderStyle = FormBorderStyle.None;
			this.Padding = new Padding(5, 102, 5, 5);
			this.DoubleBuffered = true;
		}

		/// <summary>
		/// Each header item's key and place: the title row's items from the right edge, then the
		/// navigation items from the left. With no user signed in the title row shows the login
		/// item; with one, the user's name.
		/// </summary>
		private List<KeyValuePair<string, Rectangle>> GetItems()
		{
			List<KeyValuePair<string, Rectangle>> items = new List<KeyValuePair<string, Rectangle>>();
			string[] keys = { CloseKey, MinimizeKey, ConfigKey, ResourceStrings.it(-617897358), this.userName ?? ResourceStrings.it(-617897361), ResourceStrings.it(-617897381), ResourceStrings.it(-617891544) };
			int x = this.Width - 5;
			foreach (string key in keys)
			{
				int width = TextRenderer.MeasureText(key, this.Font).Width + 12;
				x -= width;
				items.Add(new KeyValuePair<string, Rectangle>(key, new Rectangle(x, 4, width, 30)));
			}
			x = 10;
			foreach (int id in navigationIds)
			{
				string key = ResourceStrings.it(id);
				int width = TextRenderer.MeasureText(key, this.Font).Width + 14;
				items.Add(new KeyValuePair<string, Rectangle>(key, new Rectangle(x, 52, width, 44)));
				x += width;
			}
			return items;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Brush brush = new SolidBrush(Color.FromArgb(67, 152, 212)))
			{
				e.Graphics.FillRectangle(brush, 0, 0, this.Width, this.Padding.Top - 4);
			}
			TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Point(10, 12), Color.White);
			foreach (KeyValuePair<string, Rectangle> item in GetItems())
			{
				TextRenderer.DrawText(e.Graphics, item.Key, this.Font, item.Value, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			foreach (KeyValuePair<string, Rectangle> item in GetItems())
			{
				if (!item.Value.Contains(e.Location))
				{
					continue;
				}
				if (item.Key == CloseKey)
				{
					this.Close();
				}
				else if (item.Key == MinimizeKey)
				{
					this.WindowState = FormWindowState.Minimized;
				}
				else if ((item.Key == ConfigKey) && (this.configMenuStrip != null))
				{
					this.configMenuStrip.Show(this, item.Value.Left, item.Value.Bottom);
				}
				else if ((item.Key == this.userName) && (this.userMenuStrip != null))
				{
					this.userMenuStrip.Show(this, item.Value.Left, item.Value.Bottom);
				}
				else if (this.SelectComplete != null)
				{
					this.SelectComplete(item.Key);
				}
				return;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			this.dragStart = e.Location;
		}

		/// <summary>
		/// Dragging with the left button from the header moves the window.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if ((e.Button == MouseButtons.Left) && (this.dragStart.Y < this.Padding.Top))
			{
				this.Location = new Point(this.Left + e.X - this.dragStart.X, this.Top + e.Y - this.dragStart.Y);
			}
		}
	}
}
