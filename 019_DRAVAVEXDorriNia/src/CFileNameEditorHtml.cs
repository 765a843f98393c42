/*
 * Supplies a property-grid picker for .html files, keeping its own OpenFileDialog in place of the
 * base FileNameEditor's. EditValue creates and configures the dialog once, then prepares it per
 * call from the value. An empty value starts in SystemInfo.FolderWEB of a CJobInfo or
 * CExportHtmlDetailedInfo. A non-empty value resolves to a CExportHtmlDetailedInfo's export path,
 * or else the value itself, and is split into name and folder. The full path picked is returned,
 * or the incoming value when the dialog is cancelled.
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
    class CFileNameEditorHtml : FileNameEditor
    {
        /// <summary>
        /// Built once and reused, so a non-string value shows the dialog with whatever name and
        /// folder the previous call set.
        /// </summary>
        OpenFileDialog          m_OpenFileDialog;

        private CFileNameEditorHtml()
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
            // Existence checks are off so an HTML file that does not yet exist can be named.
            openFileDialog.CheckFileExists = false;
            openFileDialog.CheckPathExists = false;
            openFileDialog.FileName = "";
            openFileDialog.Filter = "HTMLファイル(*.html)|*.html|すべてのファイル(*.*)|*.*";
            openFileDialog.DefaultExt = ".html";
            openFileDialog.InitialDirectory = GetDefaultInitialDirectory();
            openFileDialog.Multiselect = false;
            openFileDialog.RestoreDirectory = false;
            openFileDialog.Title = "HTMLファイルの指定";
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
                        m_OpenFileDialog.InitialDirectory = ((CJobInfo)context.Instance).SystemInfo.FolderWEB;
                    }
                    else if (context.Instance is CExportHtmlDetailedInfo)
                    {
                        m_OpenFileDialog.InitialDirectory = ((CExportHtmlDetailedInfo)context.Instance).SystemInfo.FolderWEB;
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

                    // For CExportHtmlDetailedInfo the instance's absolute export path is used
                    // instead of the value, so the split below works on the resolved path.
                    if (context.Instance is CExportHtmlDetailedInfo)
                    {
                        strPathAbs = ((CExportHtmlDetailedInfo)context.Instance).PathExport_Absolute;
                    }
                    else
                    {
                        strPathAbs = value.ToString();
                    }

                    m_OpenFileDialog.FileName = Path.GetFileName(strPathAbs);
                    String strDirName = Path.GetDirectoryName(strPathAbs);
                    // "page.html" alone gives an empty folder, and a root or null path gives null;
                    // both cases open in documents.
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

            // On cancel the caller gets back the value it passed in.
            if (DialogResult.OK != m_OpenFileDialog.ShowDialog())
            {
                return value;
            }
            
            return m_OpenFileDialog.FileName;
        }
    }
}
