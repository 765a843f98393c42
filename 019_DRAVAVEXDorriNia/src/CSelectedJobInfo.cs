/*
 * Holds the ID, function kind and result handler of a selected job; Init resets all three and the
 * constructor runs it. Clone shares one handler object between the original and the copy, while
 * DeepCopy gives the copy its own handler through CResultHandler.DeepCopy.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using System.Xml.Serialization;

namespace DRAVAVEX.DorriNia
{
    public class CSelectedJobInfo : System.ICloneable
    {
        private UInt64 m_ulID;
        [System.ComponentModel.DefaultValue(0L)]
        public UInt64 ID //  任务ID
        {
            get
            {
                return m_ulID;
            }
            set
            {
                m_ulID = value;
            }
        }

        private CJobInfo.EFuncKind m_eFuncKind;
        [System.ComponentModel.DefaultValue(CJobInfo.EFuncKind.INVALID)]  //  功能类型
        public CJobInfo.EFuncKind FuncKind
        {
            get
            {
                return m_eFuncKind;
            }
            set
            {
                m_eFuncKind = value;
            }
        }

        /// <summary>
        /// The initializer creates the handler before the constructor calls Init. Init and DeepCopy
        /// dereference it, so it must stay non-null if the setter is used.
        /// </summary>
        private CResultHandler m_ResultHandler = new CResultHandler();
        public CResultHandler ResultHandler
        {
            get
            {
                return m_ResultHandler;
            }
            set
            {
                m_ResultHandler = value;
            }
        }

        public CSelectedJobInfo()
        {
            Init();
        }
        ///  <summary>
        ///  Returns a new {@link #CSelectedJobInfo} instance by
        ///  performing a "shallow-copy", i.e., it does not create clone
        ///  copies of all instance variables.
        ///  </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public virtual System.Object DeepCopy()
        {
            CSelectedJobInfo cloned = (CSelectedJobInfo)this.MemberwiseClone();
            if (cloned != null)
            {
                // MemberwiseClone copied the handler reference, so it is replaced here; later
                // changes to the copy's handler no longer reach the original.
                cloned.ResultHandler = (CResultHandler)this.m_ResultHandler.DeepCopy();
            }

            return cloned;
        }

        public void Init()
        {
            m_ulID = 0;
            m_eFuncKind = CJobInfo.EFuncKind.INVALID;
            // Resets the existing handler in place rather than replacing it, so any holder of this
            // handler sees the reset.
            m_ResultHandler.Init();
        }
    }
}
