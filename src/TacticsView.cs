using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace JYH.View
{
	public delegate void ClickMinuteEventHandler(string s, string type, string format);

	/// <summary>
	/// Trading analyses from the stand-in server's tactics.txt, one a line: its kind (0, 1 or 2),
	/// time, title and address tab-separated, shown grouped by kind. The view fetches the list the
	/// first time it is drawn; a click on an analysis raises ClickMinute.
	/// </summary>
	public class TacticsView : ScrollableControl
	{
		private const int RowHeight = 24;
		private static readonly int[] typeIds = { -617896495, -617896511, -617896656 };
		private List<string[]> rows;

		public event ClickMinuteEventHandler ClickMinute;

		public TacticsView()
		{
			this.AutoScroll = true;
			this.DoubleBuffered = true;
			this.BackColor = Color.White;
		}

		/// <summary>
		/// Fills rows with a heading row (the kind alone) for each kind, each followed by that
		/// kind's analyses as { kind, time, title, address }. A list that can't be fetched leaves
		/// rows null, so the next paint tries again.
		/// </summary>
		private void LoadRows()
		{
			List<string[]> items;
			try
			{
				items = RequestInfoBase.DownloadLines("tactics.txt");
			}
			catch (WebException)
			{
				return;
			}
			this.rows = new List<string[]>();
			for (int i = 0; i < typeIds.Length; i++)
			{
				string type = ResourceStrings.it(typeIds[i]);
				this.rows.Add(new string[] { type });
				foreach (string[] item in items)
				{
					if (item[0] == i.ToString())
					{
						this.rows.Add(new string[] { type, item[1], item[2], RequestInfoBase.GetAddress(item[3]) });
					}
				}
			}
			this.AutoScrollMinSize = new Size(0, this.rows.Count * RowHeight + this.Padding.Top);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (this.rows == null)
			{
				LoadRows();
			}
			int y = this.AutoScrollPosition.Y + this.Padding.Top;
			foreach (string[] row in this.rows ?? new List<string[]>())
			{
				if (row.Length == 1)
				{
					e.Graphics.FillRectangle(Brushes.WhiteSmoke, 0, y, this.Width, RowHeight);
					TextRenderer.DrawText(e.Graphics, row[0], this.Font, new Point(6, y + 5), Color.DimGray);
				}
				else
				{
					TextRenderer.DrawText(e.Graphics, row[1], this.Font, new Point(16, y + 5), Color.Gray);
					TextRenderer.DrawText(e.Graphics, row[2], this.Font, new Point(130, y + 5), this.ForeColor);
				}
				y += RowHeight;
			}
			base.OnPaint(e);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			int index = (e.Y - this.AutoScrollPosition.Y - this.Padding.Top) / RowHeight;
			if ((this.rows == null) || (index < 0) || (index >= this.rows.Count) || (this.rows[index].Length == 1))
			{
				return;
			}
			string[] row = this.rows[index];
			if (this.ClickMinute != null)
			{
				this.ClickMinute(row[3], row[0], row[2] + "  " + row[1]);
			}
		}
	}
}
