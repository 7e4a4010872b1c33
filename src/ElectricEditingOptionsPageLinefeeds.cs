/*
 * Shows the line-feed settings that electric editing keeps for each language, as eleven checkboxes
 * bound to one LanguageOptionsSet in the shared ElectricEditingOptionsPage.Options. Every checkbox
 * click copies all the boxes into the current language's set and then redraws the page from that
 * set, so the shared options always hold the latest edits. PreparePage, RestoreDefaults and
 * CommitChanges pass load, reset and save on to ElectricEditingOptionsPage. Only C# can be edited.
 * Each "Inside Parentheses" and "Only if not on empty line" box is enabled only while its parent
 * brace box is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.CodeRush.Core;
using DevExpress.CodeRush.PlugInCore;
using DevExpress.CodeRush.StructuralParser;
using System.Windows.Forms;

namespace CR_ElectricEditing {
	public class ElectricEditingOptionsPageLinefeeds : OptionsPage {
		/// <summary>
		/// Each checkbox field maps one to one onto a LanguageOptionsSet flag of the same meaning;
		/// UpdateUI and GetOptionsFromUI must be kept in step when a box is added.
		/// </summary>
		private System.Windows.Forms.CheckBox chkBeforeClosingBraceOnlyIfNotOnEmptyLine;
		private System.Windows.Forms.CheckBox chkBeforeOpeningBraceOnlyIfNotOnEmptyLine;
		private System.Windows.Forms.CheckBox chkAfterClosingBrace;
		private System.Windows.Forms.CheckBox chkAfterClosingBraceInsideParens;
		private System.Windows.Forms.CheckBox chkBeforeClosingBraceInsideParens;
		private System.Windows.Forms.CheckBox chkAfterOpeningBraceInsideParens;
		private System.Windows.Forms.CheckBox chkBeforeOpeningBraceInsideParens;
		private System.Windows.Forms.CheckBox chkAfterOpeningBrace;
		private System.Windows.Forms.CheckBox chkUseSemicolon;
		private System.Windows.Forms.CheckBox chkBeforeClosingBrace;
		private System.Windows.Forms.CheckBox chkBeforeOpeningBrace;
		private System.ComponentModel.Container components = null;
	
		public ElectricEditingOptionsPageLinefeeds() {
			InitializeComponent();
		}
		protected override void Initialize() {
			base.Initialize();
		}
		/// <summary>
		/// The scrolling page returns the same category path, so both pages of this plug-in share
		/// one category.
		/// </summary>
		public static string GetCategory() {
			return @"Editor\Electric Editing";
		}
		public static string GetPageName() {
			return @"Linefeeds";
		}
		/// <summary>
		/// Every electric-editing page returns the same storage, so loading or saving from any page
		/// covers every setting.
		/// </summary>
		public static DecoupledStorage Storage {
			get { return ElectricEditingOptionsPage.Storage;}
		}
		public override string Category {
			get { return GetCategory();}
		}

		public override string PageName {
			get { return GetPageName();}
		}
		/// <summary>
		/// Every checkbox is wired to chkBoxes_Click, so any click stores the whole page. The four
		/// page events are attached after the controls are built.
		/// </summary>
		private void InitializeComponent() {
			this.chkBeforeClosingBraceOnlyIfNotOnEmptyLine = new System.Windows.Forms.CheckBox();
			this.chkBeforeOpeningBraceOnlyIfNotOnEmptyLine = new System.Windows.Forms.CheckBox();
			this.chkAfterClosingBrace = new System.Windows.Forms.CheckBox();
			this.chkAfterClosingBraceInsideParens = new System.Windows.Forms.CheckBox();
			this.chkBeforeClosingBraceInsideParens = new System.Windows.Forms.CheckBox();
			this.chkAfterOpeningBraceInsideParens = new System.Windows.Forms.CheckBox();
			this.chkBeforeOpeningBraceInsideParens = new System.Windows.Forms.CheckBox();
			this.chkAfterOpeningBrace = new System.Windows.Forms.CheckBox();
			this.chkUseSemicolon = new System.Windows.Forms.CheckBox();
			this.chkBeforeClosingBrace = new System.Windows.Forms.CheckBox();
			this.chkBeforeOpeningBrace = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// chkBeforeClosingBraceOnlyIfNotOnEmptyLine
			// 
			this.chkBeforeClosingBraceOnlyIfNotOnEmptyLine.Location = new System.Drawing.Point(48, 176);
			this.chkBeforeClosingBraceOnlyIfNotOnEmptyLine.Name = "chkBeforeClosingBraceOnlyIfNotOnEmptyLine";
			this.chkBeforeClosingBraceOnlyIfNotOnEmptyLine.Size = new System.Drawing.Size(160, 24);
			this.chkBeforeClosingBraceOnlyIfNotOnEmptyLine.TabIndex = 19;
			this.chkBeforeClosingBraceOnlyIfNotOnEmptyLine.Text = "Only if not on empty line";
			this.chkBeforeClosingBraceOnlyIfNotOnEmptyLine.Click += new System.EventHandler(this.chkBoxes_Click);
			// 
			// chkBeforeOpeningBraceOnlyIfNotOnEmptyLine
			// 
			this.chkBeforeOpeningBraceOnlyIfNotOnEmptyLine.Location = new System.Drawing.Point(48, 96);
			this.chkBeforeOpeningBraceOnlyIfNotOnEmptyLine.Name = "chkBeforeOpeningBraceOnlyIfNotOnEmptyLine";
			this.chkBeforeOpeningBraceOnlyIfNotOnEmptyLine.Size = new System.Drawing.Size(160, 24);
			this.chkBeforeOpeningBraceOnlyIfNotOnEmptyLine.TabIndex = 18;
			this.chkBeforeOpeningBraceOnlyIfNotOnEmptyLine.Text = "Only if not on empty line";
			this.chkBeforeOpeningBraceOnlyIfNotOnEmptyLine.Click += new System.EventHandler(this.chkBoxes_Click);
			// 
			// chkAfterClosingBrace
			// 
			this.chkAfterClosingBrace.Location = new System.Drawing.Point(208, 128);
			this.chkAfterClosingBrace.Name = "chkAfterClosingBrace";
			this.chkAfterClosingBrace.Size = new System.Drawing.Size(144, 24);
			this.chkAfterClosingBrace.TabIndex = 17;
			this.chkAfterClosingBrace.Text = "After closing brace";
			this.chkAfterClosingBrace.Click += new System.EventHandler(this.chkBoxes_Click);
			// 
			// chkAfterClosingBraceInsideParens
			// 
			this.chkAfterClosingBraceInsideParens.Location = new System.Drawing.Point(224, 152);
			this.chkAfterClosingBraceInsideParens.Name = "chkAfterClosingBraceInsideParens";
			this.chkAfterClosingBraceInsideParens.Size = new System.Drawing.Size(128, 24);
			this.chkAfterClosingBraceInsideParens.TabIndex = 16;
			this.chkAfterClosingBraceInsideParens.Text = "Inside Parentheses";
			this.chkAfterClosingBraceInsideParens.Click += new System.EventHandler(this.chkBoxes_Click);
			// 
			// chkBeforeClosingBraceInsideParens
			// 
			this.chkBeforeClosingBraceInsideParens.Location = new System.Drawing.Point(48, 152);
			this.chkBeforeClosingBraceInsideParens.Name = "chkBeforeClosingBraceInsideParens";
			this.chkBeforeClosingBraceInsideParens.Size = new System.Drawing.Size(120, 24);
			this.chkBeforeClosingBraceInsideParens.TabIndex = 15;
			this.chkBeforeClosingBraceInsideParens.Text = "Inside Parentheses";
			this.chkBeforeClosingBraceInsideParens.Click += new System.EventHandler(this.chkBoxes_Click);
			// 
			// chkAfterOpeningBraceInsideParens
			// 
			this.chkAfterOpeningBraceInsideParens.Location = new System.Drawing.Point(224, 72);
			this.chkAfterOpeningBraceInsideParens.Name = "chkAfterOpeningBraceInsideParens";
			this.chkAfterOpeningBraceInsideParens.Size = new System.Drawing.Size(128, 24);
			this.chkAfterOpeningBraceInsideParens.TabIndex = 14;
			this.chkAfterOpeningBraceInsideParens.Text = "Inside Parentheses";
			this.chkAfterOpeningBraceInsideParens.Click += new System.EventHandler(this.chkBoxes_Click);
			// 
			// chkBeforeOpeningBraceInsideParens
			// 
			this.chkBeforeOpeningBraceInsideParens.Location = new System.Drawing.Point(48, 72);
			this.chkBeforeOpeningBraceInsideParens.Name = "chkBeforeOpeningBraceInsideParens";
			this.chkBeforeOpeningBraceInsideParens.Size = new System.Drawing.Size(120, 24);
			this.chkBeforeOpeningBraceInsideParens.TabIndex = 13;
			this.chkBeforeOpeningBraceInsideParens.Text = "Inside Parentheses";
			this.chkBeforeOpeningBraceInsideParens.Click += new System.EventHandler(this.chkBoxes_Click);
			// 
			// chkAfterOpeningBrace
			// 
			this.chkAfterOpeningBrace.Location = new System.Drawing.Point(208, 48);
			this.chkAfterOpeningBrace.Name = "chkAfterOpeningBrace";
			this.chkAfterOpeningBrace.Size = new System.Drawing.Size(144, 24);
			this.chkAfterOpeningBrace.TabIndex = 12;
			this.chkAfterOpeningBrace.Text = "After opening brace";
			this.chkAfterOpeningBrace.Click += new System.EventHandler(this.chkBoxes_Click);
			// 
			// chkUseSemicolon
			// 
			this.chkUseSemicolon.Location = new System.Drawing.Point(24, 16);
			this.chkUseSemicolon.Name = "chkUseSemicolon";
			this.chkUseSemicolon.Size = new System.Drawing.Size(144, 24);
			this.chkUseSemicolon.TabIndex = 8;
			this.chkUseSemicolon.Text = "After semicolon";
			this.chkUseSemicolon.Click += new System.EventHandler(this.chkBoxes_Click);
			// 
			// chkBeforeClosingBrace
			// 
			this.chkBeforeClosingBrace.Location = new System.Drawing.Point(24, 128);
			this.chkBeforeClosingBrace.Name = "chkBeforeClosingBrace";
			this.chkBeforeClosingBrace.Size = new System.Drawing.Size(144, 24);
			this.chkBeforeClosingBrace.TabIndex = 2;
			this.chkBeforeClosingBrace.Text = "Before closing brace";
			this.chkBeforeClosingBrace.Click += new System.EventHandler(this.chkBoxes_Click);
			// 
			// chkBeforeOpeningBrace
			// 
			this.chkBeforeOpeningBrace.Location = new System.Drawing.Point(24, 48);
			this.chkBeforeOpeningBrace.Name = "chkBeforeOpeningBrace";
			this.chkBeforeOpeningBrace.Size = new System.Drawing.Size(144, 24);
			this.chkBeforeOpeningBrace.TabIndex = 3;
			this.chkBeforeOpeningBrace.Text = "Before opening brace";
			this.chkBeforeOpeningBrace.Click += new System.EventHandler(this.chkBoxes_Click);
			// 
			// ElectricEditingOptionsPageLinefeeds
			// 
			this.Controls.Add(this.chkBeforeOpeningBraceInsideParens);
			this.Controls.Add(this.chkAfterOpeningBrace);
			this.Controls.Add(this.chkUseSemicolon);
			this.Controls.Add(this.chkBeforeClosingBrace);
			this.Controls.Add(this.chkBeforeClosingBraceOnlyIfNotOnEmptyLine);
			this.Controls.Add(this.chkBeforeOpeningBrace);
			this.Controls.Add(this.chkBeforeOpeningBraceOnlyIfNotOnEmptyLine);
			this.Controls.Add(this.chkAfterClosingBrace);
			this.Controls.Add(this.chkAfterClosingBraceInsideParens);
			this.Controls.Add(this.chkBeforeClosingBraceInsideParens);
			this.Controls.Add(this.chkAfterOpeningBraceInsideParens);
			this.Name = "ElectricEditingOptionsPageLinefeeds";
			this.RestoreDefaults += new RestoreDefaultsEventHandler(this.ElectricEditingOptionsPageLinefeeds_RestoreDefaults);
			this.LanguageChange += new LanguageChangeEventHandler(this.ElectricEditingOptionsPageLinefeeds_LanguageChange);
			this.PreparePage += new PreparePageEventHandler(this.ElectricEditingOptionsPageLinefeeds_PreparePage);
			this.CommitChanges += new CommitChangesEventHandler(this.ElectricEditingOptionsPageLinefeeds_CommitChanges);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Loads the shared options on the first showing only; later showings keep uncommitted
		/// edits from any page.
		/// </summary>
		private void ElectricEditingOptionsPageLinefeeds_PreparePage(object sender, OptionsPageStorageEventArgs ea) {
			ElectricEditingOptionsPage.LoadOptions();
			UpdateUI();			
		}	
		/// <summary>
		/// Resets the shared options that both electric-editing pages use, so the scrolling
		/// settings revert as well. The redraw then shows the defaults for the current language.
		/// </summary>
		private void ElectricEditingOptionsPageLinefeeds_RestoreDefaults(object sender, OptionsPageEventArgs ea) {
			ElectricEditingOptionsPage.RestoreDefaultOptions();
			UpdateUI();			
		}
		/// <summary>
		/// Nothing is read from the checkboxes here, because each click has already written them
		/// into Options. Saving stores every language's set, not only the one on screen.
		/// </summary>
		private void ElectricEditingOptionsPageLinefeeds_CommitChanges(object sender, OptionsPageStorageEventArgs ea) {
			ElectricEditingOptionsPage.SaveOptions();
		}
		/// <summary>
		/// Edits to the previous language are already in its own LanguageOptionsSet, so switching
		/// only redraws and loses nothing.
		/// </summary>
		private void ElectricEditingOptionsPageLinefeeds_LanguageChange(object sender, LanguageChangedEventArgs ea) {
			UpdateUI();
		}
		/// <summary>
		/// Rebuilds the page from the stored set of the current language and never writes to the
		/// options.
		/// </summary>
		private void UpdateUI() {
			string language = this.LanguageID;
			// For any other language every box is disabled and unchecked, whatever its stored set
			// holds.
			bool canCheck = language == "CSharp";
			LanguageOptionsSet data = (LanguageOptionsSet)ElectricEditingOptionsPage.Options.LanguageOptions[language];
			this.chkUseSemicolon.Enabled = canCheck;
			// With no stored set for the language (data null), every box shows unchecked.
			this.chkUseSemicolon.Checked = canCheck && data != null && data.UseSemicolon;
			this.chkBeforeOpeningBrace.Enabled = canCheck;
			this.chkBeforeOpeningBrace.Checked = canCheck && data != null && data.LineFeedBeforeOpeningBrace;
			this.chkAfterOpeningBrace.Enabled = canCheck;
			this.chkAfterOpeningBrace.Checked = canCheck && data != null && data.LineFeedAfterOpeningBrace;
			// This reads chkBeforeOpeningBrace.Checked, which was assigned just above, so parent
			// boxes must be updated before their children.
			this.chkBeforeOpeningBraceInsideParens.Enabled = canCheck && this.chkBeforeOpeningBrace.Enabled && this.chkBeforeOpeningBrace.Checked;
			// A child keeps its stored value even while disabled. For example, with
			// LineFeedBeforeOpeningBrace false and LineFeedBeforeOpeningBraceInsideParens true,
			// the box shows checked but greyed out, and the next click writes that true back
			// unchanged.
			this.chkBeforeOpeningBraceInsideParens.Checked = canCheck && data != null && data.LineFeedBeforeOpeningBraceInsideParens;
			this.chkAfterOpeningBraceInsideParens.Enabled = canCheck && this.chkAfterOpeningBrace.Enabled && this.chkAfterOpeningBrace.Checked;
			this.chkAfterOpeningBraceInsideParens.Checked = canCheck && data != null && data.LineFeedAfterOpeningBraceInsideParens;
			this.chkBeforeOpeningBraceOnlyIfNotOnEmptyLine.Enabled = canCheck && this.chkBeforeOpeningBrace.Enabled && this.chkBeforeOpeningBrace.Checked;
			this.chkBeforeOpeningBraceOnlyIfNotOnEmptyLine.Checked = canCheck && data != null && data.LineFeedBeforeOpeningBraceOnlyIfNonEmpty;
			this.chkBeforeClosingBrace.Enabled = canCheck;
			this.chkBeforeClosingBrace.Checked = canCheck && data != null && data.LineFeedBeforeClosingBrace;
			this.chkAfterClosingBrace.Enabled = canCheck;
			this.chkAfterClosingBrace.Checked = canCheck && data != null && data.LineFeedAfterClosingBrace;
			this.chkBeforeClosingBraceInsideParens.Enabled = canCheck && this.chkBeforeClosingBrace.Enabled && this.chkBeforeClosingBrace.Checked;
			this.chkBeforeClosingBraceInsideParens.Checked = canCheck && data != null && data.LineFeedBeforeClosingBraceInsideParens;
			this.chkAfterClosingBraceInsideParens.Enabled = canCheck && this.chkAfterClosingBrace.Enabled && this.chkAfterClosingBrace.Checked;
			this.chkAfterClosingBraceInsideParens.Checked = canCheck && data != null && data.LineFeedAfterClosingBraceInsideParens;
			this.chkBeforeClosingBraceOnlyIfNotOnEmptyLine.Enabled = canCheck && this.chkBeforeClosingBrace.Enabled && this.chkBeforeClosingBrace.Checked;
			this.chkBeforeClosingBraceOnlyIfNotOnEmptyLine.Checked = canCheck && data != null && data.LineFeedBeforeClosingBraceOnlyIfNonEmpty;
		}
		/// <summary>
		/// Writes the state of all eleven boxes into the current language's set, disabled ones
		/// included.
		/// </summary>
		private void GetOptionsFromUI() {
			string language = this.LanguageID;
			// With no language selected nothing is stored, so clicks change only the screen until
			// the next redraw.
			if (language == String.Empty)
				return;
			LanguageOptionsSet data = (LanguageOptionsSet)ElectricEditingOptionsPage.Options.LanguageOptions[language];
			// The first edit for a language with no set creates one and registers it under its
			// LanguageId, so later lookups find it.
			if (data == null) {
				data = new LanguageOptionsSet();
				data.LanguageId = language;
				ElectricEditingOptionsPage.Options.LanguageOptions.Add(data.LanguageId, data);
			}
			data.UseSemicolon = this.chkUseSemicolon.Checked;
			data.LineFeedBeforeOpeningBrace = this.chkBeforeOpeningBrace.Checked;
			data.LineFeedBeforeOpeningBraceInsideParens = this.chkBeforeOpeningBraceInsideParens.Checked;
			data.LineFeedAfterOpeningBrace = this.chkAfterOpeningBrace.Checked;
			data.LineFeedAfterOpeningBraceInsideParens = this.chkAfterOpeningBraceInsideParens.Checked;
			data.LineFeedBeforeOpeningBraceOnlyIfNonEmpty = this.chkBeforeOpeningBraceOnlyIfNotOnEmptyLine.Checked;
			data.LineFeedBeforeClosingBrace = this.chkBeforeClosingBrace.Checked;
			data.LineFeedBeforeClosingBraceInsideParens = this.chkBeforeClosingBraceInsideParens.Checked;
			data.LineFeedAfterClosingBrace = this.chkAfterClosingBrace.Checked;
			data.LineFeedAfterClosingBraceInsideParens = this.chkAfterClosingBraceInsideParens.Checked;
			data.LineFeedBeforeClosingBraceOnlyIfNonEmpty = this.chkBeforeClosingBraceOnlyIfNotOnEmptyLine.Checked;
		}
		/// <summary>
		/// The boxes must be stored before the redraw, because UpdateUI resets every Checked from
		/// the stored set and would otherwise undo the click. The redraw also enables or disables
		/// the children of a box that just changed.
		/// </summary>
		private void chkBoxes_Click(object sender, System.EventArgs e) {
			GetOptionsFromUI();
			UpdateUI();		
		}
	}
}
