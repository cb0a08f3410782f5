using System;
using System.Drawing;
using System.IO;
using System.Xml;

namespace JYH.Tools
{
	/// <summary>
	/// The settings file Config.xml beside the program: each child element of the root is a
	/// section, whose attributes are its settings.
	/// </summary>
	public static class Config
	{
		private static readonly string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.xml");
		private static XmlDocument document;

		private static XmlDocument Document
		{
			get
			{
				if (document == null)
				{
					document = new XmlDocument();
					document.Load(path);
				}
				return document;
			}
		}

		/// <summary>
		/// The root's child element of that name, or null.
		/// </summary>
		public static XmlNode GetNode(string name)
		{
			return Document.DocumentElement[name];
		}

		/// <summary>
		/// The attribute's value, or defaultValue where the node or the attribute is missing.
		/// </summary>
		public static string GetAttributeValue(XmlNode node, string name, string defaultValue)
		{
			XmlAttribute attribute = (node == null) ? null : node.Attributes[name];
			return (attribute == null) ? defaultValue : attribute.Value;
		}

		public static void Save()
		{
			Document.Save(path);
		}
	}

	/// <summary>
	/// Images that the program draws itself.
	/// </summary>
	public static class Resources
	{
		private static Image icon;

		/// <summary>
		/// The icon drawn on the quote panel: a blank placeholder.
		/// </summary>
		public static Image GetIconImage()
		{
			if (icon == null)
			{
				icon = new Bitmap(32, 32);
			}
			return icon;
		}
	}
}
