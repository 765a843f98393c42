/*
 * Supplies a property-grid picker for .pdf files, handling its own cached OpenFileDialog instead
 * of the base FileNameEditor's. EditValue creates and configures the dialog on first use, then
 * seeds it per call from the value. An empty value starts in SystemInfo.FolderPDF of a CJobInfo or
 * CExportPdfDetailedInfo. A non-empty value resolves to a CExportPdfDetailedInfo's export path, or
 * else the value itself, and is split into name and folder. The chosen full path is returned, or
 * the incoming value on cancel.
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
    class CFileNameEditorPdf : FileNameEditor
    {
        /// <summary>
        /// Built once and reused, so a non-string value shows the dialog with the name and folder
        /// left by the previous call.
        /// </summary>
        OpenFileDialog                  m_OpenFileDialog;

        private CFileNameEditorPdf()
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
            // Existence checks are off so a PDF output file that does not exist yet can be named.
            openFileDialog.CheckFileExists = false;
            openFileDialog.CheckPathExists = false;
            openFileDialog.FileName = "";
            openFileDialog.Filter = "PDFファイル(*.pdf)|*.pdf|すべてのファイル(*.*)|*.*";
            openFileDialog.DefaultExt = ".pdf";
            openFileDialog.InitialDirectory = GetDefaultInitialDirectory();
            openFileDialog.Multiselect = false;
            openFileDialog.RestoreDirectory = false;
            openFileDialog.Title = "PDFファイルの指定";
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
                        m_OpenFileDialog.InitialDirectory = ((CJobInfo)context.Instance).SystemInfo.FolderPDF;
                    }
                    else if (context.Instance is CExportPdfDetailedInfo)
                    {
                        m_OpenFileDialog.InitialDirectory = ((CExportPdfDetailedInfo)context.Instance).SystemInfo.FolderPDF;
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

                    if (context.Instance is CExportPdfDetailedInfo)
                    {
                        // The instance's absolute export path replaces the value here, so the
                        // split below works on the resolved path.
                        strPathAbs = ((CExportPdfDetailedInfo)context.Instance).PathExport_Absolute;
                    }
                    else
                    {
                        strPathAbs = value.ToString();
                    }

                    m_OpenFileDialog.FileName = Path.GetFileName(strPathAbs);
                    String strDirName = Path.GetDirectoryName(strPathAbs);
                    // "report.pdf" alone gives an empty folder, and a root or null path gives
                    // null; both cases open in documents.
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
            // Cancel returns the value that was passed in, unchanged.
            if (DialogResult.OK != m_OpenFileDialog.ShowDialog())
            {
                return value;
            }
            
            return m_OpenFileDialog.FileName;
        }
    }
}
