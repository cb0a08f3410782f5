/*
 * Builds and drives a borderless main window with a quote grid on the right and, in mainPanel, a
 * stack of overlapping views: flash and news lists, comment lists, a calendar, a market grid, rank
 * grids and a tactics view. OnSelectComplete brings one of these views to the front at a time. The
 * constructor only lays out controls and reads settings from a per-user registry key and from
 * Config. OnShown binds the views to their request sources, applies the refresh intervals and then
 * logs in. New flash and news items always go to swimForm; flash, news and calendar items then
 * reach tipForm or calendarPopup only when viewOptions allows. After the preferences dialog
 * closes, LoadViewOptions and ApplyRefreshIntervals run again so changed settings reach the
 * running views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using JYH;
using JYH.RequestDataTable;
using JYH.Tools;
using JYH.View;
using JYH.Calendar;
using JYH.Forms;

/// <summary>
/// configMenuStrip, userMenuStrip, userName and the SelectComplete event used below are not
/// declared in this class, which is not partial, so they come from MainFormBase.
/// </summary>
public sealed class MainForm : MainFormBase
{
	/// <summary>
	/// Created in CreatePopupForms during OnShown, before InitFlashViews attaches the handlers that
	/// call into it, so those handlers rely on that order.
	/// </summary>
	private TipForm tipForm;
	/// <summary>
	/// Receives calendar items and alerts; it is created together with tipForm, before OnShown
	/// attaches calendarView's events.
	/// </summary>
	private CalendarPopupForm calendarPopup;
	/// <summary>
	/// Created in the constructor so that its saved visibility can be restored there;
	/// OnSwimFormVisibleChanged writes that visibility back to settingsKey.
	/// </summary>
	private SwimForm swimForm;
	/// <summary>
	/// Holds the alert switches, the sound and AlertTime filled in by LoadViewOptions. Every alert
	/// handler reads it at the moment an item arrives, so new settings apply without rebinding any
	/// view.
	/// </summary>
	private ViewOptions viewOptions;
	/// <summary>
	/// Per-user registry key opened in the constructor. It holds the swim form visibility flag and,
	/// once OnShown has run, the window handle as text.
	/// </summary>
	private RegistryKey settingsKey;
	/// <summary>
	/// Maps a title's ClassName to the list shown for it in flashContentPanel. OnFlashTitleChanged
	/// looks up the selected title here, so each key must equal the second argument passed to that
	/// Title.
	/// </summary>
	private SortedDictionary<string, HxListView> flashViews;
	private HxListView flashList;
	private HxListView newsList;
	/// <summary>
	/// Keyed by title ClassName like flashViews, but it also holds the list added by
	/// InitOwnCommentView, and that is how ApplyCommentRefreshInterval reaches that list.
	/// </summary>
	private SortedDictionary<string, HxListView> commentViews;
	private IContainer components;
	private Panel quotePanel;
	private Panel flashPanel;
	private TitleBar flashTitleBar;
	private Panel flashContentPanel;
	private NotifyIcon trayIcon;
	private Label quoteLabel;
	private HxGridView quoteGrid;
	private Panel mainPanel;
	private Panel commentPanel;
	private Panel commentContentPanel;
	private TitleBar commentTitleBar;
	private Panel rankPanel;
	private Panel rankContentPanel;
	private TitleBar rankTitleBar;
	private Panel marketPanel;
	private GridViewHead marketGridHead;
	private HxGridView marketGrid;
	private GridViewHead rankGridHead;
	private HxGridView rankGrid;
	private CalendarView calendarView;
	private TacticsView tacticsView;
	private ContextMenuStrip trayMenu;
	private ToolStripMenuItem quotePanelMenuItem;
	private ToolStripMenuItem swimFormMenuItem;
	private ToolStripMenuItem preferencesMenuItem;
	private ToolStripMenuItem infoMenuItem;
	private ImageList imageList;
	private ToolStripMenuItem exitMenuItem;
	private ToolStripSeparator trayMenuSeparator;
	private ToolStripMenuItem homePageMenuItem;
	private HxGridView secondRankGrid;
	private ContextMenuStrip flashSourceMenu;
	private ContextMenuStrip newsSourceMenu;
	private ContextMenuStrip userMenu;
	private ToolStripMenuItem accountMenuItem;
	private ToolStripMenuItem logoutMenuItem;
	private WebBrowser hiddenBrowser;
	private WebBrowser quoteBrowser;
	private Panel flashHeaderPanel;
	private WebBrowser flashHeaderBrowser;
	private Panel commentHeaderPanel;
	private WebBrowser commentHeaderBrowser;
	private Panel rankHeaderPanel;
	private Panel ownCommentPanel;
	private Panel ownCommentContentPanel;
	private Panel ownCommentHeaderPanel;
	private TitleBar ownCommentTitleBar;
	private WebBrowser ownCommentHeaderBrowser;
	

	/// <summary>
	/// Only layout and settings are handled here; no view is bound to a request source until
	/// OnShown.
	/// </summary>
	public MainForm()
	{
		InitializeComponent();
		// Hands the designer-built tray menu and user menu to the fields inherited from
		// MainFormBase.
		this.configMenuStrip = this.trayMenu;
		this.userMenuStrip = this.userMenu;
		
		// CreateSubKey opens the key, or creates it if missing, under the current user's hive,
		// which a user without administrator rights can write.
		this.settingsKey = Registry.CurrentUser.CreateSubKey(ResourceStrings.it(-617891303));
		
		// Must exist before LoadViewOptions below writes into it.
		this.viewOptions = new ViewOptions();
		// Both handlers are attached before the saved visibility is restored at the end of the
		// constructor, so restoring Visible also updates the tray menu text.
		this.swimForm = new SwimForm();
		this.swimForm.VisibleChanged += new EventHandler(OnSwimFormVisibleChanged);
		this.swimForm.ClickMore += new EventHandler(OnSwimFormClickMore);

		// The form has no border, so this outer size equals the 1000 by 600 client size and
		// minimum size set in InitializeComponent.
		this.Size = new Size(1000,600);
		
		// The designer gives each mainPanel child a small fixed box. Filling them all makes the
		// views overlap completely, so only z-order decides which one shows, and the BringToFront
		// calls elsewhere switch between them.
		foreach (Control c in this.mainPanel.Controls)
		{
			c.Dock = DockStyle.Fill;
		}

		LoadViewOptions();
		
		// The value is the text of a bool written by OnSwimFormVisibleChanged, so bool.Parse
		// accepts it; when the value is missing, swimForm stays hidden.
		object value = this.settingsKey.GetValue(ResourceStrings.it(-617891328));
		if ((value != null) && bool.Parse(value.ToString()))
		{
			this.swimForm.Visible = true;
			// 26 is the height used whenever the strip is shown; OnSwimFormMenuClick sets the same
			// value.
			this.swimForm.Height = 26;
		}
	}
	
	/// <summary>
	/// Brings the main window back in the same way as a left click on the tray icon. Visible covers
	/// a hidden window and the WindowState check covers a minimized one.
	/// </summary>
	private void OnSwimFormClickMore(object sender,EventArgs e)
	{
		this.Visible = true;

		if (this.WindowState == FormWindowState.Minimized)
		{
			this.WindowState = FormWindowState.Normal;
		}
		this.Activate();
	}
	
	/// <summary>
	/// Keeps the tray item text in step with the strip and saves the state that the constructor
	/// reads at the next start. OnSwimFormMenuClick compares against the text chosen here to decide
	/// whether to show or hide.
	/// </summary>
	private void OnSwimFormVisibleChanged(object sender,EventArgs e)
	{
		this.swimFormMenuItem.Text = this.swimForm.Visible ? ResourceStrings.it(-617891232) : ResourceStrings.it(-617891213);
		this.settingsKey.SetValue(ResourceStrings.it(-617891328),this.swimForm.Visible);
	}
	
	/// <summary>
	/// Shows each popup once and pumps messages with DoEvents before hiding it, so both forms have
	/// their windows created before any alert handler calls into them.
	/// </summary>
	private void CreatePopupForms()
	{
		this.tipForm = new TipForm(this);
		this.tipForm.Show();
		
		Application.DoEvents();
		
		this.tipForm.Visible = false;
		
		this.calendarPopup = new CalendarPopupForm();
		this.calendarPopup.Show();
		Application.DoEvents();
		
		this.calendarPopup.Visible = false;
	}
	
	/// <summary>
	/// Pushes all four configured intervals to their views. It dereferences flashList, newsList,
	/// commentViews and calendarView, so it must run after the init calls in OnShown; it runs again
	/// after the preferences dialog closes.
	/// </summary>
	private void ApplyRefreshIntervals()
	{
		ApplyFlashRefreshInterval();
		ApplyNewsRefreshInterval();
		
		ApplyCommentRefreshInterval();
		ApplyCalendarInterval();
	}
	
	/// <summary>
	/// The chosen alert option becomes an integer in viewOptions.AlertTime, which is then passed to
	/// every alert call. The "off" key gives 0. A value matching no key keeps 60.
	/// </summary>
	private void LoadAlertInterval()
	{
		// When the attribute is missing it falls back to the same off key that the first test
		// checks, so a missing setting gives 0, not 60.
		string s = Config.GetAttributeValue(Config.GetNode(ResourceStrings.it(-617893863)),ResourceStrings.it(-617893793),ResourceStrings.it(-617893816));
		int interval = 60;
		if (s == ResourceStrings.it(-617893816))
		{
			interval = 0;
		}
		else if (s == ResourceStrings.it(-617892913))
		{
			interval = 20000;
		}
		else if (s == ResourceStrings.it(-617891247))
		{
			interval = 30000;
		}
		else if (s == ResourceStrings.it(-617891255))
		{
			interval = 40000;
		}
		else if (s == ResourceStrings.it(-617891263))
		{
			interval = 50000;
		}
		else if (s == ResourceStrings.it(-617890375))
		{
			interval = 60000;
		}
		this.viewOptions.AlertTime = interval;
	}
	
	private void LoadViewOptions()
	{
		XmlNode alertNode = Config.GetNode(ResourceStrings.it(-617893863));
		// bool.Parse throws on any text other than true or false, so a malformed value here fails
		// the constructor; the default argument is used only when the attribute is absent.
		this.viewOptions.IsActive = bool.Parse(Config.GetAttributeValue(alertNode,ResourceStrings.it(-617893874),ResourceStrings.it(-617893883)));
		// The sound setting is stored as text, and GetAlertSound later supplies it to every
		// PlayAlert call.
		this.viewOptions.SetAlertSound(Config.GetAttributeValue(alertNode, ResourceStrings.it(-617893776), ResourceStrings.it(-617893780)));
		// Reads the same alert node again by name and writes AlertTime.
		LoadAlertInterval();
		// OnSelectComplete also toggles IsVisible and writes the flipped value back to this same
		// attribute.
		this.viewOptions.IsVisible = bool.Parse(Config.GetAttributeValue(alertNode,ResourceStrings.it(-617890383),ResourceStrings.it(-617893883)));
		
		XmlNode flashNode = Config.GetNode(ResourceStrings.it(-617893824));
		// The flash node's flag becomes IsFlashAlert, and the flash alert handlers check it. The news
		// node's flag becomes IsNewsAlert, and the news handlers check that.
		this.viewOptions.IsFlashAlert = bool.Parse(Config.GetAttributeValue(flashNode,ResourceStrings.it(-617893874),ResourceStrings.it(-617893883)));
		
		XmlNode newsNode = Config.GetNode(ResourceStrings.it(-617892947));
		this.viewOptions.IsNewsAlert = bool.Parse(Config.GetAttributeValue(newsNode,ResourceStrings.it(-617893874),ResourceStrings.it(-617893883)));			
	}
	
	/// <summary>
	/// Builds the three lists behind the flash title bar: a combined list, a flash list and a news
	/// list. The combined list is bound to the same request objects as the other two, under
	/// suffixed names, so one source feeds two lists. Only flashList and newsList have alert
	/// handlers attached; the combined list raises nothing that is handled here.
	/// </summary>
	private void InitFlashViews()
	{
		this.flashViews = new SortedDictionary<string, HxListView>();
		
		// Each Title's second argument is its ClassName, the key used in flashViews, so the three
		// keys here must match the ones passed to flashViews.Add below.
		this.flashTitleBar.AddTitle(new Title(ResourceStrings.it(-617890400),ResourceStrings.it(-617890413),true));

		Title flashTitle = new Title(ResourceStrings.it(-617893255),ResourceStrings.it(-617890423),false);
		// A source menu is attached only to the flash and news titles, not to the combined one.
		flashTitle.contextMenuStrip = this.flashSourceMenu;
		this.flashTitleBar.AddTitle(flashTitle);

		Title newsTitle = new Title(ResourceStrings.it(-617893287),ResourceStrings.it(-617890426),false);
		newsTitle.contextMenuStrip = this.newsSourceMenu;
		this.flashTitleBar.AddTitle(newsTitle);
		
		// Added to the panel first, so among the three lists it sits on top in z-order and shows
		// until a title change brings another forward.
		HxListView allList = new HxListView();
		allList.Dock = DockStyle.Fill;
		this.flashContentPanel.Controls.Add(allList);
		this.flashViews.Add(ResourceStrings.it(-617890413),allList);
		
		this.flashList = new HxListView();
		this.flashList.IsMoreItem = true;
		this.flashList.Dock = DockStyle.Fill;
		this.flashContentPanel.Controls.Add(this.flashList);
		this.flashViews.Add(ResourceStrings.it(-617890423),this.flashList);
		// Only flashList raises the events that reach swimForm and tipForm; the same items shown
		// through allList trigger nothing here.
		this.flashList.NewHxInfo += new NewHxInfoEventHandler(OnFlashNewInfo);
		this.flashList.OverNewHxInfo += new EventHandler(OnFlashOverNewInfo);

		this.newsList = new HxListView();
		this.newsList.IsMoreItem = true;	
		this.newsList.Dock = DockStyle.Fill;
		this.flashContentPanel.Controls.Add(this.newsList);
		this.flashViews.Add(ResourceStrings.it(-617890426),this.newsList);
		this.newsList.NewHxInfo += new NewHxInfoEventHandler(OnNewsNewInfo);
		this.newsList.OverNewHxInfo += new EventHandler(OnNewsOverNewInfo);
		
		// Each menu text is also the request name passed to BindHx, PlayRequest and StopRequest,
		// so changing an item's text changes the name that OnFlashSourceClick starts or stops.
		this.flashSourceMenu.Items.Add(new ToolStripMenuItem(ResourceStrings.it(-617890305),null,OnFlashSourceClick));
		this.flashSourceMenu.Items.Add(new ToolStripMenuItem(ResourceStrings.it(-617890325),null,OnFlashSourceClick));
		this.flashSourceMenu.Items.Add(new ToolStripMenuItem(ResourceStrings.it(-617890332),null,OnFlashSourceClick));
		this.flashSourceMenu.Items.Add(new ToolStripMenuItem(ResourceStrings.it(-617890346),null,OnFlashSourceClick));
		RequestInfoBase request;
		// Each menu text selects one request object, which is bound twice: to flashList under the
		// plain text and to allList under the text plus a suffix, so each list has its own name
		// for the same source.
		foreach (ToolStripMenuItem i in this.flashSourceMenu.Items)
		{
			request = null;
			if (i.Text == ResourceStrings.it(-617890325))
			{
				request = new FX678_KX();
			}
			else if (i.Text == ResourceStrings.it(-617890305))
			{
				request = new FX168_KX();
			}
			else if (i.Text == ResourceStrings.it(-617890332))
			{
				request = new DailyFx();
			}
			else if (i.Text == ResourceStrings.it(-617890346))
			{
				request = new JYH.RequestInfo.Live_KX();
			}
			
			// Every source starts checked, so at startup the test below always passes and every
			// source is played; OnFlashSourceClick later toggles this check mark.
			i.Checked = true;
			this.flashList.BindHx(request,i.Text);
			allList.BindHx(request,i.Text + ResourceStrings.it(-617890361));
			
			if (i.Checked)
			{
				this.flashList.PlayRequest(i.Text);
			}
		}
		// A single refresh runs once all sources have started; the combined list is refreshed only
		// when its title is selected, in OnFlashTitleChanged.
		this.flashList.OnRefresh();

		// Two of these texts repeat the flash menu's texts. In allList they remain distinct
		// because news bindings use a different suffix from flash bindings.
		this.newsSourceMenu.Items.Add(new ToolStripMenuItem(ResourceStrings.it(-617890305),null,OnNewsSourceClick));
		this.newsSourceMenu.Items.Add(new ToolStripMenuItem(ResourceStrings.it(-617890325),null,OnNewsSourceClick));
		this.newsSourceMenu.Items.Add(new ToolStripMenuItem(ResourceStrings.it(-617890499),null,OnNewsSourceClick));
		this.newsSourceMenu.Items.Add(new ToolStripMenuItem(ResourceStrings.it(-617890514),null,OnNewsSourceClick));
		this.newsSourceMenu.Items.Add(new ToolStripMenuItem(ResourceStrings.it(-617890535),null,OnNewsSourceClick));
		foreach (ToolStripMenuItem i in this.newsSourceMenu.Items)
		{
			request = null;
			if (i.Text == ResourceStrings.it(-617890325))
			{
				request = new FX678_XW();
			}
			else if (i.Text == ResourceStrings.it(-617890305))
			{
				request = new JYH.RequestInfo.FX168_JGPL(ResourceStrings.it(-617890552));
			}
			else if (i.Text == ResourceStrings.it(-617890499))
			{
				request = new Kitco();
			}
			else if (i.Text == ResourceStrings.it(-617890514))
			{
				// This source has two requests. The first is bound under the text plus a suffix
				// and played here; then the second replaces request and goes through the common
				// path below under the plain text. OnNewsSourceClick toggles both names together
				// for this item.
				request = new JYH.RequestInfo.Cnforex(ResourceStrings.it(-617890462));
				this.newsList.BindHx(request,i.Text + ResourceStrings.it(-617892913));
				allList.BindHx(request,i.Text + ResourceStrings.it(-617890495));
				this.newsList.PlayRequest(i.Text + ResourceStrings.it(-617892913));

				request = new JYH.RequestInfo.Cnforex(ResourceStrings.it(-617890628));
			}
			else if (i.Text == ResourceStrings.it(-617890535))
			{
				request = new Reuters();
			}
			
			i.Checked = true;
			this.newsList.BindHx(request,i.Text);
			
			allList.BindHx(request,i.Text + ResourceStrings.it(-617890665));

			if (i.Checked)
			{
				this.newsList.PlayRequest(i.Text);
			}
		}
		this.newsList.OnRefresh();
		
		this.flashTitleBar.SelectChanged += new SelectChangedEventHandler(OnFlashTitleChanged);
	}
	
	/// <summary>
	/// Flips the clicked item's check mark and starts or stops the request of the same name in
	/// flashList only; the combined list's binding of that source is left as it is.
	/// </summary>
	private void OnFlashSourceClick(object sender,EventArgs e)
	{
		ToolStripMenuItem tsi = (ToolStripMenuItem)sender;
		tsi.Checked = !tsi.Checked;
		if (tsi.Checked)
		{
			this.flashList.PlayRequest(tsi.Text);
		}
		else
		{
			this.flashList.StopRequest(tsi.Text);
		}
	}
	
	/// <summary>
	/// Works like OnFlashSourceClick but on newsList. The item that has two requests also starts or
	/// stops its suffixed name, matching how InitFlashViews bound it.
	/// </summary>
	private void OnNewsSourceClick(object sender,EventArgs e)
	{
		ToolStripMenuItem tsi = (ToolStripMenuItem)sender;
		tsi.Checked = !tsi.Checked;
		if (tsi.Checked)
		{
			this.newsList.PlayRequest(tsi.Text);

			if (tsi.Text == ResourceStrings.it(-617890514))
			{
				this.newsList.PlayRequest(tsi.Text + ResourceStrings.it(-617892913));
			}
		}
		else
		{
			this.newsList.StopRequest(tsi.Text);
			if (tsi.Text == ResourceStrings.it(-617890514))
			{
				this.newsList.StopRequest(tsi.Text + ResourceStrings.it(-617892913));
			}
		}
	}
	
	/// <summary>
	/// The five step keys shared with the alert setting give 3000, 5000, 7000, 10000 and 15000, two
	/// more keys give 20000 and 30000, the off key gives 0 and any other value keeps 60. A missing
	/// attribute defaults to the off key and so gives 0.
	/// </summary>
	private void ApplyFlashRefreshInterval()
	{
		string s = Config.GetAttributeValue(Config.GetNode(ResourceStrings.it(-617893824)),ResourceStrings.it(-617893793),ResourceStrings.it(-617893816));
		int interval = 60;
		if (s == ResourceStrings.it(-617893816))
		{
			interval = 0;
		}
		else if (s == ResourceStrings.it(-617892913))
		{
			interval = 3000;
		}
		else if (s == ResourceStrings.it(-617891247))
		{
			interval = 5000;
		}
		else if (s == ResourceStrings.it(-617891255))
		{
			interval = 7000;
		}
		else if (s == ResourceStrings.it(-617891263))
		{
			interval = 10000;
		}
		else if (s == ResourceStrings.it(-617890375))
		{
			interval = 15000;
		}
		else if (s == ResourceStrings.it(-617890675))
		{
			interval = 20000;
		}
		else if (s == ResourceStrings.it(-617890683))
		{
			interval = 30000;
		}
		this.flashList.SetRefreshInterval(interval);
	}
	
	/// <summary>
	/// News uses only the first four step keys. Example: with the second key stored, s matches the
	/// second test and newsList receives 180000. The fifth key, which the flash and alert settings
	/// accept, falls through here and keeps 60.
	/// </summary>
	private void ApplyNewsRefreshInterval()
	{
		string s = Config.GetAttributeValue(Config.GetNode(ResourceStrings.it(-617892947)),ResourceStrings.it(-617893793),ResourceStrings.it(-617893816));
		int interval = 60;
		if (s == ResourceStrings.it(-617893816))
		{
			interval = 0;
		}
		else if (s == ResourceStrings.it(-617892913))
		{
			interval = 60000;
		}
		else if (s == ResourceStrings.it(-617891247))
		{
			interval = 180000;
		}
		else if (s == ResourceStrings.it(-617891255))
		{
			interval = 300000;
		}
		else if (s == ResourceStrings.it(-617891263))
		{
			interval = 600000;
		}
		this.newsList.SetRefreshInterval(interval);
	}
	
	/// <summary>
	/// Flash alerts need both the global switch (IsActive) and the flash flag (IsFlashAlert).
	/// </summary>
	private void OnFlashOverNewInfo(object sender,EventArgs e)
	{
		if (!(this.viewOptions.IsActive && this.viewOptions.IsFlashAlert))
		{
			return;
		}
		this.tipForm.PlayAlert(this.viewOptions.AlertTime,this.viewOptions.GetAlertSound());
	}
	
	/// <summary>
	/// Every new flash item reaches swimForm whatever the alert settings; only tipForm is gated by
	/// IsActive and IsFlashAlert.
	/// </summary>
	private void OnFlashNewInfo(HxInfo info,string title,Color color)
	{
		this.swimForm.SetHxInfo(info,title,color);
		
		if (!(this.viewOptions.IsActive && this.viewOptions.IsFlashAlert))
		{
			return;
		}
		this.tipForm.AddItem(info, title, color);
	}
	
	/// <summary>
	/// Gated like the flash alert but on IsNewsAlert, so flash and news alerts can be switched
	/// separately, while IsActive turns both off.
	/// </summary>
	private void OnNewsOverNewInfo(object sender,EventArgs e)
	{
		if (!(this.viewOptions.IsActive && this.viewOptions.IsNewsAlert))
		{
			return;
		}
		this.tipForm.PlayAlert(this.viewOptions.AlertTime,this.viewOptions.GetAlertSound());
	}
	
	private void OnNewsNewInfo(HxInfo info,string title,Color color)
	{
		this.swimForm.SetHxInfo(info,title,color);
		
		if (!(this.viewOptions.IsActive && this.viewOptions.IsNewsAlert))
		{
			return;
		}
		this.tipForm.AddItem(info, title, color);
	}

	/// <summary>
	/// A title with no registered list is ignored. The list is refreshed before BringToFront, so it
	/// is up to date when it becomes the visible one.
	/// </summary>
	private void OnFlashTitleChanged(Title t)
	{
		if (!this.flashViews.ContainsKey(t.ClassName))
		{
			return;
		}
		
		HxListView hxlv = this.flashViews[t.ClassName];
		hxlv.OnRefresh();
		
		hxlv.BringToFront();
	}
	
	/// <summary>
	/// Builds one list per source title plus a combined list. The combined title matches no branch,
	/// so the loop skips it with continue; its list is created before the loop. Each branch binds
	/// one or more requests to the source's list under short names shared across sources, and to
	/// allList under distinct names. Only the per-source lists are played and refreshed here.
	/// </summary>
	private void InitCommentViews()
	{
		this.commentTitleBar.AddTitle(new Title(ResourceStrings.it(-617890563),ResourceStrings.it(-617890413),true));
		this.commentTitleBar.AddTitle(new Title(ResourceStrings.it(-617890305),ResourceStrings.it(-617890305),false));
		this.commentTitleBar.AddTitle(new Title(ResourceStrings.it(-617890325),ResourceStrings.it(-617890580),false));
		this.commentTitleBar.AddTitle(new Title(ResourceStrings.it(-617890499),ResourceStrings.it(-617890600),false));
		this.commentTitleBar.AddTitle(new Title(ResourceStrings.it(-617890604),ResourceStrings.it(-617890621),false));
		this.commentTitleBar.AddTitle(new Title(ResourceStrings.it(-617890753),ResourceStrings.it(-617890774),false));
		
		this.commentViews = new SortedDictionary<string, HxListView>();
		
		HxListView allList = new HxListView();
		allList.Dock = DockStyle.Fill;
		this.commentContentPanel.Controls.Add(allList);			
		this.commentViews.Add(ResourceStrings.it(-617890413),allList);
		
		RequestInfoBase request;
		HxListView hxlv;
		foreach (Title t in this.commentTitleBar.Titles)
		{
			hxlv = new HxListView();
			hxlv.IsMoreItem = true;

			if (t.ClassName == ResourceStrings.it(-617890305))
			{
				request = new JYH.RequestInfo.FX168_JGPL(ResourceStrings.it(-617890783));
				hxlv.BindHx(request, ResourceStrings.it(-617890695));
				allList.BindHx(request, ResourceStrings.it(-617890698));

				request = new JYH.RequestInfo.FX168_JGPL(ResourceStrings.it(-617890719));
				hxlv.BindHx(request, ResourceStrings.it(-617889857));
				allList.BindHx(request, ResourceStrings.it(-617889868));
			}
			else if (t.ClassName == ResourceStrings.it(-617890580))
			{
				request = new JYH.RequestInfo.FX678_JGPL(ResourceStrings.it(-617889881));
				hxlv.BindHx(request, ResourceStrings.it(-617890695));
				allList.BindHx(request, ResourceStrings.it(-617889803));

				request = new JYH.RequestInfo.FX678_JGPL(ResourceStrings.it(-617889820));
				hxlv.BindHx(request, ResourceStrings.it(-617889857));
				allList.BindHx(request, ResourceStrings.it(-617890008));
			}
			else if (t.ClassName == ResourceStrings.it(-617890621))
			{
				request = new JYH.RequestInfo.HeXun_JGPL(ResourceStrings.it(-617890021));
				hxlv.BindHx(request, ResourceStrings.it(-617890695));
				allList.BindHx(request, ResourceStrings.it(-617889936));

				request = new JYH.RequestInfo.HeXun_JGPL(ResourceStrings.it(-617889949));
				hxlv.BindHx(request, ResourceStrings.it(-617889977));
				allList.BindHx(request, ResourceStrings.it(-617890116));

				request = new JYH.RequestInfo.HeXun_HJPL(ResourceStrings.it(-617890129));
				hxlv.BindHx(request, ResourceStrings.it(-617890058));
				allList.BindHx(request, ResourceStrings.it(-617890067));

				request = new JYH.RequestInfo.HeXun_HJPL(ResourceStrings.it(-617890094));
				hxlv.BindHx(request, ResourceStrings.it(-617889857));
				allList.BindHx(request, ResourceStrings.it(-617890249));

				request = new JYH.RequestInfo.HeXun_HJPL(ResourceStrings.it(-617890266));
				hxlv.BindHx(request, ResourceStrings.it(-617890181));
				allList.BindHx(request, ResourceStrings.it(-617890192));
			}
			else if (t.ClassName == ResourceStrings.it(-617890774))
			{
				request = new JYH.RequestInfo.Sina_JGPL(ResourceStrings.it(-617890205));
				hxlv.BindHx(request, ResourceStrings.it(-617890695));
				allList.BindHx(request, ResourceStrings.it(-617897567));

				request = new JYH.RequestInfo.Sina_JGPL(ResourceStrings.it(-617897581));
				hxlv.BindHx(request, ResourceStrings.it(-617897514));
				allList.BindHx(request, ResourceStrings.it(-617897521));

				request = new JYH.RequestInfo.Sina_JGPL(ResourceStrings.it(-617897671));
				hxlv.BindHx(request, ResourceStrings.it(-617897604));
				allList.BindHx(request, ResourceStrings.it(-617897611));
			}
			else if (t.ClassName == ResourceStrings.it(-617890600))
			{
				request = new JYH.RequestInfo.Kitco_PL();
				hxlv.BindHx(request, ResourceStrings.it(-617889857));
				allList.BindHx(request, ResourceStrings.it(-617897625));
			}
			else
			{
				continue;
			}
			hxlv.PlayRequest();
			hxlv.OnRefresh();
			// Add throws on a duplicate key, so every source title needs its own ClassName, and
			// the key InitOwnCommentView adds later must differ from all of them.
			this.commentViews.Add(t.ClassName, hxlv);

			hxlv.Dock = DockStyle.Fill;
			// Added after allList, so these lists sit below it in z-order and the combined list
			// shows first.
			this.commentContentPanel.Controls.Add(hxlv);
		}
		
		this.commentTitleBar.SelectChanged += new SelectChangedEventHandler(OnCommentTitleChanged);
	}
	
	/// <summary>
	/// Four step keys give 300000, 600000, 900000 and 1200000, the off key gives 0 and any other
	/// value keeps 60. The value goes to every list in commentViews except the combined one,
	/// including the own-comment list, so this must run after both comment init methods.
	/// </summary>
	private void ApplyCommentRefreshInterval()
	{
		string s = Config.GetAttributeValue(Config.GetNode(ResourceStrings.it(-617892969)),ResourceStrings.it(-617893793),ResourceStrings.it(-617893816));
		int interval = 60;
		if (s == ResourceStrings.it(-617893816))
		{
			interval = 0;
		}
		else if (s == ResourceStrings.it(-617892913))
		{
			interval = 300000;
		}
		else if (s == ResourceStrings.it(-617891247))
		{
			interval = 600000;
		}
		else if (s == ResourceStrings.it(-617891255))
		{
			interval = 900000;
		}
		else if (s == ResourceStrings.it(-617891263))
		{
			interval = 1200000;
		}
		
		// The combined list is skipped by its key, so this method never sets its interval.
		foreach (KeyValuePair<string, HxListView> kvp in this.commentViews)
		{
			if (kvp.Key == ResourceStrings.it(-617890413))
			{
				continue;
			}
			kvp.Value.SetRefreshInterval(interval);
		}
	}
	
	/// <summary>
	/// Mirrors OnFlashTitleChanged for the comment panel: unknown titles are ignored, and a known
	/// one is refreshed and then brought to the front.
	/// </summary>
	private void OnCommentTitleChanged(Title t)
	{
		if (!this.commentViews.ContainsKey(t.ClassName))
		{
			return;
		}
		
		HxListView hxlv = this.commentViews[t.ClassName];
		hxlv.OnRefresh();
		
		hxlv.BringToFront();
	}
	
	/// <summary>
	/// Builds the single list of the own-comment panel and stores it in commentViews, which
	/// InitCommentViews must already have created. No SelectChanged handler is attached to this
	/// title bar, so nothing switches within this panel.
	/// </summary>
	private void InitOwnCommentView()
	{
		this.ownCommentTitleBar.AddTitle(new Title(ResourceStrings.it(-617897642), ResourceStrings.it(-617897657), true));
		
		HxListView hxlv = new HxListView();
		hxlv.IsMoreItem = true;

		RequestInfoBase request = new JYH.RequestInfo.VALVORO_PL();
		hxlv.BindHx(request, ResourceStrings.it(-617897657));
		hxlv.PlayRequest();
		hxlv.OnRefresh();
		
		this.commentViews.Add(ResourceStrings.it(-617897657),hxlv);

		hxlv.Dock = DockStyle.Fill;
		this.ownCommentContentPanel.Controls.Add(hxlv);
	}

	/// <summary>
	/// Adds seven columns, links the header to the grid and binds the request object passed in,
	/// which OnShown also binds to quoteGrid, so both grids read from one source.
	/// </summary>
	private void InitMarketGrid(FX678_HQ data)
	{
		this.marketGrid.Columns.Add(new Column(ResourceStrings.it(-617897795), ResourceStrings.it(-617897812), 100));
		this.marketGrid.Columns.Add(new Column(ResourceStrings.it(-617897819), ResourceStrings.it(-617897844), 80));
		this.marketGrid.Columns.Add(new Column(ResourceStrings.it(-617897851), ResourceStrings.it(-617897758), 80));
		this.marketGrid.Columns.Add(new Column(ResourceStrings.it(-617897765), ResourceStrings.it(-617897790), 80));
		this.marketGrid.Columns.Add(new Column(ResourceStrings.it(-617897925), ResourceStrings.it(-617897932), 80));
		this.marketGrid.Columns.Add(new Column(ResourceStrings.it(-617897939), ResourceStrings.it(-617897960), 80, 2));
		this.marketGrid.Columns.Add(new Column(ResourceStrings.it(-617897967), ResourceStrings.it(-617897984), 80));

		this.marketGridHead.HxGridView = this.marketGrid;
		this.marketGrid.BindRequestData(data);

		this.marketGrid.OnRefresh();
	}

	/// <summary>
	/// Chooses between the two rank grids by title text rather than ClassName; any other text
	/// changes nothing.
	/// </summary>
	private void OnRankTitleChanged(Title t)
	{
		if (t.Text == ResourceStrings.it(-617897863))
		{
			this.secondRankGrid.BringToFront();
		}
		else if (t.Text == ResourceStrings.it(-617897874))
		{
			this.rankGrid.BringToFront();
		}
	}
			
	private void ShowRankGrid(string link)
	{
		if (link == ResourceStrings.it(-617897889))
		{
			this.secondRankGrid.BringToFront();
		}
		else
		{
			this.rankGrid.BringToFront();
		}
	}

	/// <summary>
	/// Calendar steps go to calendarView.RefreshSeconds: 300, 420, 600, 900 or 1200. "Off" gives 0, and an
	/// unmatched value keeps 60.
	/// </summary>
	private void ApplyCalendarInterval()
	{
		XmlNode node = Config.GetNode(ResourceStrings.it(-617892868));
		string s = Config.GetAttributeValue(node,ResourceStrings.it(-617893793),ResourceStrings.it(-617893816));
		int interval = 60;
		if (s == ResourceStrings.it(-617893816))
		{
			interval = 0;
		}
		else if (s == ResourceStrings.it(-617892913))
		{
			interval = 300;
		}
		else if (s == ResourceStrings.it(-617891247))
		{
			interval = 420;
		}
		else if (s == ResourceStrings.it(-617891255))
		{
			interval = 600;
		}
		else if (s == ResourceStrings.it(-617891263))
		{
			interval = 900;
		}
		else if (s == ResourceStrings.it(-617890375))
		{
			interval = 1200;
		}
		this.calendarView.RefreshSeconds = interval;
	}
	
	/// <summary>
	/// Calendar alerts depend only on IsActive, not on the flash or news flags, and they go to
	/// calendarPopup rather than tipForm.
	/// </summary>
	private void OnCalendarOverNewInfo(object sender,EventArgs e)
	{
		if (!(this.viewOptions.IsActive))
		{
			return;
		}
		this.calendarPopup.PlayAlert(this.viewOptions.AlertTime,this.viewOptions.GetAlertSound());
	}
	
	/// <summary>
	/// Calendar items carry only a string, and unlike flash and news items they are not sent to
	/// swimForm.
	/// </summary>
	private void OnCalendarNewInfo(string c)
	{
		if (!this.viewOptions.IsActive)
		{
			return;
		}
		this.calendarPopup.AddItem(c);
	}
	
	/// <summary>
	/// Returns false at once unless the node's flag parses as true. Otherwise it posts the stored
	/// name, a second stored attribute and three fixed fields as form data, and accepts the login
	/// only if the reply contains a fixed marker. Any exception also gives false, and the client is
	/// disposed on every path.
	/// </summary>
	private bool TryAutoLogin()
	{
		XmlNode node = Config.GetNode(ResourceStrings.it(-617891501));
		if (!bool.Parse(Config.GetAttributeValue(node,ResourceStrings.it(-617891665),ResourceStrings.it(-617893883))))
		{
			return false;
		}
		
		WebClient wc = new WebClient();
		
		string name = Config.GetAttributeValue(node,ResourceStrings.it(-617891507),string.Empty);
		
		System.Collections.Specialized.NameValueCollection data = new System.Collections.Specialized.NameValueCollection();
		data.Add(ResourceStrings.it(-617891710),name);
		data.Add(ResourceStrings.it(-617891587),Config.GetAttributeValue(node,ResourceStrings.it(-617891652),string.Empty));
		data.Add(ResourceStrings.it(-617891995), ResourceStrings.it(-617891604));
		data.Add(ResourceStrings.it(-617891624), ResourceStrings.it(-617893816));
		data.Add(ResourceStrings.it(-617891627), ResourceStrings.it(-617893816));
		
		try
		{
			// UploadValues blocks until the reply arrives, and because it is called from OnShown
			// the window waits on the network; the reply is decoded with the system default
			// encoding.
			byte[] response = wc.UploadValues(ResourceStrings.it(-617891644),ResourceStrings.it(-617892141),data);
			string str = Encoding.Default.GetString(response);
			if (!str.Contains(ResourceStrings.it(-617891826)))
			{
				return false;
			}
		}
		catch
		{
			return false;
		}
		finally
		{
			wc.Dispose();
		}
		
		// userName is set only after the try block completes without an early return, so a
		// rejected or failed request leaves it unchanged.
		userName = name;
		this.Invalidate();
		
		return true;
	}
	
	/// <summary>
	/// Does the work that needs a live window, in a fixed order: save the handle, create the
	/// popups, start a helper process, build the quote grid, bind the flash, market and comment
	/// views, hook the calendar, apply intervals, load the header pages and log in. The popups must
	/// exist before any list raises events into them.
	/// </summary>
	protected override void OnShown(EventArgs e)
	{
		base.OnShown(e);
		
		// The handle is stored as decimal text under settingsKey; the same text is the helper
		// process's only argument below.
		this.settingsKey.SetValue(ResourceStrings.it(-617897910), this.Handle.ToString());
		
		CreatePopupForms();

		try
		{
			// The helper path is built from the start-up folder. A failure to start it is ignored,
			// so the window still comes up.
			Process.Start(Application.StartupPath + ResourceStrings.it(-617897913), this.Handle.ToString());
		}
		catch
		{
		}

		FX678_HQ fx678 = new FX678_HQ();

		// The grid shows three columns and a fixed list of twelve row keys; RowHandle uses the
		// same key as the first column.
		this.quoteGrid.Columns.Add(new Column(ResourceStrings.it(-617897795), ResourceStrings.it(-617897812), 77));
		this.quoteGrid.Columns.Add(new Column(ResourceStrings.it(-617897048), ResourceStrings.it(-617897844), 77));
		this.quoteGrid.Columns.Add(new Column(ResourceStrings.it(-617897939), ResourceStrings.it(-617897960), 86,2));

		this.quoteGrid.RowHandle = ResourceStrings.it(-617897812);
		this.quoteGrid.Rows = new List<string>(new string[] {ResourceStrings.it(-617897059),ResourceStrings.it(-617897076),ResourceStrings.it(-617896961),ResourceStrings.it(-617896978),ResourceStrings.it(-617896999),ResourceStrings.it(-617897016),ResourceStrings.it(-617897157),ResourceStrings.it(-617897174),ResourceStrings.it(-617897189),ResourceStrings.it(-617897206),ResourceStrings.it(-617897211),ResourceStrings.it(-617897100)});
		
		this.quoteGrid.BindRequestData(fx678);
		this.quoteGrid.OnRefresh();
		// 5000 is the value the flash list receives for its second step.
		this.quoteGrid.SetRefreshInterval(5000);
		
		InitFlashViews();
		InitMarketGrid(fx678);
		
		InitCommentViews();
		InitOwnCommentView();
		
		// calendarView.RefreshSeconds keeps the designer's 0 until ApplyRefreshIntervals runs
		// below.
		this.calendarView.OnRefresh();
		this.calendarView.NewHxInfo += new NewInfoEventHandler(OnCalendarNewInfo);
		this.calendarView.OverNewHxInfo += new EventHandler(OnCalendarOverNewInfo);
					
		ApplyRefreshIntervals();


		//其他web
		this.flashHeaderBrowser.Url = new Uri(ResourceStrings.it(-617897113) + DateTime.Now.Ticks.ToString());
		// The header browsers share one base address with the current tick count appended, so each
		// load requests a distinct address.
		this.commentHeaderBrowser.Url = new Uri(ResourceStrings.it(-617897113) + DateTime.Now.Ticks.ToString());
		this.ownCommentHeaderBrowser.Url = new Uri(ResourceStrings.it(-617897113) + DateTime.Now.Ticks.ToString());

		this.quoteBrowser.Url = new Uri(ResourceStrings.it(-617897302) + DateTime.Now.Ticks.ToString());
		this.hiddenBrowser.Url = new Uri(ResourceStrings.it(-617897223));
		
		// 用户登录
		if (!TryAutoLogin())
		{
			// If auto login is off or fails, the dialog opens modally over this window. A Retry
			// result counts as a successful login; any other result closes the main window.
			using (LoginForm login = new LoginForm())
			{
				if (login.ShowDialog(this) == DialogResult.Retry)
				{
					// The displayed name comes from the dialog's text box, trimmed.
					this.userName = login.userNameBox.Text.Trim();
					this.Invalidate();
				}
				else
				{
					Close();
					return;
				}
			}
		}
	}
	
	/// <summary>
	/// Handles the base form's selection keys. Six keys bring one of the stacked mainPanel views to
	/// the front, four start an external target with failures ignored, one flips the alert
	/// IsVisible flag and saves it, and two act on the login state. A key that matches none does
	/// nothing.
	/// </summary>
	private void OnSelectComplete(string key)
	{
		if (key == ResourceStrings.it(-617897259))
		{
			this.flashPanel.BringToFront();
		}
		else if (key == ResourceStrings.it(-617892532))
		{
			this.commentPanel.BringToFront();
		}
		else if (key == ResourceStrings.it(-617897276))
		{
			this.calendarView.BringToFront();
		}
		else if (key == ResourceStrings.it(-617897417))
		{
			this.marketPanel.BringToFront();
		}
		else if (key == ResourceStrings.it(-617897642))
		{
			this.ownCommentPanel.BringToFront();
		}
		else if (key == ResourceStrings.it(-617897434))
		{
			this.tacticsView.BringToFront();
		}
		else if (key == ResourceStrings.it(-617897455))
		{
			try
			{
				Process.Start(ResourceStrings.it(-617897386));
			}
			catch
			{
			}
		}
		else if (key == ResourceStrings.it(-617897468))
		{
			try
			{
				Process.Start(ResourceStrings.it(-617896521));
			}
			catch
			{
			}
		}
		else if (key == ResourceStrings.it(-617893776))
		{
			// The flag is flipped in memory, written to the alert attribute that LoadViewOptions
			// reads and saved, so it survives a restart; the indexer requires that attribute to
			// exist already in the config.
			this.viewOptions.IsVisible = !this.viewOptions.IsVisible;
			Config.GetNode(ResourceStrings.it(-617893863)).Attributes[ResourceStrings.it(-617890383)].Value = this.viewOptions.IsVisible.ToString();
			Config.Save();
			this.Invalidate();
		}
		else if (key == ResourceStrings.it(-617897358))
		{
			// Acts as a toggle on the login state: while logged out it starts an external target,
			// and while logged in it clears userName and repaints.
			if (this.userName == null)
			{
				try
				{
					Process.Start(ResourceStrings.it(-617891752));
				}
				catch
				{
				}
			}
			else
			{
				this.userName = null;
				this.Invalidate();
			}
		}
		else if (key == ResourceStrings.it(-617897361))
		{
			// Opens the login dialog only when nobody is logged in. This dialog has no owner, and
			// cancelling it leaves the form open, unlike the startup dialog.
			if (this.userName == null)
			{						
				using (LoginForm login = new LoginForm())
				{
					if (login.ShowDialog() == DialogResult.Retry)
					{
						this.userName = login.userNameBox.Text.Trim();
						this.Invalidate();
					}
				}
			}
		}
		else if (key == ResourceStrings.it(-617891544))
		{
			try
			{
				Process.Start(ResourceStrings.it(-617896576));
			}
			catch
			{
			}
		}
		else if (key == ResourceStrings.it(-617897381))
		{
			try
			{
				Process.Start(ResourceStrings.it(-617893442));
			}
			catch
			{
			}
		}
	}

	/// <summary>
	/// Picks a dialog by type, and by one substring test on s for the second type, then centres it
	/// over tacticsView, shows it modally and disposes it once it closes. Example: a view at screen
	/// left 100 and 600 wide, with a dialog 400 wide, gives Left = 100 + (600 - 400) / 2 = 200. An
	/// unmatched type shows nothing.
	/// </summary>
	private void OnTacticsClickMinute(string s, string type,string format)
	{
		// RectangleToScreen returns the client area in screen coordinates, which are the
		// coordinates a form's Left and Top use.
		Rectangle viewBounds = this.tacticsView.RectangleToScreen(this.tacticsView.ClientRectangle);
		if (type == ResourceStrings.it(-617896495))
		{
			InvestingForm investing = new InvestingForm(s, format);
			investing.Left = viewBounds.Left + (viewBounds.Width - investing.Width) / 2;
			investing.Top = viewBounds.Top + (viewBounds.Height - investing.Height) / 2;
			investing.ShowDialog();
			investing.Dispose();
		}
		else if (type == ResourceStrings.it(-617896511))
		{
			if (s.Contains(ResourceStrings.it(-617896670)))
			{
				FxStreetOneForm fxStreetOne = new FxStreetOneForm(s, format);
				fxStreetOne.Left = viewBounds.Left + (viewBounds.Width - fxStreetOne.Width) / 2;
				fxStreetOne.Top = viewBounds.Top + (viewBounds.Height - fxStreetOne.Height) / 2;
				fxStreetOne.ShowDialog();
				fxStreetOne.Dispose();
			}
			else
			{
				FxStreetForm fxStreet = new FxStreetForm(s, format);						
				fxStreet.Left = viewBounds.Left + (viewBounds.Width - fxStreet.Width) / 2;
				fxStreet.Top = viewBounds.Top + (viewBounds.Height - fxStreet.Height) / 2;
				fxStreet.ShowDialog();
				fxStreet.Dispose();
			}
		}
		else if (type == ResourceStrings.it(-617896656))
		{
			DailyFxForm dailyFx = new DailyFxForm(s, format);
			dailyFx.Left = viewBounds.Left + (viewBounds.Width - dailyFx.Width) / 2;
			dailyFx.Top = viewBounds.Top + (viewBounds.Height - dailyFx.Height) / 2;
			dailyFx.ShowDialog();
			dailyFx.Dispose();
		}

	}
	
	private void OnQuoteGridPaint(object sender,PaintEventArgs e)
	{
		// Draws the icon image 10 pixels from the left and 10 above the grid's bottom edge; with a
		// grid 302 high and an image 32 high, its top lands at 302 - 32 - 10 = 260.
		e.Graphics.DrawImage(Resources.GetIconImage(),new Rectangle(10, quoteGrid.Height - Resources.GetIconImage().Height - 10, Resources.GetIconImage().Width,Resources.GetIconImage().Height));
	}
			
	private void OnExitClick(object sender,EventArgs e)
	{
		this.Close();
	}
	
	/// <summary>
	/// The item's own text holds the state: the initial text means the panel is showing, so a click
	/// hides it and swaps to the second text; any other text shows the panel again.
	/// </summary>
	private void OnQuotePanelMenuClick(object sender,EventArgs e)
	{
		if (this.quotePanelMenuItem.Text == ResourceStrings.it(-617896675))
		{
			this.quotePanel.Visible = false;
			this.quotePanelMenuItem.Text = ResourceStrings.it(-617896692);
		}
		else
		{
			this.quotePanel.Visible = true;
			this.quotePanelMenuItem.Text = ResourceStrings.it(-617896675);
		}
	}
	
	/// <summary>
	/// The dialog writes its changes to Config. Rereading options and intervals once it closes
	/// applies them to the running views, whichever button closed it.
	/// </summary>
	private void OnPreferencesClick(object sender,EventArgs e)
	{
		using (PreferencesForm preferences = new PreferencesForm())
		{
			preferences.ShowDialog(this);
		}
		LoadViewOptions();
		ApplyRefreshIntervals();
	}
	
	/// <summary>
	/// Decides from the text set by OnSwimFormVisibleChanged: the hidden-state text shows the strip
	/// at height 26, and any other text hides it. The VisibleChanged handler then swaps the text
	/// and saves the state.
	/// </summary>
	private void OnSwimFormMenuClick(object sender,EventArgs e)
	{
		if (this.swimFormMenuItem.Text == ResourceStrings.it(-617891213))
		{
			this.swimForm.Visible = true;
			this.swimForm.Height = 26;
		}
		else
		{
			this.swimForm.Visible = false;
		}
	}
	
	private void OnInfoClick(object sender,EventArgs e)
	{
		using (InfoMessageForm info = new InfoMessageForm())
		{
			info.ShowDialog(this);
		}
	}
	
	private void OnHomePageClick(object sender,EventArgs e)
	{
		try
		{
			Process.Start(ResourceStrings.it(-617896576));
		}
		catch
		{
		}
	}
	
	private void OnQuoteLabelPaint(object sender,PaintEventArgs e)
	{
		// Draws a light grey line down the label's left edge; the pen is disposed after each
		// paint.
		using (Pen pen = new Pen(Color.FromArgb(218,218,218)))
		{
			e.Graphics.DrawLine(pen,0,0,0,quoteLabel.Height);
		}
	}
	
	/// <summary>
	/// Only the left button restores the window; right clicks are left to trayMenu, which
	/// InitializeComponent sets as the icon's context menu.
	/// </summary>
	private void OnTrayIconMouseDown(object sender,MouseEventArgs e)
	{
		if (e.Button != MouseButtons.Left)
		{
			return;
		}
		this.Visible = true;
		
		if (this.WindowState == FormWindowState.Minimized)
		{
			this.WindowState = FormWindowState.Normal;
		}
		this.Activate();
	}
	
	/// <summary>
	/// Clears the name locally without sending any request, and the repaint shows the logged-out
	/// state.
	/// </summary>
	private void OnLogoutClick(object sender,EventArgs e)
	{
		this.userName = null;
		this.Invalidate();
	}
	
	private void OnAccountClick(object sender,EventArgs e)
	{
		try
		{
			Process.Start(ResourceStrings.it(-617896577));
		}
		catch
		{
		}
	}
	
	private void OnBrowserNewWindow(object sender,CancelEventArgs e)
	{
	}
	
	private void OpenUrl(string url)
	{
		try
		{
			RegistryKey rk = Registry.ClassesRoot.OpenSubKey(ResourceStrings.it(-617896628));
			string strValue = rk.GetValue(string.Empty).ToString();

			string pattern = ResourceStrings.it(-617896785);
			
			Regex regex = new Regex(pattern);
			MatchCollection matches = regex.Matches(strValue);
			
			string path = string.Empty;
			if (matches.Count > 0)
			{
				path = matches[0].Groups[1].Value;//这就是软件的绝对路径
				Process.Start(path, url);
			}
			else
			{
				Process.Start(url);
			}
		}
		catch
		{
		}
	}
	
	private void OnMainPanelPaint(object sender, PaintEventArgs e)
	{
	}
	
	#region 释放资源
	
	/// <summary>
	/// The components container owns the tray icon, the menus and the image list created with it in
	/// InitializeComponent; the base call releases the child controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if(disposing && (this.components != null))
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);//用于释放窗体
	}
	#endregion

	/// <summary>
	/// Creates the designer controls, wires their events and lays them out while layout is
	/// suspended on each container. The small boxes given to mainPanel's children are replaced when
	/// the constructor docks them to fill. Controls added earlier to a parent sit higher in
	/// z-order, so flashPanel starts on top of mainPanel.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
		this.quotePanel = new Panel();
		this.quoteGrid = new HxGridView();
		this.quoteBrowser = new WebBrowser();
		this.quoteLabel = new Label();
		this.flashPanel = new Panel();
		this.flashContentPanel = new Panel();
		this.flashHeaderPanel = new Panel();
		this.flashHeaderBrowser = new WebBrowser();
		this.flashTitleBar = new TitleBar();
		this.trayIcon = new NotifyIcon(this.components);
		this.trayMenu = new ContextMenuStrip(this.components);
		this.preferencesMenuItem = new ToolStripMenuItem();
		this.quotePanelMenuItem = new ToolStripMenuItem();
		this.swimFormMenuItem = new ToolStripMenuItem();
		this.homePageMenuItem = new ToolStripMenuItem();
		this.infoMenuItem = new ToolStripMenuItem();
		this.trayMenuSeparator = new ToolStripSeparator();
		this.exitMenuItem = new ToolStripMenuItem();
		this.mainPanel = new Panel();
		this.marketPanel = new Panel();
		this.marketGrid = new HxGridView();
		this.marketGridHead = new GridViewHead();
		this.calendarView = new CalendarView();
		this.rankPanel = new Panel();
		this.rankContentPanel = new Panel();
		this.secondRankGrid = new HxGridView();
		this.rankGrid = new HxGridView();
		this.rankGridHead = new GridViewHead();
		this.rankHeaderPanel = new Panel();
		this.rankTitleBar = new TitleBar();
		this.commentPanel = new Panel();
		this.commentContentPanel = new Panel();
		this.commentHeaderPanel = new Panel();
		this.commentHeaderBrowser = new WebBrowser();
		this.commentTitleBar = new TitleBar();
		this.tacticsView = new TacticsView();
		this.ownCommentPanel = new Panel();
		this.ownCommentContentPanel = new Panel();
		this.ownCommentHeaderPanel = new Panel();
		this.ownCommentHeaderBrowser = new WebBrowser();
		this.ownCommentTitleBar = new TitleBar();
		this.hiddenBrowser = new WebBrowser();
		this.imageList = new ImageList(this.components);
		this.flashSourceMenu = new ContextMenuStrip(this.components);
		this.newsSourceMenu = new ContextMenuStrip(this.components);
		this.userMenu = new ContextMenuStrip(this.components);
		this.accountMenuItem = new ToolStripMenuItem();
		this.logoutMenuItem = new ToolStripMenuItem();
		this.quotePanel.SuspendLayout();
		this.flashPanel.SuspendLayout();
		this.flashHeaderPanel.SuspendLayout();
		this.trayMenu.SuspendLayout();
		this.mainPanel.SuspendLayout();
		this.marketPanel.SuspendLayout();
		this.rankPanel.SuspendLayout();
		this.rankContentPanel.SuspendLayout();
		this.rankHeaderPanel.SuspendLayout();
		this.commentPanel.SuspendLayout();
		this.commentHeaderPanel.SuspendLayout();
		this.ownCommentPanel.SuspendLayout();
		this.ownCommentHeaderPanel.SuspendLayout();
		this.userMenu.SuspendLayout();
		this.SuspendLayout();

		this.quotePanel.Controls.Add(this.quoteGrid);
		this.quotePanel.Controls.Add(this.quoteBrowser);
		this.quotePanel.Controls.Add(this.quoteLabel);
		this.quotePanel.Cursor = Cursors.Default;
		this.quotePanel.Dock = DockStyle.Right;
		this.quotePanel.Location = new Point(749, 102);
		this.quotePanel.Margin = new Padding(3, 4, 3, 4);
		this.quotePanel.Name = ResourceStrings.it(-617896801);
		this.quotePanel.Padding = new Padding(6, 0, 0, 3);
		this.quotePanel.Size = new Size(246, 468);
		this.quotePanel.TabIndex = 1;

		this.quoteGrid.BackgroundImageLayout = ImageLayout.None;
		this.quoteGrid.BorderStyle = BorderStyle.FixedSingle;
		this.quoteGrid.Dock = DockStyle.Fill;
		this.quoteGrid.Location = new Point(6, 32);
		this.quoteGrid.Name = ResourceStrings.it(-617896817);
		this.quoteGrid.RowHandle = null;
		this.quoteGrid.Rows = null;
		this.quoteGrid.ShowScroll = false;
		this.quoteGrid.Size = new Size(240, 302);
		this.quoteGrid.TabIndex = 2;
		this.quoteGrid.Text = ResourceStrings.it(-617896817);
		this.quoteGrid.Paint += new PaintEventHandler(this.OnQuoteGridPaint);

		this.quoteBrowser.AllowWebBrowserDrop = false;
		this.quoteBrowser.Dock = DockStyle.Bottom;
		this.quoteBrowser.IsWebBrowserContextMenuEnabled = false;
		this.quoteBrowser.Location = new Point(6, 334);
		this.quoteBrowser.MinimumSize = new Size(20, 20);
		this.quoteBrowser.Name = ResourceStrings.it(-617896708);
		this.quoteBrowser.ScriptErrorsSuppressed = true;
		this.quoteBrowser.ScrollBarsEnabled = false;
		this.quoteBrowser.Size = new Size(240, 131);
		this.quoteBrowser.TabIndex = 3;
		this.quoteBrowser.WebBrowserShortcutsEnabled = false;
		this.quoteBrowser.NewWindow += new CancelEventHandler(this.OnBrowserNewWindow);

		this.quoteLabel.Dock = DockStyle.Top;
		this.quoteLabel.Font = new Font(ResourceStrings.it(-617893495), 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
		this.quoteLabel.ForeColor = Color.FromArgb(67, 152, 212);
		this.quoteLabel.Location = new Point(6, 0);
		this.quoteLabel.Name = ResourceStrings.it(-617893628);
		this.quoteLabel.Padding = new Padding(5, 0, 0, 0);
		this.quoteLabel.Size = new Size(240, 32);
		this.quoteLabel.TabIndex = 1;
		this.quoteLabel.Text = ResourceStrings.it(-617897417);
		this.quoteLabel.TextAlign = ContentAlignment.MiddleLeft;
		this.quoteLabel.Paint += new PaintEventHandler(this.OnQuoteLabelPaint);

		this.flashPanel.Controls.Add(this.flashContentPanel);
		this.flashPanel.Controls.Add(this.flashHeaderPanel);
		this.flashPanel.Location = new Point(9, 10);
		this.flashPanel.Margin = new Padding(0);
		this.flashPanel.Name = ResourceStrings.it(-617896734);
		this.flashPanel.Size = new Size(65, 367);
		this.flashPanel.TabIndex = 2;

		this.flashContentPanel.Dock = DockStyle.Fill;
		this.flashContentPanel.Location = new Point(0, 31);
		this.flashContentPanel.Name = ResourceStrings.it(-617896750);
		this.flashContentPanel.Size = new Size(65, 336);
		this.flashContentPanel.TabIndex = 1;

		this.flashHeaderPanel.Controls.Add(this.flashHeaderBrowser);
		this.flashHeaderPanel.Controls.Add(this.flashTitleBar);
		this.flashHeaderPanel.Dock = DockStyle.Top;
		this.flashHeaderPanel.Location = new Point(0, 0);
		this.flashHeaderPanel.Name = ResourceStrings.it(-617891557);
		this.flashHeaderPanel.Size = new Size(65, 31);
		this.flashHeaderPanel.TabIndex = 2;

		this.flashHeaderBrowser.AllowWebBrowserDrop = false;
		this.flashHeaderBrowser.Dock = DockStyle.Fill;
		this.flashHeaderBrowser.IsWebBrowserContextMenuEnabled = false;
		this.flashHeaderBrowser.Location = new Point(260, 0);
		this.flashHeaderBrowser.MinimumSize = new Size(20, 20);
		this.flashHeaderBrowser.Name = ResourceStrings.it(-617896762);
		this.flashHeaderBrowser.ScriptErrorsSuppressed = true;
		this.flashHeaderBrowser.ScrollBarsEnabled = false;
		this.flashHeaderBrowser.Size = new Size(20, 31);
		this.flashHeaderBrowser.TabIndex = 4;
		this.flashHeaderBrowser.WebBrowserShortcutsEnabled = false;
		this.flashHeaderBrowser.NewWindow += new CancelEventHandler(this.OnBrowserNewWindow);

		this.flashTitleBar.BackgroundImage = (Image)resources.GetObject(ResourceStrings.it(-617896908));
		this.flashTitleBar.Dock = DockStyle.Left;
		this.flashTitleBar.Font = new Font(ResourceStrings.it(-617893495), 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
		this.flashTitleBar.ForeColor = Color.FromArgb(64, 64, 64);
		this.flashTitleBar.Location = new Point(0, 0);
		this.flashTitleBar.Margin = new Padding(3, 4, 3, 4);
		this.flashTitleBar.Name = ResourceStrings.it(-617896949);
		this.flashTitleBar.Size = new Size(260, 31);
		this.flashTitleBar.TabIndex = 0;
		this.flashTitleBar.Text = ResourceStrings.it(-617896834);

		this.trayIcon.ContextMenuStrip = this.trayMenu;
		this.trayIcon.Icon = (Icon)resources.GetObject(ResourceStrings.it(-617896849));
		this.trayIcon.Text = ResourceStrings.it(-617896874);
		this.trayIcon.Visible = true;
		this.trayIcon.MouseDown += new MouseEventHandler(this.OnTrayIconMouseDown);

		this.trayMenu.BackColor = Color.White;
		this.trayMenu.Items.AddRange(new ToolStripItem[] {
			this.preferencesMenuItem,
			this.quotePanelMenuItem,
			this.swimFormMenuItem,
			this.homePageMenuItem,
			this.infoMenuItem,
			this.trayMenuSeparator,
			this.exitMenuItem});
		this.trayMenu.Name = ResourceStrings.it(-617896015);
		this.trayMenu.RenderMode = ToolStripRenderMode.System;
		this.trayMenu.Size = new Size(137, 142);

		this.preferencesMenuItem.Image = (Image)resources.GetObject(ResourceStrings.it(-617896031));
		this.preferencesMenuItem.Name = ResourceStrings.it(-617896052);
		this.preferencesMenuItem.Size = new Size(136, 22);
		this.preferencesMenuItem.Text = ResourceStrings.it(-617892921);
		this.preferencesMenuItem.Click += new EventHandler(this.OnPreferencesClick);

		this.quotePanelMenuItem.Image = (Image)resources.GetObject(ResourceStrings.it(-617895951));
		this.quotePanelMenuItem.Name = ResourceStrings.it(-617895976);
		this.quotePanelMenuItem.Size = new Size(136, 22);
		this.quotePanelMenuItem.Text = ResourceStrings.it(-617896675);
		this.quotePanelMenuItem.Click += new EventHandler(this.OnQuotePanelMenuClick);

		this.swimFormMenuItem.Image = (Image)resources.GetObject(ResourceStrings.it(-617895991));
		this.swimFormMenuItem.Name = ResourceStrings.it(-617896138);
		this.swimFormMenuItem.Size = new Size(136, 22);
		this.swimFormMenuItem.Text = ResourceStrings.it(-617891213);
		this.swimFormMenuItem.Click += new EventHandler(this.OnSwimFormMenuClick);

		this.homePageMenuItem.Image = (Image)resources.GetObject(ResourceStrings.it(-617896155));
		this.homePageMenuItem.Name = ResourceStrings.it(-617896178);
		this.homePageMenuItem.Size = new Size(136, 22);
		this.homePageMenuItem.Text = ResourceStrings.it(-617891544);
		this.homePageMenuItem.Click += new EventHandler(this.OnHomePageClick);

		this.infoMenuItem.Image = (Image)resources.GetObject(ResourceStrings.it(-617896071));
		this.infoMenuItem.Name = ResourceStrings.it(-617896093);
		this.infoMenuItem.Size = new Size(136, 22);
		this.infoMenuItem.Text = ResourceStrings.it(-617893474);
		this.infoMenuItem.Click += new EventHandler(this.OnInfoClick);

		this.trayMenuSeparator.Name = ResourceStrings.it(-617896109);
		this.trayMenuSeparator.Size = new Size(133, 6);

		this.exitMenuItem.Name = ResourceStrings.it(-617896263);
		this.exitMenuItem.Size = new Size(136, 22);
		this.exitMenuItem.Text = ResourceStrings.it(-617896280);
		this.exitMenuItem.Click += new EventHandler(this.OnExitClick);

		this.mainPanel.Controls.Add(this.flashPanel);
		this.mainPanel.Controls.Add(this.marketPanel);
		this.mainPanel.Controls.Add(this.calendarView);
		this.mainPanel.Controls.Add(this.rankPanel);
		this.mainPanel.Controls.Add(this.commentPanel);
		this.mainPanel.Controls.Add(this.tacticsView);
		this.mainPanel.Controls.Add(this.ownCommentPanel);
		this.mainPanel.Cursor = Cursors.Default;
		this.mainPanel.Dock = DockStyle.Fill;
		this.mainPanel.Location = new Point(5, 102);
		this.mainPanel.Margin = new Padding(0);
		this.mainPanel.Name = ResourceStrings.it(-617896281);
		this.mainPanel.Padding = new Padding(0, 0, 0, 3);
		this.mainPanel.Size = new Size(744, 468);
		this.mainPanel.TabIndex = 4;
		this.mainPanel.Paint += new PaintEventHandler(this.OnMainPanelPaint);

		this.marketPanel.Controls.Add(this.marketGrid);
		this.marketPanel.Controls.Add(this.marketGridHead);
		this.marketPanel.Location = new Point(184, 10);
		this.marketPanel.Name = ResourceStrings.it(-617896297);
		this.marketPanel.Size = new Size(62, 367);
		this.marketPanel.TabIndex = 0;

		this.marketGrid.BorderStyle = BorderStyle.FixedSingle;
		this.marketGrid.Dock = DockStyle.Fill;
		this.marketGrid.Location = new Point(0, 35);
		this.marketGrid.Name = ResourceStrings.it(-617896319);
		this.marketGrid.RowHandle = null;
		this.marketGrid.Rows = null;
		this.marketGrid.ShowScroll = true;
		this.marketGrid.Size = new Size(62, 332);
		this.marketGrid.TabIndex = 1;
		this.marketGrid.Text = ResourceStrings.it(-617896201);

		this.marketGridHead.BackColor = Color.FromArgb(238, 238, 238);
		this.marketGridHead.Dock = DockStyle.Top;
		this.marketGridHead.Font = new Font(ResourceStrings.it(-617893495), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
		this.marketGridHead.ForeColor = Color.DimGray;
		this.marketGridHead.HxGridView = null;
		this.marketGridHead.Location = new Point(0, 0);
		this.marketGridHead.Name = ResourceStrings.it(-617896219);
		this.marketGridHead.Size = new Size(62, 35);
		this.marketGridHead.TabIndex = 0;
		this.marketGridHead.Text = ResourceStrings.it(-617896219);

		this.calendarView.Location = new Point(89, 10);
		this.calendarView.Name = ResourceStrings.it(-617896242);
		this.calendarView.Padding = new Padding(0, 5, 0, 0);
		this.calendarView.Size = new Size(89, 359);
		this.calendarView.RefreshSeconds = 0;
		this.calendarView.TabIndex = 9;
		this.calendarView.Text = ResourceStrings.it(-617896387);

		this.rankPanel.Controls.Add(this.rankContentPanel);
		this.rankPanel.Controls.Add(this.rankHeaderPanel);
		this.rankPanel.Location = new Point(270, 10);
		this.rankPanel.Margin = new Padding(0);
		this.rankPanel.Name = ResourceStrings.it(-617896415);
		this.rankPanel.Size = new Size(64, 367);
		this.rankPanel.TabIndex = 8;

		this.rankContentPanel.Controls.Add(this.secondRankGrid);
		this.rankContentPanel.Controls.Add(this.rankGrid);
		this.rankContentPanel.Controls.Add(this.rankGridHead);
		this.rankContentPanel.Dock = DockStyle.Fill;
		this.rankContentPanel.Location = new Point(0, 32);
		this.rankContentPanel.Name = ResourceStrings.it(-617896432);
		this.rankContentPanel.Padding = new Padding(0, 6, 0, 0);
		this.rankContentPanel.Size = new Size(64, 335);
		this.rankContentPanel.TabIndex = 1;

		this.secondRankGrid.BorderStyle = BorderStyle.FixedSingle;
		this.secondRankGrid.Location = new Point(13, 126);
		this.secondRankGrid.Name = ResourceStrings.it(-617896442);
		this.secondRankGrid.RowHandle = null;
		this.secondRankGrid.Rows = null;
		this.secondRankGrid.ShowScroll = true;
		this.secondRankGrid.Size = new Size(57, 63);
		this.secondRankGrid.TabIndex = 2;
		this.secondRankGrid.Text = ResourceStrings.it(-617896201);

		this.rankGrid.BorderStyle = BorderStyle.FixedSingle;
		this.rankGrid.Location = new Point(13, 47);
		this.rankGrid.Name = ResourceStrings.it(-617896329);
		this.rankGrid.RowHandle = null;
		this.rankGrid.Rows = null;
		this.rankGrid.ShowScroll = true;
		this.rankGrid.Size = new Size(58, 63);
		this.rankGrid.TabIndex = 3;
		this.rankGrid.Text = ResourceStrings.it(-617896201);

		this.rankGridHead.BackColor = Color.FromArgb(238, 238, 238);
		this.rankGridHead.Dock = DockStyle.Top;
		this.rankGridHead.Font = new Font(ResourceStrings.it(-617893495), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
		this.rankGridHead.ForeColor = Color.DimGray;
		this.rankGridHead.HxGridView = null;
		this.rankGridHead.Location = new Point(0, 6);
		this.rankGridHead.Name = ResourceStrings.it(-617896348);
		this.rankGridHead.Size = new Size(64, 35);
		this.rankGridHead.TabIndex = 1;
		this.rankGridHead.Text = ResourceStrings.it(-617896370);

		this.rankHeaderPanel.Controls.Add(this.rankTitleBar);
		this.rankHeaderPanel.Dock = DockStyle.Top;
		this.rankHeaderPanel.Location = new Point(0, 0);
		this.rankHeaderPanel.Name = ResourceStrings.it(-617895502);
		this.rankHeaderPanel.Size = new Size(64, 32);
		this.rankHeaderPanel.TabIndex = 2;

		this.rankTitleBar.BackgroundImage = (Image)resources.GetObject(ResourceStrings.it(-617895505));
		this.rankTitleBar.Dock = DockStyle.Fill;
		this.rankTitleBar.Font = new Font(ResourceStrings.it(-617893495), 10.5F);
		this.rankTitleBar.ForeColor = Color.FromArgb(64, 64, 64);
		this.rankTitleBar.Location = new Point(0, 0);
		this.rankTitleBar.Margin = new Padding(3, 4, 3, 4);
		this.rankTitleBar.Name = ResourceStrings.it(-617895540);
		this.rankTitleBar.Size = new Size(64, 32);
		this.rankTitleBar.TabIndex = 0;
		this.rankTitleBar.SelectChanged += new SelectChangedEventHandler(this.OnRankTitleChanged);

		this.commentPanel.Controls.Add(this.commentContentPanel);
		this.commentPanel.Controls.Add(this.commentHeaderPanel);
		this.commentPanel.Location = new Point(356, 10);
		this.commentPanel.Margin = new Padding(0);
		this.commentPanel.Name = ResourceStrings.it(-617895427);
		this.commentPanel.Size = new Size(445, 367);
		this.commentPanel.TabIndex = 4;

		this.commentContentPanel.Dock = DockStyle.Fill;
		this.commentContentPanel.Location = new Point(0, 31);
		this.commentContentPanel.Name = ResourceStrings.it(-617895441);
		this.commentContentPanel.Size = new Size(445, 336);
		this.commentContentPanel.TabIndex = 1;

		this.commentHeaderPanel.Controls.Add(this.commentHeaderBrowser);
		this.commentHeaderPanel.Controls.Add(this.commentTitleBar);
		this.commentHeaderPanel.Dock = DockStyle.Top;
		this.commentHeaderPanel.Location = new Point(0, 0);
		this.commentHeaderPanel.Name = ResourceStrings.it(-617895459);
		this.commentHeaderPanel.Size = new Size(445, 31);
		this.commentHeaderPanel.TabIndex = 2;

		this.commentHeaderBrowser.AllowWebBrowserDrop = false;
		this.commentHeaderBrowser.Dock = DockStyle.Fill;
		this.commentHeaderBrowser.IsWebBrowserContextMenuEnabled = false;
		this.commentHeaderBrowser.Location = new Point(390, 0);
		this.commentHeaderBrowser.MinimumSize = new Size(20, 20);
		this.commentHeaderBrowser.Name = ResourceStrings.it(-617895474);
		this.commentHeaderBrowser.ScriptErrorsSuppressed = true;
		this.commentHeaderBrowser.ScrollBarsEnabled = false;
		this.commentHeaderBrowser.Size = new Size(55, 31);
		this.commentHeaderBrowser.TabIndex = 5;
		this.commentHeaderBrowser.WebBrowserShortcutsEnabled = false;
		this.commentHeaderBrowser.NewWindow += new CancelEventHandler(this.OnBrowserNewWindow);

		this.commentTitleBar.BackgroundImage = (Image)resources.GetObject(ResourceStrings.it(-617895620));
		this.commentTitleBar.Dock = DockStyle.Left;
		this.commentTitleBar.Font = new Font(ResourceStrings.it(-617893495), 10.5F);
		this.commentTitleBar.ForeColor = Color.FromArgb(64, 64, 64);
		this.commentTitleBar.Location = new Point(0, 0);
		this.commentTitleBar.Margin = new Padding(3, 4, 3, 4);
		this.commentTitleBar.Name = ResourceStrings.it(-617895651);
		this.commentTitleBar.Size = new Size(390, 31);
		this.commentTitleBar.TabIndex = 0;
		this.commentTitleBar.Text = ResourceStrings.it(-617895678);

		this.tacticsView.Location = new Point(437, 10);
		this.tacticsView.Margin = new Padding(0);
		this.tacticsView.Name = ResourceStrings.it(-617895566);
		this.tacticsView.Padding = new Padding(0, 30, 0, 0);
		this.tacticsView.Size = new Size(89, 367);
		this.tacticsView.TabIndex = 10;
		this.tacticsView.ClickMinute += new ClickMinuteEventHandler(this.OnTacticsClickMinute);

		this.ownCommentPanel.Controls.Add(this.ownCommentContentPanel);
		this.ownCommentPanel.Controls.Add(this.ownCommentHeaderPanel);
		this.ownCommentPanel.Location = new Point(574, 48);
		this.ownCommentPanel.Margin = new Padding(0);
		this.ownCommentPanel.Name = ResourceStrings.it(-617895584);
		this.ownCommentPanel.Size = new Size(123, 365);
		this.ownCommentPanel.TabIndex = 11;

		this.ownCommentContentPanel.Dock = DockStyle.Fill;
		this.ownCommentContentPanel.Location = new Point(0, 31);
		this.ownCommentContentPanel.Name = ResourceStrings.it(-617895597);
		this.ownCommentContentPanel.Size = new Size(123, 334);
		this.ownCommentContentPanel.TabIndex = 1;

		this.ownCommentHeaderPanel.Controls.Add(this.ownCommentHeaderBrowser);
		this.ownCommentHeaderPanel.Controls.Add(this.ownCommentTitleBar);
		this.ownCommentHeaderPanel.Dock = DockStyle.Top;
		this.ownCommentHeaderPanel.Location = new Point(0, 0);
		this.ownCommentHeaderPanel.Name = ResourceStrings.it(-617895610);
		this.ownCommentHeaderPanel.Size = new Size(123, 31);
		this.ownCommentHeaderPanel.TabIndex = 2;

		this.ownCommentHeaderBrowser.AllowWebBrowserDrop = false;
		this.ownCommentHeaderBrowser.Dock = DockStyle.Fill;
		this.ownCommentHeaderBrowser.IsWebBrowserContextMenuEnabled = false;
		this.ownCommentHeaderBrowser.Location = new Point(95, 0);
		this.ownCommentHeaderBrowser.MinimumSize = new Size(20, 20);
		this.ownCommentHeaderBrowser.Name = ResourceStrings.it(-617895757);
		this.ownCommentHeaderBrowser.ScriptErrorsSuppressed = true;
		this.ownCommentHeaderBrowser.ScrollBarsEnabled = false;
		this.ownCommentHeaderBrowser.Size = new Size(28, 31);
		this.ownCommentHeaderBrowser.TabIndex = 4;
		this.ownCommentHeaderBrowser.WebBrowserShortcutsEnabled = false;

		this.ownCommentTitleBar.BackgroundImage = (Image)resources.GetObject(ResourceStrings.it(-617895775));
		this.ownCommentTitleBar.Dock = DockStyle.Left;
		this.ownCommentTitleBar.Font = new Font(ResourceStrings.it(-617893495), 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
		this.ownCommentTitleBar.ForeColor = Color.FromArgb(64, 64, 64);
		this.ownCommentTitleBar.Location = new Point(0, 0);
		this.ownCommentTitleBar.Margin = new Padding(3, 4, 3, 4);
		this.ownCommentTitleBar.Name = ResourceStrings.it(-617895801);
		this.ownCommentTitleBar.Size = new Size(95, 31);
		this.ownCommentTitleBar.TabIndex = 0;
		this.ownCommentTitleBar.Text = ResourceStrings.it(-617895801);

		this.hiddenBrowser.Location = new Point(68, 164);
		this.hiddenBrowser.MinimumSize = new Size(20, 20);
		this.hiddenBrowser.Name = ResourceStrings.it(-617895691);
		this.hiddenBrowser.Size = new Size(48, 25);
		this.hiddenBrowser.TabIndex = 4;

		this.imageList.ImageStream = (ImageListStreamer)resources.GetObject(ResourceStrings.it(-617895717));
		this.imageList.TransparentColor = Color.Transparent;
		this.imageList.Images.SetKeyName(0, ResourceStrings.it(-617895740));
		this.imageList.Images.SetKeyName(1, ResourceStrings.it(-617895887));
		this.imageList.Images.SetKeyName(2, ResourceStrings.it(-617895902));
		this.imageList.Images.SetKeyName(3, ResourceStrings.it(-617895905));

		this.flashSourceMenu.BackColor = Color.White;
		this.flashSourceMenu.Name = ResourceStrings.it(-617895928);
		this.flashSourceMenu.ShowCheckMargin = true;
		this.flashSourceMenu.ShowImageMargin = false;
		this.flashSourceMenu.Size = new Size(61, 4);

		this.newsSourceMenu.BackColor = Color.White;
		this.newsSourceMenu.Name = ResourceStrings.it(-617895810);
		this.newsSourceMenu.ShowCheckMargin = true;
		this.newsSourceMenu.ShowImageMargin = false;
		this.newsSourceMenu.Size = new Size(61, 4);

		this.userMenu.BackColor = Color.White;
		this.userMenu.Items.AddRange(new ToolStripItem[] {
			this.accountMenuItem,
			this.logoutMenuItem});
		this.userMenu.Name = ResourceStrings.it(-617895828);
		this.userMenu.RenderMode = ToolStripRenderMode.System;
		this.userMenu.Size = new Size(125, 48);

		this.accountMenuItem.Image = (Image)resources.GetObject(ResourceStrings.it(-617895856));
		this.accountMenuItem.Name = ResourceStrings.it(-617894983);
		this.accountMenuItem.Size = new Size(124, 22);
		this.accountMenuItem.Text = ResourceStrings.it(-617894996);
		this.accountMenuItem.Click += new EventHandler(this.OnAccountClick);

		this.logoutMenuItem.Image = (Image)resources.GetObject(ResourceStrings.it(-617895009));
		this.logoutMenuItem.Name = ResourceStrings.it(-617895034);
		this.logoutMenuItem.Size = new Size(124, 22);
		this.logoutMenuItem.Text = ResourceStrings.it(-617894921);
		this.logoutMenuItem.Click += new EventHandler(this.OnLogoutClick);

		this.AutoScaleMode = AutoScaleMode.None;
		this.BackColor = Color.FromArgb(250, 250, 250);
		this.ClientSize = new Size(1000, 600);
		this.Controls.Add(this.mainPanel);
		this.Controls.Add(this.hiddenBrowser);
		this.Controls.Add(this.quotePanel);
		this.Font = new Font(ResourceStrings.it(-617893495), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
		this.FormBorderStyle = FormBorderStyle.None;
		this.Icon = (Icon)resources.GetObject(ResourceStrings.it(-617894938));
		this.Location = new Point(3, 3);
		this.MinimumSize = new Size(1000, 600);
		this.Name = ResourceStrings.it(-617894953);
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = ResourceStrings.it(-617894970);
		this.SelectComplete += new SelectEventHandler(this.OnSelectComplete);
		this.quotePanel.ResumeLayout(false);
		this.flashPanel.ResumeLayout(false);
		this.flashHeaderPanel.ResumeLayout(false);
		this.trayMenu.ResumeLayout(false);
		this.mainPanel.ResumeLayout(false);
		this.marketPanel.ResumeLayout(false);
		this.rankPanel.ResumeLayout(false);
		this.rankContentPanel.ResumeLayout(false);
		this.rankHeaderPanel.ResumeLayout(false);
		this.commentPanel.ResumeLayout(false);
		this.commentHeaderPanel.ResumeLayout(false);
		this.ownCommentPanel.ResumeLayout(false);
		this.ownCommentHeaderPanel.ResumeLayout(false);
		this.userMenu.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
