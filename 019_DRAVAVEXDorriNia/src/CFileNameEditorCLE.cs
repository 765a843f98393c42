/*
 * Provides a property-grid file picker for .clex and .cle files. It handles its own OpenFileDialog
 * rather than the base FileNameEditor's dialog. EditValue builds the dialog once, configured by
 * InitializeDialog, and keeps it in a field so later edits through the same editor instance reuse
 * it. Before each showing it seeds the file name and starting folder from the current value, from
 * the edited CCleansingInfo, or from the CJobInfo's SystemInfo. It returns the full path chosen,
 * or the unchanged value when the dialog is cancelled.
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
    class CFileNameEditorCLE : FileNameEditor
    {
        /// <summary>
        /// Created on the first EditValue call and then reused, so its FileName and
        /// InitialDirectory carry over when the next value is not a string.
        /// </summary>
        OpenFileDialog                  m_OpenFileDialog;

        private CFileNameEditorCLE()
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
            // Both existence checks are off, so a name for a file that does not yet exist can be
            // entered and returned.
            openFileDialog.CheckFileExists = false;
            openFileDialog.CheckPathExists = false;
            openFileDialog.FileName = "";
            openFileDialog.Filter = "加工条件ファイル(*.clex,*.cle)|*.clex;*.cle|すべてのファイル(*.*)|*.*";
            openFileDialog.DefaultExt = ".cle";
            openFileDialog.InitialDirectory = GetDefaultInitialDirectory();
            openFileDialog.Multiselect = false;
            openFileDialog.RestoreDirectory = false;
            openFileDialog.Title = "加工条件ファイルの指定";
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
                if (String.IsNullOrEmpty(value.ToString()))
                {
                    m_OpenFileDialog.FileName = "";
                    if (context.Instance is CJobInfo)
                    {
                        m_OpenFileDialog.InitialDirectory = ((CJobInfo)context.Instance).SystemInfo.FolderCLE;
                    }
                    else
                    {
                        m_OpenFileDialog.InitialDirectory = GetDefaultInitialDirectory();
                    }
                }
                else
                {
                    String  strPathAbsCLE = String.Empty;
                    String  strInfoKey = String.Empty;

                    if (context.Instance is CCleansingInfo)
                    {
                        // A CCleansingInfo supplies its absolute path in place of the value, so
                        // the folder shown is the one that object resolves rather than whatever
                        // form the stored string has.
                        strPathAbsCLE = ((CCleansingInfo)context.Instance).PathCle_Absolute;
                    }
                    else
                    {
                        strPathAbsCLE = value.ToString();
                    }

                    m_OpenFileDialog.FileName = Path.GetFileName(strPathAbsCLE);
                    String strDirName = Path.GetDirectoryName(strPathAbsCLE);
                    // GetDirectoryName gives an empty string for a bare name such as "a.cle" and
                    // null for a null or root path like "C:\"; both fall back to the documents
                    // folder.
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
