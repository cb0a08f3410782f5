using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using JYH.RequestDataTable;

namespace JYH
{
	/// <summary>
	/// One column of an HxGridView: its title, the field it shows and its width.
	/// </summary>
	public class Column
	{
		public Column(string text, string field, int width) : this(text, field, width, 0)
		{
		}

		/// <param name="style">2 colours the value by its sign: red above zero, green below.</param>
		public Column(string text, string field, int width, int style)
		{
			this.Text = text;
			this.Field = field;
			this.Width = width;
			this.Style = style;
		}

		public string Text { get; private set; }

		public string Field { get; private set; }

		public int Width { get; private set; }

		public int Style { get; private set; }
	}

	/// <summary>
	/// A table over the quote table: one row an instrument, one column a field. With Rows set it
	/// shows the rows whose RowHandle field holds those names, in that order; with Rows null, every
	/// row. It draws the cells, then raises Paint.
	/// </summary>
	public class HxGridView : Panel
	{
		private const int RowHeight = 24;
		private readonly List<Column> columns = new List<Column>();
		private readonly Timer timer = new Timer();
		private FX678_HQ data;

		public HxGridView()
		{
			this.DoubleBuffered = true;
			this.BackColor = Color.White;
			this.timer.Tick += delegate { this.OnRefresh(); };
			this.Disposed += delegate { this.timer.Dispose(); };
		}

		public List<Column> Columns
		{
			get
			{
				return this.columns;
			}
		}

		/// <summary>
		/// The field whose value picks a row for a name in Rows.
		/// </summary>
		public string RowHandle { get; set; }

		public List<string> Rows { get; set; }

		/// <summary>
		/// The grid scrolls where its rows and columns don't fit.
		/// </summary>
		public bool ShowScroll { get; set; }

		public void BindRequestData(FX678_HQ data)
		{
			this.data = data;
		}

		/// <summary>
		/// Fetches the quote table and redraws.
		/// </summary>
		public void OnRefresh()
		{
			if (this.data != null)
			{
				this.data.Request();
			}
			this.Invalidate();
		}

		/// <summary>
		/// The period of the grid's own refresh, in milliseconds; 0 means none.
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
		/// The rows to show, in order. A name in Rows with no row in the table is left out.
		/// </summary>
		private List<string[]> GetRows()
		{
			if (this.data == null)
			{
				return new List<string[]>();
			}
			if (this.Rows == null)
			{
				return this.data.Data;
			}
			int handle = this.data.Fields.IndexOf(this.RowHandle);
			List<string[]> rows = new List<string[]>();
			foreach (string name in this.Rows)
			{
				string[] row = this.data.Data.Find(r => (handle >= 0) && (r[handle] == name));
				if (row != null)
				{
					rows.Add(row);
				}
			}
			return rows;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			List<string[]> rows = GetRows();
			int width = 0;
			foreach (Column c in this.columns)
			{
				width += c.Width;
			}
			Size size = new Size(width, rows.Count * RowHeight);
			if (this.ShowScroll && (this.AutoScrollMinSize != size))
			{
				this.AutoScrollMinSize = size;
			}
			int y = this.AutoScrollPosition.Y;
			foreach (string[] row in rows)
			{
				int x = this.AutoScrollPosition.X;
				foreach (Column c in this.columns)
				{
					int index = this.data.Fields.IndexOf(c.Field);
					string value = ((index >= 0) && (index < row.Length)) ? row[index] : string.Empty;
					Color color = this.ForeColor;
					double number;
					if ((c.Style == 2) && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) && (number != 0))
					{
						color = (number > 0) ? Color.Red : Color.Green;
					}
					TextRenderer.DrawText(e.Graphics, value, this.Font, new Rectangle(x + 4, y, c.Width - 4, RowHeight), color, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
					x += c.Width;
				}
				y += RowHeight;
				e.Graphics.DrawLine(Pens.Gainsboro, 0, y - 1, this.Width, y - 1);
			}
			base.OnPaint(e);
		}
	}

	/// <summary>
	/// The column titles of the linked grid, drawn over it.
	/// </summary>
	public class GridViewHead : Control
	{
		private HxGridView gridView;

		public GridViewHead()
		{
			this.DoubleBuffered = true;
		}

		public HxGridView HxGridView
		{
			get
			{
				return this.gridView;
			}
			set
			{
				this.gridView = value;
				this.Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (this.gridView == null)
			{
				return;
			}
			int x = this.gridView.AutoScrollPosition.X;
			foreach (Column c in this.gridView.Columns)
			{
				TextRenderer.DrawText(e.Graphics, c.Text, this.Font, new Rectangle(x, 0, c.Width, this.Height), this.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
				x += c.Width;
			}
		}
	}
}

namespace JYH.RequestDataTable
{
	/// <summary>
	/// The quote table of the stand-in server's quotes.txt: a first line of field names, then one
	/// instrument a line, tab-separated. One instance may serve several grids.
	/// </summary>
	public class FX678_HQ
	{
		public FX678_HQ()
		{
			this.Fields = new List<string>();
			this.Data = new List<string[]>();
		}

		public List<string> Fields { get; private set; }

		public List<string[]> Data { get; private set; }

		/// <summary>
		/// Fetches the table. One that can't be fetched keeps the last.
		/// </summary>
		public void Request()
		{
			List<string[]> lines;
			try
			{
				lines = RequestInfoBase.DownloadLines("quotes.txt");
			}
			catch (System.Net.WebException)
			{
				return;
			}
			this.Fields = new List<string>(lines[0]);
			lines.RemoveAt(0);
			this.Data = lines;
		}
	}
}
