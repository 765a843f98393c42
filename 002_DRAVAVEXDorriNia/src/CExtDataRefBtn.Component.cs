/*
 * A button that lets the user pick an external data file, either through a local open-file dialog
 * or through a public-folder dialog. On a confirmed pick it stores the path and group ID and
 * raises SetExtFileEvent. InitControl chooses the mode. In drop-down mode the button opens a panel
 * with two entries, public and private. Otherwise a plain click opens the private dialog directly.
 * The public dialog needs the delegate passed to InitControl, and the chosen filter index carries
 * over from one dialog to the next.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace DRAVAVEX.DorriNia
{
		/// <summary>
		/// 外部参照ファイルボタン（コンポーネント）
		/// </summary>
		public partial class CExtDataRefBtn : CDropDownButton
		{
				/// <summary>
				/// フォント情報
				/// </summary>
				private readonly Font FONT_TEXT = new Font("Meiryo UI", 9);

				private const string STR_PUBLIC_FOLDER = "DataNature Smartフォルダー";
				private const string STR_PRIVATE_FOLDER = "個人フォルダー";

				private const string STR_ERR_DEBUG_GETPUBLICFOLDERINFO = "システム上の問題が検出されたため、DataNature Smartフォルダー情報の取得に失敗しました。";

				private const string STR_DLG_EXTFILE_FILTER = "カンマ区切りテキストファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";

				/// <summary>
				/// Shared by both dialogs and written back only after OK, so the filter last
				/// confirmed in either dialog becomes the starting filter of the next one.
				/// </summary>
				private int m_nFilterIndex;		// ファイルダイアログのフィルター番号

				/// <summary>
				/// Yields the public folder info file path. It stays null until InitControl
				/// receives one, and while it is null the public dialog shows an error instead of
				/// opening.
				/// </summary>
				private COpenPublicFolder.DGetPublicDirInfoFile m_dgGetPubDirInfoFile = null;

				public string ExtFileName { get; set; }
				public ulong GroupID { get; set; }
				/// <summary>
				/// The private dialog resets GroupID to 0, so a file chosen there always reads as
				/// not public.
				/// </summary>
				public bool IsPubFile { get { return (GroupID != 0); } }	//0はGroupIDに絶対にありえない値と取る。

				/// <summary>
				/// 外部参照ファイルのセットに成功したときにコールされるデリゲート
				/// </summary>
				public delegate void DSetExtFileEventHandler(bool fPublicFile);

				/// <summary>
				/// テキスト参照ファイルのセットに成功したときにコールされるイベント
				/// </summary>
				public event DSetExtFileEventHandler SetExtFileEvent;

				public CExtDataRefBtn()
				{
						GroupID = 0;	//0はGroupIDに絶対にありえない値と取る。

						InitializeComponent();

						// With these arguments the control starts in plain mode: no drop-down, and
						// a click opens the private dialog.
						InitControl(false, false, null);
				}

				/// <summary>
				/// コントロール初期化関数
				/// </summary>
				/// <param name="fVisiblePubFolder">公開フォルダのデータを指定可能な場合true,そうでない場合false</param>
				/// <param name="fEnablePubFolder">公開フォルダ指定時のアクセスの可不可</param>
				public void InitControl( bool fVisiblePubFolder, bool fEnablePubFolder, COpenPublicFolder.DGetPublicDirInfoFile dgGetPubDirInfoFile )
				{
						m_dgGetPubDirInfoFile = dgGetPubDirInfoFile;

						Image = DRAVAVEX.DorriNia.Properties.Resources.C02_16px;
						ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
						Size = new Size(38, 23);
						Text = string.Empty;

						// Detaching first keeps repeated InitControl calls from attaching the
						// handler twice. Detaching a handler that is not attached does nothing.
						Click -= CExtDataRefBtn_Click;

						if (fVisiblePubFolder)
						{
								this.DropDownOpenStyle = EDropDownOpenStyle.BUTTON_CLICK;
								this.DropDownAnchor = EDropDownAnchor.ANCHOR_RIGHT;

								// 公開フォルダ用ボタン
								Button PublicButton = CreateDropDownButton(STR_PUBLIC_FOLDER);
								if (fEnablePubFolder)
								{
										PublicButton.Click += new EventHandler(PublicButton_Click);
								}
								else
								{
										// A disabled public entry still shows in the list but
										// cannot be clicked.
										PublicButton.Enabled = false;
								}
		
								// 個人フォルダ用ボタン
								Button PrivateButton = CreateDropDownButton(STR_PRIVATE_FOLDER);
								PrivateButton.Click += new EventHandler(PrivateButton_Click);

								// Both entries take the private button's preferred height.
								PrivateButton.Height = PublicButton.Height = PrivateButton.PreferredSize.Height;
								int ps_height = PublicButton.Height;
								// Integer arithmetic widens the panel to 110% of the public
								// button's preferred width, for example 100 * 11 / 10 = 110.
								int ps_width = PublicButton.PreferredSize.Width * 11/10;

								// DropDownを作る
								Panel panel_ps = new Panel();
								// Twice one entry's height, enough for the two buttons stacked at
								// the top.
								panel_ps.Size = new System.Drawing.Size(ps_width, ps_height * 2);
								panel_ps.Controls.Add(PrivateButton);
								// Both buttons are docked to Top, so this add order decides which
								// one sits above the other.
								panel_ps.Controls.Add(PublicButton);
								this.SetDropDownControl(panel_ps);

								this.DropDownBackColor = SystemColors.MenuBar;
						}
						else
						{
								this.DropDownOpenStyle = EDropDownOpenStyle.NONE;
								this.TriangleStyle = ETriangleStyle.NOLINE;

								this.Click += CExtDataRefBtn_Click;
						}
				}

				private void CExtDataRefBtn_Click(object sender, EventArgs e)
				{
						ButtonSelect = EButtonSelect.None;	// ドロップダウンで判定しているので常にfalseにする
						ShowPrivateFileOpenDlg();
				}

				#region ボタンのイベントハンドラ

				private void PublicButton_Click(object sender, EventArgs e)
				{
						// The drop-down closes before the modal dialog opens, so the two never
						// stay open together.
						this.CloseDropDown();
						ShowPublicFileOpenDlg();
				}

				private void PrivateButton_Click(object sender, EventArgs e)
				{
						this.CloseDropDown();
						ShowPrivateFileOpenDlg();
				}

				private Button CreateDropDownButton(string strText)
				{
					return new Button
					{
							Font = FONT_TEXT,
							Text = strText,
							Dock = DockStyle.Top,
							FlatStyle = FlatStyle.Flat,
							FlatAppearance = { BorderSize = 0 },
							TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
							BackColor = SystemColors.MenuBar
					};
				}

				#endregion

				#region ファイルダイアログ表示

				/// <summary>
				/// Returns null when no delegate was supplied, and otherwise passes fRenewal
				/// through to it.
				/// </summary>
				public string GetPublicDirInfoFile( bool fRenewal )
				{
						string strPublicDirInfoFile = null;
						if (m_dgGetPubDirInfoFile != null)
						{
								strPublicDirInfoFile = m_dgGetPubDirInfoFile(fRenewal);
						}

						return strPublicDirInfoFile;
				}

				private bool ShowPublicFileOpenDlg()
				{
						bool fresult = false;

						string strPublicDirInfoFile = null;
						if (m_dgGetPubDirInfoFile != null) strPublicDirInfoFile = m_dgGetPubDirInfoFile(false);
						// A null result here means either no delegate or a delegate that returned
						// null, and both cases fall to the error box.
						if (strPublicDirInfoFile != null)
						{
								COpenPublicFolder dlg_user = new COpenPublicFolder(COpenPublicFolder.EMode.EXTERNAL, m_dgGetPubDirInfoFile);

								// Preselects the folder and file name of the current file so the
								// dialog reopens on it.
								if (!string.IsNullOrEmpty(ExtFileName))
								{
										dlg_user.DefaultFolder = System.IO.Path.GetDirectoryName(ExtFileName);
										dlg_user.DefaultFileName = System.IO.Path.GetFileName(ExtFileName);	//ファイル名もセット
								}

								dlg_user.FilterIndex = m_nFilterIndex;

								if (DialogResult.OK == dlg_user.ShowDialog())
								{
										ExtFileName = dlg_user.FilePath;
										GroupID = dlg_user.GroupID;
										m_nFilterIndex = dlg_user.FilterIndex;

										if (SetExtFileEvent != null)
										{
												SetExtFileEvent(true);
										}

										fresult = true;
								}
								// Lets pending window messages run after the dialog closes,
								// whether or not OK was chosen.
								Application.DoEvents();
						}
						else
						{
								SCMessageBoxWrapper.ShowMsgBoxError(this, STR_ERR_DEBUG_GETPUBLICFOLDERINFO, "DataNature Smart");
						}

						return fresult;
				}

				private bool ShowPrivateFileOpenDlg()
				{
						bool fresult = false;

						ofdExtFileDlg.InitialDirectory = CCommonFile.GetInitialDirectoryFromFilePath(this.ExtFileName, CCommonFile.GetPrivateDataFolder(true));
						// The old name is preselected only if that file still exists on disk.
						ofdExtFileDlg.FileName = System.IO.File.Exists(this.ExtFileName) ? System.IO.Path.GetFileName(this.ExtFileName) : string.Empty;
						ofdExtFileDlg.Filter = STR_DLG_EXTFILE_FILTER;
						ofdExtFileDlg.Title = "開く";

						ofdExtFileDlg.FilterIndex = m_nFilterIndex;

						if (DialogResult.OK == ofdExtFileDlg.ShowDialog())
						{
								ExtFileName = ofdExtFileDlg.FileName;
								// Zero marks the file as private, which makes IsPubFile false.
								GroupID = 0;
								m_nFilterIndex = ofdExtFileDlg.FilterIndex;

								if (SetExtFileEvent != null)
								{
										SetExtFileEvent(false);
								}

								fresult = true;
						}
						Application.DoEvents();

						return fresult;
				}

				#endregion
		}
}
