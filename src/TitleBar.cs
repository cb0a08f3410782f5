using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JYH
{
	public delegate void SelectChangedEventHandler(Title t);

	/// <summary>
	/// One title of a TitleBar. ClassName is the key its bar's owner looks it up by.
	/// </summary>
	public class Title
	{
		/// <summary>
		/// Shown when the title is right-clicked, where it is set.
		/// </summary>
		public ContextMenuStrip contextMenuStrip;

		public Title(string text, string className, bool selected)
		{
			this.Text = text;
			this.ClassName = className;
			this.Selected = selected;
		}

		public string Text { get; private set; }

		public string ClassName { get; private set; }

		public bool Selected { get; set; }
	}

	/// <summary>
	/// A row of titles, the selected one marked. A left click selects a title and raises
	/// SelectChanged; a right click opens the title's menu.
	/// </summary>
	public class TitleBar : Control
	{
		private readonly List<Title> titles = new List<Title>();

		public event SelectChangedEventHandler SelectChanged;

		public TitleBar()
		{
			this.DoubleBuffered = true;
		}

		public List<Title> Titles
		{
			get
			{
				return this.titles;
			}
		}

		public void AddTitle(Title t)
		{
			this.titles.Add(t);
			this.Invalidate();
		}

		/// <summary>
		/// A title's width: its text's, where the titles fit, else an equal share of the bar.
		/// </summary>
		private int GetTitleWidth(Title t)
		{
			return Math.Min(TextRenderer.MeasureText(t.Text, this.Font).Width + 20, this.Width / this.titles.Count);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int x = 0;
			foreach (Title t in this.titles)
			{
				Rectangle bounds = new Rectangle(x, 0, GetTitleWidth(t), this.Height);
				TextRenderer.DrawText(e.Graphics, t.Text, this.Font, bounds, t.Selected ? Color.FromArgb(67, 152, 212) : this.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				if (t.Selected)
				{
					e.Graphics.FillRectangle(Brushes.SteelBlue, x, this.Height - 3, bounds.Width, 3);
				}
				x += bounds.Width;
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			int x = 0;
			foreach (Title t in this.titles)
			{
				x += GetTitleWidth(t);
				if (e.X >= x)
				{
					continue;
				}
				if (e.Button == MouseButtons.Right)
				{
					if (t.contextMenuStrip != null)
					{
						t.contextMenuStrip.Show(this, e.Location);
					}
					return;
				}
				foreach (Title other in this.titles)
				{
					other.Selected = (other == t);
				}
				this.Invalidate();
				if (this.SelectChanged != null)
				{
					this.SelectChanged(t);
				}
				return;
			}
		}
	}
}
