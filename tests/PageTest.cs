using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CR_ElectricEditing;
using DevExpress.CodeRush.Core;

// The pages share one static Options object, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CR_ElectricEditing.Tests
{
	/// <summary>
	/// Each test gets a settings folder of its own and no loaded options, as at the host's start.
	/// </summary>
	public abstract class PageTest : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

		protected PageTest()
		{
			CodeRush.Options.SettingsFolder = folder;
			ElectricEditingOptionsPage.Options = null;
		}
		public void Dispose()
		{
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
		}

		protected string SettingsFile
		{
			get { return Path.Combine(folder, "Editor", "Electric Editing", "Settings.ini"); }
		}
		protected static ElectricEditingOptions FreshLoad()
		{
			ElectricEditingOptions options = new ElectricEditingOptions();
			options.Load(ElectricEditingOptionsPage.Storage);
			return options;
		}
		/// <summary>
		/// A page created, initialised and shown by the host with C# chosen.
		/// </summary>
		protected static T Open<T>() where T : OptionsPage, new()
		{
			T page = new T();
			page.InitializePage();
			page.LanguageID = "CSharp";
			page.PreparePageForShow();
			return page;
		}
		protected static T Get<T>(Control page, string name) where T : Control
		{
			return (T)page.Controls.Find(name, false)[0];
		}
		/// <summary>
		/// A user's click: a check box toggles, then raises Click.
		/// </summary>
		protected static void Click(Control page, string name)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(Get<Control>(page, name), new object[] { EventArgs.Empty });
		}
	}
}
