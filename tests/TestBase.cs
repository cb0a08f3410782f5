extern alias server;

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using JYH;
using JYH.Tools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the stand-in server once, at the test .config's port, over the copy of the sample data
/// beside the tests, and opens main windows the way the program does.
/// </summary>
public abstract class TestBase
{
	protected static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

	static TestBase()
	{
		server::StandInServer.Start(new Uri(ConfigurationManager.AppSettings["feed"]).Port, DataFolder, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "users.txt"));
	}

	/// <summary>
	/// Shows a main window that signs in automatically from the settings.
	/// </summary>
	protected static MainForm Open()
	{
		SetLogin("true", "demo", "demo");
		MainForm form = new MainForm();
		form.Show();
		Pump();
		return form;
	}

	protected static void SetLogin(string auto, string name, string password)
	{
		XmlNode node = Config.GetNode(ResourceStrings.it(-617891501));
		node.Attributes[ResourceStrings.it(-617891665)].Value = auto;
		node.Attributes[ResourceStrings.it(-617891507)].Value = name;
		node.Attributes[ResourceStrings.it(-617891652)].Value = password;
	}

	protected static void Pump()
	{
		for (int i = 0; i < 10; i++)
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(10);
		}
	}

	protected static T Get<T>(object o, string name)
	{
		for (Type t = o.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			if (field != null)
			{
				return (T)field.GetValue(o);
			}
		}
		throw new MissingFieldException(name);
	}

	protected static object Call(object o, string name, params object[] args)
	{
		for (Type t = o.GetType(); ; t = t.BaseType)
		{
			MethodInfo method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
			if (method != null)
			{
				return method.Invoke(o, args);
			}
		}
	}

	/// <summary>
	/// Clicks a control at a point, as the mouse does.
	/// </summary>
	protected static void Click(Control c, int x, int y, MouseButtons button = MouseButtons.Left)
	{
		Call(c, "OnMouseClick", new MouseEventArgs(button, 1, x, y, 0));
	}

	/// <summary>
	/// Clicks the header item with that key.
	/// </summary>
	protected static void ClickItem(MainForm form, string key)
	{
		foreach (KeyValuePair<string, Rectangle> item in (List<KeyValuePair<string, Rectangle>>)Call(form, "GetItems"))
		{
			if (item.Key == key)
			{
				Click(form, item.Value.X + 2, item.Value.Y + 2);
				return;
			}
		}
		throw new KeyNotFoundException(key);
	}

	/// <summary>
	/// Draws a control once, off screen.
	/// </summary>
	protected static void Paint(Control c)
	{
		using (Bitmap bitmap = new Bitmap(10, 10))
		using (Graphics g = Graphics.FromImage(bitmap))
		{
			Call(c, "OnPaint", new PaintEventArgs(g, Rectangle.Empty));
		}
	}

	/// <summary>
	/// The texts a list shows, top down.
	/// </summary>
	protected static List<string> Texts(HxListView list)
	{
		Paint(list);
		return Get<List<KeyValuePair<HxInfo, Color>>>(list, "rows").ConvertAll(r => r.Key.Text);
	}

	/// <summary>
	/// A setting as the file on disk holds it.
	/// </summary>
	protected static string Saved(int node, int attribute)
	{
		XmlDocument document = new XmlDocument();
		document.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.xml"));
		return document.DocumentElement[ResourceStrings.it(node)].Attributes[ResourceStrings.it(attribute)].Value;
	}

	protected static void WriteData(string path, params string[] lines)
	{
		File.WriteAllLines(Path.Combine(DataFolder, path), lines);
	}

	/// <summary>
	/// Runs action on the next dialog of type T to open, and closes the dialog where action
	/// leaves it open.
	/// </summary>
	protected static void OnDialog<T>(Action<T> action) where T : Form
	{
		Timer timer = new Timer();
		timer.Interval = 100;
		timer.Tick += delegate
		{
			foreach (Form f in Application.OpenForms)
			{
				if ((f is T) && f.Modal)
				{
					timer.Dispose();
					action((T)f);
					if (f.DialogResult == DialogResult.None)
					{
						f.Close();
					}
					return;
				}
			}
		};
		timer.Start();
	}
}
