using System.ComponentModel;

namespace SelraZo.Live.Character
{
	/// <summary>
	/// Represents notification mail texts.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class NotificationTexts
	{
        /// <summary>
        /// Retrieves the text content of the notifcation object.
        /// </summary>
		public override string ToString()
		{
			// Returns only the body text, so a null Text gives null.
			return this.Text;
		}

		private long notificationID;

		/// <summary>
		/// The ID of the notification.
		/// </summary>
		public long NotificationID
		{
			get { return notificationID; }
			set { notificationID = value; }
		}

		private string text;

		/// <summary>
		/// The body of the notification.
		/// </summary>
		public string Text
		{
			get { return text; }
			set { text = value; }
		}
	}
}
