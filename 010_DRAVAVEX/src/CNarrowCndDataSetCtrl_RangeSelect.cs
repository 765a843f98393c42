/*
 * A pair of drop-down lists for choosing a lower and an upper bound, filled from the first part of
 * the native condition state. Values go in and out as a two-entry list, lower first. The
 * constructor must run InitializeComponent before recording default widths, because the resize
 * handler splits extra control width between both lists against those widths and shifts the labels
 * to match.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia {
  public class CNarrowCndDataSetCtrl_RangeSelect : UserControl {
    private System.Windows.Forms.Label lblOrMore;
    private System.Windows.Forms.Label lblOrLess;
    private System.Windows.Forms.ComboBox cmbOrMore;
    private System.Windows.Forms.ComboBox cmbOrLess;
    private System.ComponentModel.Container components = null;
    private uint m_ulDefUserCtrlWidth;
    private uint m_ulDefInputCtrlWidth;

    /// <summary>
    /// Both lists offer an empty entry (open bound) and the condition's candidate values.
    /// </summary>
    public unsafe CNarrowCndDataSetCtrl_RangeSelect(uint ulCtrlNo, CNarrowCndSpp* pNarrowCnd) {
      InitializeComponent();

      // Read after InitializeComponent so these hold the designer sizes of the control and of one
      // list.
      m_ulDefUserCtrlWidth = (uint)this.Width;
      m_ulDefInputCtrlWidth = (uint)this.cmbOrMore.Width;

      // The empty entry goes in before any candidate, so it is always the first item in each list.
      this.cmbOrMore.Items.Add(string.Empty);
      this.cmbOrLess.Items.Add(string.Empty);
      CNarrowCndSppState pSpp = CNativeFilterExports.Spp(pNarrowCnd);
      // A null state or one with no parts leaves each list holding only the empty entry; parts
      // after the first are not read.
      if (pSpp != null && pSpp.Parts.Count > 0) {
        foreach (string strValue in pSpp.Parts[0].lstValues) {
          this.cmbOrMore.Items.Add(strValue);
          this.cmbOrLess.Items.Add(strValue);
        }
      }
    }

    protected override void Dispose(bool disposing) {
      if (disposing) {
        try {
          if (components != null) {
            components.Dispose();
            components = null;
          }
        } finally {
          // In finally so the base control is disposed even if disposing the container throws.
          base.Dispose(true);
        }
      } else {
        base.Dispose(false);
      }
    }

    /// <summary>
    /// The Resize handler is attached after Size is set, so it does not run while the default
    /// widths are still zero.
    /// </summary>
    private void InitializeComponent() {
      this.lblOrMore = new System.Windows.Forms.Label();
      this.lblOrLess = new System.Windows.Forms.Label();
      this.cmbOrMore = new System.Windows.Forms.ComboBox();
      this.cmbOrLess = new System.Windows.Forms.ComboBox();
      this.SuspendLayout();
      // 
      // lblOrMore
      // 
      this.lblOrMore.AutoSize = true;
      this.lblOrMore.Location = new System.Drawing.Point(167, 8);
      this.lblOrMore.Name = "lblOrMore";
      this.lblOrMore.Size = new System.Drawing.Size(31, 15);
      this.lblOrMore.TabIndex = 12;
      this.lblOrMore.Text = "以上";
      // 
      // lblOrLess
      // 
      this.lblOrLess.AutoSize = true;
      this.lblOrLess.Location = new System.Drawing.Point(365, 8);
      this.lblOrLess.Name = "lblOrLess";
      this.lblOrLess.Size = new System.Drawing.Size(31, 15);
      this.lblOrLess.TabIndex = 13;
      this.lblOrLess.Text = "以下";
      // 
      // cmbOrMore
      // 
      this.cmbOrMore.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbOrMore.FormattingEnabled = true;
      this.cmbOrMore.Location = new System.Drawing.Point(4, 3);
      this.cmbOrMore.Name = "cmbOrMore";
      this.cmbOrMore.Size = new System.Drawing.Size(160, 23);
      this.cmbOrMore.TabIndex = 14;
      // 
      // cmbOrLess
      // 
      this.cmbOrLess.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbOrLess.FormattingEnabled = true;
      this.cmbOrLess.Location = new System.Drawing.Point(202, 3);
      this.cmbOrLess.Name = "cmbOrLess";
      this.cmbOrLess.Size = new System.Drawing.Size(160, 23);
      this.cmbOrLess.TabIndex = 15;
      // 
      // CNarrowCndDataSetCtrl_RangeSelect
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.Controls.Add(this.cmbOrLess);
      this.Controls.Add(this.cmbOrMore);
      this.Controls.Add(this.lblOrLess);
      this.Controls.Add(this.lblOrMore);
      this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Name = "CNarrowCndDataSetCtrl_RangeSelect";
      this.Size = new System.Drawing.Size(396, 28);
      this.Resize += new System.EventHandler(this.CNarrowCndDataSetCtrl_RangeSelect_Resize);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Returns the visible text of both lists, lower first; the list is cleared before the two
    /// entries are added.
    /// </summary>
    public bool GetData(System.Collections.Generic.List<string> lstData) {
      bool bRet = false;

      if (lstData != null) {
        lstData.Clear();
        lstData.Add(this.cmbOrMore.Text);
        lstData.Add(this.cmbOrLess.Text);

        bRet = true;
      }

      return bRet;
    }

    /// <summary>
    /// Needs exactly two entries; with a drop-down list style, text matching no item selects
    /// nothing.
    /// </summary>
    public bool SetData(System.Collections.Generic.List<string> lstData) {
      bool bRet = false;

      if (lstData != null && lstData.Count == 2) {
        this.cmbOrMore.Text = lstData[0];
        this.cmbOrLess.Text = lstData[1];

        bRet = true;
      }

      return bRet;
    }

    public void ClearData() {
      this.cmbOrMore.Text = string.Empty;
      this.cmbOrLess.Text = string.Empty;
    }

    #region イベント
    private void CNarrowCndDataSetCtrl_RangeSelect_Resize(object sender, EventArgs e) {
      int iInc;
      int iAllIncWidth;

      // Half the growth over the default width becomes each list's target width, and iInc is the
      // change from the current width.
      iAllIncWidth = (this.Width - (int)m_ulDefUserCtrlWidth) / 2 - this.cmbOrMore.Width;
      // Going from 396 to 496 with default 160 and current 160 gives iAllIncWidth -110, then iInc
      // 50, so each list becomes 210 wide.
      iInc = (int)m_ulDefInputCtrlWidth + iAllIncWidth;
      this.cmbOrMore.Width += iInc;
      this.lblOrMore.Left += iInc;
      this.cmbOrLess.Left += iInc;
      this.cmbOrLess.Width += iInc;
      // Shifted by both widenings to stay after the second list.
      this.lblOrLess.Left += iInc * 2;
    }
    #endregion
  }
}
