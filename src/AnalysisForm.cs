using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace JYH.Forms
{
	/// <summary>
	/// A dialog that fetches the analysis at s from the stand-in server and shows it under
	/// format, with a close button. The four kinds of analysis share it.
	/// </summary>
	public class AnalysisForm : Form
	{
		public AnalysisForm(string s, string format)
		{
			this.Text = format;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.Manual;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(560, 400);

			Label titleLabel = new Label();
			titleLabel.Text = format;
			titleLabel.Dock = DockStyle.Top;
			titleLabel.Height = 30;
			titleLabel.TextAlign = ContentAlignment.MiddleLeft;

			TextBox textBox = new TextBox();
			textBox.Multiline = true;
			textBox.ReadOnly = true;
			textBox.ScrollBars = ScrollBars.Vertical;
			textBox.Dock = DockStyle.Fill;
			try
			{
				textBox.Text = RequestInfoBase.Download(s).Replace("\r\n", "\n").Replace("\n", "\r\n");
			}
			catch (WebException)
			{
				textBox.Text = "This analysis can't be fetched now.";
			}

			Button closeButton = new Button();
			closeButton.Text = "Close";
			closeButton.Dock = DockStyle.Bottom;
			closeButton.DialogResult = DialogResult.OK;

			this.Controls.Add(textBox);
			this.Controls.Add(titleLabel);
			this.Controls.Add(closeButton);
			this.CancelButton = closeButton;
		}
	}

	/// <summary>
	/// An analysis of the first kind.
	/// </summary>
	public class InvestingForm : AnalysisForm
	{
		public InvestingForm(string s, string format) : base(s, format)
		{
		}
	}

	/// <summary>
	/// A page of several analyses of the second kind.
	/// </summary>
	public class FxStreetForm : AnalysisForm
	{
		public FxStreetForm(string s, string format) : base(s, format)
		{
		}
	}

	/// <summary>
	/// One analysis of the second kind.
	/// </summary>
	public class FxStreetOneForm : AnalysisForm
	{
		public FxStreetOneForm(string s, string format) : base(s, format)
		{
		}
	}

	/// <summary>
	/// An analysis of the third kind.
	/// </summary>
	public class DailyFxForm : AnalysisForm
	{
		public DailyFxForm(string s, string format) : base(s, format)
		{
		}
	}
}
