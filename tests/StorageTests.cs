/*
 * Checks ElectricEditingOptions against the settings file: the defaults an empty folder gives, how
 * Load keeps the "Global" section apart from language sections, and a save-and-load round trip of
 * every value.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using CR_ElectricEditing;
using DevExpress.CodeRush.Core;
using Xunit;

namespace CR_ElectricEditing.Tests
{
	public class StorageTests : PageTest
	{
		/// <summary>
		/// Every public bool property of LanguageOptionsSet, found by reflection, so a switch added
		/// there is covered by the round trip without editing this test; the class now has sixteen.
		/// </summary>
		private static readonly PropertyInfo[] Flags = typeof(LanguageOptionsSet).GetProperties()
			.Where(property => property.PropertyType == typeof(bool)).ToArray();

		[Fact]
		public void EmptyStorageLoadsDefaultsAndTheCSharpSet()
		{
			ElectricEditingOptions options = FreshLoad();
			Assert.False(options.GlobalOff);
			Assert.Equal(Color.FromArgb(204, 216, 242).ToArgb(), options.WhitespaceLineColor.ToArgb());
			Assert.True(options.ShowWhitespaceLines);
			Assert.Equal(300, options.WhitespaceCalculationDelay);
			Assert.True(options.UseEmacsScrolling);
			Assert.Equal(5, options.EmacsScrollingOffset);
			Assert.Equal(10, options.EmacsScrollingScrollPercentage);
			// No language section is stored, yet loading yields exactly one set, keyed "CSharp".
			Assert.Equal(new object[] { "CSharp" }, options.LanguageOptions.Keys.Cast<object>().ToArray());
		}

		[Fact]
		public void LoadTakesGlobalValuesAndOneSetPerLanguageSection()
		{
			DecoupledStorage storage = ElectricEditingOptionsPage.Storage;
			storage.WriteInt32("Global", "EmacsScrollingOffset", 9);
			storage.WriteBoolean("Global", "GlobalOff", true);
			foreach (string language in new[] { "CSharp", "Basic" })
			{
				LanguageOptionsSet set = new LanguageOptionsSet();
				set.LanguageId = language;
				set.UseDelete = language == "Basic";
				set.Save(storage);
			}
			// LanguageOptionsSet.Save only fills the storage object, so the file is written here,
			// before FreshLoad reads it back.
			storage.UpdateStorage();

			ElectricEditingOptions options = FreshLoad();
			Assert.Equal(9, options.EmacsScrollingOffset);
			Assert.True(options.GlobalOff);
			// Only two Global keys were written, so the delay, which is not among them, falls back
			// to 300.
			Assert.Equal(300, options.WhitespaceCalculationDelay);
			Assert.Equal(2, options.LanguageOptions.Count);
			// Global has no marker key, so it is not loaded as a language set.
			Assert.False(options.LanguageOptions.ContainsKey("Global"));
			Assert.True(((LanguageOptionsSet)options.LanguageOptions["Basic"]).UseDelete);
			Assert.False(((LanguageOptionsSet)options.LanguageOptions["CSharp"]).UseDelete);
		}

		[Fact]
		public void SaveThenLoadGivesBackEveryValue()
		{
			ElectricEditingOptions options = new ElectricEditingOptions();
			options.GlobalOff = true;
			options.WhitespaceLineColor = Color.FromArgb(1, 2, 3);
			options.ShowWhitespaceLines = false;
			options.WhitespaceCalculationDelay = 600;
			options.UseEmacsScrolling = false;
			options.EmacsScrollingOffset = 30;
			options.EmacsScrollingScrollPercentage = 80;
			// One set per option with only that option on, so a key read under another name shows.
			foreach (PropertyInfo flag in Flags)
			{
				LanguageOptionsSet set = new LanguageOptionsSet();
				set.LanguageId = flag.Name;
				flag.SetValue(set, true);
				options.LanguageOptions.Add(set.LanguageId, set);
			}
			options.Save(ElectricEditingOptionsPage.Storage);

			ElectricEditingOptions loaded = FreshLoad();
			Assert.True(loaded.GlobalOff);
			Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), loaded.WhitespaceLineColor.ToArgb());
			Assert.False(loaded.ShowWhitespaceLines);
			Assert.Equal(600, loaded.WhitespaceCalculationDelay);
			Assert.False(loaded.UseEmacsScrolling);
			Assert.Equal(30, loaded.EmacsScrollingOffset);
			Assert.Equal(80, loaded.EmacsScrollingScrollPercentage);
			// One more than the sets saved; as the previous test shows, Global is not what is
			// counted.
			Assert.Equal(Flags.Length + 1, loaded.LanguageOptions.Count);
			// Each of the sixteen sets is checked against all sixteen switches: the set named
			// UseDelete must read true for UseDelete and false for the other fifteen.
			foreach (PropertyInfo set in Flags)
				foreach (PropertyInfo flag in Flags)
					Assert.Equal(flag == set, (bool)flag.GetValue(loaded.LanguageOptions[set.Name]));
		}
	}
}
