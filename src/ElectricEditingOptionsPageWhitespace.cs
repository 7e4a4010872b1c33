/*
 * Provides the Whitespace options page for electric editing, where the user turns whitespace hints
 * on or off, picks their line colour and sets a calculation delay between 100 and 600 ms. The page
 * keeps no settings of its own: every control reads from and writes to the static
 * ElectricEditingOptionsPage.Options object. The host's PreparePage and RestoreDefaults events
 * load or reset those options, then call UpdateUI to copy them into the controls. Checkbox clicks,
 * trackbar moves and colour picks write back into Options at once, so CommitChanges only has to
 * persist what Options already holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.CodeRush.Core;


namespace CR_ElectricEditing {
  public class ElectricEditingOptionsPageWhitespace : DevExpress.CodeRush.Core.OptionsPage {
    // Required designer variable.
    private System.ComponentModel.Container components = null;
    private System.Windows.Forms.Panel pnColor;
    private System.Windows.Forms.CheckBox chkShowWhitespaceHints;
    private System.Windows.Forms.TrackBar tbCalculationDelay;
    private System.Windows.Forms.Label labCalculationDelay;
    private System.Windows.Forms.Label labCalcDelayLabel;

    public ElectricEditingOptionsPageWhitespace() {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }

    protected override void Initialize() {
      base.Initialize();
    }

    /// <summary>
    /// Returns the category this page should appear in.
    /// </summary>
    public static string GetCategory() {
      return "Editor\\Electric Editing";
    }

    /// <summary>
    /// Returns the display name of this page within the given category.
    /// </summary>
    public static string GetPageName() {
      return "Whitespace";
    }


    /// <summary>
    /// You may prefer to use the static member of ElectricEditingOptionsPage, instead.
    /// </summary>
    public static DecoupledStorage Storage {
      get { return ElectricEditingOptionsPage.Storage; }
    }

    /// <summary>
    /// The overriding member must return the name of the category this page should appear within.
    /// </summary>
    public override string Category {
      get {
        return GetCategory();
      }
    }

    /// <summary>
    /// The overriding member must return the name of the page within the category.
    /// </summary>
    public override string PageName {
      get {
        return GetPageName();
      }
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.pnColor = new System.Windows.Forms.Panel();
      this.chkShowWhitespaceHints = new System.Windows.Forms.CheckBox();
      this.tbCalculationDelay = new System.Windows.Forms.TrackBar();
      this.labCalcDelayLabel = new System.Windows.Forms.Label();
      this.labCalculationDelay = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.tbCalculationDelay)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // pnColor
      // 
      this.pnColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnColor.Location = new System.Drawing.Point(232, 16);
      this.pnColor.Name = "pnColor";
      this.pnColor.Size = new System.Drawing.Size(128, 24);
      this.pnColor.TabIndex = 11;
      this.pnColor.Click += new System.EventHandler(this.pnColor_Click);
      // 
      // chkShowWhitespaceHints
      // 
      this.chkShowWhitespaceHints.Location = new System.Drawing.Point(24, 16);
      this.chkShowWhitespaceHints.Name = "chkShowWhitespaceHints";
      this.chkShowWhitespaceHints.Size = new System.Drawing.Size(184, 24);
      this.chkShowWhitespaceHints.TabIndex = 10;
      this.chkShowWhitespaceHints.Text = "Show whitespace hints";
      this.chkShowWhitespaceHints.Click += new System.EventHandler(this.chkBoxes_Click);
      // 
      // tbCalculationDelay
      // 
      this.tbCalculationDelay.LargeChange = 100;
      this.tbCalculationDelay.Location = new System.Drawing.Point(232, 56);
      this.tbCalculationDelay.Maximum = 600;
      this.tbCalculationDelay.Minimum = 100;
      this.tbCalculationDelay.Name = "tbCalculationDelay";
      this.tbCalculationDelay.Size = new System.Drawing.Size(128, 45);
      this.tbCalculationDelay.SmallChange = 100;
      this.tbCalculationDelay.TabIndex = 12;
      this.tbCalculationDelay.TickFrequency = 100;
      this.tbCalculationDelay.Value = 300;
      this.tbCalculationDelay.ValueChanged += new System.EventHandler(this.tbCalculationDelay_ValueChanged);
      // 
      // labCalcDelayLabel
      // 
      this.labCalcDelayLabel.Location = new System.Drawing.Point(24, 64);
      this.labCalcDelayLabel.Name = "labCalcDelayLabel";
      this.labCalcDelayLabel.Size = new System.Drawing.Size(184, 23);
      this.labCalcDelayLabel.TabIndex = 13;
      this.labCalcDelayLabel.Text = "Calculation delay";
      // 
      // labCalculationDelay
      // 
      this.labCalculationDelay.AutoSize = true;
      this.labCalculationDelay.Location = new System.Drawing.Point(240, 96);
      this.labCalculationDelay.Name = "labCalculationDelay";
      this.labCalculationDelay.Size = new System.Drawing.Size(49, 16);
      this.labCalculationDelay.TabIndex = 14;
      this.labCalculationDelay.Text = "(300 ms)";
      // 
      // ElectricEditingOptionsPageWhitespace
      // 
      this.Controls.Add(this.labCalculationDelay);
      this.Controls.Add(this.labCalcDelayLabel);
      this.Controls.Add(this.tbCalculationDelay);
      this.Controls.Add(this.pnColor);
      this.Controls.Add(this.chkShowWhitespaceHints);
      this.Name = "ElectricEditingOptionsPageWhitespace";
      this.RestoreDefaults += new DevExpress.CodeRush.Core.OptionsPage.RestoreDefaultsEventHandler(this.ElectricEditingOptionsPageWhitespace_RestoreDefaults);
      this.LanguageChange += new DevExpress.CodeRush.Core.OptionsPage.LanguageChangeEventHandler(this.ElectricEditingOptionsPageWhitespace_LanguageChange);
      this.PreparePage += new DevExpress.CodeRush.Core.OptionsPage.PreparePageEventHandler(this.ElectricEditingOptionsPageWhitespace_PreparePage);
      this.CommitChanges += new DevExpress.CodeRush.Core.OptionsPage.CommitChangesEventHandler(this.ElectricEditingOptionsPageWhitespace_CommitChanges);
      ((System.ComponentModel.ISupportInitialize)(this.tbCalculationDelay)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if(components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    private void ElectricEditingOptionsPageWhitespace_PreparePage(object sender, OptionsPageStorageEventArgs ea) {
      // Loads from storage on the first showing only; later showings keep uncommitted edits.
      ElectricEditingOptionsPage.LoadOptions();
      UpdateUI();
    }

    private void ElectricEditingOptionsPageWhitespace_RestoreDefaults(object sender, DevExpress.CodeRush.Core.OptionsPageEventArgs ea) {
      ElectricEditingOptionsPage.RestoreDefaultOptions();
      UpdateUI();
    }

    private void ElectricEditingOptionsPageWhitespace_CommitChanges(object sender, OptionsPageStorageEventArgs ea) {
      // No GetOptionsFromUI call is needed here, because every control edit has already been
      // written into the shared Options.
      ElectricEditingOptionsPage.SaveOptions();
    }

    private void ElectricEditingOptionsPageWhitespace_LanguageChange(object sender, DevExpress.CodeRush.Core.LanguageChangedEventArgs ea) {
      // Only refreshes the controls from Options; nothing is loaded or written.
      UpdateUI();
    }

    private void UpdateUI() {
      // The checkbox, colour and delay come from the shared Options, not a per-language set.
      chkShowWhitespaceHints.Checked = ElectricEditingOptionsPage.Options.ShowWhitespaceLines;
      // The colour panel and the delay controls follow the checkbox, so they are greyed out while
      // hints are unchecked and become active again when it is re-checked.
      pnColor.Enabled = chkShowWhitespaceHints.Enabled && chkShowWhitespaceHints.Checked;
      pnColor.BackColor = ElectricEditingOptionsPage.Options.WhitespaceLineColor;

      labCalcDelayLabel.Enabled = labCalculationDelay.Enabled = tbCalculationDelay.Enabled = chkShowWhitespaceHints.Enabled && chkShowWhitespaceHints.Checked;
      // TrackBar throws if a stored delay falls outside 100 to 600. Setting Value here can raise
      // ValueChanged, which writes both controls back into Options; that echo changes nothing only
      // because the checkbox was already set from Options above.
      tbCalculationDelay.Value = ElectricEditingOptionsPage.Options.WhitespaceCalculationDelay;
      UpdateLabCalculationDelay();
    }

    private void GetOptionsFromUI() {
      ElectricEditingOptionsPage.Options.ShowWhitespaceLines = chkShowWhitespaceHints.Checked;
      ElectricEditingOptionsPage.Options.WhitespaceCalculationDelay = tbCalculationDelay.Value;
    }

    /// <summary>
    /// Writes the new checkbox state into Options first, then redraws so the dependent controls are
    /// enabled or disabled to match it.
    /// </summary>
    private void chkBoxes_Click(object sender, System.EventArgs e) {
      GetOptionsFromUI();
      UpdateUI();
    }

    private void pnColor_Click(object sender, System.EventArgs e) {
      using (ColorDialog cd = new ColorDialog()) {
        cd.Color = ElectricEditingOptionsPage.Options.WhitespaceLineColor;
        // Cancelling leaves both the panel and Options unchanged; only OK updates them.
        if (cd.ShowDialog() == DialogResult.OK) {
          pnColor.BackColor = cd.Color;
          ElectricEditingOptionsPage.Options.WhitespaceLineColor = cd.Color;
        }
      }
    }

    private void UpdateLabCalculationDelay() {
        // A trackbar value of 400 gives the text "(400 ms)".
        labCalculationDelay.Text = string.Format("({0} ms)", tbCalculationDelay.Value);
    }

    private void tbCalculationDelay_ValueChanged(object sender, System.EventArgs e) {
      UpdateLabCalculationDelay();
      // Also re-copies the checkbox state into Options, not just the delay.
      GetOptionsFromUI();
    }


  }
}
