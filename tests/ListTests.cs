/*
 * Drives the main window's feed lists over feed files the server started by TestBase serves: the
 * combined and single-source flash lists, source menu items that stop and restart fetching, and
 * the events raised for items a refresh finds new. WriteData rewrites a feed file before a refresh
 * so the next fetch sees the added lines.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using JYH;
using JYH.Forms;
using Xunit;

public class ListTests : TestBase
{
	/// <summary>
	/// Time, text and an empty link, tab-separated; the first load only records it, so it never
	/// counts as new.
	/// </summary>
	private const string Oil = "2026-12-13 09:20\tOil slips as stocks build\t";

	[Fact]
	public void CombinedSourceAndOwnCommentListsShowTheFeeds()
	{
		using (MainForm form = Open())
		{
			Control.ControlCollection lists = Get<Panel>(form, "flashContentPanel").Controls;
			Assert.Contains("Gold rises above 2400 in early trade", Texts((HxListView)lists[0]));
			Assert.Contains("Central banks in focus this week", Texts((HxListView)lists[0]));

			// TitleBar maps x 130 to a title by summing title widths; the test needs that title to
			// be the flash list's.
			Click(Get<TitleBar>(form, "flashTitleBar"), 130, 10);
			HxListView flashList = Get<HxListView>(form, "flashList");
			Assert.Same(flashList, lists[0]);
			Assert.Contains("Gold rises above 2400 in early trade", Texts(flashList));
			Assert.DoesNotContain("Central banks in focus this week", Texts(flashList));

			Assert.Equal(new[] { "Our view: buy gold on dips" }, Texts((HxListView)Get<Panel>(form, "ownCommentContentPanel").Controls[0]));
		}
	}

	[Fact]
	public void UncheckedSourceStopsFetching()
	{
		WriteData("feeds/Live_KX.txt", Oil);
		using (MainForm form = Open())
		{
			HxListView flashList = Get<HxListView>(form, "flashList");
			ToolStripItem live = Get<ContextMenuStrip>(form, "flashSourceMenu").Items[3];
			// The same menu item is clicked once to turn the source off and again to turn it back
			// on.
			live.PerformClick();
			WriteData("feeds/Live_KX.txt", Oil, "2026-12-13 09:40\tOil rebounds\t");
			flashList.OnRefresh();
			Assert.DoesNotContain("Oil rebounds", Texts(flashList));
			live.PerformClick();
			flashList.OnRefresh();
			Assert.Contains("Oil rebounds", Texts(flashList));

			List<string> playing = Get<List<string>>(Get<HxListView>(form, "newsList"), "playing");
			string cnforex = ResourceStrings.it(-617890514);
			// Turning the source off must leave neither its bare name nor its name with the second
			// choice in playing; turning it on adds the latter back.
			Get<ContextMenuStrip>(form, "newsSourceMenu").Items[3].PerformClick();
			Assert.DoesNotContain(cnforex, playing);
			Assert.DoesNotContain(cnforex + ResourceStrings.it(-617892913), playing);
			Get<ContextMenuStrip>(form, "newsSourceMenu").Items[3].PerformClick();
			Assert.Contains(cnforex + ResourceStrings.it(-617892913), playing);
		}
	}

	[Fact]
	public void NewItemsRaiseEventsOnceAndNotOnTheFirstLoad()
	{
		WriteData("feeds/Live_KX.txt", Oil);
		using (MainForm form = Open())
		{
			Assert.Equal(string.Empty, Get<string>(Get<SwimForm>(form, "swimForm"), "text"));
			HxListView flashList = Get<HxListView>(form, "flashList");
			List<string> found = new List<string>();
			int batches = 0;
			flashList.NewHxInfo += (info, title, color) => found.Add(title + " " + info.Text);
			flashList.OverNewHxInfo += delegate { batches++; };
			WriteData("feeds/Live_KX.txt", Oil, "2026-12-13 09:50\tOil extends gains\t", "2026-12-13 09:51\tOil at a high\t");
			flashList.OnRefresh();
			// The second refresh finds nothing new, so the two items arrive as two NewHxInfo
			// events in file order but only one OverNewHxInfo batch.
			flashList.OnRefresh();
			string live = ResourceStrings.it(-617890346);
			Assert.Equal(new[] { live + " Oil extends gains", live + " Oil at a high" }, found);
			Assert.Equal(1, batches);
		}
	}
}
