/*
 * Two property-grid editors that open a modal dialog when a string property is edited and return
 * the result. CFolderNameEditor opens a folder browser whose start folder comes from the current
 * value, from folders in the job's system settings, or from the user's documents folder.
 * CInputEditor opens a CInputBox seeded with the current text or a drive root. Each editor builds
 * its dialog on the first EditValue call and reuses it for later edits. The chosen string is
 * returned only when the dialog reports OK; otherwise the original value comes back unchanged.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels.Ipc;

using DRAVAVEX.DorriNia;
using System.Drawing.Design;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// フォルダ選択エディタ
    /// </summary>
    public class CFolderNameEditor : UITypeEditor
    {
        /// <summary>
        /// Created on first edit and kept, so InitializeDialog runs once per editor instance and
        /// later edits only change SelectedPath.
        /// </summary>
        private FolderBrowserDialog m_FolderBrowser;
        
        /// <summary>
        /// 初期化
        /// </summary>
        private CFolderNameEditor()
        {
        }

        /// <summary>
        /// エクスプローラを開くのデフォルトディレクトリを取得する
        /// </summary>
        /// <returns></returns>
        private string GetStartLocation()
        {
            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        }

        /// 関    数: InitializeDialog
        /// 機    能: FolderBrowserDialog クラスを初期化する。
        /// 引    数: folderBrowser 
        /// 戻 り 値: なし
        protected virtual void InitializeDialog(FolderBrowserDialog folderBrowser)
        {
            folderBrowser.Description = "フォルダを選択してください。";
            // For string values this start path is overwritten in EditValue; it stays in effect
            // only when the edited value is not a string.
            folderBrowser.SelectedPath = GetStartLocation();
        }

        /* -- UITypeEditor オーバーライド */
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (m_FolderBrowser == null)
            {
                m_FolderBrowser = new FolderBrowserDialog();
                this.InitializeDialog(m_FolderBrowser);
            }

            // Non-string values, null included, skip seeding, so the dialog opens at whatever path
            // it last showed.
            if (value is string)
            {
                // An empty value starts at the documents folder, then jobs of kind SUMMARY switch
                // to FolderData and HTML jobs to FolderWEB; other kinds and non-job objects keep
                // the documents folder.
                if (string.IsNullOrEmpty(value.ToString()) == true)
                {
                    m_FolderBrowser.SelectedPath = GetStartLocation();
                    
                    if (context.Instance is CJobInfo)//ジョブ設定
                    {
                        if (CJobInfo.EFuncKind.SUMMARY == ((CJobInfo)context.Instance).FuncKind)
                        {
                            m_FolderBrowser.SelectedPath = ((CJobInfo)context.Instance).SystemInfo.FolderData;
                        }
                        else if (CJobInfo.EFuncKind.HTML == ((CJobInfo)context.Instance).FuncKind)
                        {
                            m_FolderBrowser.SelectedPath = ((CJobInfo)context.Instance).SystemInfo.FolderWEB;
                        }
                    }
                }
                else
                {
                    string valueSet = string.Empty;
                    
                    // For summary settings the start folder is read from FolderExport_Absolute,
                    // not from the text being edited.
                    if (context.Instance is CSummaryInfo)//サマリ設定
                    {
                        valueSet = ((CSummaryInfo)context.Instance).FolderExport_Absolute;
                    }
                    else
                    {
                        valueSet = value.ToString();
                    }

                    // A path that does not exist, for example one on a removed drive, falls back
                    // to the documents folder instead of being passed to the dialog.
                    if (Directory.Exists(valueSet) == true)
                    {
                        m_FolderBrowser.SelectedPath = valueSet;
                    }
                    else
                    {
                        m_FolderBrowser.SelectedPath = GetStartLocation();
                    }
                }
            }

            // On cancel, value keeps what the caller passed, so the property is left as it was.
            if (DialogResult.OK == m_FolderBrowser.ShowDialog())
            {
                value = m_FolderBrowser.SelectedPath;
            }

            return value;
        }

        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the grid show an ellipsis button that calls EditValue; without a context
            // instance the base style is used.
            if (context != null && context.Instance != null)
            {
                return UITypeEditorEditStyle.Modal;
            }
            return base.GetEditStyle(context);
        }
    }




    /// <summary>
    /// csvファイルを入れるボックス
    /// </summary>
    public class CInputEditor : UITypeEditor
    {

        private const string TITLE_DLG = "CSVファイルの指定";
        private const string FILTER_CSV = "CSVファイル|*.csv|すべてのファイル|*.*";
        private const string EXTENSION__CSV = ".csv";
                
        /// <summary>
        /// Holds a CInputBox, not a folder browser; created on first edit and reused across edits.
        /// </summary>
        private CInputBox m_FolderBrowser;
        
        /// <summary>
        /// 初期化
        /// </summary>
        private CInputEditor()
        {
        }

        /// <summary>
        /// デフォルトディレクトリを取得する
        /// </summary>
        /// <returns></returns>
        private string GetStartLocation()
        {
            return "C:\\";
        }

        /// 関    数: InitializeDialog
        /// 機    能: クラスを初期化する。
        /// 引    数: folderBrowser 
        /// 戻 り 値: なし
        protected virtual void InitializeDialog(CInputBox folderBrowser)
        {
        }

        /* -- UITypeEditor オーバーライド */
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (m_FolderBrowser == null)
            {
                m_FolderBrowser = new CInputBox();
                this.InitializeDialog(m_FolderBrowser);
            }

            // Non-string values leave the box showing the text from its previous use.
            if (value is string)
            {
                // An empty value seeds the box with the drive root from GetStartLocation.
                if (value.ToString().Length == 0)
                {
                    m_FolderBrowser.InputString = GetStartLocation();
                }
                else
                {
                    m_FolderBrowser.InputString = value.ToString();
                }
            }

            if (DialogResult.OK == m_FolderBrowser.ShowDialog())
            {
                // The text entered is returned even if it is empty; no extension or file check is
                // made here.
                value = m_FolderBrowser.InputString;
            }

            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(
            ITypeDescriptorContext context)
        {
            // Same rule as the folder editor: modal only when the grid supplies an instance.
            if (context != null && context.Instance != null)
            {
                return UITypeEditorEditStyle.Modal;
            }
            return base.GetEditStyle(context);
        }
    }




}
