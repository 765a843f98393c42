/*
 * Ties radio-style CSelOption children to one integer on their container. The helper hooks
 * CheckedChanged on each option added directly to the owner and unhooks it on removal. Setting
 * Value checks the option whose Value matches and unchecks the rest; a user's check copies that
 * option's Value back. Both paths then call the owner's callback. A flag stops the checks written
 * by the helper from feeding back, and BeginInit/EndInit defer that syncing until the designer has
 * added every child.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// CSelOption を束ねるコンテナの共通処理
    /// </summary>
    internal sealed class COptionContainerHelper
    {
        private readonly Control m_cOwner;
        private readonly Action m_fnValueChanged;
        private int m_nValue;
        /// <summary>
        /// True between BeginInit and EndInit; options added in that span are hooked but not synced
        /// until EndInit.
        /// </summary>
        private bool m_fInitializing;
        /// <summary>
        /// Set while ApplyValue writes Checked, so the CheckedChanged events this causes are
        /// ignored rather than read as user choices.
        /// </summary>
        private bool m_fUpdating;

        public COptionContainerHelper(Control cOwner, Action fnValueChanged)
        {
            m_cOwner = cOwner;
            m_fnValueChanged = fnValueChanged;
            m_cOwner.ControlAdded += (s, e) =>
            {
                CSelOption cOption = e.Control as CSelOption;
                if (cOption != null)
                {
                    cOption.CheckedChanged += Option_CheckedChanged;
                    // A late-added option is synced at once, so one whose Value equals the current
                    // Value appears checked.
                    if (!m_fInitializing) ApplyValue();
                }
            };
            m_cOwner.ControlRemoved += (s, e) =>
            {
                CSelOption cOption = e.Control as CSelOption;
                if (cOption != null) cOption.CheckedChanged -= Option_CheckedChanged;
            };
        }

        public int Value
        {
            get { return m_nValue; }
            set
            {
                // An equal value still re-syncs the check marks but skips the callback, so
                // ValueChanged fires only on a real change.
                if (m_nValue == value) { ApplyValue(); return; }
                m_nValue = value;
                ApplyValue();
                // The callback runs after ApplyValue, so ValueChanged handlers already see the
                // matching option checked.
                m_fnValueChanged();
            }
        }

        public void BeginInit() { m_fInitializing = true; }

        public void EndInit() { m_fInitializing = false; ApplyValue(); }

        // 値に合う選択肢をチェックする
        private void ApplyValue()
        {
            m_fUpdating = true;
            try
            {
                // Only direct children are scanned. If no option matches, every option ends
                // unchecked and Value keeps the unmatched number.
                foreach (Control c in m_cOwner.Controls)
                {
                    CSelOption cOption = c as CSelOption;
                    if (cOption != null) cOption.Checked = (cOption.Value == m_nValue);
                }
            }
            finally
            {
                m_fUpdating = false;
            }
        }

        private void Option_CheckedChanged(object sender, EventArgs e)
        {
            CSelOption cOption = (CSelOption)sender;
            // Skips the helper's own writes, the uncheck event of the option being left, and a
            // check that repeats the current value.
            if (m_fUpdating || !cOption.Checked || cOption.Value == m_nValue) return;
            m_nValue = cOption.Value;
            m_fnValueChanged();
        }
    }

    /// <summary>
    /// 選択肢グループ (枠付き): Value はチェックされた CSelOption の Value
    /// </summary>
    public class COptionGroup : GroupBox, ISupportInitialize
    {
        private readonly COptionContainerHelper m_cHelper;

        public event EventHandler ValueChanged;

        public COptionGroup()
        {
            // The callback goes through OnValueChanged, so subclasses can override the raise.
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
