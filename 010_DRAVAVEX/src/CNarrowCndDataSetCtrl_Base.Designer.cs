namespace DRAVAVEX.DorriNia
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Drawing;
    using global::System.Runtime.ExceptionServices;
    using global::System.Runtime.InteropServices;
    using global::System.Windows.Forms;

    public partial class CNarrowCndDataSetCtrl_Base : UserControl
    {
        private Label lblCaption;
        private Label lblOpenParenthesis;
        private Label lblCloseParenthesis;
        private Label lblBool;
        private Container components;
        private UserControl m_pDataSetCtrl;
        private SCFilterCom.EDataType m_enDataType;
        private SCFilterCom.ECndAppMethod m_enCndAppMethod;
        private bool m_fForbidAllData;

        private void InitializeComponent()
        {
            this.lblCaption = new Label();
            this.lblOpenParenthesis = new Label();
            this.lblCloseParenthesis = new Label();
            this.lblBool = new Label();
            base.SuspendLayout();
            this.lblCaption.AutoSize = true;
            this.lblCaption.Location = new Point(4, 4);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(0x5f, 15);
            this.lblCaption.TabIndex = 5;
            this.lblCaption.Text = "n： ＸＸ - 「YY」";
            this.lblOpenParenthesis.AutoSize = true;
            this.lblOpenParenthesis.Location = new Point(4, 0x17);
            this.lblOpenParenthesis.Name = "lblOpenParenthesis";
            this.lblOpenParenthesis.Size = new Size(12, 15);
            this.lblOpenParenthesis.TabIndex = 0x11;
            this.lblOpenParenthesis.Text = "(";
            this.lblCloseParenthesis.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblCloseParenthesis.AutoSize = true;
            this.lblCloseParenthesis.Location = new Point(0x19e, 0x17);
            this.lblCloseParenthesis.Name = "lblCloseParenthesis";
            this.lblCloseParenthesis.Size = new Size(12, 15);
            this.lblCloseParenthesis.TabIndex = 0x12;
            this.lblCloseParenthesis.Text = ")";
            this.lblBool.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblBool.AutoSize = true;
            this.lblBool.Location = new Point(430, 0x17);
            this.lblBool.Name = "lblBool";
            this.lblBool.Size = new Size(0x21, 15);
            this.lblBool.TabIndex = 0x13;
            this.lblBool.Text = "AND";
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            base.Controls.Add(this.lblBool);
            base.Controls.Add(this.lblCloseParenthesis);
            base.Controls.Add(this.lblOpenParenthesis);
            base.Controls.Add(this.lblCaption);
            this.Font = new Font("Meiryo UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            base.Name = "CNarrowCndDataSetCtrl_Base";
            base.Size = new Size(0x1ce, 0x2c);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void ReleaseResources()
        {
            Container container = this.components;
            if (container != null)
            {
                ((IDisposable) container).Dispose();
                this.components = null;
            }
            UserControl control = this.m_pDataSetCtrl;
            if (control != null)
            {
                control.Dispose();
            }
            this.m_pDataSetCtrl = null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool RelocateDataSetCtrlToThisParent()
        {
            bool flag = false;
            if (this.Parent != null)
            {
                this.m_pDataSetCtrl.Parent = this.Parent;
                int nOffset = this.lblOpenParenthesis.Top - 8;
                this.m_pDataSetCtrl.Top = this.Top + nOffset;
                this.m_pDataSetCtrl.Left = (this.lblCaption.Left + this.Left) + 14;
                this.m_pDataSetCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.m_pDataSetCtrl.BringToFront();
                this.lblCaption.Parent = this.Parent;
                nOffset = this.lblCaption.Top - 2;
                this.lblCaption.Top = this.Top + nOffset;
                this.lblCaption.Left = this.Left;
                this.lblCaption.BringToFront();
                flag = true;
            }
            return flag;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseResources();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }

        public enum EMthRetOfGetData
        {
            MRGD_ERR_NONE,
            MRGD_ERR_DATATYP,
            MRGD_ERR_RANGE,
            MRGD_ERR_EMPTY
        }
    }
}
