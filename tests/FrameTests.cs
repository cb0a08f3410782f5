/*
 * Opens main windows and checks the first layout, which view each header item brings to the front
 * of mainPanel, and that the alert header item flips a switch in the saved settings file.
 */
using System.Windows.Forms;
using JYH;
using Xunit;

public class FrameTests : TestBase
{
	[Fact]
	public void WindowIsBuiltAndShown()
	{
		using (MainForm form = Open())
		{
			Assert.True(form.Visible);
			Assert.Equal(3, Get<HxGridView>(form, "quoteGrid").Columns.Count);
			Assert.Same(Get<Panel>(form, "flashPanel"), Get<Panel>(form, "mainPanel").Controls[0]);
		}
	}

	[Fact]
	public void NavigationItemsBringTheirViewsToFront()
	{
		int[] ids = { -617892532, -617897276, -617897417, -617897642, -617897434, -617897259 };
		string[] views = { "commentPanel", "calendarView", "marketPanel", "ownCommentPanel", "tacticsView", "flashPanel" };
		using (MainForm form = Open())
		{
			for (int i = 0; i < ids.Length; i++)
			{
				ClickItem(form, ResourceStrings.it(ids[i]));
				Assert.Same(Get<Control>(form, views[i]), Get<Panel>(form, "mainPanel").Controls[0]);
			}
		}
	}

	[Fact]
	public void AlertItemFlipsTheSavedSwitch()
	{
		using (MainForm form = Open())
		{
			// Saved reads the file on disk, so the flip must be written through, not only held in
			// Config.
			bool before = bool.Parse(Saved(-617893863, -617890383));
			ClickItem(form, ResourceStrings.it(-617893776));
			Assert.Equal(!before, bool.Parse(Saved(-617893863, -617890383)));
		}
	}
}
