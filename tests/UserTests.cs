/*
 * Checks behavior through the main window and its dialogs: new flash items reaching the strip and
 * alert tip, the strip's visibility surviving a new main window, sign-in through LoginForm and
 * from saved settings, and the preferences dialog's OK and cancel paths. Modal dialogs are driven
 * by OnDialog, whose timer runs the test's action inside the dialog's message loop.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using JYH;
using JYH.Forms;
using JYH.Tools;
using Xunit;

public class UserTests : TestBase
{
	private const string Live = "2026-12-13 09:20\tOil slips as stocks build\t";

	[Fact]
	public void NewItemReachesTheStripAndByTheAlertFlagsTheTipForm()
	{
		WriteData("feeds/Live_KX.txt", Live);
		using (MainForm form = Open())
		{
			HxListView flashList = Get<HxListView>(form, "flashList");
			SwimForm swim = Get<SwimForm>(form, "swimForm");
			TipForm tip = Get<TipForm>(form, "tipForm");
			// A 100 ms alert lets the two Pump calls below, each about 100 ms of sleeping, outlast
			// it so the tip hides.
			Get<ViewOptions>(form, "viewOptions").AlertTime = 100;
			WriteData("feeds/Live_KX.txt", Live, "2026-12-13 09:50\tOil extends gains\t");
			flashList.OnRefresh();
			Assert.Contains("Oil extends gains", Get<string>(swim, "text"));
			Assert.Contains("Oil extends gains", Get<List<KeyValuePair<string, System.Drawing.Color>>>(tip, "lines")[0].Key);
			Assert.True(tip.Visible);
			Pump();
			Pump();
			Assert.False(tip.Visible);

			// With flash alerts off a new item still reaches the strip but not the tip, which
			// stays hidden.
			Get<ViewOptions>(form, "viewOptions").IsFlashAlert = false;
			WriteData("feeds/Live_KX.txt", Live, "2026-12-13 09:50\tOil extends gains\t", "2026-12-13 09:55\tOil falls back\t");
			flashList.OnRefresh();
			Assert.Contains("Oil falls back", Get<string>(swim, "text"));
			Assert.DoesNotContain("Oil falls back", Get<List<KeyValuePair<string, System.Drawing.Color>>>(tip, "lines")[0].Key);
			Assert.False(tip.Visible);
		}
	}

	[Fact]
	public void StripStateIsKeptAcrossANewMainForm()
	{
		// Each pass sets the strip's visibility, where needed, from what the previous pass left,
		// then checks it on a new form and in the current user's registry.
		foreach (bool shown in new[] { true, false })
		{
			using (MainForm form = Open())
			{
				if (Get<SwimForm>(form, "swimForm").Visible != shown)
				{
					Get<ToolStripItem>(form, "swimFormMenuItem").PerformClick();
				}
			}
			using (MainForm form = Open())
			{
				Assert.Equal(shown, Get<SwimForm>(form, "swimForm").Visible);
				// The user's own hive, which a user without administrator rights can write.
				Assert.Equal(shown.ToString(), Registry.CurrentUser.OpenSubKey(ResourceStrings.it(-617891303)).GetValue(ResourceStrings.it(-617891328)));
			}
		}
	}

	[Fact]
	public void DialogSignsInAndSavesTheAutomaticSignIn()
	{
		SetLogin("false", "", "");
		// Saving first puts automatic sign-in off on disk, so the later file checks show what the
		// dialog wrote.
		Config.Save();
		using (LoginForm login = new LoginForm())
		{
			login.Show();
			login.userNameBox.Text = "demo";
			Get<TextBox>(login, "passwordBox").Text = "demo";
			Get<CheckBox>(login, "autoLoginBox").Checked = true;
			((Button)login.AcceptButton).PerformClick();
			// A successful sign-in ends the dialog with Retry; demo and demo must form a line of
			// the users file.
			Assert.Equal(DialogResult.Retry, login.DialogResult);
			Assert.Equal("true", Saved(-617891501, -617891665));
			Assert.Equal("demo", Saved(-617891501, -617891507));
		}
	}

	[Fact]
	public void WrongPasswordOrEmptyNameKeepsTheDialogOpen()
	{
		List<string> messages = new List<string>();
		using (LoginForm login = new LoginForm())
		{
			login.Show();
			// A wrong password and a name of one space each keep the dialog open and must show
			// different messages.
			foreach (string name in new[] { "demo", " " })
			{
				login.userNameBox.Text = name;
				Get<TextBox>(login, "passwordBox").Text = "wrong";
				((Button)login.AcceptButton).PerformClick();
				Assert.Equal(DialogResult.None, login.DialogResult);
				messages.Add(Get<Label>(login, "messageLabel").Text);
			}
		}
		Assert.Equal(2, new HashSet<string>(messages).Count);
	}

	[Fact]
	public void SavedSettingsSignInAndLogoutClearsTheName()
	{
		using (MainForm form = Open())
		{
			Assert.Equal("demo", Get<string>(form, "userName"));
			ClickItem(form, ResourceStrings.it(-617897358));
			Assert.Null(Get<string>(form, "userName"));
		}
		// Changed only in Config; the refused sign-in must open LoginForm, and once OnDialog
		// closes it without a result the new window is disposed.
		SetLogin("true", "demo", "wrong");
		bool asked = false;
		OnDialog<LoginForm>(f => asked = true);
		MainForm refused = new MainForm();
		refused.Show();
		Pump();
		Assert.True(asked);
		Assert.True(refused.IsDisposed);
	}

	[Fact]
	public void PreferencesValueReachesTheIntervalAfterOk()
	{
		using (MainForm form = Open())
		{
			// Index 5 is the combo box of the sixth settings row; its third choice with OK must
			// reach the timer as 5000 and the file.
			OnDialog<PreferencesForm>(f =>
			{
				((ComboBox)Get<List<Control>>(f, "editors")[5]).SelectedItem = ResourceStrings.it(-617891247);
				((Button)f.AcceptButton).PerformClick();
			});
			Get<ToolStripItem>(form, "preferencesMenuItem").PerformClick();
			Assert.Equal(5000, Get<Timer>(Get<HxListView>(form, "flashList"), "timer").Interval);
			Assert.Equal(ResourceStrings.it(-617891247), Saved(-617893824, -617893793));
		}
		// Puts the second choice back in the file, the value the cancel test expects to keep.
		Config.GetNode(ResourceStrings.it(-617893824)).Attributes[ResourceStrings.it(-617893793)].Value = ResourceStrings.it(-617892913);
		Config.Save();
	}

	[Fact]
	public void PreferencesCancelChangesNothing()
	{
		using (MainForm form = Open())
		{
			string saved = Saved(-617893824, -617893793);
			OnDialog<PreferencesForm>(f => ((ComboBox)Get<List<Control>>(f, "editors")[5]).SelectedItem = ResourceStrings.it(-617890683));
			Get<ToolStripItem>(form, "preferencesMenuItem").PerformClick();
			// Cancel must leave the timer and the saved file unchanged.
			Assert.Equal(3000, Get<Timer>(Get<HxListView>(form, "flashList"), "timer").Interval);
			Assert.Equal(saved, Saved(-617893824, -617893793));
		}
	}
}
