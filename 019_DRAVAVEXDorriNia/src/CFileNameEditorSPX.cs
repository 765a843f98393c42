/*
 * Provides a property-grid picker for .ecox files, using its own cached OpenFileDialog rather than
 * the base FileNameEditor's. The dialog is built and configured on the first EditValue call, then
 * seeded from each string value. An empty value starts in the FolderSPX of a CJobInfo's
 * SystemInfo. A non-empty value resolves to a CExtractInfo's PathSpx_Absolute, or else the value
 * itself, and is split into name and folder. It returns the chosen full path, or the original
 * value on cancel.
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
    class CFileNameEditorSPX : FileNameEditor
    {
        /// <summary>
        /// Reused after the first call, so its name and folder persist when the next value is not a
        /// string.
        /// </summary>
        OpenFileDialog                  m_OpenFileDialog;

        private CFileNameEditorSPX()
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
            // Existence checks are off, so a file name that does not exist yet is accepted.
            openFileDialog.CheckFileExists = false;
            openFileDialog.CheckPathExists = false;
            openFileDialog.FileName = "";
            openFileDialog.Filter = "抽出条件ファイル(*.ecox)|*.ecox|すべてのファイル(*.*)|*.*";
            openFileDialog.DefaultExt = ".ecox";
            openFileDialog.InitialDirectory = GetDefaultInitialDirectory();
            openFileDialog.Multiselect = false;
            openFileDialog.RestoreDirectory = false;
            openFileDialog.Title = "抽出条件ファイルの指定";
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
                        m_OpenFileDialog.InitialDirectory = ((CJobInfo)context.Instance).SystemInfo.FolderSPX;
                    }
                    else
                    {
                        m_OpenFileDialog.InitialDirectory = GetDefaultInitialDirectory();
                    }
                }
                else
                {
                    String  strPathAbs = String.Empty;

                    if (context.Instance is CExtractInfo)
                    {
                        // CExtractInfo supplies its absolute path, which is split in place of the
                        // value.
                        strPathAbs = ((CExtractInfo)context.Instance).PathSpx_Absolute;
                    }
                    else
                    {
                        strPathAbs = value.ToString();
                    }

                    m_OpenFileDialog.FileName = Path.GetFileName(strPathAbs);
                    String strDirName = Path.GetDirectoryName(strPathAbs);
                    // "cond.ecox" alone gives an empty folder, and a root or null path gives null;
                    // both fall back to documents.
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
            // Cancel hands back the value passed in.
            if (DialogResult.OK != m_OpenFileDialog.ShowDialog())
            {
                return value;
            }

            return m_OpenFileDialog.FileName;
        }
    }
}
