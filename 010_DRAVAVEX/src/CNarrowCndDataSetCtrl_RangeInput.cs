/*
 * A WinForms control that takes a range as two text boxes: the left one is followed by the label
 * "以上" (or more) and the right one by "以下" (or less). The constructor sets the input rules for the
 * boxes from the data type. GetData, SetData and ClearData move the two texts as a list, in the
 * order left, then right. The resize handler widens both boxes by the same amount.
 */
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia {
  public class CNarrowCndDataSetCtrl_RangeInput : UserControl {
    private System.Windows.Forms.Label lblOrLess;
    private System.Windows.Forms.Label lblOrMore;
    private CCustomTextBox txtOrMore;
    private CCustomTextBox txtOrLess;
    private System.ComponentModel.Container components = null;
    private uint m_ulDefUserCtrlWidth;
    private uint m_ulDefInputCtrlWidth;

    public unsafe CNarrowCndDataSetCtrl_RangeInput(uint ulCtrlNo, SCFilterCom.EDataType eDataType, CNarrowCndSpp* pNarrowCnd) {
      InitializeComponent();

      // These widths are read after InitializeComponent, so they are the designer sizes. Every
      // resize measures from them.
      m_ulDefUserCtrlWidth = (uint)this.Width;
      m_ulDefInputCtrlWidth = (uint)this.txtOrMore.Width;

      // 入力テキスト制限
      if (eDataType == SCFilterCom.EDataType.CHG_SQity) {
        // 以下で符号ありのn.mに
        this.txtOrMore.TextBoxType = CCustomTextBox.ETextBoxType.TYPE_NUMERIC;
        // Only CHG_SQity accepts signed numeric input, with the integral and decimal lengths read
        // through Module1.cac. Every other type uses TYPE_NUMBER, limited to Module1.bob bytes.
        this.txtOrMore.MinusValueFlg = true;
        this.txtOrMore.MaxByteLength = (int)(*Module1.cac);
        this.txtOrMore.IntegralByteLength = (int)(*Module1.cac);
        this.txtOrMore.DecimalByteLength = (int)(*Module1.cac);
        this.txtOrLess.TextBoxType = CCustomTextBox.ETextBoxType.TYPE_NUMERIC;
        this.txtOrLess.MinusValueFlg = true;
        this.txtOrLess.MaxByteLength = (int)(*Module1.cac);
        this.txtOrLess.IntegralByteLength = (int)(*Module1.cac);
        this.txtOrLess.DecimalByteLength = (int)(*Module1.cac);
      } else {
        this.txtOrMore.TextBoxType = CCustomTextBox.ETextBoxType.TYPE_NUMBER;
        this.txtOrMore.MaxByteLength = (int)Module1.bob;
        this.txtOrLess.TextBoxType = CCustomTextBox.ETextBoxType.TYPE_NUMBER;
        this.txtOrLess.MaxByteLength = (int)Module1.bob;

        // 該当するデータ種別の場合IMEを強制OFF
        if (Module1.dfw(eDataType)) {
          // IME is switched off only when Module1.dfw accepts the type; otherwise it stays On, as
          // InitializeComponent set it.
          this.txtOrMore.ImeMode = ImeMode.Off;
          this.txtOrLess.ImeMode = ImeMode.Off;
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
          // Called from finally, so the base control is still disposed if components.Dispose
          // throws.
          base.Dispose(true);
        }
      } else {
        base.Dispose(false);
      }
    }

    private void InitializeComponent() {
      this.lblOrLess = new System.Windows.Forms.Label();
      this.lblOrMore = new System.Windows.Forms.Label();
      this.txtOrMore = new CCustomTextBox();
      this.txtOrLess = new CCustomTextBox();
      this.SuspendLayout();
      // 
      // lblOrLess
      // 
      this.lblOrLess.AutoSize = true;
      this.lblOrLess.Location = new System.Drawing.Point(365, 8);
      this.lblOrLess.Name = "lblOrLess";
      this.lblOrLess.Size = new System.Drawing.Size(31, 15);
      this.lblOrLess.TabIndex = 12;
      this.lblOrLess.Text = "以下";
      // 
      // lblOrMore
      // 
      this.lblOrMore.AutoSize = true;
      this.lblOrMore.Location = new System.Drawing.Point(167, 8);
      this.lblOrMore.Name = "lblOrMore";
      this.lblOrMore.Size = new System.Drawing.Size(31, 15);
      this.lblOrMore.TabIndex = 11;
      this.lblOrMore.Text = "以上";
      // 
      // txtOrMore
      // 
      this.txtOrMore.ImeMode = ImeMode.On;
      this.txtOrMore.IntegralByteLength = 256;
      this.txtOrMore.Location = new System.Drawing.Point(4, 4);
      this.txtOrMore.Name = "txtOrMore";
      this.txtOrMore.Size = new System.Drawing.Size(160, 23);
      this.txtOrMore.TabIndex = 13;
      // 
      // txtOrLess
      // 
      this.txtOrLess.ImeMode = ImeMode.On;
      this.txtOrLess.IntegralByteLength = 256;
      this.txtOrLess.Location = new System.Drawing.Point(202, 4);
      this.txtOrLess.Name = "txtOrLess";
      this.txtOrLess.Size = new System.Drawing.Size(160, 23);
      this.txtOrLess.TabIndex = 14;
      // 
      // CNarrowCndDataSetCtrl_RangeInput
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.Controls.Add(this.txtOrLess);
      this.Controls.Add(this.txtOrMore);
      this.Controls.Add(this.lblOrLess);
      this.Controls.Add(this.lblOrMore);
      this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Margin = new Padding(4);
      this.Name = "CNarrowCndDataSetCtrl_RangeInput";
      this.Size = new System.Drawing.Size(396, 30);
      this.Resize += new System.EventHandler(this.CNarrowCndDataSetCtrl_RangeInput_Resize);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    public bool GetData(System.Collections.Generic.List<string> lstData) {
      bool bRet = false;

      // For a null list it returns false and changes nothing; otherwise it replaces the list's
      // contents.
      if (lstData != null) {
        lstData.Clear();
        lstData.Add(this.txtOrMore.Text);
        lstData.Add(this.txtOrLess.Text);

        bRet = true;
      }

      return bRet;
    }

    public bool SetData(System.Collections.Generic.List<string> lstData) {
      bool bRet = false;

      // Any list that does not hold exactly two entries leaves both boxes unchanged.
      if (lstData != null && lstData.Count == 2) {
        this.txtOrMore.Text = lstData[0];
        this.txtOrLess.Text = lstData[1];

        bRet = true;
      }

      return bRet;
    }

    public void ClearData() {
      this.txtOrMore.Text = string.Empty;
      this.txtOrLess.Text = string.Empty;
    }

    #region イベント
    void CNarrowCndDataSetCtrl_RangeInput_Resize(object sender, System.EventArgs e) {
      int iInc;
      int iAllIncWidth;

      // iInc is the target box width minus the current width. For example, if the control grows
      // from 396 to 456, iAllIncWidth = 60/2 - 160 = -130 and iInc = 30. The right box then moves
      // 30 and the right label moves 60.
      iAllIncWidth = (this.Width - (int)m_ulDefUserCtrlWidth) / 2 - this.txtOrMore.Width;
      iInc = (int)m_ulDefInputCtrlWidth + iAllIncWidth;
      this.txtOrMore.Width += iInc;
      this.lblOrMore.Left += iInc;
      this.txtOrLess.Left += iInc;
      this.txtOrLess.Width += iInc;
      this.lblOrLess.Left += iInc * 2;
    }
    #endregion
  }
}
