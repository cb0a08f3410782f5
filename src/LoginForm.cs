/*
 * A sign-in dialog and an about dialog. The sign-in button checks the name, posts the form fields
 * and searches the reply for a marker. Only on success does it write the optional automatic
 * sign-in settings to Config.xml and close the dialog.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using JYH.Tools;

namespace JYH.Forms
{
	/// <summary>
	/// The sign-in dialog. It posts the name and password the way MainForm's automatic sign-in
	/// does and ends with DialogResult.Retry when the reply holds the success marker. With
	/// automatic sign-in checked, it saves the name and password for the next start.
	/// </summary>
	public class LoginForm : Form
	{
		public TextBox userNameBox;
		private TextBox passwordBox;
		private CheckBox autoLoginBox;
		private Label messageLabel;

		public LoginForm()
		{
			this.Text = "Sign in";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ClientSize = new Size(300, 170);

			this.userNameBox = new TextBox();
			this.passwordBox = new TextBox();
			this.passwordBox.UseSystemPasswordChar = true;
			this.autoLoginBox = new CheckBox();
			this.autoLoginBox.Text = "Sign in automatically";
			this.messageLabel = new Label();
			this.messageLabel.ForeColor = Color.Firebrick;
			Button loginButton = new Button();
			loginButton.Text = "Sign in";
			loginButton.Click += new EventHandler(OnLoginClick);
			Button cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.DialogResult = DialogResult.Cancel;

			string[] labels = { "Name", "Password" };
			Control[] controls = { this.userNameBox, this.passwordBox, this.autoLoginBox, this.messageLabel, loginButton, cancelButton };
			// The first four controls stack in one column 30 px apart, so the name box is at y 12
			// and the message label at y 102. The two buttons share the row at y 132, at x 120 and
			// x 205.
			for (int i = 0; i < controls.Length; i++)
			{
				controls[i].Bounds = (i < 4) ? new Rectangle(90, 12 + i * 30, 195, 24) : new Rectangle(120 + (i - 4) * 85, 132, 80, 26);
				this.Controls.Add(controls[i]);
				// Only the two text boxes get a caption, since labels has two entries. Each
				// caption sits 3 px lower than its box so the texts line up.
				if (i < labels.Length)
				{
					Label label = new Label();
					label.Text = labels[i];
					label.Bounds = new Rectangle(12, 15 + i * 30, 75, 24);
					this.Controls.Add(label);
				}
			}
			// Enter runs OnLoginClick. Cancel needs no handler, because its DialogResult closes
			// the dialog with Cancel.
			this.AcceptButton = loginButton;
			this.CancelButton = cancelButton;
		}

		private void OnLoginClick(object sender, EventArgs e)
		{
			// The trimmed name is both posted and saved. A blank name stops here, before any
			// request.
			string name = this.userNameBox.Text.Trim();
			if (name.Length == 0)
			{
				this.messageLabel.Text = "Enter your name.";
				return;
			}
			// Besides the name and password, three fixed name/value pairs are posted with every
			// attempt.
			NameValueCollection data = new NameValueCollection();
			data.Add(ResourceStrings.it(-617891710), name);
			data.Add(ResourceStrings.it(-617891587), this.passwordBox.Text);
			data.Add(ResourceStrings.it(-617891995), ResourceStrings.it(-617891604));
			data.Add(ResourceStrings.it(-617891624), ResourceStrings.it(-617893816));
			data.Add(ResourceStrings.it(-617891627), ResourceStrings.it(-617893816));
			try
			{
				using (WebClient wc = new WebClient())
				{
					// UploadValues sends the fields form-encoded. The reply is decoded with the
					// system's default code page before the marker is searched.
					byte[] response = wc.UploadValues(ResourceStrings.it(-617891644), ResourceStrings.it(-617892141), data);
					if (!Encoding.Default.GetString(response).Contains(ResourceStrings.it(-617891826)))
					{
						this.messageLabel.Text = "Wrong name or password.";
						return;
					}
				}
			}
			catch (WebException)
			{
				// Only WebException is caught here, so other errors from the request propagate to
				// the caller.
				this.messageLabel.Text = "The sign-in service can't be reached.";
				return;
			}
			// The section and its three attributes must already exist in Config.xml, since this
			// code only sets existing attribute values.
			if (this.autoLoginBox.Checked)
			{
				XmlNode node = Config.GetNode(ResourceStrings.it(-617891501));
				node.Attributes[ResourceStrings.it(-617891507)].Value = name;
				node.Attributes[ResourceStrings.it(-617891652)].Value = this.passwordBox.Text;
				node.Attributes[ResourceStrings.it(-617891665)].Value = "true";
				Config.Save();
			}
			// Setting DialogResult closes the modal dialog, and ShowDialog returns Retry to the
			// caller.
			this.DialogResult = DialogResult.Retry;
		}
	}

	/// <summary>
	/// A dialog with the program's name and version.
	/// </summary>
	public class InfoMessageForm : Form
	{
		public InfoMessageForm()
		{
			this.Text = Application.ProductName;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ClientSize = new Size(260, 110);

			Label label = new Label();
			// ProductName and ProductVersion come from the running assembly's attributes.
			label.Text = Application.ProductName + " " + Application.ProductVersion;
			label.Dock = DockStyle.Fill;
			label.TextAlign = ContentAlignment.MiddleCenter;
			Button okButton = new Button();
			okButton.Text = "OK";
			okButton.Dock = DockStyle.Bottom;
			okButton.DialogResult = DialogResult.OK;

			this.Controls.Add(label);
			this.Controls.Add(okButton);
			this.AcceptButton = okButton;
		}
	}
}
