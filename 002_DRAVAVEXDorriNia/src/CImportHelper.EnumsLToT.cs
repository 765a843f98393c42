/*
 * Defines the enumerations nested in the partial class CImportHelper, from ELineDrawStyle to
 * ETeikeiGroupType. They give fixed numbers to drawing, ordering, aggregation, print and file
 * settings, and to the result codes of button, condition-expression, XML-reading and record-output
 * routines. Nothing here holds state or runs code. Many enums number their members implicitly, so
 * inserting or reordering a member changes the numbers of every member after it. Most result enums
 * keep 0 for success and 0xFFFFFFFF (uint.MaxValue) for the catch-all error, and several reserve
 * the top bits of a value for a category with an index below it.
 */
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    public partial class CImportHelper
    {
        /// <summary>
        /// Values start at 1, so default(ELineDrawStyle), and any zero-initialised field of this
        /// type, holds 0, which names no style; the same holds for every other enum in this file
        /// whose first member is 1 or higher.
        /// </summary>
        public enum ELineDrawStyle : uint
        {
            LDS_SOLID = 1,
            LDS_DASH = 2,
            LDS_DASH_DOT = 3,
            LDS_DASH_DOT_DOT = 4,
            LDS_DOT = 5
        }
        /// <summary>
        /// Numbered 1 to 3 explicitly; like ELineDrawStyle it has no zero member.
        /// </summary>
        public enum ELineNumAxisType : uint
        {
            LNAT_AUTO = 1,
            LNAT_SAMEASBAR = 2,
            LNAT_MANUAL = 3
        }
        public enum ELinesType : uint
        {
            /// <summary>
            /// NORMAL is the zero member, so an unset field of this type reads as a normal line;
            /// TOTAL, TOTALALL and EMPTY follow as 1, 2 and 3.
            /// </summary>
            HSM_ELINETYPE_NORMAL = 0,
            HSM_ELINETYPE_TOTAL = 1,
            HSM_ELINETYPE_TOTALALL = 2,
            HSM_ELINETYPE_EMPTY = 3     // 空行
        }
        public enum ELinkTableVerType : int
        {
            LINKTBLVERTYP_ONMEMORY = 1,
            LINKTBLVERTYP_MEMORYSAVING = 2
        }
        public enum EMarkType : int
        {
            /// <summary>
            /// NONE is 0 and belongs to no category group.
            /// </summary>
            MARKTYP_NONE = 0,
            /// <summary>
            /// Arrow marks are 1 to 5, with no high bits set.
            /// </summary>
            MARKTYP_ARROW_ABOVE = 1, MARKTYP_ARROW_ABOVE_SLANT = 2, MARKTYP_ARROW_FLAT = 3, MARKTYP_ARROW_BELOW_SLANT = 4, MARKTYP_ARROW_BELOW = 5,
            /// <summary>
            /// Every other category puts its group number in bits 28 and up and its index in the
            /// low bits. 1 &lt;&lt; 28 is 0x10000000 (268435456), so WEATHER_THUNDER is 0x10000003.
            /// Shifting any value right by 28 gives 1 for weather, 2 for signal, 3 for face, and 0
            /// for NONE or the arrows.
            /// </summary>
            MARKTYP_WEATHER_SUNNY = (1 << 28), MARKTYP_WEATHER_CLOUDY = (1 << 28) + 1, MARKTYP_WEATHER_RAINY = (1 << 28) + 2, MARKTYP_WEATHER_THUNDER = (1 << 28) + 3,
            MARKTYP_SIGNAL_GREEN = (2 << 28), MARKTYP_SIGNAL_YELLOW = (2 << 28) + 1, MARKTYP_SIGNAL_RED = (2 << 28) + 2,
            /// <summary>
            /// 3 &lt;&lt; 28 is 0x30000000 (805306368), still below int.MaxValue (0x7FFFFFFF), so
            /// every face value stays positive in this int-based enum; FACE_CRY is 0x30000002.
            /// </summary>
            MARKTYP_FACE_SMILE = (3 << 28), MARKTYP_FACE_SURPRISE = (3 << 28) + 1, MARKTYP_FACE_CRY = (3 << 28) + 2, MARKTYP_FACE_ANGER = (3 << 28) + 3
        }
        public enum EMinusMarkType : int
        {
            /// <summary>
            /// DEFAULT is -1, which needs the signed int base; default(EMinusMarkType) is 0, which
            /// is NONE, not DEFAULT.
            /// </summary>
            MINUS_MARK_TYPE_DEFAULT = -1,
            MINUS_MARK_TYPE_NONE = 0,// マイナスマーク無し
            /// <summary>
            /// The members after NONE are numbered implicitly: RED 1, PARENTHESIS 2, TRIANGLE_WHITE
            /// 3 and TRIANGLE_BLACK 4.
            /// </summary>
            MINUS_MARK_TYPE_RED,// マイナスマーク (赤)
            MINUS_MARK_TYPE_PARENTHESIS,// マイナスマーク (括弧)
            MINUS_MARK_TYPE_TRIANGLE_WHITE,// マイナスマーク (▽)
            MINUS_MARK_TYPE_TRIANGLE_BLACK,// マイナスマーク (▼) ブラウザ出力機能で未使用
        }
        /// <summary>
        ///  メンバボタンの選択方法
        /// </summary>
        public enum EMmbBtnSelMth : int
        {
            /// <summary>
            /// CONDITION follows SELECT implicitly as 2; there is no 0 member.
            /// </summary>
            MMBBTNSELMTH_SELECT = 1,    // 選択方式
            MMBBTNSELMTH_CONDITION      // 条件方式
        }
        public enum EMoveOperation : uint
        {
            HSM_MOVEOP_MOVE = 0,// 移動
            HSM_MOVEOP_SWAP = 1 // 入替
        }
        public enum EMthRetOfBuildBtnInfo : uint
        {
            /// <summary>
            /// Only 0 means no error. CANCEL is 1 and REPID_BUIDATAMNGR is 2, while the
            /// counter-overflow codes are built from 1 &lt;&lt; 28 (0x10000000) plus an offset.
            /// </summary>
            MRBBI_ERR_NONE = 0,            // 異常終了しなかった
            MRBBI_ERR_CANCEL = 1,          // 処理の中止を要請された
            MRBBI_ERR_REPID_BUIDATAMNGR = 2,   // 合成IDが重複している
            /// <summary>
            /// OVERCNT_BUIDATAMNGR is exactly 0x10000000. Adding offsets gives DATEBTNCLSGRP
            /// 0x10000010, TIMEBTNCLSGRP 0x10000011 and SRCBTNCLS 0x10000020.
            /// </summary>
            MRBBI_ERR_OVERCNT_BUIDATAMNGR = (1 << 28),   // 1つのメンバデータマネージャ内での登録ボタン数が上限値に達している
            MRBBI_ERR_OVERCNT_DATEBTNCLSGRP = (1 << 28) + 0x10,  // 1つの日付ボタングループ内での登録ボタン数が上限値に達している
            MRBBI_ERR_OVERCNT_TIMEBTNCLSGRP = (1 << 28) + 0x11,   // 1つの時間ボタングループ内での登録ボタン数が上限値に達している
            MRBBI_ERR_OVERCNT_SRCBTNCLS = (1 << 28) + 0x20,     // 1つの検索ボタングループ内での登録ボタン数が上限値に達している
            /// <summary>
            /// OVERCNT_NRMBTN has no high bits set. Its value 0x20 is 32, so a test on the top bits
            /// (value &gt;&gt; 28 == 1) does not match it; compare against the member itself.
            /// </summary>
            MRBBI_ERR_OVERCNT_NRMBTN = 0x20,      // 1つの通常ボタンクラスグループ内での登録ボタン数が上限値に達している
            /// <summary>
            /// 0xffffffff is uint.MaxValue (4294967295). It only compiles because the base type is
            /// uint; an int-based enum cannot hold this constant.
            /// </summary>
            MRBBI_ERR_OTHERS = 0xffffffff           // その他のエラー
        };
        /// <summary>
        ///  対象条件の生成で返される終了状態データの定義
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EMthRetOfCreateCndExpr : uint
        {
            /// <summary>
            /// Each member carries an EnumDisplayName text. The TypeConverter attribute on the enum
            /// ties the type to EnumDisplayNameConverter through System.ComponentModel.
            /// </summary>
            [EnumDisplayName("正常に完了しました。")]
            MRCCE_ERR_NONE = 0,     // 正常に完了した
            /// <summary>
            /// Members after NONE are numbered implicitly: TOOLONG 1, PARENTHESIS 2, SYNTAX 3,
            /// CLAUSE 4, CNDEXPR 5 and EACH 6.
            /// </summary>
            [EnumDisplayName("条件式の文字数が上限（1,024バイト）を超えています。")]
            MRCCE_ERR_TOOLONG,        // 条件式の文字数が上限（1,024バイト）を超えている
            [EnumDisplayName("括弧の使い方が正しくありません。")]
            MRCCE_ERR_PARENTHESIS,    // 条件式の括弧の使い方が正しくない
            /// <summary>
            /// SYNTAX, CLAUSE, CNDEXPR and EACH share one display text, so the shown message cannot
            /// tell them apart; branch on the enum value, never on the text.
            /// </summary>
            [EnumDisplayName("条件式の内容が正しくありません。")]
            MRCCE_ERR_SYNTAX,         // 条件式の構文が正しくない
            [EnumDisplayName("条件式の内容が正しくありません。")]
            MRCCE_ERR_CLAUSE,         // 条件式の項の指定が正しくない
            [EnumDisplayName("条件式の内容が正しくありません。")]
            MRCCE_ERR_CNDEXPR,        // 条件式の指定（指定文字、演算子）が正しくない
            [EnumDisplayName("条件式の内容が正しくありません。")]
            MRCCE_ERR_EACH,           // 項別の表現が正しくない
            /// <summary>
            /// OTHERS jumps to 0xFFFFFFFF, so the values from 7 up to uint.MaxValue - 1 name no
            /// member.
            /// </summary>
            [EnumDisplayName("システム上の問題を検出しました。")]
            MRCCE_ERR_OTHERS = 0xFFFFFFFF     // その他のエラー           
        };
        /// <summary>
        /// 7.(NB-2)通常ボタンクラスグループ作成情報の登録関連
        /// 通常ボタンクラスグループ情報作成関数の返却値
        /// </summary>
        public enum EMthRetOfCreateNrmBtnClsGrp : uint
        {
            /// <summary>
            /// Counted implicitly from 0: OVERCNT 1, REPNAME 2, REPID 3.
            /// </summary>
            MRCNBCG_ERR_NONE = 0,       // 正常終了
            MRCNBCG_ERR_OVERCNT,        // 上限数に達した
            MRCNBCG_ERR_REPNAME,        // 名称重複（本リリースでは発生しないエラー）
            MRCNBCG_ERR_REPID,          // 一時保存ファイル名が重複（本リリースでは発生しないエラー）
            MRCNBCG_ERR_OTHERS = 0xFFFFFFFF     // その他のエラー
        };
        /// <summary>
        /// 8.(NB-3)特殊ボタングループ作成情報の登録関連
        /// 特殊ボタン情報作成関数の返却値
        /// </summary>
        public enum EMthRetOfCreateSpBtn : uint
        {
            /// <summary>
            /// Counted implicitly: ID 1, OVERCNT 2, REPNAME 3, REPID 4, BTNTYPE 5, MMBBTNSELMTH 6,
            /// MMBBTN 7.
            /// </summary>
            MRCS_ERR_NONE = 0,       // 正常終了
            MRCS_ERR_ID,             // 起点や目的ボタンIDの割当てが重複
            MRCS_ERR_OVERCNT,        // ボタンの上限数オーバー
            MRCS_ERR_REPNAME,        // 名称重複（本リリースでは発生しないエラー）
            MRCS_ERR_REPID,          // 一時保存ファイル名が重複（本リリースでは発生しないエラー）
            MRCS_ERR_BTNTYPE,        // 不正な特殊ボタンの区分
            MRCS_ERR_MMBBTNSELMTH,   // 不正な特殊ボタンのメンバボタン選択方法の指定
            MRCS_ERR_MMBBTN,         // 存在しないメンバボタンが指定された
            MRCS_ERR_OTHERS = 0xFFFFFFFF     // その他のエラー
        };
        /// <summary>
        /// 6.(NB-1)仮想ボタンクラスの作成関連
        /// 仮想ボタンクラス作成関数の返却値
         /// </summary>
        public enum EMthRetOfCreateVirBtnCls : uint
        {
            /// <summary>
            /// Here ID is 3 and REPID is 4, while in EMthRetOfCreateNrmBtnClsGrp REPID is 3 and in
            /// EMthRetOfCreateSpBtn ID is 1. Codes with the same name carry different numbers
            /// across these result enums, so a raw cast from one result type to another changes
            /// their meaning.
            /// </summary>
            MRCVBC_ERR_NONE = 0,     // 正常終了
            MRCVBC_ERR_OVERCNT,      // 上限数に達した
            MRCVBC_ERR_REPNAME,      // 名称重複（本リリースでは発生しないエラー）
            MRCVBC_ERR_ID,           // ボタンIDの割当てが重複
            MRCVBC_ERR_REPID,        // 一時保存ファイル名が重複（本リリースでは発生しないエラー）
            MRCVBC_ERR_OTHERS = 0xFFFFFFFF   // その他のエラー
        };
        /// <summary>
        /// 3.4. イベント処理対象ボタンのメンバボタン特定処理
        /// 処理対象ボタンとメンバボタンの関連付のためのメソッドの返却値
        /// </summary>
        public enum EMthRetOfOpeToMmbBtnIDList : uint
        {
            /// <summary>
            /// Counted implicitly: ID 1, MMBBTNSELMTH 2, PROHIBITION 3, MMBBTN 4, REPID 5, MMBBTNID
            /// 6.
            /// </summary>
            MROM_ERR_NONE = 0,      // 正常終了
            MROM_ERR_ID,            // ボタンIDが不正
            MROM_ERR_MMBBTNSELMTH,  // メンバボタン選択方法が不正
            MROM_ERR_PROHIBITION,   // 禁止区分がOFF
            MROM_ERR_MMBBTN,        // 予期しないメンバボタンが存在する
            MROM_ERR_REPID,         // 一時保存ファイル名が重複（本リリースでは発生しないエラー）
            MROM_ERR_MMBBTNID,      // メンバボタンID一覧が設定されていない
            MROM_ERR_OTHERS = 0xFFFFFFFF    // 言語が未設定/想定外のエラー
        };
        /// <summary>
        /// 18.(SEAR-14)選択されたレコードを出力する
        ///  出力できなかった原因を通知するための定義値
        /// </summary>
        public enum EMthRetOfOutputSelRecords : uint
        {
            /// <summary>
            /// Codes fall into ranges by their top four bits, which value &gt;&gt; 28 yields: 0x0
            /// for the first four codes, 0x1 for file errors, 0x2 for application launch errors,
            /// 0xE for item-file errors and 0xF for OTHERS.
            /// </summary>
            MROSR_ERR_NONE = 0,                  // 正常に終了
            MROSR_ERR_BTNINFO_NOTBUILD,          // ボタン情報が未登録で出力できない
            MROSR_ERR_RELATION,                  // 連携モードが不正で出力できない
            MROSR_ERR_SELBTN,                    // 選択ボタンID一覧のデータが不正であった
            /// <summary>
            /// File errors count up from 0x10000000: WRITEFILE 0x10000001, ACCESS_DENIED
            /// 0x10000002, ACCESS_VIOLATION 0x10000003, DISKFULL 0x10000004, FILEPATH_TOOLONG
            /// 0x10000005 and DIRPATH_NOTFOUND 0x10000006.
            /// </summary>
            MROSR_ERR_CREATEFILE = 0x10000000,        // ファイル作成エラー
            MROSR_ERR_WRITEFILE,                 // ファイル書き込みエラー
            MROSR_ERR_ACCESS_DENIED,             // 書き込みを許可されていない
            MROSR_ERR_ACCESS_VIOLATION,          // 他のユーザーが使用中のファイルを作成／更新しようとしている
            MROSR_ERR_DISKFULL,                  // 出力ドライブの空容量不足のため、ファイルの作成／更新に失敗した
            MROSR_ERR_FILEPATH_TOOLONG,          // フルパス指定で、260バイト（半角文字数で130文字）を超えた
            MROSR_ERR_DIRPATH_NOTFOUND,          // 出力するフォルダが見つからない
            /// <summary>
            /// APP_NOTFOUND follows implicitly as 0x20000001.
            /// </summary>
            MROSR_ERR_APP_EXEC = 0x20000000,            // アプリケーション起動時エラー
            MROSR_ERR_APP_NOTFOUND,              // アプリケーションが見つからない
            /// <summary>
            /// 0xE0000000 exceeds int.MaxValue, which the uint base allows; GETSIZE follows as
            /// 0xE0000001 and GETDATA as 0xE0000002.
            /// </summary>
            MROSR_ERR_TMPFILE_FLDID = 0xE0000000,         // 指定項目情報ファイル出力初期化処理エラー
            MROSR_ERR_TMPFILE_GETSIZE,           // 指定項目情報ファイルレコード数取得エラー
            MROSR_ERR_TMPFILE_GETDATA,           // 指定項目情報ファイル指定レコードデータ取得エラー
            MROSR_ERR_OTHERS = 0xFFFFFFFF         // その他のエラー
        };
        /// <summary>
        /// 8.(K-12)ブラウザ情報作成
        /// ブラウザ情報作成の要求に対し返却された結果値
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EMthRetOfReadXML : uint
        {
            /// <summary>
            /// Implicit numbering runs from NOT_WELLFORMEDXML 1 through NOT_SUITABLE_POS 12, for
            /// example OPENFILE 4, EOF 9 and ELEMENT_DOESNT_EXIST 11. A member inserted in the
            /// middle shifts every later number.
            /// </summary>
            [EnumDisplayName("正常に終了しました。")]
            MRRX_ERR_NONE = 0,               // 正常終了した（※）
            [EnumDisplayName("非整形式XMLでした。")]
            MRRX_ERR_NOT_WELLFORMEDXML,      // 整形式でないXMLだと判定された
            [EnumDisplayName("妥当なXMLではありませんでした。")]
            MRRX_ERR_NOT_VALIDXML,           // 妥当なXMLだと判定されない
            [EnumDisplayName("文字コードの変換に失敗しました。")]
            MRRX_ERR_CHARCODE_CONV,          // 文字コードの変換に失敗した
            [EnumDisplayName("ファイルのオープンに失敗しました。")]
            MRRX_ERR_OPENFILE,               // ファイルのオープンに失敗した
            [EnumDisplayName("ファイルの読み込みに失敗しました。")]
            MRRX_ERR_READFILE,               // ファイルの読み込みに失敗した
            [EnumDisplayName("ファイルポインタの移動に失敗しました。")]
            MRRX_ERR_SEEKFILEPTR,            // ファイルポインタの移動に失敗した
            [EnumDisplayName("ファイルが開かれていません。")]
            MRRX_ERR_NOT_OPENED,             // ファイルが開かれていない
            [EnumDisplayName("ファイルがすでに開かれています。")]
            MRRX_ERR_ALREADY_BEEN_OPENED,    // ファイルがすでに開かれている
            [EnumDisplayName("すでにファイルの終端に達しました。")]
            MRRX_ERR_EOF,                    // ファイルの終端に達した
            [EnumDisplayName("サイズが大き過ぎるタグが存在しました。")]
            MRRX_ERR_TOO_LARGE_TAG,          // ファイル中に大きすぎるタグがあった
            [EnumDisplayName("指定された条件に当てはまる要素が存在しませんでした。")]
            MRRX_ERR_ELEMENT_DOESNT_EXIST,   // 条件に当てはまるものがなかった
            [EnumDisplayName("不適切なタグの位置でした。")]
            MRRX_ERR_NOT_SUITABLE_POS,  // タグの記述箇所が不適切だった
            [EnumDisplayName("不明なエラーが発生しました。")]
            MRRX_ERR_OTHERS = 0xFFFFFFFF,            // その他のエラー
        };
        /// <summary>
        ///  ナキワカレの加工順の位置
        /// </summary>
        public enum ENakiwakareProcess : int
        {
            /// <summary>
            /// Numbering continues from -1, so APPEND_BEFORE is 0 and APPEND_AFTER is 1; a
            /// zero-initialised field therefore reads as APPEND_BEFORE, not as DEFAULT.
            /// </summary>
            NAKIWAKARE_PROCESS_DEFAULT = -1,    // 未設定
            NAKIWAKARE_PROCESS_APPEND_BEFORE,   // 前に追加
            NAKIWAKARE_PROCESS_APPEND_AFTER,   // 後ろに追加
        }
        /// <summary>
        ///  configrationmanagerの定義
        /// </summary>
        public enum ENewId : uint
        {
            /// <summary>
            /// uint.MaxValue is 4294967295 (0xFFFFFFFF), the same bit pattern as the catch-all
            /// OTHERS codes in the result enums; HSM_NEWID is the only member.
            /// </summary>
            HSM_NEWID = (uint.MaxValue)// newIDの指定名称
        }
        /// <summary>
        /// [NULL値の扱い]プルダウンのデフォルト(0 以外)を 2 として、
        /// [NULL値の扱い]プルダウン自体の表示が変わっても、設定ファイルなどは変えなくても良いように、
        /// static enum の定義を定義し、xml の default="2" で参照します。
        /// </summary>
        public enum ENullHandling : uint
        {
            /// <summary>
            /// No member is 0, so a zero from an unset field matches neither NH_ZERO nor
            /// NH_DONTPLOT.
            /// </summary>
            NH_ZERO = 1,    // 「0扱い」
            NH_DONTPLOT = 2 // 「プロットしない」
        }
        /// <summary>
        ///  数値データの種類
        /// </summary>
        public enum ENumDataItemType : uint
        {
            /// <summary>
            /// The numbers are consecutive, not bit flags: NUM | CNT is 0x1 | 0x2 = 0x3, which is
            /// CAL. Item types must therefore be compared for equality, never combined.
            /// </summary>
            NDITYPE_UNKNOWN = 0x00000000,       // 未定義
            NDITYPE_NUM = 0x00000001,           // 数値
            NDITYPE_CNT = 0x00000002,           // カウント
            NDITYPE_CAL = 0x00000003,           // 計算値
            NDITYPE_CNTCELL = 0x00000004        // カウントセル
        }
        /// <summary>
        ///  単位をつけるかどうかのフラグ定義
        /// </summary>
        public enum ENumUnit : int
        {
            /// <summary>
            /// Members are ordinals, not scale factors: THOUSAND is 2 and HUNDRED_MILLION is 5, so
            /// a multiplier cannot be taken from the member's number.
            /// </summary>
            NUMUNIT_NONE = 0,   // 単位つけない
            NUMUNIT_PERCENT,    // %
            NUMUNIT_THOUSAND,   // 千
            NUMUNIT_TEN_THOUSAND,   // 万
            NUMUNIT_MILLION,    // 百万
            NUMUNIT_HUNDRED_MILLION, // 億
        }
        /// <summary>
        /// OmitRepeatedDataList.xml ファイルの kind のデータ
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EOmitRepeatedDataListKind : int
        {
            [EnumDisplayName("しない")]
            OMIT_REPEATED_DATA_LIST_KIND_NONE = 0,
            [EnumDisplayName("する")]
            OMIT_REPEATED_DATA_LIST_KIND_DO
        }
        /// <summary>
        ///  特殊ボタン区分
        /// </summary>
        public enum EOptionOfSearchBtnName : int
        {
            /// <summary>
            /// COMPLETE is 1, and FORWARD, REAR and FREE follow as 2, 3 and 4; no member is 0.
            /// </summary>
            SRCHBTNNAME_COMPLETE = 1,      // 完全一致検索ボタン
            SRCHBTNNAME_FORWARD,           // 前方一致検索ボタン
            SRCHBTNNAME_REAR,              // 後方一致検索ボタン
            SRCHBTNNAME_FREE               // 部分一致検索ボタン
        }
        /// <summary>
        ///  階層の並び順の種類の定義
        /// </summary>
        public enum EOrdType : int
        {
            /// <summary>
            /// DEFAULT is 0, so an unset value means registration order. The rest follow
            /// implicitly: DATAAPP 1, BTNNAME 2, NUMDATA 3, EXTDATA 4, ARBITRARY 5, REFITEM 6.
            /// </summary>
            HSM_ORDTYP_DEFAULT = 0,     // 登録順（デフォルト）
            HSM_ORDTYP_DATAAPP,         // データ登録順
            HSM_ORDTYP_BTNNAME,         // ボタン名称順
            HSM_ORDTYP_NUMDATA,         // 数値順
            HSM_ORDTYP_EXTDATA,         // 拡張データ順
            HSM_ORDTYP_ARBITRARY,       // 任意
            HSM_ORDTYP_REFITEM          // 参照項目順
        }
        /// <summary>
        /// 昇順／降順プルダウンの要素
        /// </summary>
        public enum EOrderKind : int
        {
            /// <summary>
            /// ASCENDING is 0 and DESCENDING is 1, the reverse of ERankingRule, where DESCENDING is
            /// 0. Map between the two by member, because casting the number swaps the direction.
            /// </summary>
            ORDER_KIND_ASCENDING = 0,       // 昇順
            ORDER_KIND_DESCENDING           // 降順
        }
        public enum EPaintType : uint
        {
            PT_PLAIN = 1,
            PT_GRADIATION = 2,
            PT_HATCH = 3
        }
        /// <summary>
        ///  集計表の集計単位の定義
        /// </summary>
        public enum EPartsType : uint
        {
            /// <summary>
            /// ORIGINAL is 0 and the rest follow implicitly, for example MONTH 3, DAY 9, HOUR 12,
            /// SECOND 14 and SYSDAY 18, giving 19 values in all.
            /// </summary>
            HSM_PARTSTYP_ORIGINAL = 0,  // オリジナル
            HSM_PARTSTYP_YEAR,          // 年別
            HSM_PARTSTYP_TYEAR,         // 年度別
            HSM_PARTSTYP_MONTH,         // 月別
            HSM_PARTSTYP_TMONTH,        // 年度月別
            HSM_PARTSTYP_HTERM,         // 半期別
            HSM_PARTSTYP_QTERM,         // 四半期別
            HSM_PARTSTYP_YWEEK,         // 年別週
            HSM_PARTSTYP_MWEEK,         // 月別週
            HSM_PARTSTYP_DAY,           // 日別
            HSM_PARTSTYP_WEEKDAY,       // 曜日別
            HSM_PARTSTYP_AMPM,          // 時間帯(AM/PM)別
            HSM_PARTSTYP_HOUR,          // 時間帯(１時間単位)別
            HSM_PARTSTYP_MINUTE,        // 時間帯(５分単位）別
            HSM_PARTSTYP_SECOND,        // 時間帯(30秒単位）別
            HSM_PARTSTYP_SYSYEAR,       // システム日付年別
            HSM_PARTSTYP_SYSMONTH,      // システム日付月別
            HSM_PARTSTYP_SYSWEEK,       // システム日付週別
            HSM_PARTSTYP_SYSDAY         // システム日付日別
        }
        /// <summary>
        ///  階層タテ並びの場合の複数階層集計時における、階層横並びの取扱い設定の選択肢
        /// </summary>
        public enum EPatCross : uint
        {
            /// <summary>
            /// REGULAR is 0, and BEFORE through AFTER_FLAT run from 1 to 5.
            /// </summary>
            HSM_PATCROSS_REGULAR = 0,   // [前後共通]
            HSM_PATCROSS_BEFORE,        // [前のみ]
            HSM_PATCROSS_AFTER,         // [後のみ]
            HSM_PATCROSS_HIDEUPPER,     // [前非表示]
            HSM_PATCROSS_BEFORE_FLAT,   // [前だけ][横並びモード]
            HSM_PATCROSS_AFTER_FLAT     // [後だけ][横並びモード]
        }
        /// <summary>
        /// 階層タテ並びの場合の複数階層集計時における、階層タテ並びの取扱い設定の選択肢
        /// </summary>
        public enum EPatList : uint
        {
            HSM_PATLIST_REGULAR = 0,    // [階層通常]
            HSM_PATLIST_TOP,            // [先頭]
        }
        /// <summary>
        /// 前年対比の対比単位
        /// </summary>
        public enum EPeriodCompare : int
        {
            /// <summary>
            /// PREVIOUS_YEAR is 1, and the others follow as 2, 3 and 4; no member is 0.
            /// </summary>
            PERIODCMP_PREVIOUS_YEAR = 1,    // 前年比較
            PERIODCMP_PREVIOUS_MONTH,       // 前月比較
            PERIODCMP_PREVIOUS_YEAR_SAME_MONTH, // 前年同月比較
            PERIODCMP_PREVIOUS_YEAR_SAME_MONTH_TOTAL // 前年同月比較の積算値との比較
        }
        /// <summary>
        /// Cellchgprocsv からのコール
        /// </summary>
        public enum EPeriodUnit : int
        {
            PERIODUNIT_YEAR = 1,  // 年単位
            PERIODUNIT_MONTH,       // 月単位
        }
        /// <summary>
        /// グラフ・円グラフの区分のない場合のランキング位置
        /// </summary>
        public enum EPlace : int
        {
            HSM_PLACE_BEFORE = 0,
            HSM_PLACE_AFTER
        }
        /// <summary>
        /// グラフ・円グラフ印刷オプションコントロール ファイルに記録する値
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPrintChartType : int
        {
            /// <summary>
            /// INVALID is -1, but NONE is set to 0 explicitly, so default(EPrintChartType) is NONE,
            /// not INVALID; EXPORT follows as 1 and CHART_ONLY as 2.
            /// </summary>
            [EnumDisplayName("無効")]
            PRINT_CHART_TYPE_INVALID = -1, // 初期値。レポート帳票作成クラスのメソッドの引数では、無効
            [EnumDisplayName("出力しない")]
            PRINT_CHART_TYPE_NONE = 0, // 出力しない
            [EnumDisplayName("出力する")]
            PRINT_CHART_TYPE_EXPORT,   // 出力する
            [EnumDisplayName("グラフのみ出力する")]
            PRINT_CHART_TYPE_CHART_ONLY, // グラフのみ出力する
        }
        /// <summary>
        /// 印刷オプションコントロールファイルの 印刷日付形式 (YYYY/MM/DD),年月日形式（暦）,年月日形式（和暦） 用データ
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPrintDateType : int
        {
            [EnumDisplayName("YYYY/MM/DD")]
            PRINT_DATE_TYPE_YYYYMMDD_ENG = 0, // YYYY/MM/DD
            [EnumDisplayName("YYYY年MM月DD日")]
            PRINT_DATE_TYPE_YYYYMMDD_JPN = 1,    // YYYY年MM月DD日
            [EnumDisplayName("和暦YY年MM月DD日")]
            PRINT_DATE_TYPE_YYMMDD_JPN = 2,  // 和暦YY年MM月DD日
        }
        /// <summary>
        /// 印刷ヘッダー・フッター 印刷タブ設定
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPrintHeaderKind : int
        {
            [EnumDisplayName("全ページ同じにする")]
            PRINT_HEADER_KIND_SAME_ALL = 0,        // 全ページ同じにする
            [EnumDisplayName("2ページ目以降は同じにする")]
            PRINT_HEADER_KIND_SAME_SECOND = 1,        // 2ページ目以降は同じにする
            [EnumDisplayName("ページ別に設定する")]
            PRINT_HEADER_KIND_EVERY_PAGE = 2         // 開始・中間・終了・添付ページ別に設定する
        }
        /// <summary>
        /// 印刷ヘッダー・フッター印刷表示位置
        /// </summary>
        public enum EPrintHeaderPosition : int
        {
            PRINT_HEADER_POSITION_LEFT = 0,      // 左寄せ表示
            PRINT_HEADER_POSITION_CENTER = 1,    // 中央揃え表示
            PRINT_HEADER_POSITION_RIGHT = 2      // 右寄せ表示
        }
        /// <summary>
        /// ヘッダー/フッター編集 タブ
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPrintHeaderTabKind : int
        {
            [EnumDisplayName("先頭ページ")]
            PRINT_HEADER_TAB_KIND_START = 0,      // 先頭ページ
            [EnumDisplayName("途中ページ")]
            PRINT_HEADER_TAB_KIND_MIDDLE = 1,        // 途中ページ
            [EnumDisplayName("最終ページ")]
            PRINT_HEADER_TAB_KIND_END = 2,        // 最終ページ
            [EnumDisplayName("添付ページ")]
            PRINT_HEADER_TAB_KIND_OPTION = 3,        // 添付ページ
            /// <summary>
            /// COUTN is 4, one past OPTION (3), which equals the number of tab members 0 to 3;
            /// unlike the four tabs, it has no EnumDisplayName.
            /// </summary>
            PRINT_HEADER_TAB_KIND_COUTN = 4
        }
        /// <summary>
        /// 帳票印刷オプションコントロールファイルの 印刷ヘッダ/フッタ区分 ヘッダ,フッタ 用データ
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPrintHeaderType : int
        {
            PRINT_HEADER_TYPE_HEADER = 0,        // ヘッダ
            PRINT_HEADER_TYPE_FOOTER = 1         // フッタ
        }
        /// <summary>
        /// 印刷オプションコントロールファイルの 印刷時間形式 24時間,12時間（AM/PM）,12時間（午前/午後） 用データ
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPrintTimeType : int
        {
            [EnumDisplayName("24時間")]
            PRINT_TIME_TYPE_HOUR_24 = 0,            // 24時間
            [EnumDisplayName("12時間（AM/PM）")]
            PRINT_TIME_TYPE_HOUR_12_ENG = 1,        // 12時間（AM/PM）
            [EnumDisplayName("12時間（午前/午後）")]
            PRINT_TIME_TYPE_HOUR_12_JPN = 2,        // 12時間（午前/午後）
        }
        /// <summary>
        /// ページタイトル 編集形式設定
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPrintTitleFormat : int
        {
            [EnumDisplayName("後方を省略")]
            PRINT_TITLE_FORMAT_OMIT_REAR = 0,     // 後方を省略
            [EnumDisplayName("縮小")]
            PRINT_TITLE_FORMAT_REDUCES = 1,       // 縮小
            [EnumDisplayName("改行")]
            PRINT_TITLE_FORMAT_RETURN = 2         // 改行
        }
        /// <summary>
        /// ページタイトル 印刷区分
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPrintTitleKind : int
        {
            [EnumDisplayName("全ページ")]
            PRINT_TITLE_KIND_SAME_ALL = 0,           // 全ページ
            [EnumDisplayName("先頭ページのみ")]
            PRINT_TITLE_KIND_START_ONLY = 1,         // 先頭ページのみ
            [EnumDisplayName("不要")]
            PRINT_TITLE_KIND_NONE = 2                // 不要
        }
        /// <summary>
        /// 集計結果順位指定付ランキングの区分
        /// </summary>
        public enum ERankType : int
        {
            /// <summary>
            /// default(ERankType) is 0, which is AUTO; DEFAULT has to be assigned explicitly.
            /// </summary>
            RANK_TYPE_DEFAULT = -1,    // 初期値。ランキングAPI 機能呼出時の関数の引数では、順位区分取得
            RANK_TYPE_AUTO = 0,        // ランキング順位区分・自動指定
            RANK_TYPE_CUSTOM = 1       // ランキング順位区分・順位指定
        }
        public enum ERankingRange : int
        {
            HSM_RANKRANGE_ALL = 0,  // 全データ中の順位を表示
            HSM_RANKRANGE_ITEMS,    // 項目内の順位を表示
            HSM_RANKRANGE_TOTAL     // 項目内の順位と総合計中の順位を表示
        }
        public enum ERankingRule : int
        {
            /// <summary>
            /// DESCENDING is 0 here, while EOrderKind uses 0 for ascending; the two enums cannot be
            /// cast into each other.
            /// </summary>
            HSM_RANKRULE_DESCENDING = 0,// 降順
            HSM_RANKRULE_ASCENDING      // 昇順
        }
        public enum EReadCharSet : int
        {
            /// <summary>
            /// Numbered implicitly: AUTO 0, SJIS 1, UTF8 2, UTF16LE 3, UTF16BE 4, JIS 5, EUC 6.
            /// </summary>
            ERDCHRSET_AUTO = 0,      // Auto検出
            ERDCHRSET_SJIS,          // SHIFT-JIS
            ERDCHRSET_UTF8,          //UTF-8
            ERDCHRSET_UTF16LE,       // UTF-16LE(BOM付）
            ERDCHRSET_UTF16BE,       // UTF-16BE(BOM付）
            ERDCHRSET_JIS,           // JIS
            ERDCHRSET_EUC            // EUC-JP
        }
        public enum EReadFileCombination : int
        {
            /// <summary>
            /// The non-negative values act as two bits: source is 1 and theme is 2, so both
            /// together give 1 | 2 = 3, which is SOURCE_AND_THEME. INVALID at -1 lies outside this
            /// scheme.
            /// </summary>
            INVALID = -1,           // 初期値(旧I/F）
            NONE = 0,               //テーマも原データも指定されていない
            ONLY_SOURCE = 1,        //原データだけが指定された
            ONLY_THEME = 2,         // テーマだけが指定された
            SOURCE_AND_THEME = 3,   // テーマと原データの両方が指定された
        }
        public enum EReadFilePattern : int
        {
            /// <summary>
            /// Same layout as EReadFileCombination: data is 1, template is 2, and both together are
            /// 1 | 2 = 3.
            /// </summary>
            NONE = 0,           // ファイルは読み込まれていない
            ONLY_DATA = 1,      // データファイルのみ読み込まれた
            ONLY_TEMPLATE = 2,  // テンプレートファイルのみ読み込まれた
            DATA_TEMPLATE = 3   // データファイルとテンプレートファイルのみ読み込まれた
        }
        public enum EReasonOf : uint
        {
            /// <summary>
            /// Numbered implicitly: PARAMETERS 1, NO_DATA 2, NO_MEMORY_SUM_PHASE1 3, PHASE2 4,
            /// NO_MEMORY 5, OTHERS 6. The matching messages in ESumTableMsg use different numbers,
            /// for example 0xF0000001 for phase 1.
            /// </summary>
            HSM_REASON_SUCCESS = 0,     // 正常終了
            HSM_REASON_PARAMETERS,      // 引数異常
            HSM_REASON_NO_DATA,         // データなし
            HSM_REASON_NO_MEMORY_SUM_PHASE1,    // 1クロスでメモリ不足
            HSM_REASON_NO_MEMORY_SUM_PHASE2,    // 作表を継続できない
            HSM_REASON_NO_MEMORY,               // 作表を継続できない
            HSM_REASON_OTHERS,          // その他エラー
        }
        public enum ERelationMode : int
        {
            /// <summary>
            /// NONE is 1 here, not 0; OR, AND, DIFF and NARROWING follow as 2, 3, 4 and 5, so a
            /// zero value names no mode.
            /// </summary>
            RELATIONMODE_NONE = 1, // 連携しない
            RELATIONMODE_OR,       // 共用
            RELATIONMODE_AND,      // AND絞込み
            RELATIONMODE_DIFF,     // 差引き
            RELATIONMODE_NARROWING,// NOT絞込み
        }
        public enum EReportType : int
        {
            REPORT_NON = 0,     // 出力しない
            REPORT_PRINT = 1,   // 印刷
            REPORT_PDF = 2,     // PDF化
        }
        /// <summary>
        /// 集計結果フォーマット設定付ランキングの区分
        /// 帳票印刷オプション情報設定関数に渡す、端数処理区分を指定するときに使用される定義
        /// </summary>
        public enum ERoundingKind : int
        {
            /// <summary>
            /// DEFAULT is -1 and OFF is 0, so an unset field reads as OFF rather than DEFAULT.
            /// </summary>
            ROUNDING_KIND_DEFAULT = -1,// 初期値。ランキングAPI 機能呼出時の関数の引数では、順位区分取得
            ROUNDING_KIND_OFF = 0,     // 端数処理なし
            ROUNDING_KIND_DOWN = 1,    // 自動（切り捨て）
            ROUNDING_KIND_UP = 2       // 自動（切り上げ）
        }
        public enum ESearchRange : uint
        {
            HSM_SRCH_UNKNOWN = 0,// 未定義時の指定値
            /// <summary>
            /// ROWCELL 1, COLCELL 2 and VALCELL 4 are separate bits, and ALLCELL 7 is 1 | 2 | 4.
            /// </summary>
            HSM_SRCH_ROWCELL = 1,// 行内の軸セル単独を列範囲とする
            HSM_SRCH_COLCELL = 2,// 列内の軸セル単独を行範囲とする
            HSM_SRCH_VALCELL = 4,// 各値セルを検索対象とする
            HSM_SRCH_ALLCELL = 7,// 行名称セル＋列名称セル＋各値セル
            /// <summary>
            /// ROWSUMF 9 is 8 | 1 and COLSUMF 10 is 8 | 2, so both carry bit 8 together with the
            /// row or column bit. Without [Flags], ToString on an unnamed combination such as 3
            /// yields "3".
            /// </summary>
            HSM_SRCH_ROWSUMF = 9,// 行合計セルを表す時に指定
            HSM_SRCH_COLSUMF = 10// 列合計セルを表す時に指定
        }
        /// <summary>
        /// 検索系処理の結果の定義
        /// </summary>
        public enum ESearchResult : int
        {
            ESRCHRESULT_NOT_FOUND = 0,
            ESRCHRESULT_FOUND = 1,
            ESRCHRESULT_REACH_END = 2,
        }
        public enum ESearchType : int
        {
            /// <summary>
            /// WATCHCND follows as 2.
            /// </summary>
            SRCHTYP_STRING = 1,// 名称検索
            SRCHTYP_WATCHCND   // 条件式検索
        }
        /// <summary>
        /// 項別集計時の条件書式の定義値
        /// </summary>
        public enum ESelCondition : int
        {
            /// <summary>
            /// Ranking conditions are 1 to 4. Numeric comparisons start at (1 &lt;&lt; 28) + 1 =
            /// 0x10000001 and run to LESSEQUAL at 0x10000006, so value &gt;&gt; 28 is 0 for ranking
            /// and 1 for comparison.
            /// </summary>
            SELCND_RANK_HIGH = 1,           // ランキング大以上
            SELCND_RANK_HIGH_EXCEPT = 2,    // ランキング大以上（その他を含まない）
            SELCND_RANK_LOW = 3,            // ランキング大以下
            SELCND_RANK_LOW_EXCEPT = 4,     // ランキング大以下（その他を含まない）
            SELCND_NUMCMP_EQUAL = (1 << 28) + 1,// 数値比較（=）
            SELCND_NUMCMP_NOTEQUAL,         // 数値比較（!=）
            SELCND_NUMCMP_GREATER,          // 数値比較（＞）
            SELCND_NUMCMP_GREATEREQUAL,     // 数値比較（>=）
            SELCND_NUMCMP_LESS,             // 数値比較（＜）
            SELCND_NUMCMP_LESSEQUAL,        // 数値比較（<=）
        }
        public enum ESeparateStr : int
        {
            /// <summary>
            /// Numbered implicitly from BLANK 0 to CRLF_AND_OR 5.
            /// </summary>
            HSM_SEPSTR_BLANK = 0,       // ブランク
            HSM_SEPSTR_CAMMA,           // カンマ
            HSM_SEPSTR_SLASH,           // スラッシュ
            HSM_SEPSTR_AND_OR,          // 「・」「／」の結合
            HSM_SEPSTR_CRLF,            // 改行コード
            HSM_SEPSTR_CRLF_AND_OR      // 改行コードと「・」「／」の結合
        }
        public enum EShowValueType : uint
        {
            /// <summary>
            /// HIDE is 1, and VALUE, RANK, NAME and RATE follow as 2 to 5.
            /// </summary>
            SV_HIDE = 1,    // 表示しない
            SV_VALUE,       // 値
            SV_RANK,        // ランク
            SV_NAME,        // ボタン名称
            SV_RATE         // 構成比
        }
        public enum EShowWordCtrl : int
        {
            /// <summary>
            /// The non-default members use the same numbers as EStrDispCtrl (0 none, 1 turn, 2
            /// reduce); DEFAULT at -1 has no counterpart there.
            /// </summary>
            HSM_SWDC_DEFAULT = -1,
            HSM_SWDC_NONE = 0,          // 折り返さない
            HSM_SWDC_TURNUP = 1,        // 折り返す
            HSM_SWDC_REDUCE = 2         // 縮小する
        }
        public enum ESourceDataOpen : int
        {
            /// <summary>
            /// DEFAULT is 0 and the success codes are 1 to 4. Errors run from FILE_NOT_FOUND 5 to
            /// GET_TMPFILE_NAME 15, for example PASSWORD_WRONG 7 and DISK_FULL 10, so every value
            /// from 5 up is an error.
            /// </summary>
            SOURCEDATA_OPEN_DEFAULT = 0,// デフォルト値
            SOURCEDATA_OPEN_TEXTFILE_OK = 1, // テキストファイルオープン成功
            SOURCEDATA_OPEN_FIXFILE_OK, // 固定長テキストファイルオープン成功
            SOURCEDATA_OPEN_DBFILE_OK, // ファイルオープン成功
            SOURCEDATA_OPEN_DSFFILE_OK,  // ファイルオープン成功
            SOURCEDATA_OPEN_ERR_FILE_NOT_FOUND,// 指定されたファイルが見つからない
            SOURCEDATA_OPEN_ERR_FILE_OPEN,// ファイルオープンに失敗（原因特定不能）
            SOURCEDATA_OPEN_ERR_PASSWORD_WRONG,// パスワード違い
            SOURCEDATA_OPEN_ERR_ACCESS_DENIED,// アクセスが拒否された
            SOURCEDATA_OPEN_ERR_ACCESS_VIOLATION,// アクセス違反（他ユーザが排他使用中など）
            SOURCEDATA_OPEN_ERR_DISK_FULL,// ディスクフル
            SOURCEDATA_OPEN_ERR_BUFFER_OVERFLOW,// バッファオーバーフロー
            SOURCEDATA_OPEN_ERR_FILE_READ,// ファイル読込に失敗
            SOURCEDATA_OPEN_ERR_FILE_TYPE,// ファイルの種類が異なる
            SOURCEDATA_OPEN_ERR_FIXFILE_READ,// 固定長ファイル読込に失敗
            SOURCEDATA_OPEN_ERR_GET_TMPFILE_NAME// テンポラリファイル名取得エラー 
        }
        public enum ESourceFileType : int
        {
            /// <summary>
            /// DEFAULT is -1 and XDSF is 0, so default(ESourceFileType) is XDSF.
            /// </summary>
            SRCFILE_TYPE_DEFAULT = -1,// デフォルト値
            SRCFILE_TYPE_XDSF = 0,  // XDSFファイル
            SRCFILE_TYPE_CSV,       // CSVファイル
            SRCFILE_TYPE_TABTXT,    // タブテキスト
            SRCFILE_TYPE_FIXEDFILE, // 固定長ファイル
            SRCFILE_TYPE_XLS,       // XLSファイル
            SRCFILE_TYPE_MDB,       // MDB
            SRCFILE_TYPE_XLSX,      // XLSXファイル
            /// <summary>
            /// ACCDB keeps the value 7, so ECOX stays 8 and UTF8_CSV stays 9; removing it would
            /// renumber both.
            /// </summary>
            SRCFILE_TYPE_ACCDB, // サポート機能の為廃止           // ACCDB
            SRCFILE_TYPE_ECOX,      // ECOXファイル
            SRCFILE_TYPE_UTF8_CSV,  // UTF8CSV
            /// <summary>
            /// Numbering restarts at 100: HTML follows as 101, HTM as 102 and ALL as 103.
            /// </summary>
            SRCFILE_TYPE_PDF = 100, // PDF
            SRCFILE_TYPE_HTML,      // HTML
            SRCFILE_TYPE_HTM,      // HTM
            SRCFILE_TYPE_ALL        // 全対応ファイル形式
        }
        public enum EStageErr : int
        {
            /// <summary>
            /// Stage codes are grouped by tens: 0 to 2 for root and core, 10 to 16 for helper
            /// managers, 20 to 23 for compression, folder and preparation, and 100 for others.
            /// Integer division by 10 gives 0, 1, 2 or 10.
            /// </summary>
            STAGE_ErrNone = 0,// エラー無し
            STAGE_Root = 1,// ルート
            STAGE_CoreMngr = 2,// コアマネージャ
            
            STAGE_HelperGeneral = 10,// ヘルパーマネージャ 汎用系
            STAGE_HelperDataMngr = 11,// ヘルパーマネージャ データマネージャ系
            STAGE_HelperBtnMngr = 12,// ヘルパーマネージャ ボタンマネージャ系
            STAGE_HelperSumMngr = 13,// ヘルパーマネージャ 集計表マネージャ系
            STAGE_HelperChartMngr = 14,// ヘルパーマネージャ グラフマネージャ系
            STAGE_HelperReportMngr = 15,// ヘルパーマネージャ 帳票マネージャ系
            STAGE_HelperClipMngr = 16,// ヘルパーマネージャ クリップボード系

            STAGE_Compress = 20,
            STAGE_Uncompress = 21,
            STAGE_FolderCreate = 22,  // フォルダ生成失敗
            STAGE_Prepare = 23,

            STAGE_Others = 100,// その他	
        }
        public enum EStateShowTotal : int
        {
            /// <summary>
            /// Numbered 0 to 2 implicitly; HIDE is the zero member.
            /// </summary>
            HSM_SSTOTAL_HIDE = 0,       // 合計行を表示しないようにする
            HSM_SSTOTAL_SHOW,           // 合計行を表示する
            HSM_SSTOTAL_SHOW_LOCK       // 合計行を表示し、固定する
        }
        /// <summary>
        /// 文字列の表示を制御する値
        /// </summary>
        public enum EStrDispCtrl : int
        {
            STRDISPCTRL_NONE = 0,   // 折り返さない
            STRDISPCTRL_TURN,       // 折り返す
            STRDISPCTRL_REDUCE,     // 縮小する
        }
        /// <summary>
        /// [運用モード]メニュー ⇒ [調整・適用] ⇒ [データプレビュー]画面 にて、
        /// 構造プレビュー状態か、テーマプレビュー状態かで、表示色を変えるのに使う
        /// </summary>
        public enum EStructurePreviewMode : int
        {
            /// <summary>
            /// STRUCTURE is 0 and THEMEFILE follows as 1.
            /// </summary>
            STRUCTURE = 0,  // 構想プレビュー
            THEMEFILE       // テーマプレビュー
        }
        public enum ESubstituteNull : int
        {
            /// <summary>
            /// DEFAULT is -1 and EMPTY is 0, so an unset field reads as EMPTY; ZERO and HYPHEN
            /// follow as 1 and 2.
            /// </summary>
            HSM_SHOWNULL_DEFAULT = -1,  // デフォルト
            HSM_SHOWNULL_EMPTY = 0,     // なしにする
            HSM_SHOWNULL_ZERO,          // 0にする
            HSM_SHOWNULL_HYPHEN         // ハイフンにする
        }
        /// <summary>
        ///  集計方向の定義
        /// </summary>
        public enum ESumDir : uint
        {
            /// <summary>
            /// VERT is the single bit 0x800 (2048, bit 11), and HORZ is 0, the absence of that bit,
            /// so (value &amp; 0x800) != 0 tells vertical from horizontal.
            /// </summary>
            HSM_SUMDIR_HORZ = 0x00000000,   // 横方向から
            HSM_SUMDIR_VERT = 0x00000800    // 縦方向から
        }
        public enum ESumMethodForCnd : int
        {
            /// <summary>
            /// Numbered implicitly from SUM 1 to SUM_MULTIPLICATION 13, for example RATIO 4, EACH
            /// 5, WEIGHTEDAVG 8 and LATEST 11.
            /// </summary>
            SUMMTH_FORCND_SUM = 1,      // 数値・合計
            SUMMTH_FORCND_COUNT,        // 数値・カウント
            SUMMTH_FORCND_AVERAGE,      // 数値・平均
            SUMMTH_FORCND_RATIO,        // 構成比
            SUMMTH_FORCND_EACH,         // 項別表
            SUMMTH_FORCND_SUM_TOTAL,    // 数値・合計（参照系条件キー ⇒2パス処理）
            SUMMTH_FORCND_RATIO_TOTAL,  // 構成比（参照系条件キー ⇒2パス処理）
            SUMMTH_FORCND_WEIGHTEDAVG,  // 数値・加重平均
            SUMMTH_FORCND_MAX,          // 数値・最大
            SUMMTH_FORCND_MIN,          // 数値・最小
            SUMMTH_FORCND_LATEST,       // 数値・最新
            SUMMTH_FORCND_ABSOLUTE,     // 数値・絶対値
            SUMMTH_FORCND_SUM_MULTIPLICATION    // 数値・合計・乗算
        }
        public enum ESumMethodForOrd : int
        {
            /// <summary>
            /// SUM, COUNT and AVERAGE carry 1, 2 and 3, the same numbers as in ESumMethodForCnd.
            /// </summary>
            SUMMTH_FORORD_SUM = 1,      // 数値・合計
            SUMMTH_FORORD_COUNT,        // 数値・カウント
            SUMMTH_FORORD_AVERAGE,      // 数値・平均
        }
        public enum ESumTable : uint
        {
            /// <summary>
            /// CROSS is 0 and LIST is 1 here, but ESumType uses 1 for ST_CROSS and 2 for ST_LIST,
            /// so casting SUMTABLE_LIST (1) to ESumType yields ST_CROSS.
            /// </summary>
            SUMTABLE_CROSS = 0,         // クロス集計表
            SUMTABLE_LIST = 1           // リスト集計表
        }
        /// <summary>
        /// 集計表に関する通知メッセージ定義
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ESumTableMsg : uint
        {
            /// <summary>
            /// Codes split by their top four bits: 0 to 2 for information and confirmation, 0x8 for
            /// warnings and 0xF for errors.
            /// </summary>
            [EnumDisplayName("正常に完了しました。")]
            HSM_MSG_INF_COMPLETE_NORMAL = 0, // 正常に完了した
            /// <summary>
            /// The display text contains \r\n, so the message spans two lines.
            /// </summary>
            [EnumDisplayName("対比計算実行中は画面の移動を一部制限しています。\r\n対比計算を解除してもよろしいですか？")]
            HSM_MSG_TEL_NEED_EXIT_COMPSUM_MODE,// 対比計算を中止しないと指定された処理を行えない

            [EnumDisplayName("現在のリスト集計表をクリアし、データリストを表示します。\r\nよろしいですか？")]
            HSM_MSG_INF_ERASE_LIST_SUMTABALE = 2,// リストデータの削除通知は INF とする要件変更あり

            /// <summary>
            /// Warnings run from 0x80000001 to NODATA_CURRNTYEAR at 0x80000004.
            /// </summary>
            [EnumDisplayName("予測対象となる項目を配置してから実行して下さい。")]
            HSM_MSG_WAR_FCAST_FAILED_SETTING = 0x80000001,// 予測計算に失敗した際の通知
            [EnumDisplayName("集計対象となるデータがありません。")]
            HSM_MSG_WAR_FCAST_NOTARGET_RECORDS,// 集計対象となるデータが存在しない
            [EnumDisplayName("予測計算には前年度までの直近3年間のデータが最低必要です。")]
            HSM_MSG_WAR_FCAST_FISYEARS_LESSMIN,// 予測計算に必要なデータが揃っていない
            [EnumDisplayName("今年度のデータが不十分なため、翌年度の予測ができません。")]
            HSM_MSG_WAR_FCAST_NODATA_CURRNTYEAR,// 今年度のデータが不十分

            /// <summary>
            /// Errors run from 0xF0000001 to BAD_ALLOC at 0xF0000003. SYSTEM_TROUBLE at 0xFFFFFFFF
            /// is also in the 0xF range, so (value &gt;&gt; 28) == 0xF matches all four errors.
            /// </summary>
            [EnumDisplayName("メモリ不足が発生しました。\r\n階層数またはデータ数が多い事が原因と思われます。")]
            HSM_MSG_ERR_OCCUR_NO_MEM_SUM_PHASE1 = 0xF0000001,// 第一パスにてメモリ不足が起きた
            [EnumDisplayName("メモリ不足が発生しました。\r\n集計表を作表できませんでした。")]
            HSM_MSG_ERR_OCCUR_NO_MEM_SUM_PHASE2,// 集計表を作表できない（SMgr 等から返ってくるエラー対策）
            [EnumDisplayName("メモリ不足が発生しました。\r\n使用可能な空きメモリが不足していると思われます。")]
            HSM_MSG_ERR_OCCUR_BAD_ALLOC,// メモリ確保に失敗
            [EnumDisplayName("システム上の問題を検出しました。")]
            HSM_MSG_ERR_OCCUR_SYSTEM_TROUBLE = 0xFFFFFFFF,   // システム異常 暫定
        }
        public enum ESumType : uint
        {
            /// <summary>
            /// ST_CROSS is 1 and ST_LIST follows as 2; there is no 0 member.
            /// </summary>
            ST_CROSS = 1,       // クロス集計
            ST_LIST             // リスト集計
        }
        /// <summary>
        /// 集計表に含まれる、条件書式を判別するための値
        /// </summary>
        public enum ESumValueCndType : int
        {
            /// <summary>
            /// The high byte marks the group: 15 &lt;&lt; 24 is 0x0F000000 (251658240), plus 1 for
            /// CNDEXPR, so value &gt;&gt; 24 gives 15, 17 or 18.
            /// </summary>
            SUMVALCNDTYP_CNDEXPR = (15 << 24) + 1, // 通常の条件式
            /// <summary>
            /// 17 &lt;&lt; 24 is 0x11000000 (285212672); BTN through DATE follow implicitly as
            /// 0x11000001 to 0x11000007.
            /// </summary>
            SUMVALCNDTYP_CNDTMP_PERIOD = (17 << 24), // 前年対比率
            SUMVALCNDTYP_CNDTMP_BTN,                    // 前年対比実数値
            SUMVALCNDTYP_CNDTMP_CHANGE,                 // 前年増減
            SUMVALCNDTYP_CNDTMP_COUNT,                  // 前年カウント増減
            SUMVALCNDTYP_CNDTMP_RATIO,                  // 対比構成比
            SUMVALCNDTYP_CNDTMP_GROSSMARGIN,            // 売上総利益率
            SUMVALCNDTYP_CNDTMP_ACHIEVEMENT,            // 達成率
            SUMVALCNDTYP_CNDTMP_DATE,                   // 日付計算
            /// <summary>
            /// 18 &lt;&lt; 24 is 0x12000000 (301989888). MULTIRANGE follows as 0x12000001, and
            /// NODATA's explicit + 2 gives 0x12000002, the value implicit numbering would also have
            /// given it.
            /// </summary>
            SUMVALCNDTYP_CNDTMP_SINGLERANGE = (18 << 24), // 階層値
            SUMVALCNDTYP_CNDTMP_MULTIRANGE,             // 階層積算
            SUMVALCNDTYP_CNDTMP_NODATA = (18 << 24) + 2 // 値ナシ
        }
        /// <summary>
        /// グループマネージャからのエラー通知
        /// </summary>
        public enum ETeikeiGroupType : int
        {
            /// <summary>
            /// 定型分析グループの基本分析名一覧
            /// 基本分析
            /// </summary>
            GTYPE_BASE = 0,
            /// <summary>
            /// 定型分析グループの基本分析名一覧
            /// ユーザ作成分析
            /// </summary>
            GTYPE_USERCREATE = 1,
        }
    }
}
