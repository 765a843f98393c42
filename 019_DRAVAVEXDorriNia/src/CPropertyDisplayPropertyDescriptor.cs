/*
 * Wraps an existing PropertyDescriptor and forwards value access, reset, serialization and
 * metadata to it, changing only the shown name and the read-only state. DisplayName takes its text
 * from CPropertyDisplayNameAttribute on the wrapped property when that attribute is present.
 * IsReadOnly starts from the wrapped answer and can only turn it to true, based on the property's
 * type and on the flag or ECndAppMethod given to the constructor. Each constructor sets at most
 * one of these two and leaves the other at its default.
 */
using System;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Wraps a property descriptor so that a property grid shows the name given by
    /// CPropertyDisplayNameAttribute and treats some properties as read-only.
    ///
    /// Add CPropertyDisplayNameAttribute to a property that needs a special display name:
    /// [CPropertyDisplayNameAttribute("Export Adapter Configure File")]
    /// </summary>
    public class CPropertyDisplayPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// The wrapped descriptor; every member here forwards to it except IsReadOnly and
        /// DisplayName.
        /// </summary>
        private PropertyDescriptor m_oneProperty;
        /// <summary>
        /// When true, properties whose type is named like EExecMode keep the wrapped read-only
        /// state instead of being forced read-only.
        /// </summary>
        private bool m_fAllowSrcOnMemMode;
        /// <summary>
        /// Chooses whether string properties of CExportWebBtnDetailedInfo stay editable; the
        /// ITEM_INPUT default keeps them editable.
        /// </summary>
        private CWebBtnFldInfo.ECndAppMethod m_enCndAppMethod;

        public CPropertyDisplayPropertyDescriptor(PropertyDescriptor desc) : base(desc)
        {
            m_oneProperty = desc;
            m_fAllowSrcOnMemMode = false;
            m_enCndAppMethod = CWebBtnFldInfo.ECndAppMethod.CNDAPPMTH_ITEM_INPUT;
        }
        public CPropertyDisplayPropertyDescriptor(PropertyDescriptor desc, bool fAllowSrcOnMemMode)
            : base(desc)
        {
            m_oneProperty = desc;
            m_fAllowSrcOnMemMode = fAllowSrcOnMemMode;
            m_enCndAppMethod = CWebBtnFldInfo.ECndAppMethod.CNDAPPMTH_ITEM_INPUT;
        }
        public CPropertyDisplayPropertyDescriptor(PropertyDescriptor desc, CWebBtnFldInfo.ECndAppMethod enCndAppMethod)
            : base(desc)
        {
            m_oneProperty = desc;
            m_fAllowSrcOnMemMode = false;
            m_enCndAppMethod = enCndAppMethod;
        }
        public override bool CanResetValue(object component)
        {
            return m_oneProperty.CanResetValue(component);
        }
        public override Type ComponentType
        {
            get
            {
                return m_oneProperty.ComponentType;
            }
        }
        public override object GetValue(object component)
        {
            return m_oneProperty.GetValue(component);
        }
        public override string Description
        {
            get
            {
                return m_oneProperty.Description;
            }
        }
        public override string Category
        {
            get
            {
                return m_oneProperty.Category;
            }
        }
        public override bool IsReadOnly
        {
            get
            {
                bool bResult = m_oneProperty.IsReadOnly;
                // Only the short type name is compared, so a property of type
                // CExportFileInfo.EExecMode, or of any type with the same Name, is locked unless
                // the two-argument constructor passed true.
                if (m_oneProperty.PropertyType.UnderlyingSystemType.Name == CExportFileInfo.EExecMode.NORMAL.GetType().Name
                    && !m_fAllowSrcOnMemMode)
                {
                    bResult = true;
                }
                // String properties of CExportWebBtnDetailedInfo stay editable only for the
                // ITEM_INPUT and RANGE_INPUT methods, and are read-only for every other
                // ECndAppMethod. The component is matched by its type name as a string, so
                // renaming that class turns this rule off without any error.
                if (m_oneProperty.ComponentType.Name == "CExportWebBtnDetailedInfo" &&
                    m_oneProperty.PropertyType.UnderlyingSystemType.Name == "String" &&
                    m_enCndAppMethod != CWebBtnFldInfo.ECndAppMethod.CNDAPPMTH_ITEM_INPUT &&
                    m_enCndAppMethod != CWebBtnFldInfo.ECndAppMethod.CNDAPPMTH_RANGE_INPUT
                    )
                {
                    bResult = true;
                }
                // Both checks can only raise the result to true, so a property that is read-only
                // in the wrapped descriptor is never made writable.
                return bResult;
            }
        }
        public override void ResetValue(object component)
        {
            m_oneProperty.ResetValue(component);
        }
        public override bool ShouldSerializeValue(object component)
        {
            return m_oneProperty.ShouldSerializeValue(component);
        }
        public override void SetValue(object component, object value)
        {
            // Writes are forwarded without checking IsReadOnly; the read-only state only shapes
            // what the grid lets a user edit.
            m_oneProperty.SetValue(component, value);
        }
        public override Type PropertyType
        {
            get
            {
                return m_oneProperty.PropertyType;
            }
        }
        public override string DisplayName
        {
            get
            {
                CPropertyDisplayNameAttribute zAttr = (CPropertyDisplayNameAttribute)m_oneProperty.Attributes[typeof(CPropertyDisplayNameAttribute)];
                // A null here means the property has no display-name attribute, so the wrapped
                // descriptor's own name is shown.
                if (zAttr != null)
                {
                    return zAttr.PropertyDisplayName;
                }
                return m_oneProperty.DisplayName;
            }
        }
    }
}
