namespace DRAVAVEX.DorriNia
{
    using global::System;
    using global::System.Collections;
    using global::System.ComponentModel;
    using global::System.Drawing;
    using global::System.Runtime.ExceptionServices;
    using global::System.Runtime.InteropServices;
    using global::System.Windows.Forms;

    public class CNarrowCndDataSetCtrl : UserControl
    {
        private Container components;
        private ArrayList m_pBaseArr;

        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Font = new Font("Meiryo UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            base.Name = "CNarrowCndDataSetCtrl";
            base.Size = new Size(100, 100);
            base.ResumeLayout(false);
        }

        private void ReleaseResources()
        {
            Container container = this.components;
            if (container != null)
            {
                ((IDisposable) container).Dispose();
                this.components = null;
            }
            this.ClearNarrowCndDataSetCtrls();
        }

        protected void ClearNarrowCndDataSetCtrls()
        {
            int index = 0;
            if (0 < this.m_pBaseArr.Count)
            {
                do
                {
                    IDisposable disposable = this.m_pBaseArr[index] as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                    this.m_pBaseArr[index] = null;
                    index++;
                }
                while (index < this.m_pBaseArr.Count);
            }
            this.m_pBaseArr.Clear();
        }

        protected unsafe void BuildNarrowCndDataSetCtrls(CNarrowCndTmp* pTmp, CNarrowCndSpp* pSpp)
        {
            int nTop = 4;
            this.ClearNarrowCndDataSetCtrls();
            uint unCndIndex = 0;
            if (0 < global::Module1.dff(pTmp))
            {
                do
                {
                    CNarrowCndDataSetCtrl_Base pBase = new CNarrowCndDataSetCtrl_Base(unCndIndex, pTmp, pSpp);
                    pBase.Parent = this;
                    pBase.Top = nTop;
                    pBase.Left = 0;
                    pBase.RelocateDataSetCtrlToThisParent();
                    pBase.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    this.m_pBaseArr.Add(pBase);
                    nTop += pBase.Height;
                    unCndIndex++;
                }
                while (unCndIndex < global::Module1.dff(pTmp));
            }
            GC.KeepAlive(this);
        }

        public unsafe CNarrowCndDataSetCtrl(CNarrowCndTmp* pTmp, CNarrowCndSpp* pSpp)
        {
            bool flag = false;
            try
            {
                this.InitializeComponent();
                this.m_pBaseArr = new ArrayList();
                this.BuildNarrowCndDataSetCtrls(pTmp, pSpp);
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        public uint GetNarrowCndDataSetCtrlCount()
        {
            return (uint) this.m_pBaseArr.Count;
        }

        public unsafe CNarrowCndDataSetCtrl_Base.EMthRetOfGetData GetData(CNarrowCndData* pData, uint* pErrIndex)
        {
            CNarrowCndDataSetCtrl_Base.EMthRetOfGetData data = CNarrowCndDataSetCtrl_Base.EMthRetOfGetData.MRGD_ERR_NONE;
            for (int index = 0; index < this.m_pBaseArr.Count; index++)
            {
                data = ((CNarrowCndDataSetCtrl_Base) this.m_pBaseArr[index]).GetData((uint) index, pData);
                if (data != CNarrowCndDataSetCtrl_Base.EMthRetOfGetData.MRGD_ERR_NONE)
                {
                    *pErrIndex = (uint) index;
                    break;
                }
            }
            return data;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetData(CNarrowCndData* pData, uint* pErrIndex)
        {
            for (int index = 0; index < this.m_pBaseArr.Count; index++)
            {
                if (!((CNarrowCndDataSetCtrl_Base) this.m_pBaseArr[index]).SetData((uint) index, pData))
                {
                    *pErrIndex = (uint) index;
                    return false;
                }
            }
            return true;
        }

        public void ClearData()
        {
            int index = 0;
            if (0 < this.m_pBaseArr.Count)
            {
                do
                {
                    ((CNarrowCndDataSetCtrl_Base) this.m_pBaseArr[index]).ClearData();
                    index++;
                }
                while (index < this.m_pBaseArr.Count);
            }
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
    }
}
