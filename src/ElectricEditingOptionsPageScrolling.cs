/*
 * Edits the Emacs-style scrolling settings: an on/off checkbox, the trigger offset in lines and
 * the scroll step as a percentage of editor height. These values sit directly on
 * ElectricEditingOptionsPage.Options, not in a per-language set. The checkbox stores the whole
 * page and redraws it. Each spinner stores only its own value as it changes. Load, reset and save
 * go through the same shared calls as the linefeed page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.CodeRush.Core;
using DevExpress.CodeRush.PlugInCore;
using DevExpress.CodeRush.StructuralParser;
using System.Windows.Forms;

namespace CR_ElectricEditing {
	public class ElectricEditingOptionsPageScrolling : OptionsPage {
		private System.Windows.Forms.CheckBox chkEmacsScrolling;
		private System.Windows.Forms.Label labOffset;
		private System.Windows.Forms.Label labOffset2;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Label labScroll;
		private System.Windows.Forms.NumericUpDown edScroll;
		private System.Windows.Forms.Label labScroll2;
		private System.Windows.Forms.NumericUpDown edOffset;
		private System.ComponentModel.Container components = null;
	
		public ElectricEditingOptionsPageScrolling() {
			InitializeComponent();
		}
		protected override void Initialize() {
			base.Initialize();
		}
		public static string GetCategory() {
			return @"Editor\Electric Editing";
		}
		public static string GetPageName() {
			return @"Scrolling";
		}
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
		/// The offset spinner allows 2 to 30 lines and starts at 5. The scroll spinner allows 1 to
		/// 80 percent and starts at 10. Their ValueChanged handlers are attached after these
		/// starting values are set, so the designer defaults never reach the shared options.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ElectricEditingOptionsPageScrolling));
			this.chkEmacsScrolling = new System.Windows.Forms.CheckBox();
			this.labOffset = new System.Windows.Forms.Label();
			this.labOffset2 = new System.Windows.Forms.Label();
			this.errorProvider = new System.Windows.Forms.ErrorProvider();
			this.labScroll = new System.Windows.Forms.Label();
			this.edScroll = new System.Windows.Forms.NumericUpDown();
			this.labScroll2 = new System.Windows.Forms.Label();
			this.edOffset = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.edScroll)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// chkEmacsScrolling
			// 
			this.chkEmacsScrolling.Location = new System.Drawing.Point(24, 16);
			this.chkEmacsScrolling.Name = "chkEmacsScrolling";
			this.chkEmacsScrolling.Size = new System.Drawing.Size(184, 24);
			this.chkEmacsScrolling.TabIndex = 0;
			this.chkEmacsScrolling.Text = "Use Emacs type scrolling";
			this.chkEmacsScrolling.Click += new System.EventHandler(this.chkBoxes_Click);
			// 
			// labOffset
			// 
			this.labOffset.Location = new System.Drawing.Point(48, 48);
			this.labOffset.Name = "labOffset";
			this.labOffset.Size = new System.Drawing.Size(224, 23);
			this.labOffset.TabIndex = 1;
			this.labOffset.Text = "Offset from top or bottom to trigger scrolling";
			this.labOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labOffset2
			// 
			this.labOffset2.Location = new System.Drawing.Point(328, 48);
			this.labOffset2.Name = "labOffset2";
			this.labOffset2.Size = new System.Drawing.Size(40, 23);
			this.labOffset2.TabIndex = 3;
			this.labOffset2.Text = "lines";
			this.labOffset2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
			// 
			// labScroll
			// 
			this.labScroll.Location = new System.Drawing.Point(48, 80);
			this.labScroll.Name = "labScroll";
			this.labScroll.Size = new System.Drawing.Size(176, 23);
			this.labScroll.TabIndex = 4;
			this.labScroll.Text = "When triggered, scroll up/down by";
			this.labScroll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edScroll
			// 
			this.edScroll.Location = new System.Drawing.Point(224, 80);
			this.edScroll.Maximum = new System.Decimal(new int[] {
                                                                     80,
                                                                     0,
                                                                     0,
                                                                     0});
			this.edScroll.Minimum = new System.Decimal(new int[] {
                                                                     1,
                                                                     0,
                                                                     0,
                                                                     0});
			this.edScroll.Name = "edScroll";
			this.edScroll.Size = new System.Drawing.Size(56, 20);
			this.edScroll.TabIndex = 5;
			this.edScroll.Value = new System.Decimal(new int[] {
                                                                   10,
                                                                   0,
                                                                   0,
                                                                   0});
			this.edScroll.ValueChanged += new System.EventHandler(this.edScroll_ValueChanged);
			// 
			// labScroll2
			// 
			this.labScroll2.Location = new System.Drawing.Point(288, 80);
			this.labScroll2.Name = "labScroll2";
			this.labScroll2.Size = new System.Drawing.Size(144, 23);
			this.labScroll2.TabIndex = 6;
			this.labScroll2.Text = "percent of the editor height";
			this.labScroll2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edOffset
			// 
			this.edOffset.Location = new System.Drawing.Point(272, 48);
			this.edOffset.Maximum = new System.Decimal(new int[] {
                                                                     30,
                                                                     0,
                                                                     0,
                                                                     0});
			this.edOffset.Minimum = new System.Decimal(new int[] {
                                                                     2,
                                                                     0,
                                                                     0,
                                                                     0});
			this.edOffset.Name = "edOffset";
			this.edOffset.Size = new System.Drawing.Size(48, 20);
			this.edOffset.TabIndex = 7;
			this.edOffset.Value = new System.Decimal(new int[] {
                                                                   5,
                                                                   0,
                                                                   0,
                                                                   0});
			this.edOffset.ValueChanged += new System.EventHandler(this.edOffset_ValueChanged);
			// 
			// ElectricEditingOptionsPageScrolling
			// 
			this.Controls.Add(this.edOffset);
			this.Controls.Add(this.labScroll2);
			this.Controls.Add(this.edScroll);
			this.Controls.Add(this.labScroll);
			this.Controls.Add(this.labOffset2);
			this.Controls.Add(this.labOffset);
			this.Controls.Add(this.chkEmacsScrolling);
			this.Name = "ElectricEditingOptionsPageScrolling";
			this.RestoreDefaults += new RestoreDefaultsEventHandler(this.ElectricEditingOptionsPageScrolling_RestoreDefaults);
			this.LanguageChange += new LanguageChangeEventHandler(this.ElectricEditingOptionsPageScrolling_LanguageChange);
			this.PreparePage += new PreparePageEventHandler(this.ElectricEditingOptionsPageScrolling_PreparePage);
			this.CommitChanges += new CommitChangesEventHandler(this.ElectricEditingOptionsPageScrolling_CommitChanges);
			((System.ComponentModel.ISupportInitialize)(this.edScroll)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edOffset)).EndInit();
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
		/// Uses the same shared load as the linefeed page, so both pages edit one Options instance.
		/// </summary>
		private void ElectricEditingOptionsPageScrolling_PreparePage(object sender, OptionsPageStorageEventArgs ea) {
			ElectricEditingOptionsPage.LoadOptions();
			UpdateUI();			
		}	
		/// <summary>
		/// Resetting also restores the linefeed defaults of every language, because the options are
		/// shared.
		/// </summary>
		private void ElectricEditingOptionsPageScrolling_RestoreDefaults(object sender, OptionsPageEventArgs ea) {
			ElectricEditingOptionsPage.RestoreDefaultOptions();
			UpdateUI();			
		}
		private void ElectricEditingOptionsPageScrolling_CommitChanges(object sender, OptionsPageStorageEventArgs ea) {
			// The spinners' ValueChanged handlers have stored their values already; they are
			// copied once more before saving.
			ElectricEditingOptionsPage.Options.EmacsScrollingOffset = (int)this.edOffset.Value;
			ElectricEditingOptionsPage.Options.EmacsScrollingScrollPercentage = (int)this.edScroll.Value;
			ElectricEditingOptionsPage.SaveOptions();
		}
		/// <summary>
		/// These settings do not depend on the language, so the redraw shows the same values again.
		/// </summary>
		private void ElectricEditingOptionsPageScrolling_LanguageChange(object sender, LanguageChangedEventArgs ea) {
			UpdateUI();
		}
		/// <summary>
		/// Assigning a spinner's Value raises its ValueChanged, which writes the same number back.
		/// A stored offset outside 2–30 or a percentage outside 1–80 makes the assignment throw,
		/// because NumericUpDown rejects values outside its range.
		/// </summary>
		private void UpdateUI() {
			this.chkEmacsScrolling.Checked = ElectricEditingOptionsPage.Options.UseEmacsScrolling;
			// The labels and the offset spinner are enabled only while the checkbox is checked.
			// Their stored values stay in Options either way.
			this.labOffset.Enabled = this.labOffset2.Enabled = this.edOffset.Enabled = this.chkEmacsScrolling.Enabled && this.chkEmacsScrolling.Checked;
			this.edOffset.Value = ElectricEditingOptionsPage.Options.EmacsScrollingOffset;
			this.labScroll.Enabled = this.labScroll2.Enabled = this.edScroll.Enabled = this.chkEmacsScrolling.Enabled && this.chkEmacsScrolling.Checked;
			this.edScroll.Value = ElectricEditingOptionsPage.Options.EmacsScrollingScrollPercentage;
		}
		/// <summary>
		/// Stores all three settings in one step. The checkbox click is its only caller here.
		/// </summary>
		private void GetOptionsFromUI() {
			ElectricEditingOptionsPage.Options.UseEmacsScrolling = this.chkEmacsScrolling.Checked;
			ElectricEditingOptionsPage.Options.EmacsScrollingOffset = (int)this.edOffset.Value;
			ElectricEditingOptionsPage.Options.EmacsScrollingScrollPercentage = (int)this.edScroll.Value;
		}
		/// <summary>
		/// Storing first matters, because UpdateUI sets the checkbox from Options and would
		/// otherwise undo the click.
		/// </summary>
		private void chkBoxes_Click(object sender, System.EventArgs e) {
			GetOptionsFromUI();
			UpdateUI();		
		}
		/// <summary>
		/// Each spinner writes only its own value, so a redraw or a language change keeps an
		/// uncommitted edit and UpdateUI never stores the other spinner's old value.
		/// </summary>
		private void edOffset_ValueChanged(object sender, System.EventArgs e) {
			ElectricEditingOptionsPage.Options.EmacsScrollingOffset = (int)this.edOffset.Value;
		}
		private void edScroll_ValueChanged(object sender, System.EventArgs e) {
			ElectricEditingOptionsPage.Options.EmacsScrollingScrollPercentage = (int)this.edScroll.Value;
		}
	}
}
