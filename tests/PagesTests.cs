/*
 * Drives each options page through the host calls and simulated clicks, then checks two places.
 * One is the shared ElectricEditingOptionsPage.Options object, which a click changes at once. The
 * other is a fresh load from storage, which changes only after Commit. Each test starts from an
 * empty settings folder, so any stored values it needs are first saved through
 * ElectricEditingOptions.Save.
 */
using System.IO;
using System.Windows.Forms;
using CR_ElectricEditing;
using Xunit;

namespace CR_ElectricEditing.Tests
{
	public class PagesTests : PageTest
	{
		[Fact]
		public void GeneralPageShowsInverseOfGlobalOffAndCommitSavesIt()
		{
			// GlobalOff true on disk must show as an unchecked "on" box, because the page displays
			// its inverse; after the click the shared options change, but the file keeps true
			// until Commit.
			ElectricEditingOptions stored = new ElectricEditingOptions();
			stored.GlobalOff = true;
			stored.Save(ElectricEditingOptionsPage.Storage);

			ElectricEditingOptionsPage page = Open<ElectricEditingOptionsPage>();
			Assert.False(Get<CheckBox>(page, "chkGlobalOn").Checked);
			Click(page, "chkGlobalOn");
			Assert.False(ElectricEditingOptionsPage.Options.GlobalOff);
			Assert.True(FreshLoad().GlobalOff);
			page.Commit();
			Assert.False(FreshLoad().GlobalOff);
		}

		[Fact]
		public void RestoreDefaultsReplacesSharedOptionsAndSavesNothing()
		{
			ElectricEditingOptions stored = new ElectricEditingOptions();
			stored.EmacsScrollingOffset = 7;
			stored.WhitespaceCalculationDelay = 500;
			stored.Save(ElectricEditingOptionsPage.Storage);
			// Taken after the setup save, so the last comparison proves that
			// RestoreDefaultSettings writes nothing to the file.
			string before = File.ReadAllText(SettingsFile);

			ElectricEditingOptionsPageScrolling page = Open<ElectricEditingOptionsPageScrolling>();
			ElectricEditingOptions loaded = ElectricEditingOptionsPage.Options;
			page.RestoreDefaultSettings();

			// Defaults arrive as a new options object, not as edits to the loaded one: offset 7
			// becomes 5, delay 500 becomes 300, and the spinner follows.
			Assert.NotSame(loaded, ElectricEditingOptionsPage.Options);
			Assert.Equal(5, ElectricEditingOptionsPage.Options.EmacsScrollingOffset);
			Assert.Equal(300, ElectricEditingOptionsPage.Options.WhitespaceCalculationDelay);
			Assert.Equal(5m, Get<NumericUpDown>(page, "edOffset").Value);
			Assert.Equal(before, File.ReadAllText(SettingsFile));
		}

		[Fact]
		public void WhitespacePageStoresDelayAndHintsEnableItsControls()
		{
			ElectricEditingOptionsPageWhitespace page = Open<ElectricEditingOptionsPageWhitespace>();
			// Setting Value in code is enough: 400 reaches the shared options and the label as
			// "(400 ms)".
			Get<TrackBar>(page, "tbCalculationDelay").Value = 400;
			Assert.Equal(400, ElectricEditingOptionsPage.Options.WhitespaceCalculationDelay);
			Assert.Equal("(400 ms)", Get<Label>(page, "labCalculationDelay").Text);

			// ShowWhitespaceLines starts true in an empty folder, so this click turns it off and
			// disables the colour and delay controls that depend on it.
			Click(page, "chkShowWhitespaceHints");
			Assert.False(ElectricEditingOptionsPage.Options.ShowWhitespaceLines);
			foreach (string name in new[] { "pnColor", "tbCalculationDelay", "labCalculationDelay", "labCalcDelayLabel" })
				Assert.False(Get<Control>(page, name).Enabled, name);

			page.Commit();
			Assert.Equal(400, FreshLoad().WhitespaceCalculationDelay);
			Assert.False(FreshLoad().ShowWhitespaceLines);
		}

		[Fact]
		public void ScrollingPageCommitCopiesSpinnersEvenUnclicked()
		{
			ElectricEditingOptions stored = new ElectricEditingOptions();
			stored.EmacsScrollingOffset = 7;
			stored.EmacsScrollingScrollPercentage = 20;
			stored.Save(ElectricEditingOptionsPage.Storage);

			ElectricEditingOptionsPageScrolling page = Open<ElectricEditingOptionsPageScrolling>();
			// UseEmacsScrolling was not saved and defaults to true, so the box starts checked
			// while the spinners show the stored 7 and 20.
			Assert.True(Get<CheckBox>(page, "chkEmacsScrolling").Checked);
			Assert.Equal(7m, Get<NumericUpDown>(page, "edOffset").Value);
			Assert.Equal(20m, Get<NumericUpDown>(page, "edScroll").Value);

			Click(page, "chkEmacsScrolling");
			foreach (string name in new[] { "edOffset", "labOffset", "labOffset2", "edScroll", "labScroll", "labScroll2" })
				Assert.False(Get<Control>(page, name).Enabled, name);

			// Disabled spinners still take values set in code; the language change and second
			// PreparePageForShow between these edits and Commit must not lose 12 and 40.
			Get<NumericUpDown>(page, "edOffset").Value = 12;
			Get<NumericUpDown>(page, "edScroll").Value = 40;
			page.ChangeLanguage("Basic");
			page.PreparePageForShow();
			page.Commit();
			ElectricEditingOptions saved = FreshLoad();
			Assert.False(saved.UseEmacsScrolling);
			Assert.Equal(12, saved.EmacsScrollingOffset);
			Assert.Equal(40, saved.EmacsScrollingScrollPercentage);
		}

		[Fact]
		public void DeletingPageEditsTheChosenLanguageOnly()
		{
			ElectricEditingOptionsPageDeleting page = Open<ElectricEditingOptionsPageDeleting>();
			// The empty folder gives a CSharp set with every switch off, so the dependent box
			// starts disabled; the click enables only the across-line-wrap box.
			Assert.False(Get<CheckBox>(page, "chkBackspaceAcrossLineWrap").Enabled);
			Click(page, "chkUseBackspace");
			Assert.True(Get<CheckBox>(page, "chkBackspaceAcrossLineWrap").Enabled);
			Assert.False(Get<CheckBox>(page, "chkBackspaceRemoveRecentElectricInsertionsInOneBlock").Enabled);

			// With no language chosen, every control is disabled and a click creates no set, so
			// only the CSharp set exists.
			page.ChangeLanguage(string.Empty);
			foreach (Control box in page.Controls)
				Assert.False(box.Enabled, box.Name);
			Click(page, "chkUseDelete");
			Assert.Single(ElectricEditingOptionsPage.Options.LanguageOptions);

			page.ChangeLanguage("Basic");
			Click(page, "chkUseDelete");
			// The click under Basic created a Basic set holding just that switch; Commit then
			// saves it beside the CSharp set, which keeps the earlier UseBackspace click.
			LanguageOptionsSet basic = (LanguageOptionsSet)ElectricEditingOptionsPage.Options.LanguageOptions["Basic"];
			Assert.True(basic.UseDelete);
			Assert.False(basic.UseBackspace);

			page.Commit();
			ElectricEditingOptions saved = FreshLoad();
			Assert.True(((LanguageOptionsSet)saved.LanguageOptions["Basic"]).UseDelete);
			Assert.True(((LanguageOptionsSet)saved.LanguageOptions["CSharp"]).UseBackspace);
		}

		[Fact]
		public void LinefeedsPageIsOnlyForCSharp()
		{
			ElectricEditingOptionsPageLinefeeds page = Open<ElectricEditingOptionsPageLinefeeds>();
			Assert.False(Get<CheckBox>(page, "chkBeforeOpeningBraceInsideParens").Enabled);
			Click(page, "chkBeforeOpeningBrace");
			Assert.True(Get<CheckBox>(page, "chkBeforeOpeningBraceInsideParens").Enabled);
			Assert.True(Get<CheckBox>(page, "chkBeforeOpeningBraceOnlyIfNotOnEmptyLine").Enabled);
			Assert.False(Get<CheckBox>(page, "chkAfterOpeningBraceInsideParens").Enabled);
			Assert.True(((LanguageOptionsSet)ElectricEditingOptionsPage.Options.LanguageOptions["CSharp"]).LineFeedBeforeOpeningBrace);

			// A Basic set with the switch on is added directly, yet under Basic every box must be
			// disabled and unchecked; the cast in the loop also requires the page to hold only
			// check boxes.
			LanguageOptionsSet basic = new LanguageOptionsSet();
			basic.LanguageId = "Basic";
			basic.LineFeedBeforeOpeningBrace = true;
			ElectricEditingOptionsPage.Options.LanguageOptions.Add("Basic", basic);
			page.ChangeLanguage("Basic");
			foreach (CheckBox box in page.Controls)
				Assert.False(box.Enabled || box.Checked, box.Name);
		}
	}
}
