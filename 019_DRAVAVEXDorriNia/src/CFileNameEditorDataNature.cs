/*
 * Provides a property-grid picker for .xdsf files, using its own cached OpenFileDialog instead of
 * the base FileNameEditor handling. EditValue builds and configures the dialog once, then sets the
 * starting name and folder for each string value. An empty value starts in the FolderDataNature of
 * a CJobInfo's SystemInfo. Otherwise it uses the export path of a CExportDataNatureInfo or the
 * value itself. It returns the chosen full path, or the unchanged value when the dialog is
 * cancelled.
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
    class CFileNameEditorDataNature : FileNameEditor
    {
        /// <summary>
        /// Kept across calls, so a non-string value shows the dialog with the name and folder from
        /// the previous use.
        /// </summary>
        OpenFileDialog                  m_OpenFileDialog;

        private CFileNameEditorDataNature()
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
            // Checks are off, letting the name of a file that does not exist yet be chosen.
            openFileDialog.CheckPathExists = false;
            openFileDialog.FileName = "";
            openFileDialog.Filter = "オリジナルファイル(*.xdsf)|*.xdsf|すべてのファイル(*.*)|*.*";
            openFileDialog.DefaultExt = ".xdsf";
            openFileDialog.InitialDirectory = GetDefaultInitialDirectory();
            openFileDialog.Multiselect = false;
            openFileDialog.RestoreDirectory = false;
            openFileDialog.Title = "オリジナルファイルの指定";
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
                    // Only a CJobInfo supplies a preferred folder for an empty value; every other
                    // object starts in documents.
                    if (context.Instance is CJobInfo)
                    {
                        m_OpenFileDialog.InitialDirectory = ((CJobInfo)context.Instance).SystemInfo.FolderDataNature;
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

                    if (context.Instance is CExportDataNatureInfo)
                    {
                        // The instance's absolute export path is used instead of the value, so the
                        // folder comes from the object's own resolution of the path.
                        strPathAbs = ((CExportDataNatureInfo)context.Instance).PathExport_Absolute;
                    }
                    else
                    {
                        strPathAbs = value.ToString();
                    }

                    m_OpenFileDialog.FileName = Path.GetFileName(strPathAbs);
                    String strDirName = Path.GetDirectoryName(strPathAbs);
                    // "out.xdsf" with no folder gives an empty string, and a root or null path
                    // gives null; both cases open in documents.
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
            // Cancel returns the value passed in, leaving the property as it was.
            if (DialogResult.OK != m_OpenFileDialog.ShowDialog())
            {
                return value;
            }
            
            return m_OpenFileDialog.FileName;
        }
    }
}
