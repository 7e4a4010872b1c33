// Stand-in for the host IDE's add-in API: the base of an options page. The host (here
// examples/OptionsDialog, or a test) creates a page, then drives it only through the public calls
// below: InitializePage once, PreparePageForShow when it is shown, ChangeLanguage, Commit (OK or
// Apply) and RestoreDefaultSettings.
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace DevExpress.CodeRush.Core
{
	public abstract class OptionsPage : UserControl, ISupportInitialize
	{
		public delegate void RestoreDefaultsEventHandler(object sender, OptionsPageEventArgs ea);
		public delegate void LanguageChangeEventHandler(object sender, LanguageChangedEventArgs ea);
		public delegate void PreparePageEventHandler(object sender, OptionsPageStorageEventArgs ea);
		public delegate void CommitChangesEventHandler(object sender, OptionsPageStorageEventArgs ea);

		public event RestoreDefaultsEventHandler RestoreDefaults;
		public event LanguageChangeEventHandler LanguageChange;
		public event PreparePageEventHandler PreparePage;
		public event CommitChangesEventHandler CommitChanges;

		private string languageID = string.Empty;

		public abstract string Category { get; }
		public abstract string PageName { get; }

		/// <summary>
		/// The id of the language chosen in the host; string.Empty when none, never null.
		/// </summary>
		public string LanguageID
		{
			get { return languageID; }
			set { languageID = value == null ? string.Empty : value; }
		}

		protected virtual void Initialize() {}

		void ISupportInitialize.BeginInit() {}
		void ISupportInitialize.EndInit() {}

		public void InitializePage()
		{
			Initialize();
		}
		public void PreparePageForShow()
		{
			if (PreparePage != null)
				PreparePage(this, new OptionsPageStorageEventArgs());
		}
		public void ChangeLanguage(string languageID)
		{
			LanguageID = languageID;
			if (LanguageChange != null)
				LanguageChange(this, new LanguageChangedEventArgs());
		}
		public void Commit()
		{
			if (CommitChanges != null)
				CommitChanges(this, new OptionsPageStorageEventArgs());
		}
		public void RestoreDefaultSettings()
		{
			if (RestoreDefaults != null)
				RestoreDefaults(this, new OptionsPageEventArgs());
		}
	}
}
