/*
 * Holds the settings that one cleansing job carries between the spec-editing UI and the execution
 * step. These are file and folder paths, text-format choices, header layout, option flags, logging
 * and variable helpers, and the settings form's last size and position. SCCleaningExport reads
 * these values to build its file reader, and writes back the form geometry and the saved spec
 * path. GetSeparatorCodeChar turns the separator choice into the character the reader splits on.
 */
using System;
using System.Drawing;

namespace DRAVAVEX.DorriNia
{
    /// <summary>クレンジング実行に必要な情報をまとめたクラス</summary>
    public class CDataCleaningInfo
    {
        /// <summary>基ファイルパス</summary>
        public System.String SourceFilePath { get; set; }

        /// <summary>出力先ファイルパス</summary>
        public System.String OutPutFilePath { get; set; }

        /// <summary>クリーニング仕様書ファイルパス</summary>
        public System.String SpecFilePath { get; set; }

        /// <summary>クリーニング仕様書フォルダパス</summary>
        public System.String SpecFolderPath { get; set; }

        /// <summary>一時フォルダパス</summary>
        public System.String TmpFolderPath { get; set; }

        /// <summary>ジョブ名</summary>
        public System.String JobName { get; set; }
    
        /// <summary>区切り文字コード</summary>
        public SCFileDifine.ESeparatorCode SeparatorCode { get; set; }

        /// <summary>文字コード</summary>
        public SCFileDifine.EEncodeType EncodeType { get; set; }

        /// <summary>改行コード</summary>
        public SCFileDifine.ENewLineCode NewLineCode { get; set; }

        /// <summary>項目ヘッダの種類</summary>
        public SCDefine.EItemHeaderType ItemHeaderType { get; set; }
        
        /// <summary>項目ヘッダの行数</summary>
        public UInt32 ItemHeaderRowNo = 1;

        /// <summary>キャッシュテーブル使用フラグ</summary>
        public bool UseCashTable { get; set; }


        /// <summary>CREプロセス（スレッド）使用フラグ</summary>
        public bool UseThread { get; set; }


        /// <summary>プログレスバー表示有無</summary>
        public bool ShowProgressDialog { get; set; }

      

        /// <summary>ソートデータ数</summary>
        public Int32 DataCount { get; set; }

        /// <summary>変数管理クラス</summary>
        public CVariableMngr VariableMngr { get; set; }

        /// <summary>ログ出力クラス</summary>
        public CLogClient LogClient { get; set; }

        /// <summary>設定画面のサイズ</summary>
        public Size Size_SettingForm { get; set; }

        /// <summary>設定画面の位置</summary>
        public Point Location_SettingForm { get; set; }

        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CDataCleaningInfo()
        {
            // DataCount starts at 100 on every new instance, so callers that want another count
            // must set it after construction.
            DataCount = 100;
        }

        /// <summary>
        /// 区切り文字取得
        /// </summary>
        /// <returns>区切り文字</returns>
        public char GetSeparatorCodeChar()
        {
            // A comma is the result for COMMA and for any other enum value, including values
            // outside the declared members; only TAB yields a tab character.
            char cRetValue = ',';

            switch (this.SeparatorCode)
            {
                case SCFileDifine.ESeparatorCode.COMMA:
                    cRetValue = ',';
                    break;

                case SCFileDifine.ESeparatorCode.TAB:
                    cRetValue = '\t';
                    break;

                default:
                    cRetValue = ',';
                    break;
            }

            return cRetValue;
        }
    }
}
