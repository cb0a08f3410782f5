/*
 * Tests that the main form's views show and refresh their data. Each test opens a MainForm, reads
 * named members of its grids and views, drives refreshes or clicks, and checks rows, calendar
 * events, alert lines or opened dialogs. Data files are written or edited before a refresh so the
 * views pick up the new values.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using JYH;
using JYH.Calendar;
using JYH.Forms;
using JYH.View;
using Xunit;

public class ViewTests : TestBase
{
	/// <summary>
	/// The trailing tab leaves the fifth field empty; the alert test appends "210K" to fill it.
	/// </summary>
	private const string Payrolls = "08:30\tUS nonfarm payrolls\t150K\t180K\t";

	[Fact]
	public void QuotePanelShowsItsTwelveRowsInOrder()
	{
		using (MainForm form = Open())
		{
			HxGridView quoteGrid = Get<HxGridView>(form, "quoteGrid");
			Assert.Equal(12, quoteGrid.Rows.Count);
			Assert.Equal(quoteGrid.Rows, ((List<string[]>)Call(quoteGrid, "GetRows")).ConvertAll(r => r[0]));
			// The market grid returns 14 rows, two more than the quote grid's 12.
			Assert.Equal(14, ((List<string[]>)Call(Get<HxGridView>(form, "marketGrid"), "GetRows")).Count);
		}
	}

	[Fact]
	public void QuoteRefreshCarriesAChangedValue()
	{
		string path = Path.Combine(DataFolder, "quotes.txt");
		string[] lines = File.ReadAllLines(path);
		using (MainForm form = Open())
		{
			HxGridView quoteGrid = Get<HxGridView>(form, "quoteGrid");
			// OnRefresh is called directly below instead of waiting out this 5000 ms timer.
			Assert.Equal(5000, Get<Timer>(quoteGrid, "timer").Interval);
			string[] fields = lines[1].Split('\t');
			// Adds 1 to the second field of the file's second line, so 150 would become 151.
			fields[1] = (double.Parse(fields[1]) + 1).ToString();
			lines[1] = string.Join("\t", fields);
			File.WriteAllLines(path, lines);
			quoteGrid.OnRefresh();
			Assert.Equal(fields[1], ((List<string[]>)Call(quoteGrid, "GetRows"))[0][1]);
			// The changed value reaches the market grid too, though only the quote grid was
			// refreshed.
			Assert.Equal(fields[1], ((List<string[]>)Call(Get<HxGridView>(form, "marketGrid"), "GetRows"))[0][1]);
		}
	}

	[Fact]
	public void CalendarViewShowsTheEvents()
	{
		WriteData("calendar.txt", Payrolls, "10:00\tEuro area CPI\t2.1%\t2.0%\t2.2%");
		using (MainForm form = Open())
		{
			List<string[]> events = Get<List<string[]>>(Get<CalendarView>(form, "calendarView"), "events");
			Assert.Equal(new[] { "US nonfarm payrolls", "Euro area CPI" }, events.ConvertAll(e => e[1]));
			Assert.Equal("2.2%", events[1][4]);
		}
	}

	[Fact]
	public void PublishedValueRaisesTheCalendarAlertOnce()
	{
		WriteData("calendar.txt", Payrolls);
		using (MainForm form = Open())
		{
			CalendarPopupForm popup = Get<CalendarPopupForm>(form, "calendarPopup");
			List<KeyValuePair<string, Color>> lines = Get<List<KeyValuePair<string, Color>>>(popup, "lines");
			Assert.Empty(lines);
			WriteData("calendar.txt", Payrolls + "210K");
			// Refreshing twice after the value is published must still yield a single popup line.
			Get<CalendarView>(form, "calendarView").OnRefresh();
			Get<CalendarView>(form, "calendarView").OnRefresh();
			// Tab separators show as two spaces in the popup line.
			Assert.Equal(new[] { "08:30  US nonfarm payrolls  150K  180K  210K" }, lines.ConvertAll(l => l.Key));
			Assert.True(popup.Visible);
		}
	}

	[Fact]
	public void TacticsClickOpensTheDialogOfEachKindWithTheFetchedText()
	{
		using (MainForm form = Open())
		{
			TacticsView view = Get<TacticsView>(form, "tacticsView");
			Paint(view);
			List<string> opened = new List<string>();
			// Rows are 24 px tall; the extra 5 px lands inside the row, offset by scroll position
			// and top padding.
			foreach (int row in new[] { 1, 3, 4, 6 })
			{
				// Records the dialog's type name and the first line of its first control's text.
				OnDialog<AnalysisForm>(f => opened.Add(f.GetType().Name + " " + f.Controls[0].Text.Split('\r')[0]));
				Click(view, 50, view.AutoScrollPosition.Y + view.Padding.Top + 24 * row + 5);
			}
			Assert.Equal(new[] { "InvestingForm EUR/USD holds above 1.08; a break of 1.0850 targets 1.0920.", "FxStreetOneForm Gold: support 2380, resistance 2420.", "FxStreetForm EUR/USD: range 1.08-1.09.", "DailyFxForm USD/JPY: the trend stays up above 150." }, opened);
		}
		// An address with no analysis must show the fallback message instead.
		using (AnalysisForm missing = new InvestingForm(RequestInfoBase.GetAddress("tactics/none.txt"), "none"))
		{
			Assert.Equal("This analysis can't be fetched now.", missing.Controls[0].Text);
		}
	}
}
