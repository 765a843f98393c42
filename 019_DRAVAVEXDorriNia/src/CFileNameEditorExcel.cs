/*
 * Supplies the property-grid picker for Excel workbooks, managing its own cached OpenFileDialog
 * rather than the base FileNameEditor's. The dialog is built on the first EditValue call and then
 * seeded on each call from the value. An empty value starts in the SystemInfo.FolderEXCEL of a
 * CJobInfo or CExportExcelBookInfo. A non-empty value resolves to the workbook path of a
 * CExportExcelBookInfo, the export path of a CExportExcelDetailedInfo, or the value itself, and is
 * split into name and folder. The chosen full path is returned, or the original value on cancel.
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
    class CFileNameEditorExcel : FileNameEditor
    {
        /// <summary>
        /// Created once and reused; its settings persist between calls whenever the value is not a
        /// string.
        /// </summary>
        OpenFileDialog                  m_OpenFileDialog;

        private CFileNameEditorExcel()
        {
        }

        private string GetDefaultInitialDirectory()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }
        protected override void InitializeDialog(OpenFileDialog openFileDialog)
        {
            openFileDialog.AddExtension = true;
            openFileDialog.AutoUpgradeEnabled = true;
            openFileDialog.CheckFileExists = false;
            openFileDialog.CheckPathExists = false;
            openFileDialog.FileName = "";
            // Only the .xlsx and .xls entries exist, with no all-files entry, so the list shows
            // just those types; .xlsx comes first and is the filter shown initially.
            openFileDialog.Filter = "Excelブック(*.xlsx)|*.xlsx|Exce 97-2003 ブック(*.xls)|*.xls";
            openFileDialog.DefaultExt = ".xlsx";
            openFileDialog.InitialDirectory = GetDefaultInitialDirectory();
            openFileDialog.Multiselect = false;
            openFileDialog.RestoreDirectory = false;
            openFileDialog.Title = "Excelブックの指定";
        }
        
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (m_OpenFileDialog == null)
            {
                m_OpenFileDialog = new OpenFileDialog();
                InitializeDialog(m_OpenFileDialog);
            }

            if (value is string)
            {
                if (value.ToString().Length == 0)
                {
                    m_OpenFileDialog.FileName = "";
                    if (context.Instance is CJobInfo)
                    {
                        // Both object types take the folder from their SystemInfo.FolderEXCEL, so
                        // an empty workbook path opens in the configured Excel folder.
                        m_OpenFileDialog.InitialDirectory = ((CJobInfo)context.Instance).SystemInfo.FolderEXCEL;
                    }
                    else if (context.Instance is CExportExcelBookInfo)
                    {
                        m_OpenFileDialog.InitialDirectory = ((CExportExcelBookInfo)context.Instance).SystemInfo.FolderEXCEL;
                    }
                    else
                    {
                        m_OpenFileDialog.InitialDirectory = GetDefaultInitialDirectory();
                    }
                }
                else
                {
                    String  strPathAbs = String.Empty;
                    String  strInfoKey = String.Empty;

                    // Each object type exposes its workbook path under a different property, so
                    // the type decides which absolute path is split.
                    if (context.Instance is CExportExcelBookInfo)
                    {
                        strPathAbs = ((CExportExcelBookInfo)context.Instance).ExcelBook_Absolute;
                    }
                    else if (context.Instance is CExportExcelDetailedInfo)
                    {
                        strPathAbs = ((CExportExcelDetailedInfo)context.Instance).PathExport_Absolute;
                    }
                    else
                    {
                        strPathAbs = value.ToString();
                    }

                    m_OpenFileDialog.FileName = Path.GetFileName(strPathAbs);
                    String strDirName = Path.GetDirectoryName(strPathAbs);
                    // A bare name like "book.xlsx" yields an empty folder, and a root or null path
                    // yields null; either case opens in documents.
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
            if (DialogResult.OK != m_OpenFileDialog.ShowDialog())
            {
                return value;
            }
            
            return m_OpenFileDialog.FileName;
        }
    }
}
