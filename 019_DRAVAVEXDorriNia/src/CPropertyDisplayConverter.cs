/*
 * Supplies the property list and display text for settings objects that a property grid shows as
 * expandable entries. GetProperties picks one branch by the instance's runtime type. Each branch
 * keeps only the descriptors that the type's own IsAddProperty accepts and wraps each one in
 * CPropertyDisplayPropertyDescriptor. Some branches also order the descriptors through
 * CPropertyOrderPair before returning them. ConvertTo blanks the one-line text for a fixed set of
 * option types, and CanConvertFrom accepts strings. The converter keeps no state of its own, so
 * calls can come in any order.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Type converter that a property grid uses to expand nested settings objects into child rows
    /// and to choose what text their collapsed row shows.
    /// </summary>
    public class CPropertyDisplayConverter : ExpandableObjectConverter
    {
        #region 构造函数...

        public CPropertyDisplayConverter()
        {
        }

        #endregion

        #region GetProperties 方法实现...

        /// <summary>
        /// The branches are tested top to bottom and the first match returns. Most use an exact
        /// type comparison, so a subclass of those types skips the branch. The CExportExcelBookInfo
        /// and CExportFileInfo branches use "is" and also catch subclasses. An instance that
        /// matches no branch gets every descriptor wrapped, with no filtering.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, Object instance, Attribute[] attributes)
        {
            PropertyDescriptorCollection lsProperties = new PropertyDescriptorCollection(null);
            // The caller's attribute filter is applied here, so IsAddProperty only ever sees
            // descriptors that already passed that filter.
            PropertyDescriptorCollection otherProperties = TypeDescriptor.GetProperties(instance, attributes);
            ArrayList arrOrders = new ArrayList();

            // The CSummaryInfo branch only filters. The descriptors keep the order in which
            // TypeDescriptor returned them.
            if (instance.GetType() == typeof(CSummaryInfo))
            {
                foreach (PropertyDescriptor propDescriptor in otherProperties)
                {
                    if (((CSummaryInfo)instance).IsAddProperty(propDescriptor))
                        lsProperties.Add(new CPropertyDisplayPropertyDescriptor(propDescriptor));
                }
                return lsProperties;
            }

            if (instance.GetType() == typeof(CAppendInfo))
            {
                foreach (PropertyDescriptor propDescriptor in otherProperties)
                {
                    if (((CAppendInfo)instance).IsAddProperty(propDescriptor))
                    {
                        // Both attributes are read up front, but the display name is only used
                        // when an order attribute is present.
                        Attribute propOrder = propDescriptor.Attributes[typeof(CPropertyOrderAttribute)];
                        Attribute displayName = propDescriptor.Attributes[typeof(CPropertyDisplayNameAttribute)];

                        // With an order attribute, the pair is keyed by the display-name
                        // attribute's text. That attribute must then exist, or the cast yields
                        // null and reading PropertyDisplayName throws. Without an order attribute,
                        // the pair uses the descriptor's own name and order 0.
                        if (propOrder != null)
                        {
                            CPropertyOrderAttribute OrderAttr = (CPropertyOrderAttribute)propOrder;
                            arrOrders.Add(new CPropertyOrderPair(((CPropertyDisplayNameAttribute)displayName).PropertyDisplayName, OrderAttr.Order, propDescriptor.Category, propDescriptor));
                        }
                        else
                            arrOrders.Add(new CPropertyOrderPair(propDescriptor.Name, 0, propDescriptor.Category, propDescriptor));
                    }
                }

                // The ordering comes from CPropertyOrderPair's comparison. ArrayList.Sort is not
                // stable, so pairs that compare equal may come out in any order.
                arrOrders.Sort();
                // The result collection is filled while walking the sorted pairs, so wrappers are
                // added in sorted order. The parallel name list holds the same sequence.
                ArrayList orderedNames = new ArrayList();
                foreach (CPropertyOrderPair pair in arrOrders)
                {
                    orderedNames.Add(pair.Name);

                    lsProperties.Add(new CPropertyDisplayPropertyDescriptor(pair.PropDescriptor));
                }
                lsProperties.Sort((string[])orderedNames.ToArray(typeof(string)));

                return lsProperties;
            }

            // Follows the same pattern as the CAppendInfo branch, but uses CDataMatchingInfo's own
            // IsAddProperty as the filter.
            if (instance.GetType() == typeof(CDataMatchingInfo))
            {
                foreach (PropertyDescriptor propDescriptor in otherProperties)
                {
                    if (((CDataMatchingInfo)instance).IsAddProperty(propDescriptor))
                    {
                        Attribute propOrder = propDescriptor.Attributes[typeof(CPropertyOrderAttribute)];
                        Attribute displayName = propDescriptor.Attributes[typeof(CPropertyDisplayNameAttribute)];

                        if (propOrder != null)
                        {
                            CPropertyOrderAttribute OrderAttr = (CPropertyOrderAttribute)propOrder;
                            arrOrders.Add(new CPropertyOrderPair(((CPropertyDisplayNameAttribute)displayName).PropertyDisplayName, OrderAttr.Order, propDescriptor.Category, propDescriptor));
                        }
                        else
                            arrOrders.Add(new CPropertyOrderPair(propDescriptor.Name, 0, propDescriptor.Category, propDescriptor));
                    }
                }

                arrOrders.Sort();

                ArrayList orderedNames = new ArrayList();
                foreach (CPropertyOrderPair pair in arrOrders)
                {
                    orderedNames.Add(pair.Name);

                    lsProperties.Add(new CPropertyDisplayPropertyDescriptor(pair.PropDescriptor));
                }
                lsProperties.Sort((string[])orderedNames.ToArray(typeof(string)));

                return lsProperties;
            }

            // Because this test uses "is", subclasses of CExportExcelBookInfo land here too and
            // are never checked against the later CExportFileInfo branch. Descriptors stay in
            // TypeDescriptor order.
            if( instance is CExportExcelBookInfo )
            {
                foreach (PropertyDescriptor propDescriptor in otherProperties)
                {
                    if (((CExportExcelBookInfo)instance).IsAddProperty(propDescriptor))
                        lsProperties.Add(new CPropertyDisplayPropertyDescriptor(propDescriptor));
                }
                return lsProperties;
            }

            // Covers CExportFileInfo and every subclass. Filtering and sorting happen here, and
            // the wrappers also receive the instance's AllowSrcOnMemMode.
            if (instance is CExportFileInfo)
            {
                foreach (PropertyDescriptor propDescriptor in otherProperties)
                {
                    // Each type test only adds a filter when the instance actually is that type. A
                    // plain CExportFileInfo keeps every descriptor. A CExportExcelInfo keeps only
                    // those its IsAddProperty accepts. An instance that is both an Excel and a
                    // web-report type must pass both checks.
                    if(  !(instance is CExportExcelInfo) || ( (CExportExcelInfo)instance ).IsAddProperty(propDescriptor)  )
                    {
                        if( !( instance is CExportWebReportInfo ) || ((CExportWebReportInfo)instance).IsAddProperty(propDescriptor)  )
                        {
                            Attribute propOrder = propDescriptor.Attributes[typeof(CPropertyOrderAttribute)];
                            Attribute displayName = propDescriptor.Attributes[typeof(CPropertyDisplayNameAttribute)];

                            if( propOrder != null )
                            {
                                CPropertyOrderAttribute OrderAttr = (CPropertyOrderAttribute)propOrder;
                                arrOrders.Add( new CPropertyOrderPair( ((CPropertyDisplayNameAttribute)displayName).PropertyDisplayName, OrderAttr.Order, propDescriptor.Category, propDescriptor ) );
                            }
                            else
                                arrOrders.Add( new CPropertyOrderPair( propDescriptor.Name, 0, propDescriptor.Category, propDescriptor ) );
                        }
                    }
                }

                arrOrders.Sort();
                ArrayList orderedNames = new ArrayList();
                foreach (CPropertyOrderPair pair in arrOrders)
                {
                    orderedNames.Add(pair.Name);

                    // AllowSrcOnMemMode is read from the instance once for each wrapper, at the
                    // time the list is built.
                    lsProperties.Add(new CPropertyDisplayPropertyDescriptor(pair.PropDescriptor, ((CExportFileInfo)instance).AllowSrcOnMemMode));
                }
                lsProperties.Sort((string[])orderedNames.ToArray(typeof(string)));

                return lsProperties;
            }

            // The exact-type branches for the detailed export settings only filter and wrap. They
            // keep TypeDescriptor order and do no sorting.
            if (instance.GetType() == typeof(CExportExcelDetailedInfo))
            {
                foreach (PropertyDescriptor propDescriptor in otherProperties)
                {
                    if (((CExportExcelDetailedInfo)instance).IsAddProperty(propDescriptor))
                        lsProperties.Add(new CPropertyDisplayPropertyDescriptor(propDescriptor));
                }
                return lsProperties;
            }

            if (instance.GetType() == typeof(CExportCsvDetailedInfo))
            {
                foreach (PropertyDescriptor propDescriptor in otherProperties)
                {
                    if (((CExportCsvDetailedInfo)instance).IsAddProperty(propDescriptor))
                        lsProperties.Add(new CPropertyDisplayPropertyDescriptor(propDescriptor));
                }
                return lsProperties;
            }

            if (instance.GetType() == typeof(CExportPdfDetailedInfo))
            {
                foreach (PropertyDescriptor propDescriptor in otherProperties)
                {
                    if (((CExportPdfDetailedInfo)instance).IsAddProperty(propDescriptor))
                        lsProperties.Add(new CPropertyDisplayPropertyDescriptor(propDescriptor));
                }
                return lsProperties;
            }

            if (instance.GetType() == typeof(CExportHtmlDetailedInfo))
            {
                foreach (PropertyDescriptor propDescriptor in otherProperties)
                {
                    if (((CExportHtmlDetailedInfo)instance).IsAddProperty(propDescriptor))
                        lsProperties.Add(new CPropertyDisplayPropertyDescriptor(propDescriptor));
                }
                return lsProperties;
            }

            if( instance.GetType() == typeof( CExportWebReportDetailedInfo ) )
            {
                foreach (PropertyDescriptor propDescriptor in otherProperties)
                {
                    if( ((CExportWebReportDetailedInfo)instance).IsAddProperty(propDescriptor))
                        lsProperties.Add(new CPropertyDisplayPropertyDescriptor(propDescriptor));
                }
                return lsProperties;
            }

            // Unlike the other filter-only branches, this one also passes the instance's
            // CndAppMethod to every wrapper it creates.
            if (instance.GetType() == typeof(CExportWebBtnDetailedInfo))
            {
                foreach (PropertyDescriptor propDescriptor in otherProperties)
                {
                    if (((CExportWebBtnDetailedInfo)instance).IsAddProperty(propDescriptor))
                        lsProperties.Add(new CPropertyDisplayPropertyDescriptor(propDescriptor, ((CExportWebBtnDetailedInfo)instance).CndAppMethod));
                }
                return lsProperties;
            }

            // Fallback for any other type: every descriptor is wrapped, so nothing is hidden and
            // the order is left unchanged.
            foreach (PropertyDescriptor propDescriptor in otherProperties)
            {
                lsProperties.Add(new CPropertyDisplayPropertyDescriptor(propDescriptor));
            }
            return lsProperties;
        }
        #endregion

        #region 重写 GetPropertiesSupported 方法...

        /// <summary>
        /// Returning true for every context tells the grid that the value can always be expanded
        /// into child properties.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        #endregion

        #region 重写 CanConvertTo 方法...

        /// <summary>
        /// Adds no behaviour; it defers fully to the inherited check.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return base.CanConvertTo(context, destinationType);
        }
        #endregion

        #region 重写 ConvertTo 方法...

        /// <summary>
        /// For the listed types, converting to string yields an empty string, so the collapsed
        /// parent row shows no text instead of the value's ToString output. Each test returns the
        /// same result, so their order does not matter. Any other value, and any other destination
        /// type, goes to the base conversion.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context,CultureInfo culture,object value,Type destinationType)
        {
            if( destinationType == typeof(string) && value is CExAppExcecuteProgram )
                return "";

            if (destinationType == typeof(string) && value is CExAppReturnCodeSetting)
                return "";

            if( destinationType == typeof(string) && value is CRelationColumnProperty )
                return "";

            if( destinationType == typeof( string ) && value is CHierarchyRange )
                return "";

            if (destinationType == typeof(string) && value is CExportOption)
                return "";

            if (destinationType == typeof(string) && value is CExportCrossOptionForCooperation)
                return "";

            if (destinationType == typeof(string) && value is CExportListOptionForCooperation)
                return "";

            if( destinationType == typeof( string ) && value is CExportExcelPasswordInfo )
                return "";

            // CExportExcelBookInfo is also expanded by GetProperties, so its row shows blank text
            // while its children are still listed.
            if (destinationType == typeof(string) && value is CExportExcelBookInfo)
                return "";

            if (destinationType == typeof(string) && value is CExportPdfPasswordInfo)
                return "";

            if (destinationType == typeof(string) && value is CCleansingBaseFileInfo)
                return "";

            if( destinationType == typeof( string ) && value is CDataMatchingRelationInfo )
                return "";

            if( destinationType == typeof( string ) && value is CFileAppendRelationInfo )
                return "";

            // Values not listed above, or conversions to types other than string, fall through to
            // the inherited behaviour.
            return base.ConvertTo(context,culture,value,destinationType);
        }

        #endregion

        #region 重写 CanConvertFrom 方法...

        /// <summary>
        /// Strings are reported as a valid source for any context. The actual parsing is left to
        /// the inherited ConvertFrom, which this class does not override.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if( sourceType == typeof( string ) )
                return true;
            return base.CanConvertFrom(context, sourceType);
        }
        #endregion
    }
}
