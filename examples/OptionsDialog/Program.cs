// Example host: does the IDE options dialog's part for the pages of CR_ElectricEditing, through
// the stand-in host calls in stubs/. Usage: OptionsDialog.exe [settings folder]
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CR_ElectricEditing;
using DevExpress.CodeRush.Core;

namespace OptionsDialog
{
	/// <summary>
	/// Finds every concrete options page in the plug-in's assembly, shows one at a time in a panel,
	/// and forwards the dialog's buttons and language box to the pages as host calls.
	/// </summary>
	public class OptionsDialogForm : Form
	{
		private readonly ListBox pageList = new ListBox();
		private readonly Panel pageHost = new Panel();
		private readonly ComboBox languages = new ComboBox();
		private readonly List<OptionsPage> pages = new List<OptionsPage>();
		/// <summary>
		/// Pages shown at least once, each listed once; OK and Apply commit only these, so a page
		/// never opened gets no Commit.
		/// </summary>
		private readonly List<OptionsPage> prepared = new List<OptionsPage>();

		public OptionsDialogForm()
		{
			Text = "Options";
			ClientSize = new Size(680, 300);
			foreach (Type type in typeof(ElectricEditingOptionsPage).Assembly.GetTypes())
			{
				if (!typeof(OptionsPage).IsAssignableFrom(type) || type.IsAbstract)
					continue;
				OptionsPage page = (OptionsPage)Activator.CreateInstance(type);
				page.InitializePage();
				page.LanguageID = "CSharp";
				page.Dock = DockStyle.Fill;
				pages.Add(page);
				// Items are added in the same order as pages, so a list index is also an index
				// into pages, which ShownPage relies on.
				pageList.Items.Add(page.Category + "\\" + page.PageName);
			}
			pageList.SetBounds(8, 8, 200, 244);
			pageHost.SetBounds(216, 8, 416, 244);
			languages.SetBounds(8, 264, 120, 24);
			languages.DropDownStyle = ComboBoxStyle.DropDownList;
			languages.Items.AddRange(new object[] { "CSharp", "Basic", "(none)" });
			languages.SelectedIndex = 0;
			Controls.AddRange(new Control[] { pageList, pageHost, languages,
				NewButton("OK", 296, delegate { CommitPrepared(); Close(); }),
				NewButton("Cancel", 378, delegate { Close(); }),
				NewButton("Apply", 460, delegate { CommitPrepared(); }),
				NewButton("Restore Defaults", 542, delegate { ShownPage.RestoreDefaultSettings(); }) });
			pageList.SelectedIndexChanged += delegate { ShowPage(); };
			languages.SelectedIndexChanged += delegate { ChangeLanguage(); };
			// The handler is attached above, so setting the index here already runs ShowPage and
			// opens the general page first.
			pageList.SelectedIndex = pages.FindIndex(page => page is ElectricEditingOptionsPage);
		}

		private OptionsPage ShownPage
		{
			get { return pages[pageList.SelectedIndex]; }
		}
		private Button NewButton(string text, int left, EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			button.SetBounds(left, 264, 80, 26);
			button.AutoSize = true;
			button.Click += click;
			return button;
		}
		private void ShowPage()
		{
			// Clear only detaches the previous page; it stays in pages with its state, and
			// PreparePageForShow runs again every time a page is shown.
			pageHost.Controls.Clear();
			pageHost.Controls.Add(ShownPage);
			ShownPage.PreparePageForShow();
			if (!prepared.Contains(ShownPage))
				prepared.Add(ShownPage);
		}
		private void ChangeLanguage()
		{
			// The third entry, "(none)", stands for no language and is passed as string.Empty.
			string languageID = languages.SelectedIndex == 2 ? string.Empty : (string)languages.SelectedItem;
			foreach (OptionsPage page in pages)
				page.LanguageID = languageID;
			// Every page gets the new id directly, but only the shown page is told through
			// ChangeLanguage and its LanguageChange event.
			ShownPage.ChangeLanguage(languageID);
		}
		private void CommitPrepared()
		{
			foreach (OptionsPage page in prepared)
				page.Commit();
		}

		[STAThread]
		static void Main(string[] args)
		{
			// The folder is set before the form, and so any page, is created.
			if (args.Length > 0)
				DevExpress.CodeRush.Core.CodeRush.Options.SettingsFolder = args[0];
			Application.Run(new OptionsDialogForm());
		}
	}
}
