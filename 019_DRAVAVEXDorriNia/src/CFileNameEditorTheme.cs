/*
 * Supplies a property-grid picker for .dtmx files, keeping its own OpenFileDialog instead of the
 * base FileNameEditor's. EditValue creates the dialog once via InitializeDialog and then sets its
 * starting point from each string value. An empty value starts in SystemInfo.FolderTheme of a
 * CJobInfo. A non-empty value resolves to a CExportFileInfo's PathTheme_Absolute, or else the
 * value as given, and is split into name and folder. The full path chosen is returned, or the
 * unchanged value when the user cancels.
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
    class CFileNameEditorTheme : FileNameEditor
    {
        /// <summary>
        /// Created once and reused, so a non-string value reopens the dialog as the previous call
        /// left it.
        /// </summary>
        OpenFileDialog                  m_OpenFileDialog;

        private CFileNameEditorTheme()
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
            // A single filter entry, so only .dtmx files are listed and there is no all-files
            // choice.
            openFileDialog.Filter = "テンプレートファイル(*.dtmx)|*.dtmx";
            openFileDialog.DefaultExt = ".dtmx";
            openFileDialog.InitialDirectory = GetDefaultInitialDirectory();
            openFileDialog.Multiselect = false;
            openFileDialog.RestoreDirectory = false;
            openFileDialog.Title = "テンプレートファイルの指定";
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
                        m_OpenFileDialog.InitialDirectory = ((CJobInfo)context.Instance).SystemInfo.FolderTheme;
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

                    if (context.Instance is CExportFileInfo)
                    {
                        // CExportFileInfo supplies its absolute theme path, which is split instead
                        // of the raw value.
                        strPathAbs = ((CExportFileInfo)context.Instance).PathTheme_Absolute;
                    }
                    else
                    {
                        strPathAbs = value.ToString();
                    }

                    m_OpenFileDialog.FileName = Path.GetFileName(strPathAbs);
                    String strDirName = Path.GetDirectoryName(strPathAbs);
                    // "theme.dtmx" alone gives an empty folder, and a root or null path gives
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
            // Cancel returns the value passed in, so the property keeps its previous path.
            if (DialogResult.OK != m_OpenFileDialog.ShowDialog())
            {
                return value;
            }
            
            return m_OpenFileDialog.FileName;
        }
    }
}
