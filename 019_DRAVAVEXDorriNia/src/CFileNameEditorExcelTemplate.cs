/*
 * Provides a property-grid picker for Excel template files, using its own cached OpenFileDialog
 * instead of the base FileNameEditor's. EditValue builds the dialog on first use, then seeds it
 * from the value. An empty value starts in SystemInfo.FolderEXCEL of a CJobInfo or
 * CExportExcelDetailedInfo. A non-empty value resolves to a CExportExcelDetailedInfo's template
 * path, or else is taken as given, then split into file name and folder. The chosen full path is
 * returned, or the original value on cancel.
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
    class CFileNameEditorExcelTemplate : FileNameEditor
    {
        /// <summary>
        /// Reused after the first call, so when the value is not a string the dialog reopens with
        /// the previous name and folder.
        /// </summary>
        OpenFileDialog                  m_OpenFileDialog;

        private CFileNameEditorExcelTemplate()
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
            // Existence checks are off, so a typed name is returned even if no such file exists.
            openFileDialog.CheckFileExists = false;
            openFileDialog.CheckPathExists = false;
            openFileDialog.FileName = "";
            openFileDialog.Filter = "Excelテンプレート(*.xltx)|*.xltx|Exce 97-2003 テンプレート(*.xlt)|*.xlt|すべてのファイル(*.*)|*.*";
            openFileDialog.DefaultExt = ".xltx";
            openFileDialog.InitialDirectory = GetDefaultInitialDirectory();
            openFileDialog.Multiselect = false;
            openFileDialog.RestoreDirectory = false;
            openFileDialog.Title = "Excelテンプレートの指定";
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
                        m_OpenFileDialog.InitialDirectory = ((CJobInfo)context.Instance).SystemInfo.FolderEXCEL;
                    }
                    else if (context.Instance is CExportExcelDetailedInfo)
                    {
                        m_OpenFileDialog.InitialDirectory = ((CExportExcelDetailedInfo)context.Instance).SystemInfo.FolderEXCEL;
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

                    if (context.Instance is CExportExcelDetailedInfo)
                    {
                        // The template path, not the export path, is read from
                        // CExportExcelDetailedInfo here; the workbook editor reads that same
                        // type's export path instead.
                        strPathAbs = ((CExportExcelDetailedInfo)context.Instance).PathTemplate_Absolute;
                    }
                    else
                    {
                        strPathAbs = value.ToString();
                    }

                    m_OpenFileDialog.FileName = Path.GetFileName(strPathAbs);
                    String strDirName = Path.GetDirectoryName(strPathAbs);
                    // "tpl.xltx" alone gives an empty folder, and a root or null path gives null,
                    // so both fall back to documents.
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
            // Cancel hands back the original value unchanged.
            if (DialogResult.OK != m_OpenFileDialog.ShowDialog())
            {
                return value;
            }
            
            return m_OpenFileDialog.FileName;
        }
    }
}
