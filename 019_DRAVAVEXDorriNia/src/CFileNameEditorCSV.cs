/*
 * Supplies the property-grid picker for CSV paths and is the base of the CSV source and export
 * editors, which change only the dialog setup. EditValue creates the shared OpenFileDialog on
 * first use through the virtual InitializeDialog, so a subclass's filter and title take effect.
 * For an empty value, the dialog starts in the data folder of a CJobInfo or
 * CExportWebBtnDetailedInfo. For a non-empty value, it takes the absolute path exposed by the
 * edited object, chosen by the object's type and, for most types, by the name of the property
 * being edited, and splits that path into file name and folder. GetEditStyle removes the edit
 * button for read-only properties.
 */
using System;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Xml.Serialization;

namespace DRAVAVEX.DorriNia
{
    public class CFileNameEditorCSV : FileNameEditor
    {
        /// <summary>
        /// Protected so the CSV subclasses share it; built once and reused, so the state from the
        /// previous showing remains when the next value is not a string.
        /// </summary>
        protected OpenFileDialog        m_OpenFileDialog;

        public CFileNameEditorCSV()
        {
        }

        /// <summary>
        /// Returns the current user's documents folder, used whenever no folder can be derived from
        /// the value or the edited object.
        /// </summary>
        protected string GetDefaultInitialDirectory()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }
        protected override void InitializeDialog(OpenFileDialog openFileDialog)
        {
            openFileDialog.AddExtension = true;
            openFileDialog.AutoUpgradeEnabled = true;
            // Existence checks are off so the same dialog can name an export target that is not
            // there yet.
            openFileDialog.CheckFileExists = false;
            openFileDialog.CheckPathExists = false;
            openFileDialog.FileName = "";
            openFileDialog.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            openFileDialog.DefaultExt = ".csv";
            openFileDialog.InitialDirectory = GetDefaultInitialDirectory();
            openFileDialog.Multiselect = false;
            openFileDialog.RestoreDirectory = false;
            openFileDialog.Title = "CSVファイルの指定";
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (m_OpenFileDialog == null)
            {
                m_OpenFileDialog = new OpenFileDialog();
                // Virtual call: when the editor is a subclass such as the export or source editor,
                // that subclass's override configures the dialog here.
                InitializeDialog(m_OpenFileDialog);
            }

            // Any non-string value skips seeding and shows the dialog as the previous call left
            // it.
            if (value is string)
            {
                // Empty path: clear the name and start in the data folder of the edited object
                // when it carries a SystemInfo, otherwise in documents.
                if (0 == value.ToString().Length)
                {
                    m_OpenFileDialog.FileName = "";
                    if (context.Instance is CJobInfo)
                    {
                        m_OpenFileDialog.InitialDirectory = ((CJobInfo)context.Instance).SystemInfo.FolderData;
                    }
                    else if (context.Instance is CExportWebBtnDetailedInfo)
                    {
                        m_OpenFileDialog.InitialDirectory = ((CExportWebBtnDetailedInfo)context.Instance).SystemInfo.FolderData;
                    }
                    else
                    {
                        m_OpenFileDialog.InitialDirectory = GetDefaultInitialDirectory();
                    }
                }
                else
                {
                    // Stays empty if the instance type matches but the property name matches none
                    // of the names tested for it; the guard below handles that case.
                    String  strPathAbs = String.Empty;
                    String  strInfoKey = String.Empty;

                    // CExtractInfo always maps to its export path, whatever property is being
                    // edited.
                    if (context.Instance is CExtractInfo)
                    {
                        strPathAbs = ((CExtractInfo)context.Instance).PathExport_Absolute;
                    }
                    else if (context.Instance is CCleansingInfo)
                    {
                        // Both sides are upper-cased, so "PathSource" and "pathSource" both match;
                        // the property name selects which absolute path of the instance is shown.
                        strInfoKey = context.PropertyDescriptor.Name.ToUpper();
                        if (0 == strInfoKey.CompareTo("pathSource".ToUpper()))
                        {
                            strPathAbs = ((CCleansingInfo)context.Instance).PathSource_Absolute;
                        }
                        else if (0 == strInfoKey.CompareTo("pathExport".ToUpper()))
                        {
                            strPathAbs = ((CCleansingInfo)context.Instance).PathExport_Absolute;
                        }
                    }
                    else if (context.Instance is CSummaryInfo)
                    {
                        strInfoKey = context.PropertyDescriptor.Name.ToUpper();
                        if (0 == strInfoKey.CompareTo("pathSource".ToUpper()))
                        {
                            strPathAbs = ((CSummaryInfo)context.Instance).PathSource_Absolute;
                        }
                        else if (0 == strInfoKey.CompareTo("pathExport".ToUpper()))
                        {
                            strPathAbs = ((CSummaryInfo)context.Instance).PathExport_Absolute;
                        }
                    }
                    else if (context.Instance is CAppendInfo)
                    {
                        strInfoKey = context.PropertyDescriptor.Name.ToUpper();
                        if (0 == strInfoKey.CompareTo("pathSource".ToUpper()))
                        {
                            strPathAbs = ((CAppendInfo)context.Instance).PathSource_Absolute;
                        }
                        else if (0 == strInfoKey.CompareTo("pathExport".ToUpper()))
                        {
                            strPathAbs = ((CAppendInfo)context.Instance).PathExport_Absolute;
                        }
                        else if (0 == strInfoKey.CompareTo("pathMaster".ToUpper()))
                        {
                            strPathAbs = ((CAppendInfo)context.Instance).PathMaster_Absolute;
                        }
                        else if (0 == strInfoKey.CompareTo("pathAppend".ToUpper()))
                        {
                            strPathAbs = ((CAppendInfo)context.Instance).PathAppend_Absolute;
                        }
                    }
                    else if (context.Instance is CDataMatchingInfo)
                    {
                        // Besides source and export, the five master paths are told apart only by
                        // the numeric suffix in the property name, e.g. "pathMaster3" selects
                        // PathMaster3_Absolute.
                        strInfoKey = context.PropertyDescriptor.Name.ToUpper();
                        if (0 == strInfoKey.CompareTo("pathSource".ToUpper()))
                        {
                            strPathAbs = ((CDataMatchingInfo)context.Instance).PathSource_Absolute;
                        }
                        else if (0 == strInfoKey.CompareTo("pathMaster1".ToUpper()))
                        {
                            strPathAbs = ((CDataMatchingInfo)context.Instance).PathMaster1_Absolute;
                        }
                        else if (0 == strInfoKey.CompareTo("pathMaster2".ToUpper()))
                        {
                            strPathAbs = ((CDataMatchingInfo)context.Instance).PathMaster2_Absolute;
                        }
                        else if (0 == strInfoKey.CompareTo("pathMaster3".ToUpper()))
                        {
                            strPathAbs = ((CDataMatchingInfo)context.Instance).PathMaster3_Absolute;
                        }
                        else if (0 == strInfoKey.CompareTo("pathMaster4".ToUpper()))
                        {
                            strPathAbs = ((CDataMatchingInfo)context.Instance).PathMaster4_Absolute;
                        }
                        else if (0 == strInfoKey.CompareTo("pathMaster5".ToUpper()))
                        {
                            strPathAbs = ((CDataMatchingInfo)context.Instance).PathMaster5_Absolute;
                        }
                        else if (0 == strInfoKey.CompareTo("pathExport".ToUpper()))
                        {
                            strPathAbs = ((CDataMatchingInfo)context.Instance).PathExport_Absolute;
                        }
                    }
                    else if (context.Instance is CFileAppendInfo)
                    {
                        strInfoKey = context.PropertyDescriptor.Name.ToUpper();
                        if (0 == strInfoKey.CompareTo("pathSource".ToUpper()))
                        {
                            strPathAbs = ((CFileAppendInfo)context.Instance).PathSource_Absolute;
                        }
                        else if (0 == strInfoKey.CompareTo("pathAppend".ToUpper()))
                        {
                            strPathAbs = ((CFileAppendInfo)context.Instance).PathAppend_Absolute;
                        }
                        else if (0 == strInfoKey.CompareTo("pathExport".ToUpper()))
                        {
                            strPathAbs = ((CFileAppendInfo)context.Instance).PathExport_Absolute;
                        }
                    }
                    else if (context.Instance is CExportFileInfo)
                    {
                        // Only pathSource is mapped here; any other CExportFileInfo property
                        // leaves the path empty.
                        strInfoKey = context.PropertyDescriptor.Name.ToUpper();
                        if (0 == strInfoKey.CompareTo("pathSource".ToUpper()))
                        {
                            strPathAbs = ((CExportFileInfo)context.Instance).PathSource_Absolute;
                        }
                    }
                    else if (context.Instance is CExportCsvDetailedInfo)
                    {
                        strInfoKey = context.PropertyDescriptor.Name.ToUpper();
                        if (0 == strInfoKey.CompareTo("pathExport".ToUpper()))
                        {
                            strPathAbs = ((CExportCsvDetailedInfo)context.Instance).PathExport_Absolute;
                        }
                    }
                    else
                    {
                        // For any other instance type the value itself is split, so a bare name
                        // such as "out.csv" gives an empty folder and falls back to documents.
                        strPathAbs = value.ToString();
                    }

                    m_OpenFileDialog.FileName = Path.GetFileName(strPathAbs);
                    // An empty strPathAbs skips GetDirectoryName and goes straight to documents;
                    // e.g. a CExportFileInfo property other than pathSource leaves strPathAbs
                    // empty, GetFileName then yields "" for FileName, and the dialog opens in the
                    // documents folder.
                    string strDirName = String.IsNullOrEmpty(strPathAbs) ? null : Path.GetDirectoryName(strPathAbs);
                    // "C:\data\in.csv" gives folder "C:\data" and the name "in.csv", while a root
                    // such as "C:\" gives null and uses the default.
                    if ((strDirName == null) || (0 >= strDirName.Length))
                    {
                        m_OpenFileDialog.InitialDirectory = GetDefaultInitialDirectory();
                    }
                    else
                    {
                        m_OpenFileDialog.InitialDirectory = strDirName;
                    }
                }
            }

            // Cancel or close returns the object passed in, so the caller gets back exactly what
            // it had.
            if (DialogResult.OK != m_OpenFileDialog.ShowDialog())
            {
                return value;
            }

            // On OK, FileName holds the full path the user chose, which becomes the new property
            // value.
            return m_OpenFileDialog.FileName;
        }

        /// <summary>
        /// Read-only properties get no edit button; all others get the modal dialog opened by
        /// EditValue, an override the CSV subclasses inherit.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (true == context.PropertyDescriptor.IsReadOnly)
            {
                return UITypeEditorEditStyle.None;
            }

            return UITypeEditorEditStyle.Modal;
        }
    }
}
