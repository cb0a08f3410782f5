namespace JYH
{
	/// <summary>
	/// The alert switches and values that MainForm loads from the settings.
	/// </summary>
	public class ViewOptions
	{
		private string alertValue;

		/// <summary>
		/// Alerts are on.
		/// </summary>
		public bool IsActive { get; set; }

		/// <summary>
		/// Flash items alert.
		/// </summary>
		public bool IsLocked { get; set; }

		/// <summary>
		/// News items alert.
		/// </summary>
		public bool IsDefault { get; set; }

		/// <summary>
		/// The alert switch that the header's alert item flips.
		/// </summary>
		public bool IsVisible { get; set; }

		/// <summary>
		/// How long an alert shows, in milliseconds.
		/// </summary>
		public int Index { get; set; }

		/// <summary>
		/// Sets the alert value of the settings: the sound file an alert plays.
		/// </summary>
		public void cw(string value)
		{
			this.alertValue = value;
		}

		public string cw()
		{
			return this.alertValue;
		}
	}
}
