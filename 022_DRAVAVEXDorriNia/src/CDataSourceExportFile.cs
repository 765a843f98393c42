/*
 * Writes a Shift_JIS text file that lists the table and column display names for chosen schemas,
 * and reads such a file back to apply those names through CSchemaMngr. It can also read a .txt
 * list parsed by CDne3DataSourceNameInfo. Export writes three blocks in order: a title block, a
 * table block with one "schema,table,name" row per table, and a column block grouped per table.
 * Import walks the same layout with ReadTitle, ReadTableInformation and ReadColumnInformation, in
 * that order, on one shared StreamReader, so each step starts where the previous one stopped.
 * Every line read is echoed into a result file and marked as applied, rejected or ignored. Name
 * clashes are resolved by adding "(n)" suffixes, and the flags and schema list filled during an
 * import stay on the instance.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// Keeps no database connection between calls; each public method builds its own CAdonetODBC
	/// from the connect info of the CSchemaMngr it is given and closes it at the end.
	/// </summary>
	internal class CDataSourceExportFile
	{
		#region 定数.
		/// <summary>
		/// Progress dialog texts; the two record messages are appended to a table name, so for a
		/// table T the dialog shows T followed by the message.
		/// </summary>
		private const string		WRITE_TITLE_RECORD		= "表題レコードを出力しています。";
		private const string		WRITE_TABLE_INFO_RECORD	= "テーブル情報レコードを出力しています。";
		private const string		WRITE_RECORD_MESSAGE	= "のレコードを出力しています。";

		private const string		READ_TITLE_RECORD		= "表題レコードを読み込んでいます。";
		private const string		READ_RECORD_MESSAGE		= "のレコードを読み込んでいます。";

		//----------------- エクスポートファイル関連.
		public const string			TITLE_FORMAT			= "##{0}テーブル一覧";
		/// <summary>
		/// Second line of every export; ReadTitle recognises any line that starts with
		/// DataSourceName and takes the text after the '=' up to the first comma as the source
		/// name.
		/// </summary>
		public const string			SOURCENAME_FORMAT		= "DataSourceName={0}";
		public const string			BLACK_SQUARE			= "■";
		public const string			WHITE_SQUARE			= "□";
		/// <summary>
		/// Lines that start with this prefix, or with a comma, are treated as comments by
		/// IsCommentSentence and copied to the result file unchanged.
		/// </summary>
		public const string			COMMENT_SYMBOL			= "##";
		/// <summary>
		/// Pass-through format used as the body of the result formats, so the original line
		/// reappears as {0} in the result file.
		/// </summary>
		public const string			NOMAL_FORMAT			= @"{0}";

		//--- その他のフォーマット.
		private const string		STR_OTHER_NAME_FORMAT	= @"{0}({1})";

		/// テーブル情報
		public const string			EXPORT_TABLE_INFORMATION	= BLACK_SQUARE + @"TableInformation";
		/// <summary>
		/// Header row of the table block; the reader copies it through as a comment because of its
		/// ## prefix.
		/// </summary>
		public const string			EXPORT_TABLE_COMMENT		= COMMENT_SYMBOL + @"スキーマ名,テーブル名,表示テーブル名";
		public const string			EXPORT_TABLE_FORMAT			= @"{0},{1},{2}";
		/// <summary>
		/// Minimum number of comma-separated fields a data row must have; rows with fewer are
		/// logged as wrong format, while extra fields are accepted, e.g. "S,T,Name,x" splits into
		/// four and passes.
		/// </summary>
		private const int			COLUMN_INFO_COL			= 3;	// 出力するカラム情報長.

		/// カラム情報
		public const string			EXPORT_COLUMN_INFORMATION	= BLACK_SQUARE + @"ColumnInformation";
		/// <summary>
		/// Written before each table's column rows; ReadColumnBlock uses its prefix as the marker
		/// that ends one table's rows, and MoveNextColumnBlock skips up to it.
		/// </summary>
		public const string			EXPORT_COLUMN_TABLE_COMMENT	= COMMENT_SYMBOL + @"スキーマ名,テーブル名,メモ";
		public const string			EXPORT_COLUMN_TABLE_FORMAT	= @"{0},{1},{2}";
		/// <summary>
		/// Column header row; the reader echoes it as a comment before the column rows it applies.
		/// </summary>
		public const string			EXPORT_COLUMN_COMMENT		= COMMENT_SYMBOL + @"カラム名,表示カラム名,カラム属性";
		public const string			EXPORT_COLUMN_FORMAT		= @"{0},{1},{2}";

		/// インポート結果および修正ログ.
		public const string			IMPORT_RESULT_OK				= "◯\u3000" + NOMAL_FORMAT;
		public const string			IMPORT_RESULT_NG				= "ｘ\u3000" + NOMAL_FORMAT + @",{1}";
		public const string			IMPORT_RESULT_NG_SAMENAME		= "ｘ\u3000" + NOMAL_FORMAT + @",同じ名称が存在するため{1}に修正しました。";
		public const string			IMPORT_RESULT_IGNORE			= "\u3000\u3000" + NOMAL_FORMAT;

		/// <summary>
		/// Reasons placed into the {1} slot of IMPORT_RESULT_NG.
		/// </summary>
		public const string			IMPORT_NO_SOURCEDATA	= "ソースデータが異なります。";
		public const string			IMPORT_NO_TABLE			= "テーブルが存在しません。";
		public const string			IMPORT_NO_COLUMN		= "カラムが存在しません。";
		public const string			IMPORT_WRONG_FILE		= "Exportファイルの形式が間違っています。";
		#endregion

		#region メンバ変数
		/// <summary>
		/// The three flags are only ever set to true in this class, so an instance reused for a
		/// second import keeps the results of the first.
		/// </summary>
		private bool				m_fNoExistTable;
		private bool				m_fNoExistColumn;
		private bool				m_fWrongFormat;
		/// <summary>Exportファイルの情報のデータソース名.</summary>
		private string				m_ImportFileSourceDataName = "";
		/// <summary>
		/// Distinct schema names met while importing, in first-seen order; duplicates are filtered
		/// with Contains before Add.
		/// </summary>
		private List<string>		m_ExportSchemaNameList = new List<string>();
		#endregion

		#region プロパティー
		/// <summary>Exportファイルの情報のデータソース名.</summary>
		public string ImportFileSourceDataName	{ get { return m_ImportFileSourceDataName; } }
		/// <summary>テーブルが無かったかどうか.</summary>
		public bool NoExistTable				{ get { return( m_fNoExistTable ); } }
		/// <summary>カラムが無かったかどうか.</summary>
		public bool NoExistColumn				{ get { return( m_fNoExistColumn ); } }
		/// <summary>フォーマット間違いがあったかどうか.</summary>
		public bool IsWrongFormat				{ get { return( m_fWrongFormat ); } }

		/// <summary>
		/// Returns the live list, so callers see later additions and can change it.
		/// </summary>
		public List<string> ExportSchemaNameList { get { return m_ExportSchemaNameList; } }
		#endregion

		#region メソッド
		/// <summary>
		/// Exportファイルへ書き出す.
		/// </summary>
		/// <param name="WriteFilePath"></param>
		/// <param name="cSchemaMngr"></param>
		/// <param name="SchemaNameList"></param>
		/// <returns></returns>
		public SCDBAccessCommon.ERetValue WriteExportFile(string WriteFilePath, CSchemaMngr cSchemaMngr, List<string> SchemaNameList )
		{
			// Stays NG unless the export runs to the end or is cancelled, so every caught
			// exception yields NG.
			SCDBAccessCommon.ERetValue		fRet = SCDBAccessCommon.ERetValue.NG;

			// The writer is created outside the try, so a bad path or missing encoding throws to
			// the caller instead of being reported; false means an existing file is overwritten.
			using (StreamWriter	ExportFile = new System.IO.StreamWriter(WriteFilePath, false, Encoding.GetEncoding("shift_jis")))
			{
				try
				{
					using (CProgressDialog cProgressDialog = new CProgressDialog() )
					{
						cProgressDialog.Style		= ProgressBarStyle.Marquee;
						// In scheduled-task mode the dialog is hidden but still carries progress
						// text and the cancel state.
						cProgressDialog.Visible		= (CDBAException.ActionMode == CDBAException.EActionMode.TASK_SCHEDULE ? false : true);
						cProgressDialog.ProcessContents = WRITE_TITLE_RECORD;
						cProgressDialog.Show();

						//--------------- タイトル表題レコード出力.
						ExportFile.WriteLine(string.Format(TITLE_FORMAT, cSchemaMngr.GetConnectInfo().DataSourceName));
						// This value is what ReadTitle later compares, ignoring case, with the
						// data source name of the target database.
						ExportFile.WriteLine(string.Format(SOURCENAME_FORMAT, cSchemaMngr.GetConnectInfo().DataSourceName));
						ExportFile.WriteLine("");

						//--------------- テーブル情報おし出力.
						CAdonetODBC			cODBCAccess;
						// One connection is opened here and shared by both blocks, which read
						// table and column names through it when the manager has none cached.
						cODBCAccess	= new CAdonetODBC(cSchemaMngr.GetConnectInfo());
						cODBCAccess.OpenConnection();

						cProgressDialog.ProcessContents = WRITE_TABLE_INFO_RECORD;

						// The table block must come before the column block, because
						// ReadTableInformation stops at the column block title and
						// ReadColumnInformation starts right after it.
						WriteTableBlock(ExportFile, cSchemaMngr, SchemaNameList, cODBCAccess);
						ExportFile.WriteLine("");

						WriteColumnBlock(ExportFile, cSchemaMngr, SchemaNameList, cODBCAccess, cProgressDialog);
						// Lets the dialog handle a pending cancel click before the result is
						// chosen.
						Application.DoEvents();

						// WriteColumnBlock returns early on cancel without an error, so the
						// outcome is taken from the dialog and not from its return value; a
						// cancelled file stays partly written.
						if (cProgressDialog.IsCancel )
						{
							fRet = SCDBAccessCommon.ERetValue.CANCEL;
						}
						else
						{
							fRet = SCDBAccessCommon.ERetValue.OK;
						}
						cODBCAccess.CloseConnection();
					}
				}
				catch(CDBAException exc)
				{
					exc.OutPutMessage();
				}
				catch (Exception e )
				{
					// Any other exception is wrapped with the same caption and reported, and the
					// method returns NG.
					CDBAException exc = new CDBAException(e.Message, "別名設定");
					exc.Exception	= e;
					exc.OutPutMessage();
				}
			}

			return fRet;
		}

		/// <summary>
		/// カラムブロックの出力.
		/// </summary>
		/// <param name="ExportFile"></param>
		/// <param name="cSchemaMngr"></param>
		/// <param name="cODBCAccess"></param>
		private bool		WriteColumnBlock(StreamWriter ExportFile, CSchemaMngr cSchemaMngr, List<string> SchemaNameList, CAdonetODBC cODBCAccess, CProgressDialog cProgressDialog)
		{
			// Stays false when the user cancels part way through.
			bool				fRet = false;
			/// ブロックタイトルのカラム
			ExportFile.WriteLine(EXPORT_COLUMN_INFORMATION);

			/// カラムのエクスポートの出力
			string				StrTableName, StrTableKName, StrColumnKName;
			Dictionary<string, string>		TableNameList		= new Dictionary<string,string>();
			Dictionary<string, string>		ColumnNameList;
			// Maps column name to attribute text for the current table; it is cleared before each
			// table is filled.
			Dictionary<string, string>		ColumnNameAttribute	= new Dictionary<string,string>();

			foreach( string StrSchemaName in SchemaNameList )
			{
				// Tables are loaded from the database only when the manager has not read this
				// schema yet, so cached names and the display names already set are kept.
				if (! cSchemaMngr.IsReadTableName(StrSchemaName) )
				{
					try
					{
						cSchemaMngr.ReadTableNameOfDB(StrSchemaName, cODBCAccess);
					}
					catch (Exception e )
					{
						CDBAException	cEx;
						cEx	= new CDBAException( string.Format("問題が検出されたため、<{0}>のテーブル情報が取得できませんでした。\n{1}",StrSchemaName, e.Message), "別名設定");
						cEx.Exception	= e;
						// Rethrown with the schema name added; WriteExportFile catches it as
						// CDBAException, reports it and returns NG.
						throw cEx;
					}
				}

				if (cSchemaMngr.GetTableNameList(StrSchemaName, TableNameList ))
				{
					foreach (string StrTN in TableNameList.Keys )
					{
						// Cancel is checked once per table, before anything for that table is
						// written.
						cProgressDialog.ProcessContents = StrTN + WRITE_RECORD_MESSAGE;
						if (cProgressDialog.IsCancel )
						{
							return fRet;
						}

						// カラム情報を読むよ.
						if (cSchemaMngr.GetTableInfo(StrSchemaName, StrTN, out StrTableName, out StrTableKName))
						{
							// Every table in the column block starts with this header line, which
							// the reader relies on to split the rows into per-table groups.
							ExportFile.WriteLine(EXPORT_COLUMN_TABLE_COMMENT);
							// The second field is the key from the table list and the third is the
							// first out value of GetTableInfo.
							ExportFile.WriteLine(string.Format(EXPORT_COLUMN_TABLE_FORMAT, StrSchemaName, StrTN, StrTableName));

							// Column names are loaded from the database on first need only.
							if (! cSchemaMngr.IsExistColumnName(StrSchemaName, StrTN ) )
							{
								try
								{
									cSchemaMngr.ReadColumnNameOfDB(StrSchemaName, StrTN, cODBCAccess);
								}
								catch (Exception e )
								{
									CDBAException	cEx;
									cEx	= new CDBAException( string.Format("問題が検出されたため、<{0}:{1}>のカラム情報が取得できませんでした。\n{2}",StrSchemaName, StrTN, e.Message), "別名設定");
									cEx.Exception	= e;
									throw cEx;
								}
							}

							if (cSchemaMngr.GetColumnNameList(StrSchemaName, StrTN, out ColumnNameList))
							{
								Application.DoEvents();
								if (cProgressDialog.IsCancel )
								{
									return fRet;
								}

								ExportFile.WriteLine(EXPORT_COLUMN_COMMENT);

								ColumnNameAttribute.Clear();
								// The attribute query depends on the database: without schemas the
								// schema is passed as null, Oracle uses its own query and all
								// others pass the schema name.
								if (!cSchemaMngr.IsExistSchemaName)
								{
									cODBCAccess.GetDataTypeInfo(null, StrTN, ColumnNameAttribute);
								}
								else if( SCDBAccessCommon.GetDBType(cSchemaMngr.DBMS.DBMSName) == SCDBAccessCommon.EDBType.ORACLE )
								{
									cODBCAccess.GetDataTypeInfoOfOracle(StrSchemaName, StrTN, ColumnNameAttribute);
								}
								else
								{
									cODBCAccess.GetDataTypeInfo(StrSchemaName, StrTN, ColumnNameAttribute);
								}

								// A column is written only when an attribute was found for it, so
								// columns missing from the attribute map are left out of the file.
								foreach( string StrColumnName in ColumnNameList.Keys )
								{
									if (ColumnNameAttribute.TryGetValue(StrColumnName, out StrColumnKName ) )
									{
										ExportFile.WriteLine( string.Format(EXPORT_COLUMN_FORMAT, StrColumnName, ColumnNameList[StrColumnName], StrColumnKName ));
									}
								}
							}
						
							// A blank line closes each table's group.
							ExportFile.WriteLine("");
						}
					}
				}
			}

			// Reached only when no cancel occurred.
			fRet = true;

			return fRet;
		}

		/// <summary>
		/// テーブルブロックの出力.
		/// </summary>
		/// <param name="ExportFile"></param>
		/// <param name="cSchemaMngr"></param>
		/// <param name="cODBCAccess"></param>
		/// <returns></returns>
		private bool		WriteTableBlock(StreamWriter ExportFile, CSchemaMngr cSchemaMngr, List<string> SchemaNameList, CAdonetODBC cODBCAccess )
		{
			/// ブロックタイトルの出力
			ExportFile.WriteLine(EXPORT_TABLE_INFORMATION);
			/// 列情報の出力
			ExportFile.WriteLine(EXPORT_TABLE_COMMENT);

			string					StrTableName, StrTableKName;
			Dictionary<string, string>		TableNameList = new Dictionary<string,string>();

			// Writes one "schema,table,name" row per table of every listed schema, all under a
			// single header.
			foreach( string StrSchemaName in SchemaNameList )
			{
				//--- cSchemaMngr.Clear()で消えるので、問題起こさない為に、ここで再読み込み処理をする。
				if (! cSchemaMngr.IsReadTableName(StrSchemaName) )
				{
					try
					{
						cSchemaMngr.ReadTableNameOfDB(StrSchemaName, cODBCAccess);
					}
					catch (Exception e )
					{
						CDBAException	cEx;
						cEx	= new CDBAException( string.Format("問題が検出されたため、<{0}>のテーブル情報が取得できませんでした。\n{1}",StrSchemaName, e.Message), "別名設定");
						cEx.Exception	= e;
						throw cEx;
					}
				}

				if (cSchemaMngr.GetTableNameList(StrSchemaName, TableNameList ))
				{
					// Keeps the UI responsive; unlike the column block, this block does not check
					// for cancel.
					Application.DoEvents();

					foreach (string StrTN in TableNameList.Keys )
					{
						// Tables for which GetTableInfo fails are left out without any message.
						if( cSchemaMngr.GetTableInfo(StrSchemaName, StrTN, out StrTableName, out StrTableKName))
						{
							ExportFile.WriteLine( string.Format(EXPORT_TABLE_FORMAT, StrSchemaName, StrTN, StrTableName ));
						}
					}
				}
			}

			// Always true; failures leave this method only as exceptions.
			return true;
		}

		/// <summary>
		/// ExportFileを読み込んで置き換えをおこる.
		/// </summary>
		/// <param name="ReadFilePath"></param>
		/// <param name="WriteResultFile"></param>
		/// <param name="cSchemaMngr"></param>
		/// <returns></returns>
		public ERetOfRead ReadExportFile(string ReadFilePath, string WriteResultFile, CSchemaMngr cSchemaMngr)
		{
			// Only the .csv branch changes this value, so .txt files and unknown extensions return
			// NONE.
			ERetOfRead		fRet = ERetOfRead.NONE;
			CAdonetODBC		cODBCAccess;

			// Built before the try so that the finally block can always close it.
			cODBCAccess	= new CAdonetODBC(cSchemaMngr.GetConnectInfo());
			try
			{
				using (CProgressDialog cProgressDialog = new CProgressDialog() )
				{
					cProgressDialog.Style		= ProgressBarStyle.Marquee;
					cProgressDialog.Visible		= (CDBAException.ActionMode == CDBAException.EActionMode.TASK_SCHEDULE ? false : true);
					cProgressDialog.ProcessContents = READ_TITLE_RECORD;
					cProgressDialog.Show();

					cODBCAccess.OpenConnection();

					// The extension decides the parser; any extension other than .csv or .txt only
					// opens and closes the connection.
					string StrFileExt = Path.GetExtension(ReadFilePath).ToLower();
					switch (StrFileExt)
					{
						case ".csv":	//従来のcsvファイルの読み込み.
							using (StreamReader		ReadExportFile = new System.IO.StreamReader(ReadFilePath, Encoding.GetEncoding("shift_jis"), false))
							{
								using (StreamWriter		ImportResultFile = new System.IO.StreamWriter(WriteResultFile, false, Encoding.GetEncoding("shift_jis")))
								{
									// The three readers share the reader's position: the title
									// reader stops after the DataSourceName line, the table reader
									// after the column block title, and the column reader consumes
									// the rest. The table and column steps run whatever ReadTitle
									// returns.
									fRet = ReadTitle(ReadExportFile, ImportResultFile, cSchemaMngr.GetConnectInfo().DataSourceName);
									ReadTableInformation(ReadExportFile, ImportResultFile, cSchemaMngr, cODBCAccess, cProgressDialog);
									ReadColumnInformation(ReadExportFile, ImportResultFile, cSchemaMngr, cODBCAccess, cProgressDialog);
								}
							}
							break;

						case ".txt":	//表一覧のエクスポートファイルの読込み.
							CDne3DataSourceNameInfo cDne3DataSourceNameInfo;
							cDne3DataSourceNameInfo	= new CDne3DataSourceNameInfo();
							cDne3DataSourceNameInfo.PathImportFile = ReadFilePath;
							// The result file is created only when the .txt file was parsed
							// successfully.
							if (cDne3DataSourceNameInfo.ReadDataSourceTxt())
							{
								using (StreamWriter ImportResultFile = new System.IO.StreamWriter(WriteResultFile, false, Encoding.GetEncoding("shift_jis")))
								{
									ReadImportFileOfConvert(cDne3DataSourceNameInfo, ImportResultFile, cSchemaMngr, cODBCAccess, cProgressDialog);
								}
							}
							break;
					}
				}
			}
			catch ( System.Exception )
			{
			}
			finally
			{
				// Runs on every path, including failures absorbed by the empty catch above.
				cODBCAccess.CloseConnection();
			}

			return fRet;
		}

		/// <summary>
		/// 表一覧の拡張子.txtの読み込みました.
		/// </summary>
		/// <param name="cDne3DataSourceNameInfo"></param>
		/// <param name="ImportResultFile"></param>
		/// <param name="cSchemaMngr"></param>
		/// <param name="cODBCAccess"></param>
		/// <param name="cProgressDialog"></param>
		/// <returns></returns>
		private bool ReadImportFileOfConvert(CDne3DataSourceNameInfo cDne3DataSourceNameInfo, StreamWriter ImportResultFile, CSchemaMngr cSchemaMngr, CAdonetODBC cODBCAccess, CProgressDialog cProgressDialog)
		{
			string		SchemaName;
			/// テーブル表示名データ.
			foreach (Dictionary<string, CDne3DsnTableInfo> Tables in cDne3DataSourceNameInfo.SchmaInfo.Values)
			{
				// Walks every parsed table, grouped by schema; for each it sets the table display
				// name and then its column names, writing one result line per item.
				foreach (CDne3DsnTableInfo Table in Tables.Values)
				{
					//「名前なし」の場合はスキーマなしでテーブルがつくられ ータベースによっては「名前なし」以外でスキーマ無しでスキーマがつくられる .
					bool SchemaFlag = Table.HaveSchema;
					// The manager's schema mode is switched for each table, so later lookups for
					// this table use the same mode as the parsed record.
					cSchemaMngr.IsExistSchemaName = SchemaFlag;
					SchemaName = string.Empty;
					if (SchemaFlag)
					{
						SchemaName = Table.SchemaName;
					}
					else
					{
						// Tables without a schema are handled under this fixed placeholder name,
						// which is also what goes into ExportSchemaNameList.
						SchemaName = "名前なし";
					}
					
					string TableName;
					TableName = Table.TableName;
					cProgressDialog.ProcessContents = TableName + READ_RECORD_MESSAGE;
					if (!m_ExportSchemaNameList.Contains(SchemaName))
					{
						m_ExportSchemaNameList.Add(SchemaName);
					}
					
					//テーブル一覧読込.
					if (!cSchemaMngr.IsReadTableName(SchemaName))
					{
						try
						{
							// After a fresh read, user names for the schema are cleared so the
							// imported names replace them; read errors are ignored here.
							cSchemaMngr.ReadTableNameOfDB(SchemaName, cODBCAccess);
							cSchemaMngr.UserInfomationClearOfSchema(SchemaName);
						}
						catch
						{
						}
					}
								
					Application.DoEvents();
					// Returning false leaves the result file with only the lines written so far.
					if (cProgressDialog.IsCancel)
					{
						return false;
					}

					// The original values echoed in the result line, e.g. "S,T,Btn" for schema S,
					// table T and button name Btn.
					string	StrBeforConversions			= string.Format("{0},{1},{2}", SchemaName, TableName, Table.ButtonName);
					/// <summary>送りデータを表示テーブル名.</summary>
					string	SourceDisplayTableName		= string.Empty;
					/// <summary>送りデータをデータベースのテーブル名.</summary>
					string	SourceTableName = string.Empty;

					// Serves as an existence check; the display name it returns is replaced just
					// below.
					if (cSchemaMngr.GetTableInfo(SchemaName, TableName, out SourceTableName, out SourceDisplayTableName))
					{
						//型テキストにスキーマなしの場合の読み込みによる.
						SourceDisplayTableName = Table.ButtonName;

						// A button name equal to schema.table, e.g. "S.T" for schema S and table
						// T, counts as no custom name and is reduced to T.
						if (Table.ButtonName == string.Format("{0}.{1}", SchemaName, TableName))
						{
							SourceDisplayTableName = TableName;
						}

						bool fNameDuplicate = false;
						int nNameSequence = 1;

						// The counter starts at 1 for each table. If Btn and Btn(1) both clash,
						// the loop tries Btn(1), then Btn(2), and stores Btn(2). The suffix is
						// always added to the original button name, even when it was reduced
						// above.
						while (cSchemaMngr.IsExistSameNameTable(SchemaName, TableName, SourceDisplayTableName))
						{
							fNameDuplicate = true;
							SourceDisplayTableName = string.Format(STR_OTHER_NAME_FORMAT, Table.ButtonName, nNameSequence++);
						}

						cSchemaMngr.SetTableInfo(SchemaName, TableName, SourceDisplayTableName);
						if (!fNameDuplicate)
						{
							ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_OK, StrBeforConversions));
						}
						else
						{
							ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_NG_SAMENAME, StrBeforConversions, SourceDisplayTableName));
						}
					}
					else
					{
						// Reported as a missing table; its columns are still processed below.
						ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_NG, StrBeforConversions, IMPORT_NO_TABLE));
						m_fNoExistTable = true;
					}

					//カラム部の読み込み.
					if (cDne3DataSourceNameInfo.DsnColumnInfo.ContainsKey(Table.ColumnKey))
					{
						// Columns are processed whether or not the table display name was set
						// above.
						foreach(CDne3DsnColumnInfo DsnColumnName in cDne3DataSourceNameInfo.DsnColumnInfo[Table.ColumnKey])
						{
							// The table's columns are loaded on first need and user names for them
							// are cleared; read errors are ignored.
							if (!cSchemaMngr.IsExistColumnName(SchemaName, TableName) )
							{
								try
								{
									cSchemaMngr.ReadColumnNameOfDB(SchemaName, TableName, cODBCAccess);
									cSchemaMngr.UserInfomationClearOfCulomn(SchemaName, TableName);
								}
								catch
								{
								}
							}

							// The result line shows table, column and type, without the schema.
							string StrColumnConversions		= string.Format("{0},{1},{2}", Table.TableName, DsnColumnName.ColumnName, DsnColumnName.ColumnType);
							string SourceColumnButtonName	= DsnColumnName.ColumnName;
							//型テキストにスキーマ無しの場合のカラムのボタン部.
							string SourceButtonName	= DsnColumnName.ButtonName;

							bool fNameDuplicate = false;
							int nNameSequence = 1;

							// Same suffix scheme as for tables, but built from the column name
							// rather than the requested button name: a clash for column C yields
							// C(1), then C(2).
							while (cSchemaMngr.IsExistSameNameColumn(SchemaName, TableName, SourceColumnButtonName, SourceButtonName))
							{
								fNameDuplicate = true;
								SourceButtonName = string.Format(STR_OTHER_NAME_FORMAT, SourceColumnButtonName, nNameSequence++);
							}

							// A false result is reported as a missing column and sets the column
							// flag.
							if (cSchemaMngr.SetColumnName(SchemaName, TableName, SourceColumnButtonName, SourceButtonName))
							{
								if (!fNameDuplicate)
								{
									ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_OK, StrColumnConversions));
								}
								else
								{
									ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_NG_SAMENAME, StrColumnConversions, SourceButtonName));
								}
							}
							else
							{
								ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_NG, StrColumnConversions, IMPORT_NO_COLUMN));
								m_fNoExistColumn = true;
							}
						}
					}
				}
			}
			// Also reached when some tables or columns were not found; those cases are recorded
			// only in the flags and the result file.
			return true;
		}

		/// <summary>
		/// カラムブロックの次までの移動
		/// </summary>
		/// <param name="ReadExportFile"></param>
		/// <param name="ImportResultFile"></param>
		/// <param name="CommentString"></param>
		/// <param name="OtherFormat"></param>
		private void	MoveNextColumnBlock(StreamReader ReadExportFile, StreamWriter ImportResultFile, string CommentString, string OtherFormat)
		{
			// Copies lines into the result file until one starts with CommentString or the file
			// ends. Comments and blank lines are copied unchanged, and other lines are wrapped in
			// OtherFormat.
			string		ReadLine = ReadExportFile.ReadLine();

			while(ReadLine != null )
			{
				/// オッケー
				if (string.Compare(CommentString, 0, ReadLine, 0, CommentString.Length ) == 0 )
				{
					// The marker line is consumed here, so the caller's next ReadLine returns the
					// table row that follows the header.
					ImportResultFile.WriteLine(ReadLine);
					break;
				}
				
				/// コメント処理
				if (IsCommentSentence(ReadLine))
				{
					ImportResultFile.WriteLine(ReadLine);
				}
				/// 空白
				else if (ReadLine.Length == 0)
				{
					ImportResultFile.WriteLine(ReadLine);
				}
				/// その他
				else
				{
					ImportResultFile.WriteLine(string.Format(OtherFormat, ReadLine));
				}

				ReadLine = ReadExportFile.ReadLine();
			}
		}

		/// <summary>
		/// コメント列の移動.
		/// </summary>
		/// <param name="ReadExportFile"></param>
		/// <param name="ImportResultFile"></param>
		/// <param name="CommentString"></param>
		/// <param name="CommentFormat"></param>
		private void	MoveCommentRow(StreamReader ReadExportFile, StreamWriter ImportResultFile, string CommentString, string CommentFormat)
		{
			// Scans forward to the block title and echoes everything before it; non-comment,
			// non-blank lines on the way are logged as wrong format.
			string		ReadLine = ReadExportFile.ReadLine();

			while(ReadLine != null )
			{
				/// オッケー
				if (string.Compare(CommentString, 0, ReadLine, 0, CommentFormat.Length ) == 0 )
				{
					// The prefix compared above is as long as CommentFormat, not CommentString;
					// with the arguments from ReadTableInformation that is five characters,
					// "■Tabl". The matched line is logged through CommentFormat as an OK line.
					ImportResultFile.WriteLine(string.Format(CommentFormat, ReadLine ));
					break;
				}


				/// コメント処理
				if (IsCommentSentence(ReadLine))
				{
					ImportResultFile.WriteLine(ReadLine);
				}
				/// 空白
				else if (ReadLine.Length == 0)
				{
					ImportResultFile.WriteLine(ReadLine);
				}
				/// その他
				else
				{
					ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_NG, ReadLine, IMPORT_WRONG_FILE));
					m_fWrongFormat = true;
				}

				ReadLine = ReadExportFile.ReadLine();
			}
		}

		/// <summary>
		/// カラムブロックの読み込み,
		/// </summary>
		/// <param name="ReadExportFile"></param>
		/// <param name="ImportResultFile"></param>
		/// <param name="cSchemaMngr"></param>
		/// <param name="cODBCAccess"></param>
		/// <returns></returns>
		private string	ReadColumnBlock(string SchemaName, string TableName, StreamReader ReadExportFile, StreamWriter ImportResultFile, CSchemaMngr cSchemaMngr, CAdonetODBC cODBCAccess)
		{
			// Applies the column rows of one table until the next per-table header or end of file.
			// It returns that header line, or null, so the caller handles it without reading
			// again.
			string		ReadLine = ReadExportFile.ReadLine();

			while(ReadLine != null )
			{
				/// 次のブロック
				if (string.Compare(ReadLine, 0, EXPORT_COLUMN_TABLE_COMMENT, 0, EXPORT_COLUMN_TABLE_COMMENT.Length) == 0 )
				{
					// The header is not echoed here; the caller gets it back and echoes it as a
					// comment.
					break;
				}

				/// コメント処理
				if (IsCommentSentence(ReadLine))
				{
					// This includes the column header row written by the exporter.
					ImportResultFile.WriteLine(ReadLine);
				}
				/// 空白
				else if (ReadLine.Length == 0)
				{
					ImportResultFile.WriteLine(ReadLine);
				}
				/// その他
				else
				{
					// Only the first two fields are used, column name and requested display name;
					// the third only has to exist.
					string[]		PartString = ReadLine.Split(",".ToCharArray());
					if (COLUMN_INFO_COL <= PartString.Length )
					{
						string StrColumnName		= PartString[0];
						string StrColumnKName		= PartString[1];

						//--- カラム情報を読む.
						if (! cSchemaMngr.IsExistColumnName(SchemaName, TableName ) )
						{
							try
							{
								// Columns are read on first need and user names for them are
								// cleared; read errors are ignored.
								cSchemaMngr.ReadColumnNameOfDB(SchemaName, TableName, cODBCAccess);
								cSchemaMngr.UserInfomationClearOfCulomn(SchemaName, TableName);
							}
							catch
							{
							}
						}

						bool fNameDuplicate = false;
						int nNameSequence = 1;

						// Renaming starts again from the field as read, so a clash for Amount
						// gives Amount(1), then Amount(2), until the manager reports no clash.
						while (cSchemaMngr.IsExistSameNameColumn(SchemaName, TableName, StrColumnName, StrColumnKName))
						{
							fNameDuplicate = true;
							StrColumnKName = string.Format(STR_OTHER_NAME_FORMAT, PartString[1], nNameSequence++);
						}

						if (cSchemaMngr.SetColumnName(SchemaName, TableName, StrColumnName, StrColumnKName))
						{
							if (!fNameDuplicate)
							{
								ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_OK, ReadLine ));
							}
							else
							{
								ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_NG_SAMENAME, ReadLine, StrColumnKName));
							}
						}
						else
						{
							ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_NG, ReadLine, IMPORT_NO_COLUMN ));
							m_fNoExistColumn = true;
						}
					}
					else
					{
						// Rows with fewer than three fields are logged and set the format flag.
						ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_NG, ReadLine, IMPORT_WRONG_FILE ));
						m_fWrongFormat = true;
					}
				}

				ReadLine = ReadExportFile.ReadLine();
			}

			// Null when the end of the file was reached.
			return ReadLine;
		}

		/// <summary>
		/// カラム情報の読み込み.
		/// </summary>
		/// <param name="ReadExportFile"></param>
		/// <param name="ImportResultFile"></param>
		/// <returns></returns>
		private void	ReadColumnInformation(StreamReader ReadExportFile, StreamWriter ImportResultFile, CSchemaMngr cSchemaMngr, CAdonetODBC cODBCAccess, CProgressDialog cProgressDialog)
		{
			// Every non-comment line here should be a per-table row "schema,table,memo". Tables
			// that exist hand over to ReadColumnBlock; for missing ones, the rows up to the next
			// header are echoed as ignored.
			string		ReadLine = ReadExportFile.ReadLine();

			while(ReadLine != null )
			{
				/// コメント処理
				if (IsCommentSentence(ReadLine))
				{
					ImportResultFile.WriteLine(ReadLine);
				}
				/// 空白
				else if (ReadLine.Length == 0)
				{
					ImportResultFile.WriteLine(ReadLine);
				}
				/// その他
				else
				{
					string		StrSchemaName;
					string[]		PartString = ReadLine.Split(",".ToCharArray());
				
					if (COLUMN_INFO_COL <= PartString.Length )
					{
						// Fields are trimmed here, unlike in the table reader.
						StrSchemaName	= PartString[0].Trim();
						string StrTableName		= PartString[1].Trim();
					
						// As in the other readers, tables are read only for schemas that have
						// not been read yet.
						if (! cSchemaMngr.IsReadTableName(StrSchemaName) )
						{
							try
							{
								cSchemaMngr.ReadTableNameOfDB(StrSchemaName, cODBCAccess);
							}
							catch {}
						}

						// Checked once per table row; returning leaves the rest of the file
						// unread.
						if (cProgressDialog.IsCancel)
						{
							return;
						}

						cProgressDialog.ProcessContents = StrTableName + READ_RECORD_MESSAGE;

						if (cSchemaMngr.IsExitTableName(StrSchemaName, StrTableName) )
						{
							ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_OK, ReadLine) );

							//--- ブロック読み込みに移動します。
							ReadLine = ReadColumnBlock(StrSchemaName, StrTableName, ReadExportFile, ImportResultFile, cSchemaMngr, cODBCAccess);
							// continue skips the ReadLine at the bottom because ReadColumnBlock
							// already returned the next unprocessed line.
							continue;
						}
						else
						{
							//--- 情報なしバッファを出力しまくる。
							ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_NG, ReadLine, IMPORT_NO_TABLE) );
							// After this call the next per-table header has been consumed, so the
							// next read returns that table's row.
							MoveNextColumnBlock(ReadExportFile, ImportResultFile, EXPORT_COLUMN_TABLE_COMMENT, IMPORT_RESULT_IGNORE);
							m_fNoExistTable = true;
						}
					}
					else
					{
						ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_NG, ReadLine, IMPORT_WRONG_FILE ));
						m_fWrongFormat = true;
					}
				}

				ReadLine = ReadExportFile.ReadLine();
			}
		}


		/// <summary>
		/// テーブル情報の読み込み.
		/// </summary>
		/// <param name="cSchemaMngr"></param>
		/// <param name="cODBCAccess"></param>
		/// <returns></returns>
		private bool	ReadTableInformation(StreamReader ReadExportFile, StreamWriter ImportResultFile, CSchemaMngr cSchemaMngr, CAdonetODBC cODBCAccess, CProgressDialog cProgressDialog)
		{
			// True only when the column block title was reached.
			bool			fRet = false;

			//--- フォーマット的にみる必要なし　--> テーブル情報行だけことで出力.
			MoveCommentRow(ReadExportFile, ImportResultFile, EXPORT_TABLE_INFORMATION, IMPORT_RESULT_OK);

			// Starts on the line right after the table block title found by MoveCommentRow.
			string		ReadLine = ReadExportFile.ReadLine();

			while(ReadLine != null )
			{
				/// 空白
				if (ReadLine.Length == 0)
				{
					ImportResultFile.WriteLine(ReadLine);
				}
				else
				{
					//--- カラム情報ブロックに来たら終了しまーす.
					if (string.Compare(ReadLine, 0, EXPORT_COLUMN_INFORMATION, 0, EXPORT_COLUMN_INFORMATION.Length) == 0)
					{
						// The column block title is consumed and logged here, so
						// ReadColumnInformation starts on the line after it.
						ImportResultFile.WriteLine( string.Format(IMPORT_RESULT_OK, ReadLine) );
						fRet = true;
						break;
					}

					/// コメント処理
					if (IsCommentSentence(ReadLine))
					{
						ImportResultFile.WriteLine(ReadLine);
					}
					else
					{
						string		StrSchemaName;
						string[]	PartString = ReadLine.Split(",".ToCharArray());
					
						//--- ReadLineを,で分解しました。
						if (COLUMN_INFO_COL <= PartString.Length )
						{
							// Fields are used untrimmed, so spaces around commas become part of
							// the names.
							StrSchemaName	= PartString[0];
							string StrTableName		= PartString[1];

							cProgressDialog.ProcessContents = StrTableName + READ_RECORD_MESSAGE;

							// Records each schema once, in the order first seen.
							if (! m_ExportSchemaNameList.Contains(StrSchemaName) )
							{
								m_ExportSchemaNameList.Add(StrSchemaName);
							}

							//--- テーブル情報を読む
							if (! cSchemaMngr.IsReadTableName(StrSchemaName))
							{
								try
								{
									// After a fresh read, user names for the schema are cleared so
									// the imported names take effect; read errors are ignored.
									cSchemaMngr.ReadTableNameOfDB(StrSchemaName, cODBCAccess);
									cSchemaMngr.UserInfomationClearOfSchema(StrSchemaName);
								}
								catch {}
							}

							Application.DoEvents();
							// Returning here gives false, like hitting end of file.
							if (cProgressDialog.IsCancel)
							{
								return fRet;
							}

							/// <summary>送りデータを表示テーブル名.</summary>
							string		SourceDisplayTableName;
							/// <summary>送りデータをデータベースのテーブル名.</summary>
							string		SourceTableName;
							// Serves as an existence check. On success the display name becomes
							// the third field, unless that equals schema.table; e.g. "S.T" for
							// schema S and table T keeps the name returned by the manager.
							if (cSchemaMngr.GetTableInfo(StrSchemaName, StrTableName, out SourceDisplayTableName, out SourceTableName) )
							{
								//型テキストにスキーマなしの場合の読み込みによる.
								if (PartString[2] != string.Format("{0}.{1}", StrSchemaName, StrTableName)  )
								{
									SourceDisplayTableName = PartString[2];
								}

								bool fNameDuplicate = false;
								int nNameSequence = 1;

								while (cSchemaMngr.IsExistSameNameTable(StrSchemaName, StrTableName, SourceDisplayTableName))
								{
									fNameDuplicate = true;
									// Suffixes are added to the third field as read, e.g. Orders,
									// then Orders(1), then Orders(2), until no clash remains.
									SourceDisplayTableName = string.Format(STR_OTHER_NAME_FORMAT, PartString[2], nNameSequence++);
								}

								cSchemaMngr.SetTableInfo(StrSchemaName, StrTableName, SourceDisplayTableName);
								if (!fNameDuplicate)
								{
									ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_OK, ReadLine));
								}
								else
								{
									ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_NG_SAMENAME, ReadLine, SourceDisplayTableName));
								}
							}
							else
							{
								ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_NG, ReadLine, IMPORT_NO_TABLE));
								m_fNoExistTable = true;
							}
						}
						else
						{
							ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_NG, ReadLine, IMPORT_WRONG_FILE));
							m_fWrongFormat = true;
						}
					}
				}

				ReadLine = ReadExportFile.ReadLine();
			}

			return fRet;
		}

		/// <summary>
		/// 表題行を確認しましょう。
		/// </summary>
		/// <param name="ReadLine"></param>
		/// <returns></returns>
		private ERetOfRead	ReadTitle(StreamReader ReadExportFile, StreamWriter ImportResultFile, string DBDataSourceName)
		{
			// Stays NONE both when the names match and when no DataSourceName line appears before
			// the end of the file.
			ERetOfRead		fRet = ERetOfRead.NONE;

			string			ReadLine = ReadExportFile.ReadLine();

			while(ReadLine != null )
			{
				/// コメント処理.
				if (IsCommentSentence(ReadLine))
				{
					ImportResultFile.WriteLine(ReadLine);
				}
				/// 空白.
				else if (ReadLine.Length == 0)
				{
					ImportResultFile.WriteLine(ReadLine);
				}
				/// その他
				else
				{
					//----------------- ReadLineは始めよりデータソース名.
					if (string.Compare(ReadLine, 0, "DataSourceName", 0, "DataSourceName".Length) == 0)
					{
						// Takes the text after "DataSourceName" plus one character, the '=', up to
						// the first comma; e.g. "DataSourceName=Sales,x" gives Sales. A line that
						// is exactly "DataSourceName" makes Substring throw, and the exception
						// ends in ReadExportFile's catch.
						string [] PartString = ReadLine.Substring("DataSourceName".Length + 1, ReadLine.Length - "DataSourceName".Length - 1).Split(",".ToCharArray());
						m_ImportFileSourceDataName = PartString[0];
						// Compared ignoring case, so sales matches SALES.
						if (string.Compare(DBDataSourceName, m_ImportFileSourceDataName, true) == 0 )
						{
							ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_OK, ReadLine));
							break;
						}
						else
						{
							ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_NG, ReadLine, IMPORT_NO_SOURCEDATA));
							fRet = ERetOfRead.DIFFER_SOURCEDATA_NAME;
							// Returns at once; the caller still runs the table and column readers
							// from this position.
							return fRet;
						}
					}
					else
					{
						// Any non-comment line before the source name line is logged as wrong
						// format and reading continues.
						ImportResultFile.WriteLine(string.Format(IMPORT_RESULT_NG, ReadLine, IMPORT_WRONG_FILE) );
						m_fWrongFormat = true;
					}
				}

				ReadLine = ReadExportFile.ReadLine();
			}
			return fRet;
		}

		/// <summary>
		/// 読み取った行が##または,で始まるコメント文かどうかを判断する。
		/// </summary>
		/// <param name="ReadLine"></param>
		/// <returns></returns>
		private bool	IsCommentSentence(string ReadLine)
		{
			bool			fRet = false;

			// Lines of one character or fewer, and null, are never comments, so a lone "," falls
			// to the caller's other branches.
			if (ReadLine != null && 1 < ReadLine.Length)
			{
				if (string.Compare(ReadLine, 0, COMMENT_SYMBOL, 0, COMMENT_SYMBOL.Length) == 0)
				{
					fRet = true;
				}
				else if (string.Compare(ReadLine, 0, @",", 0, ",".Length) == 0)
				{
					fRet= true;
				}
			}

			return fRet;
		}
		#endregion

		public enum  ERetOfRead
		{
			NONE,							//何もなし.
			DIFFER_SOURCEDATA_NAME,			//データソース名違い.
			TABLE_INFO_NONE,				//テーブル情報無し.
			COLUMN_INFO_NONE,				//カラム情報無し.
			TABLE_FORMAT_NG			//Exportファイルの出力形式ダメ.
		}
	}
}
