/*
 * The "General" options page of the Electric Editing category, which also owns the static
 * ElectricEditingOptions object shared by every page. PreparePage loads that object on first use,
 * RestoreDefaults swaps in a fresh instance, CommitChanges saves it, and clicks copy the checkbox
 * into it and redraw. The checkbox shows the inverse of GlobalOff.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.CodeRush.StructuralParser;
using DevExpress.CodeRush.Core;
using DevExpress.CodeRush.Common;

namespace CR_ElectricEditing {
	public class ElectricEditingOptionsPage : OptionsPage {
		private System.Windows.Forms.CheckBox chkGlobalOn;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// Stays null until LoadOptions or RestoreDefaultOptions runs.
		/// </summary>
		static private ElectricEditingOptions options;

		public ElectricEditingOptionsPage() {
			InitializeComponent();
		}
		protected override void Initialize() {
			base.Initialize ();
		}
		public static string GetCategory() {
			return @"Editor\Electric Editing";			
		}
		public static string GetPageName() {
			return "General";
		}
		/// <summary>
		/// Every options page reads and writes this same "Settings" storage under the shared category.
		/// </summary>
		public static DevExpress.CodeRush.Core.DecoupledStorage Storage {
			get {return DevExpress.CodeRush.Core.CodeRush.Options.GetStorage (GetCategory(),"Settings");}
		}
		public override string Category {
			get {return GetCategory();}
		}

		public override string PageName {
			get {return GetPageName();}
		}
		
	
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container ();
			this.chkGlobalOn = new System.Windows.Forms.CheckBox ();
			this.toolTip1 = new System.Windows.Forms.ToolTip (this.components);
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit ();
			this.SuspendLayout ();
			// 
			// chkGlobalOn
			// 
			this.chkGlobalOn.Location = new System.Drawing.Point (24, 16);
			this.chkGlobalOn.Name = "chkGlobalOn";
			this.chkGlobalOn.Size = new System.Drawing.Size (184, 24);
			this.chkGlobalOn.TabIndex = 0;
			this.chkGlobalOn.Text = "Use Electric Editing";
			this.toolTip1.SetToolTip (this.chkGlobalOn, "Switch on and off the whole Electric Editing plugin");
			this.chkGlobalOn.Click += new System.EventHandler (this.chkBoxes_Click);
			// 
			// ElectricEditingOptionsPage
			// 
			this.Controls.AddRange (new System.Windows.Forms.Control[] {
				this.chkGlobalOn});
			this.Name = "ElectricEditingOptionsPage";
			this.Click += new System.EventHandler (this.chkBoxes_Click);
			this.RestoreDefaults += new DevExpress.CodeRush.Core.OptionsPage.RestoreDefaultsEventHandler (this.Options_RestoreDefaults);
			this.LanguageChange += new DevExpress.CodeRush.Core.OptionsPage.LanguageChangeEventHandler (this.Options_LanguageChange);
			this.PreparePage += new DevExpress.CodeRush.Core.OptionsPage.PreparePageEventHandler (this.Options_PreparePage);
			this.CommitChanges += new DevExpress.CodeRush.Core.OptionsPage.CommitChangesEventHandler (this.Options_CommitChanges);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit ();
			this.ResumeLayout (false);
		}
		protected override void Dispose( bool disposing ) {
			if ( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Shared by every page, so edits on any page affect one object.
		/// </summary>
		static public ElectricEditingOptions Options {
			get{return options;}
			set{options = value;}
		}
		/// <summary>
		/// Discards every unsaved edit made on any page; storage keeps its old values until the
		/// next commit.
		/// </summary>
		static public void RestoreDefaultOptions() {
			options = new ElectricEditingOptions();
		}
		static public void LoadOptions() {
			// Loads only the first time; later calls keep the in-memory object, including
			// uncommitted edits from any page.
			if(options == null) {
				RestoreDefaultOptions();
				options.Load(Storage);
			}
		}
		/// <summary>
		/// Requires options to be non-null, so LoadOptions or RestoreDefaultOptions must already
		/// have run.
		/// </summary>
		static public void SaveOptions() {
			options.Save(Storage);
		}

		#region UI <-> Options

		private void Options_PreparePage(object sender, OptionsPageStorageEventArgs ea) {
			LoadOptions();
			UpdateUI();
		}
		private void Options_RestoreDefaults(object sender, OptionsPageEventArgs ea) {
			RestoreDefaultOptions();
			UpdateUI();
		}
		private void Options_CommitChanges(object sender, OptionsPageStorageEventArgs ea) {
			SaveOptions();
		}
		private void Options_LanguageChange(object sender, LanguageChangedEventArgs ea) {
			UpdateUI();
		}
		private void UpdateUI() {
			// The checkbox means "on", so it is checked when GlobalOff is false.
			chkGlobalOn.Checked = !options.GlobalOff;
		}
		private void GetOptionsFromUI() {
			options.GlobalOff = !chkGlobalOn.Checked;
		}
		/// <summary>
		/// Handles clicks on both the checkbox and the page itself, copying the UI into the options
		/// and then redrawing from them.
		/// </summary>
		private void chkBoxes_Click(object sender, System.EventArgs e) {
			GetOptionsFromUI();
			UpdateUI();
		}

		#endregion
	}
}
