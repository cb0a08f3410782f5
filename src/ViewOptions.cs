namespace JYH
{
	/// <summary>
	/// The alert switches and values that MainForm loads from the settings.
	/// </summary>
	public class ViewOptions
	{
		private string alertSound;

		/// <summary>
		/// Alerts are on.
		/// </summary>
		public bool IsActive { get; set; }

		/// <summary>
		/// Flash items alert.
		/// </summary>
		public bool IsFlashAlert { get; set; }

		/// <summary>
		/// News items alert.
		/// </summary>
		public bool IsNewsAlert { get; set; }

		/// <summary>
		/// The alert switch that the header's alert item flips.
		/// </summary>
		public bool IsVisible { get; set; }

		/// <summary>
		/// How long an alert shows, in milliseconds.
		/// </summary>
		public int AlertTime { get; set; }

		/// <summary>
		/// Sets the sound file an alert plays, from the settings.
		/// </summary>
		public void SetAlertSound(string value)
		{
			this.alertSound = value;
		}

		public string GetAlertSound()
		{
			return this.alertSound;
		}
	}
}
