/*
 * The "Deleting" options page edits the backspace and delete settings of the language currently
 * selected on the page (LanguageID). Its handlers hand loading, defaults and saving to
 * ElectricEditingOptionsPage's static methods, so this page and the General page change the same
 * object and write to the same storage. Each click copies all five checkboxes into that language's
 * set, creating the set if needed, then redraws so the dependent boxes are enabled or disabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.CodeRush.StructuralParser;
using DevExpress.CodeRush.Core;
using DevExpress.CodeRush.Common;

namespace CR_ElectricEditing 
{	
	public class ElectricEditingOptionsPageDeleting : OptionsPage 
	{
		private System.Windows.Forms.CheckBox chkBackspaceAcrossLineWrap;
		private System.Windows.Forms.CheckBox chkBackspaceRemoveRecentElectricInsertionsInOneBlock;
		private System.Windows.Forms.CheckBox chkUseDelete;
		private System.Windows.Forms.CheckBox chkUseBackspace;
		private System.Windows.Forms.CheckBox chkDeleteAcrossLineWrap;
		private System.ComponentModel.Container components = null;

		public ElectricEditingOptionsPageDeleting() 
		{
			InitializeComponent();
		}
		protected override void Initialize() 
		{
			base.Initialize ();
		}
		public static string GetCategory() 
		{
			return @"Editor\Electric Editing";			
		}
		public static string GetPageName() 
		{
			return "Deleting";
		}
		public static DevExpress.CodeRush.Core.DecoupledStorage Storage 
		{
			// Uses the General page's storage so every page persists into the same place.
			get {return ElectricEditingOptionsPage.Storage;}
		}
		public override string Category 
		{
			get {return GetCategory();}
		}

		public override string PageName 
		{
			get {return GetPageName();}
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			this.chkBackspaceAcrossLineWrap = new System.Windows.Forms.CheckBox ();
			this.chkBackspaceRemoveRecentElectricInsertionsInOneBlock = new System.Windows.Forms.CheckBox ();
			this.chkUseDelete = new System.Windows.Forms.CheckBox ();
			this.chkUseBackspace = new System.Windows.Forms.CheckBox ();
			this.chkDeleteAcrossLineWrap = new System.Windows.Forms.CheckBox ();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit ();
			this.SuspendLayout ();
			// 
			// chkBackspaceAcrossLineWrap
			// 
			this.chkBackspaceAcrossLineWrap.Location = new System.Drawing.Point (40, 40);
			this.chkBackspaceAcrossLineWrap.Name = "chkBackspaceAcrossLineWrap";
			this.chkBackspaceAcrossLineWrap.Size = new System.Drawing.Size (184, 24);
			this.chkBackspaceAcrossLineWrap.TabIndex = 5;
			this.chkBackspaceAcrossLineWrap.Text = "Backspace works across lines";
			this.chkBackspaceAcrossLineWrap.Click += new System.EventHandler (this.chkBoxes_Click);
			// 
			// chkBackspaceRemoveRecentElectricInsertionsInOneBlock
			// 
			this.chkBackspaceRemoveRecentElectricInsertionsInOneBlock.Location = new System.Drawing.Point (56, 64);
			this.chkBackspaceRemoveRecentElectricInsertionsInOneBlock.Name = "chkBackspaceRemoveRecentElectricInsertionsInOneBlock";
			this.chkBackspaceRemoveRecentElectricInsertionsInOneBlock.Size = new System.Drawing.Size (296, 24);
			this.chkBackspaceRemoveRecentElectricInsertionsInOneBlock.TabIndex = 10;
			this.chkBackspaceRemoveRecentElectricInsertionsInOneBlock.Text = "Remove recent electric insertions in one block";
			this.chkBackspaceRemoveRecentElectricInsertionsInOneBlock.Click += new System.EventHandler (this.chkBoxes_Click);
			// 
			// chkUseDelete
			// 
			this.chkUseDelete.Location = new System.Drawing.Point (24, 96);
			this.chkUseDelete.Name = "chkUseDelete";
			this.chkUseDelete.Size = new System.Drawing.Size (184, 24);
			this.chkUseDelete.TabIndex = 6;
			this.chkUseDelete.Text = "Use Electric Delete";
			this.chkUseDelete.Click += new System.EventHandler (this.chkBoxes_Click);
			// 
			// chkUseBackspace
			// 
			this.chkUseBackspace.Location = new System.Drawing.Point (24, 16);
			this.chkUseBackspace.Name = "chkUseBackspace";
			this.chkUseBackspace.Size = new System.Drawing.Size (184, 24);
			this.chkUseBackspace.TabIndex = 7;
			this.chkUseBackspace.Text = "Use Electric Backspace";
			this.chkUseBackspace.Click += new System.EventHandler (this.chkBoxes_Click);
			// 
			// chkDeleteAcrossLineWrap
			// 
			this.chkDeleteAcrossLineWrap.Location = new System.Drawing.Point (40, 120);
			this.chkDeleteAcrossLineWrap.Name = "chkDeleteAcrossLineWrap";
			this.chkDeleteAcrossLineWrap.Size = new System.Drawing.Size (184, 24);
			this.chkDeleteAcrossLineWrap.TabIndex = 4;
			this.chkDeleteAcrossLineWrap.Text = "Delete works across lines";
			this.chkDeleteAcrossLineWrap.Click += new System.EventHandler (this.chkBoxes_Click);
			// 
			// ElectricEditingOptionsPageDeleting
			// 
			this.Controls.AddRange (new System.Windows.Forms.Control[] {
				this.chkBackspaceAcrossLineWrap,
				this.chkBackspaceRemoveRecentElectricInsertionsInOneBlock,
				this.chkUseDelete,
				this.chkUseBackspace,
				this.chkDeleteAcrossLineWrap});
			this.Name = "ElectricEditingOptionsPageDeleting";
			this.RestoreDefaults += new DevExpress.CodeRush.Core.OptionsPage.RestoreDefaultsEventHandler (this.ElectricEditingOptionsPageDeleting_RestoreDefaults);
			this.LanguageChange += new DevExpress.CodeRush.Core.OptionsPage.LanguageChangeEventHandler (this.ElectricEditingOptionsPageDeleting_LanguageChange);
			this.PreparePage += new DevExpress.CodeRush.Core.OptionsPage.PreparePageEventHandler (this.ElectricEditingOptionsPageDeleting_PreparePage);
			this.CommitChanges += new DevExpress.CodeRush.Core.OptionsPage.CommitChangesEventHandler (this.ElectricEditingOptionsPageDeleting_CommitChanges);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit ();
			this.ResumeLayout (false);

		}
		#endregion
		protected override void Dispose( bool disposing ) 
		{
			if ( disposing ) 
			{
				if(components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region UI <-> Options

		private void ElectricEditingOptionsPageDeleting_PreparePage(object sender, OptionsPageStorageEventArgs ea) 
		{
			ElectricEditingOptionsPage.LoadOptions();
			UpdateUI();
		}
		private void ElectricEditingOptionsPageDeleting_RestoreDefaults(object sender, OptionsPageEventArgs ea) 
		{
			// Replaces the shared object for every page, not only this page's language.
			ElectricEditingOptionsPage.RestoreDefaultOptions();
			UpdateUI();
		}
		private void ElectricEditingOptionsPageDeleting_CommitChanges(object sender, OptionsPageStorageEventArgs ea) 
		{
			ElectricEditingOptionsPage.SaveOptions();
		}
		private void ElectricEditingOptionsPageDeleting_LanguageChange(object sender, LanguageChangedEventArgs ea) 
		{
			UpdateUI();
		}
		/// <summary>
		/// Reads the selected language's set and shows it. Each dependent box is enabled only if
		/// its parent box is enabled and checked: with UseBackspace checked but
		/// BackspaceAcrossLineWrap unchecked, the remove-recent box is disabled yet still shows its
		/// stored value. With no language selected, every box is disabled.
		/// </summary>
		private void UpdateUI()
		{
			string languageId = LanguageID;
			bool noSelectedLanguage = (languageId == string.Empty);
			// The Hashtable indexer returns null for an unknown key, so a language without a saved
			// set shows all boxes unchecked rather than throwing.
			LanguageOptionsSet languageOptionsSet = (LanguageOptionsSet)ElectricEditingOptionsPage.Options.LanguageOptions[languageId];
			chkUseBackspace.Enabled = !noSelectedLanguage;
			chkUseBackspace.Checked = languageOptionsSet!=null && languageOptionsSet.UseBackspace ;
			// Relies on chkUseBackspace.Checked having been assigned above, so that assignment has
			// to come first.
			chkBackspaceAcrossLineWrap.Enabled = !noSelectedLanguage && chkUseBackspace.Enabled && chkUseBackspace.Checked;
			chkBackspaceAcrossLineWrap.Checked = languageOptionsSet!=null && languageOptionsSet.BackspaceAcrossLineWrap;
			// Chains through both parent boxes, so unchecking Use Electric Backspace also disables
			// this third-level box.
			chkBackspaceRemoveRecentElectricInsertionsInOneBlock.Enabled = !noSelectedLanguage && chkUseBackspace.Enabled 
				&& chkUseBackspace.Checked && chkBackspaceAcrossLineWrap.Enabled 
				&& chkBackspaceAcrossLineWrap.Checked;
			chkBackspaceRemoveRecentElectricInsertionsInOneBlock.Checked = languageOptionsSet!=null && languageOptionsSet.BackspaceRemoveRecentElectricInsertionsInOneBlock;
			chkUseDelete.Enabled = !noSelectedLanguage;
			chkUseDelete.Checked = languageOptionsSet!=null && languageOptionsSet.UseDelete;
			chkDeleteAcrossLineWrap.Enabled = !noSelectedLanguage && chkUseDelete.Enabled && chkUseDelete.Checked;
			chkDeleteAcrossLineWrap.Checked = languageOptionsSet!=null && languageOptionsSet.DeleteAcrossLineWrap;
		}
		/// <summary>
		/// Does nothing when no language is selected. Otherwise it creates the set on the first
		/// click for a new language and writes all five values, including those of disabled boxes,
		/// so their checked state is kept for later.
		/// </summary>
		private void GetOptionsFromUI()
		{
			string languageId = LanguageID;
			if(languageId != string.Empty)
			{
				LanguageOptionsSet languageOptionsSet = (LanguageOptionsSet)ElectricEditingOptionsPage.Options.LanguageOptions[languageId];
				if(languageOptionsSet == null)
				{
					languageOptionsSet = new LanguageOptionsSet();
					languageOptionsSet.LanguageId = languageId;
					ElectricEditingOptionsPage.Options.LanguageOptions.Add(languageOptionsSet.LanguageId,languageOptionsSet);
				}
				languageOptionsSet.UseBackspace = chkUseBackspace.Checked;
				languageOptionsSet.BackspaceAcrossLineWrap = chkBackspaceAcrossLineWrap.Checked;
				languageOptionsSet.BackspaceRemoveRecentElectricInsertionsInOneBlock = chkBackspaceRemoveRecentElectricInsertionsInOneBlock.Checked;
				languageOptionsSet.UseDelete = chkUseDelete.Checked;
				languageOptionsSet.DeleteAcrossLineWrap = chkDeleteAcrossLineWrap.Checked;
			}
		}
		private void chkBoxes_Click(object sender, System.EventArgs e) {
			GetOptionsFromUI();
			UpdateUI();
		}
		#endregion
	}
}
