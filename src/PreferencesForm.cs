/*
 * Builds a fixed-size dialog with one labeled editor per settings row, each filled from the Config
 * value at that row's node and attribute. The editors list is filled in the same order as
 * settings, so OnOkClick pairs the two by index. On OK it writes each editor's value back into
 * Config and saves it to disk. Cancel has no handler, so this dialog writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JYH.Tools;

namespace JYH.Forms
{
	/// <summary>
	/// The preferences dialog over the settings that MainForm reads. OK writes them into the
	/// settings file; cancel leaves it as it was.
	/// </summary>
	public class PreferencesForm : Form
	{
		/// <summary>
		/// The choices' values in the order MainForm's Apply methods compare them, "off" first.
		/// </summary>
		private static readonly int[] choiceIds = { -617893816, -617892913, -617891247, -617891255, -617891263, -617890375, -617890675, -617890683 };

		/// <summary>
		/// One setting a row: node id, attribute id and its editor: 0 a switch, 1 a text, more the
		/// number of choices offered.
		/// </summary>
		private static readonly int[][] settings =
		{
			new int[] { -617893863, -617893874, 0 },
			new int[] { -617893863, -617893776, 1 },
			new int[] { -617893863, -617890383, 0 },
			new int[] { -617893863, -617893793, 6 },
			new int[] { -617893824, -617893874, 0 },
			new int[] { -617893824, -617893793, 8 },
			new int[] { -617892947, -617893874, 0 },
			new int[] { -617892947, -617893793, 5 },
			new int[] { -617892969, -617893793, 5 },
			new int[] { -617892868, -617893793, 6 }
		};

		/// <summary>
		/// Holds one editor per settings row, at the same index as the row; OnOkClick depends on
		/// that pairing, so no row may be skipped while building.
		/// </summary>
		private readonly List<Control> editors = new List<Control>();

		public PreferencesForm()
		{
			this.Text = "Preferences";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			// Thirty pixels a row plus room for the buttons: with ten rows the height is 350, and
			// since y ends at 310 the buttons span 318 to 344.
			this.ClientSize = new Size(400, settings.Length * 30 + 50);

			int y = 10;
			foreach (int[] setting in settings)
			{
				// A missing attribute reads as the empty string, which leaves a switch unchecked
				// and a text box empty.
				string value = Config.GetAttributeValue(Config.GetNode(ResourceStrings.it(setting[0])), ResourceStrings.it(setting[1]), string.Empty);
				Control editor;
				if (setting[2] == 0)
				{
					CheckBox box = new CheckBox();
					// Only "true", in any letter case, checks the box.
					box.Checked = string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
					editor = box;
				}
				else if (setting[2] == 1)
				{
					editor = new TextBox();
					editor.Text = value;
				}
				else
				{
					ComboBox combo = new ComboBox();
					combo.DropDownStyle = ComboBoxStyle.DropDownList;
					// A row offers the first setting[2] values of choiceIds, so a row of 5 offers
					// the first five of the eight.
					for (int i = 0; i < setting[2]; i++)
					{
						combo.Items.Add(ResourceStrings.it(choiceIds[i]));
					}
					combo.SelectedItem = value;
					editor = combo;
				}
				Label label = new Label();
				label.Text = ResourceStrings.it(setting[0]) + " " + ResourceStrings.it(setting[1]);
				label.Bounds = new Rectangle(10, y + 3, 220, 24);
				editor.Bounds = new Rectangle(240, y, 150, 24);
				this.Controls.Add(label);
				this.Controls.Add(editor);
				this.editors.Add(editor);
				y += 30;
			}

			Button okButton = new Button();
			okButton.Text = "OK";
			okButton.Bounds = new Rectangle(230, y + 8, 75, 26);
			// Closes the dialog with OK once the click is handled, after OnOkClick has written the
			// rows.
			okButton.DialogResult = DialogResult.OK;
			okButton.Click += new EventHandler(OnOkClick);
			Button cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.Bounds = new Rectangle(315, y + 8, 75, 26);
			cancelButton.DialogResult = DialogResult.Cancel;
			this.Controls.Add(okButton);
			this.Controls.Add(cancelButton);
			// Enter presses OK and Esc presses Cancel.
			this.AcceptButton = okButton;
			this.CancelButton = cancelButton;
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			for (int i = 0; i < settings.Length; i++)
			{
				CheckBox box = this.editors[i] as CheckBox;
				// bool.ToString gives "True" or "False", so it is lowercased to match the "true"
				// the constructor looks for; other editors give their current text.
				string value = (box == null) ? this.editors[i].Text : box.Checked.ToString().ToLowerInvariant();
				Config.GetNode(ResourceStrings.it(settings[i][0])).Attributes[ResourceStrings.it(settings[i][1])].Value = value;
			}
			// Writes Config to disk once every row is set; tests read the file to see that OK took
			// effect.
			Config.Save();
		}
	}
}
