/*
 * Borderless twin of COptionGroup. The Panel hands Value, BeginInit and EndInit to a
 * COptionContainerHelper and raises ValueChanged when the helper reports a change, whether from
 * setting Value or from a user's check.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 選択肢パネル (枠なし): Value はチェックされた CSelOption の Value
    /// </summary>
    public class COptionPanel : Panel, ISupportInitialize
    {
        private readonly COptionContainerHelper m_cHelper;

        public event EventHandler ValueChanged;

        public COptionPanel()
        {
            // The helper hooks this panel's ControlAdded at construction, so options added
            // afterwards are tracked.
            m_cHelper = new COptionContainerHelper(this, () => OnValueChanged(EventArgs.Empty));
        }

        [DefaultValue(0)]
        public int Value
        {
            get { return m_cHelper.Value; }
            set { m_cHelper.Value = value; }
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null) ValueChanged(this, e);
        }

        public void BeginInit() { m_cHelper.BeginInit(); }

        public void EndInit() { m_cHelper.EndInit(); }
    }
}
