// Stand-in for the host IDE's add-in API: the host's options service, which hands out the
// storage of a category and name as one file under SettingsFolder.
using System;
using System.IO;
namespace DevExpress.CodeRush.Core
{
	public static class CodeRush
	{
		public static readonly OptionsService Options = new OptionsService();
	}

	public class OptionsService
	{
		private string settingsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CR_ElectricEditing");

		/// <summary>
		/// The folder that holds every storage file; a host or a test may point it elsewhere.
		/// </summary>
		public string SettingsFolder
		{
			get { return settingsFolder; }
			set { settingsFolder = value; }
		}

		/// <summary>
		/// A category's backslashes are folder separators: @"Editor\Electric Editing" and "Settings"
		/// give SettingsFolder/Editor/Electric Editing/Settings.ini.
		/// </summary>
		public DecoupledStorage GetStorage(string category, string name)
		{
			string folder = Path.Combine(settingsFolder, category.Replace('\\', Path.DirectorySeparatorChar));
			return new DecoupledStorage(Path.Combine(folder, name + ".ini"));
		}
	}
}
