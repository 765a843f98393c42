/*
 * Holds the settings of one data-matching job that joins a base CSV file with up to five master
 * CSV files on key columns and writes chosen columns to an output CSV. The settings are exposed to
 * a PropertyGrid, to XML and to an INI parameter file. Master files live in a dictionary keyed by
 * the EMasterFileKind number 0 to 4, and up to five relations sit in an ordered list whose index
 * is the slot read by the numbered wrapper properties and written to attributes suffixed 1 to 5.
 * LoadElement_Item and SaveElement_Item round-trip all of this through attributes of one XML
 * element, CreateParamFile turns it into COMMON, INPUT, JOIN_APPEND, JOINn and OUTPUTS sections,
 * and ReadParamFile pulls paths back from such a file. DeepCopy gives each clone its own file
 * objects, lists and a display helper bound to the clone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;          // PropertyGrid
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// クラス: データ数合わせ設定情報
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    [DefaultProperty("PathSource")]
    public class CDataMatchingInfo : CJobInfo
    {
        /// <summary>
        /// エンュメレータ: 並び順リスト
        /// 並び順リスト（関連付け項目、基ファイル、マスターファイル）を定義する
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExportOrder
        {
            /// <summary>
            /// CreateParamFile writes these three orders to the ORDER key of the JOIN_APPEND
            /// section as DEFAULT, BASE and MASTER respectively. MATCHING is also the constructor
            /// default and the fallback LoadElement_Item uses when the exportOrder attribute cannot
            /// be converted.
            /// </summary>
            [EnumDisplayName("関連付け項目データ順")]
            MATCHING = 0,
            [EnumDisplayName("基ファイルレコード順")]
            SOURCE,
            [EnumDisplayName("マスターファイルレコード順")]
            MASTER,
        }


        /// <summary>
        /// エンュメレータ: マスターファイル種別
        /// マスターファイルの識別ＩＤを定義する
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EMasterFileKind
        {
            /// <summary>
            /// The numeric values 0 to 4 are the keys of the master dictionary, and adding 1 gives
            /// the number used in attribute names such as pathMaster3 and in the FILEID key of the
            /// parameter file, so MASTER3 (value 2) becomes 3. GetRelationString casts these values
            /// to EMasterFilePrefix and the two conversion methods map them to
            /// EExportFileColumnKind, so the member order must stay aligned with those enums.
            /// </summary>
            [EnumDisplayName("M1.マスターファイル1")]
            MASTER1 = 0,
            [EnumDisplayName("M2.マスターファイル2")]
            MASTER2,
            [EnumDisplayName("M3.マスターファイル3")]
            MASTER3,
            [EnumDisplayName("M4.マスターファイル4")]
            MASTER4,
            [EnumDisplayName("M5.マスターファイル5")]
            MASTER5,
        }


        /// <summary>
        /// エンュメレータ: 不正ファイル種別
        /// プロパティ入力でファイル存否を判定した際の不正ファイルを定義する
        /// </summary>
        public enum EProblemFile
        {
            /// <summary>
            /// Reported through the ref argument of IsReadyMasterFileSetting. The five per-master
            /// members must stay consecutive and in this order, because the failing master is
            /// computed as EPROBLEM_FILE_MASTER1 plus the dictionary key; key 3, for instance,
            /// yields EPROBLEM_FILE_MASTER4.
            /// </summary>
            EPROBLEM_FILE_NONE = 0,     // 不正ファイル無し
            EPROBLEM_FILE_SOURCE,       // 不正の基ファイル
            EPROBLEM_FILE_OUTPUT,       // 不正の出力ファイル
            EPROBLEM_FILE_MASTERS,      // マスターファイル未設定
            EPROBLEM_FILE_MASTER1,      // 不正のマスターファイル1
            EPROBLEM_FILE_MASTER2,      // 不正のマスターファイル2
            EPROBLEM_FILE_MASTER3,      // 不正のマスターファイル3
            EPROBLEM_FILE_MASTER4,      // 不正のマスターファイル4
            EPROBLEM_FILE_MASTER5,      // 不正のマスターファイル5
        }


        /// <summary>
        /// エンュメレータ: リレーション番号
        /// リレーションの識別ＩＤを定義する
        /// </summary>
        public enum ESettingOrder
        {
            /// <summary>
            /// A slot value is used directly as an index into the relation list, and the slot plus
            /// one is the suffix of the relation attributes, so No1 reads list index 0 and is saved
            /// as matchingKind1. The five members match MAX_COUNT_RELATIONS, and the XML load and
            /// save loops iterate over these values to cover every slot.
            /// </summary>
            No1 = 0,
            No2,
            No3,
            No4,
            No5,
        }


        /// <summary>
        /// エンュメレータ: 移動方向番号
        /// リレーションの移動方向を定義する
        /// </summary>
        public enum EMoveDirection
        {
            /// <summary>
            /// Passed to SwapRelationInfo. MOVDIR_STAY changes neither up nor down, so the relation
            /// is taken out and put back at the same index and the call still reports success.
            /// </summary>
            MOVDIR_STAY = 0,
            MOVDIR_UP,
            MOVDIR_DOWN,
        }


        /// <summary>
        /// エンュメレータ: マスターファイル接頭辞
        /// マスターファイルの接頭辞を定義する
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EMasterFilePrefix
        {
            /// <summary>
            /// Used by GetRelationString, which casts an EMasterFileKind value to this type to get
            /// the short M1 to M5 label, so the members must keep the same numeric order as
            /// EMasterFileKind.
            /// </summary>
            [EnumDisplayName("M1")]
            MASTER1 = 0,
            [EnumDisplayName("M2")]
            MASTER2,
            [EnumDisplayName("M3")]
            MASTER3,
            [EnumDisplayName("M4")]
            MASTER4,
            [EnumDisplayName("M5")]
            MASTER5,
        }


        /// <summary>
        /// エンュメレータ: ファイル種別
        /// 出力ファイルで使用するファイルの種別を定義する
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExportFileColumnKind
        {
            /// <summary>
            /// SOURCE is 0 and MASTERn has the value n, one more than the matching EMasterFileKind,
            /// which is why the conversion methods map the two explicitly. Every display code has
            /// exactly two characters; the ExportColumnPropertyString setter relies on that when it
            /// cuts the kind code from the front of each token, and the same codes open each
            /// ITEMINFO entry of the parameter file.
            /// </summary>
            [EnumDisplayName("BF")]
            SOURCE = 0,     // 基ファイル項目
            [EnumDisplayName("M1")]
            MASTER1,        // マスターファイル項目_1
            [EnumDisplayName("M2")]
            MASTER2,        // マスターファイル項目_2
            [EnumDisplayName("M3")]
            MASTER3,        // マスターファイル項目_3
            [EnumDisplayName("M4")]
            MASTER4,        // マスターファイル項目_4
            [EnumDisplayName("M5")]
            MASTER5,        // マスターファイル項目_5
        }


        /// <summary>
        /// 定数: リレーション定義数の上限
        /// </summary>
        public const int    MAX_COUNT_RELATIONS     = 5;
        /// <summary>
        /// 定数: データレコードの開始行既定値
        /// </summary>
        public const int    DEF_START_RECORD        = 2;
        /// <summary>
        /// XMLリード・ライト要素: データ数合わせ
        /// </summary>
        public const string XML_ELE_ROOT_DATA_MATCHING      = "Root_DataMatching";
        /// <summary>
        /// XMLリード・ライト要素: フォルダ項目 -> データ数合わせ
        /// XMLリード・ライト要素: データ数合わせ
        /// </summary>
        public const string XML_ELE_FOLDER_DATA_MATCHING    = "Folder_DataMatching";
        /// <summary>
        /// XMLリード・ライト要素: アイテム項目 -> データ数合わせ
        /// </summary>
        public const string XML_ELE_ITEM_DATA_MATCHING      = "Item_DataMatching";
        /// <summary>
        /// XMLリード・ライト属性: 関連付け種別{0}
        /// </summary>
        public const string XML_ATR_MATCHING_KIND           = "matchingKind{0}";
        /// <summary>
        /// XMLリード・ライト属性: マスターファイル種別{0}
        /// </summary>
        public const string XML_ATR_MASTER_FILE_KIND        = "masterFileKind{0}";
        /// <summary>
        /// XMLリード・ライト属性: 項目行の有無_基ファイル
        /// </summary>
        public const string XML_ATR_COLUMN_EXISTS_SOURCE    = "columnExists_PathSource";
        /// <summary>
        /// XMLリード・ライト属性: マスターファイルパス{0}
        /// </summary>
        public const string XML_ATR_PATH_MASTER             = "pathMaster{0}";
        /// <summary>
        /// XMLリード・ライト属性: マスターファイルパス1
        /// </summary>
        public const string XML_ATR_PATH_MASTER1            = "pathMaster1";
        /// <summary>
        /// XMLリード・ライト属性: マスターファイルパス2
        /// </summary>
        public const string XML_ATR_PATH_MASTER2            = "pathMaster2";
        /// <summary>
        /// XMLリード・ライト属性: マスターファイルパス3
        /// </summary>
        public const string XML_ATR_PATH_MASTER3            = "pathMaster3";
        /// <summary>
        /// XMLリード・ライト属性: マスターファイルパス4
        /// </summary>
        public const string XML_ATR_PATH_MASTER4            = "pathMaster4";
        /// <summary>
        /// XMLリード・ライト属性: マスターファイルパス5
        /// </summary>
        public const string XML_ATR_PATH_MASTER5            = "pathMaster5";
        /// <summary>
        /// XMLリード・ライト属性: 項目行の有無_マスターファイル{0}
        /// </summary>
        public const string XML_ATR_COLUMN_EXISTS_MASTER    = "columnExists_PathMaster{0}";
        /// <summary>
        /// XMLリード・ライト属性: 項目行の有無_マスターファイル1
        /// </summary>
        public const string XML_ATR_COLUMN_EXISTS_MASTER1   = "COLUMNEXISTS_PATHMASTER1";
        /// <summary>
        /// XMLリード・ライト属性: 項目行の有無_マスターファイル2
        /// </summary>
        public const string XML_ATR_COLUMN_EXISTS_MASTER2   = "COLUMNEXISTS_PATHMASTER2";
        /// <summary>
        /// XMLリード・ライト属性: 項目行の有無_マスターファイル3
        /// </summary>
        public const string XML_ATR_COLUMN_EXISTS_MASTER3   = "COLUMNEXISTS_PATHMASTER3";
        /// <summary>
        /// XMLリード・ライト属性: 項目行の有無_マスターファイル4
        /// </summary>
        public const string XML_ATR_COLUMN_EXISTS_MASTER4   = "COLUMNEXISTS_PATHMASTER4";
        /// <summary>
        /// XMLリード・ライト属性: 項目行の有無_マスターファイル5
        /// </summary>
        public const string XML_ATR_COLUMN_EXISTS_MASTER5   = "COLUMNEXISTS_PATHMASTER5";
        /// <summary>
        /// XMLリード・ライト属性: 照合キー位置{0}-基ファイル
        /// </summary>
        public const string XML_ATR_RELATION_IDX_SOURCE     = "relationalIndex_PathSource{0}";
        /// <summary>
        /// XMLリード・ライト属性: 照合キー位置{0}-マスターファイル
        /// </summary>
        public const string XML_ATR_RELATION_IDX_MASTER     = "relationalIndex_PathMaster{0}";
        /// <summary>
        /// XMLリード・ライト属性: 抽出項目位置{0}
        /// </summary>
        public const string XML_ATR_FILTER_IDX              = "filterIndex{0}";
        /// <summary>
        /// XMLリード・ライト属性: 抽出文字列{0}
        /// </summary>
        public const string XML_ATR_FILTER_STRING           = "filterString{0}";
        /// <summary>
        /// XMLリード・ライト属性: 並び替え
        /// </summary>
        public const string XML_ATR_EXPORT_ORDER            = "exportOrder";
        /// <summary>
        /// XMLリード・ライト属性: 出力項目
        /// </summary>
        public const string XML_ATR_EXPORT_COLUMNS          = "exportColumns";

        // 基ファイル情報
        private CFileForMatching m_objSource;
        // マスターファイル情報
        private Dictionary<int, CFileForMatching> m_dicMasters;
        // リレーション情報
        private List<CDataMatchingRelation> m_listRelations;
        // 並び替え
        private EExportOrder m_eExportOrder;
        // 出力ファイル情報
        private CFileForMatching m_objOutput;
        // 出力項目情報
        private List<CExportColumnPropertyForDataMatching> m_listExportColumnProperty;

        // プロパティグリッドでの表示専用情報
        // リレーション関連付け
        private CDataMatchingRelationInfo   m_objDisplayJoinData;
        // ファイル出力項目の設定
        private string m_strExportColumns;

        #region プロパティの定義 : [1.基ファイルの設定]

        /// <summary>
        /// 基ファイル情報プロパティ<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public CFileForMatching SourceFile
        {
            // Bypasses the grid; DeepCopy assigns a fresh file object through this setter, and
            // PathSource, PathSource_Absolute and ColumnExists_PathSource all read whichever
            // instance is held here.
            get { return m_objSource; }
            set { m_objSource = value; }
        }

        /// <summary>
        /// 基ファイル設定プロパティ<br />
        /// (BF.基ファイル)
        /// </summary>
        [Category("1.基ファイルの設定")]
        [CPropertyDisplayName("BF.基ファイル")]
        [CPropertyOrder(1)]
        [Editor(typeof(CFileNameEditorCsvSource), typeof(UITypeEditor))]
        [DefaultValue("")]
        public string PathSource
        {
            // Reads and writes only the Path of the held base-file object, i.e. the text as
            // entered and stored in XML. The constructor gives that object SystemInfo.FolderData
            // as its folder, and PathSource_Absolute returns FullPath of the same object.
            get { return m_objSource.Path; }
            set { m_objSource.Path = value; }
        }

        /// <summary>
        /// 基ファイルの絶対パス取得プロパティ<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public string PathSource_Absolute
        {
            // Resolved path used for the INPUT SOURCE key in CreateParamFile, for the existence
            // check in CheckValuesForExecute and for the summary in GetJobInfoString.
            get { return m_objSource.FullPath; }
        }

        /// <summary>
        /// 項目行の有無プロパティ(基ファイル)<br />
        /// (BF.項目行の有無)
        /// </summary>
        [Category("1.基ファイルの設定")]
        [CPropertyDisplayName("BF.項目行の有無")]
        [CPropertyOrder(2)]
        [DefaultValue(EColumnRecordExists.EXISTS)]
        public EColumnRecordExists ColumnExists_PathSource
        {
            get
            {
                // Maps the boolean ExistNameRecord flag of the base file to the two-valued enum
                // shown in the grid and saved with ToString in SaveElement_Item.
                if (false == m_objSource.ExistNameRecord)
                {
                    return EColumnRecordExists.NOT_EXISTS;
                }

                return EColumnRecordExists.EXISTS;
            }

            set
            {
                // Only EXISTS sets the flag; NOT_EXISTS and any other value clear it.
                // CreateParamFile later derives ITEMRECORD and DATASTART from this flag, DATASTART
                // being 2 with a header row and 1 without.
                m_objSource.ExistNameRecord = (EColumnRecordExists.EXISTS == value) ? true : false;
            }
        }

        #endregion

        #region プロパティの定義 : [2.マスターファイルの設定]

        /// <summary>
        /// マスターファイル情報プロパティ<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public Dictionary<int, CFileForMatching> MasterFiles
        {
            // Keyed by (int)EMasterFileKind, 0 to 4. A key may be present with an empty path, for
            // example when a header-flag setter ran for a master that had no path yet. DeepCopy
            // replaces the dictionary with a new one holding copies of each entry under the same
            // keys.
            get { return m_dicMasters; }
            set { m_dicMasters = value; }
        }

        /// <summary>
        /// マスターファイル1設定プロパティ<br />
        /// (M1.マスターファイル1)
        /// </summary>
        [Category("2.マスターファイルの設定")]
        [CPropertyDisplayName("M1.マスターファイル1")]
        [CPropertyOrder(10)]
        [Editor(typeof(CFileNameEditorCsvMaster), typeof(UITypeEditor))]
        [DefaultValue("")]
        public string PathMaster1
        {
            // Goes through _GetMasterFileName, so an unregistered master reads as an empty path
            // instead of throwing, and the setter registers the master only when the new path is
            // not empty; the property setter discards the success flag.
            get { return _GetMasterFileName(EMasterFileKind.MASTER1); }
            set { _SetMasterFileName(EMasterFileKind.MASTER1, value); }
        }

        /// <summary>
        /// マスターファイル1絶対パス取得プロパティ<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public string PathMaster1_Absolute
        {
            // Resolves the stored master path against SystemInfo.FolderData with
            // CCommonFile.MakeAbsolutePath rather than using FullPath of a dictionary entry, so it
            // can be read whether or not master 1 is registered, as GetJobInfoString does for all
            // five.
            get { return CCommonFile.MakeAbsolutePath(_GetMasterFileName(EMasterFileKind.MASTER1), SystemInfo.FolderData); }
        }

        /// <summary>
        /// M1項目行の有無プロパティ(マスターファイル_1)<br />
        /// (M1.項目行の有無)
        /// </summary>
        [Category("2.マスターファイルの設定")]
        [CPropertyDisplayName("M1.項目行の有無")]
        [CPropertyOrder(11)]
        [DefaultValue(EColumnRecordExists.EXISTS)]
        public EColumnRecordExists ColumnExists_PathMaster1
        {
            // An unregistered master reads as EXISTS, because the placeholder from _MasterFile is
            // constructed with true as the third argument, the argument
            // _SetExistNameRecordInMasterFile uses for the header flag. Unlike the path setter,
            // the setter here registers an empty-path entry when the master is absent.
            get { return _GetExistNameRecordInMasterFile(EMasterFileKind.MASTER1); }
            set { _SetExistNameRecordInMasterFile(EMasterFileKind.MASTER1, value); }
        }

        /// <summary>
        /// マスターファイル2設定プロパティ<br />
        /// (M2.マスターファイル2)
        /// </summary>
        [Category("2.マスターファイルの設定")]
        [CPropertyDisplayName("M2.マスターファイル2")]
        [CPropertyOrder(12)]
        [Editor(typeof(CFileNameEditorCsvMaster), typeof(UITypeEditor))]
        [DefaultValue("")]
        public string PathMaster2
        {
            // Same wiring as master 1, bound to MASTER2, dictionary key 1; CPropertyOrder 12 and
            // 13 place its rows right after those of master 1.
            get { return _GetMasterFileName(EMasterFileKind.MASTER2); }
            set { _SetMasterFileName(EMasterFileKind.MASTER2, value); }
        }

        /// <summary>
        /// マスターファイル2絶対パス取得プロパティ<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public string PathMaster2_Absolute
        {
            get { return CCommonFile.MakeAbsolutePath(_GetMasterFileName(EMasterFileKind.MASTER2), SystemInfo.FolderData); }
        }

        /// <summary>
        /// M2項目行の有無プロパティ(マスターファイル_2)<br />
        /// (M2.項目行の有無)
        /// </summary>
        [Category("2.マスターファイルの設定")]
        [CPropertyDisplayName("M2.項目行の有無")]
        [CPropertyOrder(13)]
        [DefaultValue(EColumnRecordExists.EXISTS)]
        public EColumnRecordExists ColumnExists_PathMaster2
        {
            get { return _GetExistNameRecordInMasterFile(EMasterFileKind.MASTER2); }
            set { _SetExistNameRecordInMasterFile(EMasterFileKind.MASTER2, value); }
        }

        /// <summary>
        /// マスターファイル3設定プロパティ<br />
        /// (M3.マスターファイル3)
        /// </summary>
        [Category("2.マスターファイルの設定")]
        [CPropertyDisplayName("M3.マスターファイル3")]
        [CPropertyOrder(14)]
        [Editor(typeof(CFileNameEditorCsvMaster), typeof(UITypeEditor))]
        [DefaultValue("")]
        public string PathMaster3
        {
            // Same wiring as master 1, bound to MASTER3, dictionary key 2.
            get { return _GetMasterFileName(EMasterFileKind.MASTER3); }
            set { _SetMasterFileName(EMasterFileKind.MASTER3, value); }
        }

        /// <summary>
        /// マスターファイル3絶対パス取得プロパティ<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public string PathMaster3_Absolute
        {
            get { return CCommonFile.MakeAbsolutePath(_GetMasterFileName(EMasterFileKind.MASTER3), SystemInfo.FolderData); }
        }

        /// <summary>
        /// M3項目行の有無プロパティ(マスターファイル_3)<br />
        /// (M3.項目行の有無)
        /// </summary>
        [Category("2.マスターファイルの設定")]
        [CPropertyDisplayName("M3.項目行の有無")]
        [CPropertyOrder(15)]
        [DefaultValue(EColumnRecordExists.EXISTS)]
        public EColumnRecordExists ColumnExists_PathMaster3
        {
            get { return _GetExistNameRecordInMasterFile(EMasterFileKind.MASTER3); }
            set { _SetExistNameRecordInMasterFile(EMasterFileKind.MASTER3, value); }
        }

        /// <summary>
        /// マスターファイル4設定プロパティ<br />
        /// (M4.マスターファイル4)
        /// </summary>
        [Category("2.マスターファイルの設定")]
        [CPropertyDisplayName("M4.マスターファイル4")]
        [CPropertyOrder(16)]
        [Editor(typeof(CFileNameEditorCsvMaster), typeof(UITypeEditor))]
        [DefaultValue("")]
        public string PathMaster4
        {
            // Same wiring as master 1, bound to MASTER4, dictionary key 3.
            get { return _GetMasterFileName(EMasterFileKind.MASTER4); }
            set { _SetMasterFileName(EMasterFileKind.MASTER4, value); }
        }

        /// <summary>
        /// マスターファイル4絶対パス取得プロパティ<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public string PathMaster4_Absolute
        {
            get { return CCommonFile.MakeAbsolutePath(_GetMasterFileName(EMasterFileKind.MASTER4), SystemInfo.FolderData); }
        }

        /// <summary>
        /// M4項目行の有無プロパティ(マスターファイル_4)<br />
        /// (M4.項目行の有無)
        /// </summary>
        [Category("2.マスターファイルの設定")]
        [CPropertyDisplayName("M4.項目行の有無")]
        [CPropertyOrder(17)]
        [DefaultValue(EColumnRecordExists.EXISTS)]
        public EColumnRecordExists ColumnExists_PathMaster4
        {
            get { return _GetExistNameRecordInMasterFile(EMasterFileKind.MASTER4); }
            set { _SetExistNameRecordInMasterFile(EMasterFileKind.MASTER4, value); }
        }

        /// <summary>
        /// マスターファイル5設定プロパティ<br />
        /// (M5.マスターファイル5)
        /// </summary>
        [Category("2.マスターファイルの設定")]
        [CPropertyDisplayName("M5.マスターファイル5")]
        [CPropertyOrder(18)]
        [Editor(typeof(CFileNameEditorCsvMaster), typeof(UITypeEditor))]
        [DefaultValue("")]
        public string PathMaster5
        {
            // Same wiring as master 1, bound to MASTER5, dictionary key 4, the highest key the
            // enums allow.
            get { return _GetMasterFileName(EMasterFileKind.MASTER5); }
            set { _SetMasterFileName(EMasterFileKind.MASTER5, value); }
        }

        /// <summary>
        /// マスターファイル5絶対パス取得プロパティ<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public string PathMaster5_Absolute
        {
            get { return CCommonFile.MakeAbsolutePath(_GetMasterFileName(EMasterFileKind.MASTER5), SystemInfo.FolderData); }
        }

        /// <summary>
        /// M5項目行の有無プロパティ(マスターファイル_5)<br />
        /// (M5.項目行の有無)
        /// </summary>
        [Category("2.マスターファイルの設定")]
        [CPropertyDisplayName("M5.項目行の有無")]
        [CPropertyOrder(19)]
        [DefaultValue(EColumnRecordExists.EXISTS)]
        public EColumnRecordExists ColumnExists_PathMaster5
        {
            get { return _GetExistNameRecordInMasterFile(EMasterFileKind.MASTER5); }
            set { _SetExistNameRecordInMasterFile(EMasterFileKind.MASTER5, value); }
        }

        #endregion

        #region プロパティの定義 : [3.関連付け]

        /// <summary>
        /// 関連付け項目設定プロパティ<br />
        /// PropertyGrid からの編集不可<br />
        /// (関連付け項目)
        /// </summary>
        [ReadOnly(true)]
        [Category("3.関連付け")]
        [CPropertyDisplayName("関連付け項目")]
        [Editor(typeof(CDataMatchingRelationColumnEditor), typeof(UITypeEditor))]
        [CPropertyOrder(30)]
        public CDataMatchingRelationInfo      DataMatchingRelationInfo
        {
            // Display-only helper built around this instance by the constructor and rebuilt around
            // the clone in DeepCopy, so the relation editor attached to it always works on the
            // object that owns it.
            get { return m_objDisplayJoinData; }
            set { m_objDisplayJoinData = value; }
        }

        /// <summary>
        /// リレーション一覧プロパティ<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public List<CDataMatchingRelation>    DataMatchingRelations
        {
            // Ordered relation list whose index is the slot read by the numbered wrappers, written
            // to the XML attributes and turned into the JOINn sections. AppendRelationInfo caps it
            // at MAX_COUNT_RELATIONS, but this setter stores any list it is given.
            get { return m_listRelations; }
            set { m_listRelations = value; }
        }

        /// <summary>
        /// 関連付け種別プロパティ(1)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public CDataMatchingRelation.EDataMatchingKind  DataMatchingKind1
        {
            // The numbered wrappers give each relation field a named property. A missing slot
            // reads as LEFT, and a set on a missing slot is silently dropped, so these wrappers
            // cannot create relations; only AppendRelationInfo and LoadElement_Item add them.
            get { return _GetMatchingKind((int)ESettingOrder.No1); }
            set { _SetMatchingKind((int)ESettingOrder.No1, value); }
        }

        /// <summary>
        /// マスターファイル種別プロパティ(1)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public EMasterFileKind                      MasterFileKind1
        {
            // A slot beyond the list reads as MASTER1 and writes are ignored there.
            get { return _GetMasterKind((int)ESettingOrder.No1); }
            set { _SetMasterKind((int)ESettingOrder.No1, value); }
        }

        /// <summary>
        /// 照合キー位置プロパティ(1)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        [DefaultValue(0)]
        public int                            RelationalIndex_PathSource1
        {
            // Key positions are 0-based column indexes. A missing slot reads as -1, the same value
            // LoadElement_Item uses for an absent attribute.
            get { return _GetJoinKeyItemInSource((int)ESettingOrder.No1); }
            set { _SetJoinKeyItemInSource((int)ESettingOrder.No1, value); }
        }

        /// <summary>
        /// 照合キー位置プロパティ(1)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        [DefaultValue(0)]
        public int                            RelationalIndex_PathMaster1
        {
            // Master-side key position, 0-based; -1 for a missing slot.
            get { return _GetJoinKeyItemInMaster((int)ESettingOrder.No1); }
            set { _SetJoinKeyItemInMaster((int)ESettingOrder.No1, value); }
        }

        /// <summary>
        /// 抽出項目プロパティ(1)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        [DefaultValue(0)]
        public int                            FilterIndex_PathMaster1
        {
            // A value of -1 means no filter; CreateParamFile writes FILTERITEM 0 for it and
            // otherwise writes the position plus one.
            get { return _GetItemForFilter((int)ESettingOrder.No1); }
            set { _SetItemForFilter((int)ESettingOrder.No1, value); }
        }

        /// <summary>
        /// 抽出文字列プロパティ(1)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        [DefaultValue("")]
        public string                         FilterString_PathMaster1
        {
            // Filter text that CreateParamFile pairs with the fixed EQ condition; a missing slot
            // reads as an empty string.
            get { return _GetConditionForFilter((int)ESettingOrder.No1); }
            set { _SetConditionForFilter((int)ESettingOrder.No1, value); }
        }

        /// <summary>
        /// 関連付け種別プロパティ(2)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public CDataMatchingRelation.EDataMatchingKind  DataMatchingKind2
        {
            // Slots 2 to 5 repeat the slot 1 wrappers with list indexes 1 to 4, so after a
            // relation is deleted or moved, the later slots show the relations that shifted into
            // those indexes.
            get { return _GetMatchingKind((int)ESettingOrder.No2); }
            set { _SetMatchingKind((int)ESettingOrder.No2, value); }
        }

        /// <summary>
        /// マスターファイル種別プロパティ(2)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public EMasterFileKind                      MasterFileKind2
        {
            get { return _GetMasterKind((int)ESettingOrder.No2); }
            set { _SetMasterKind((int)ESettingOrder.No2, value); }
        }

        /// <summary>
        /// 照合キー位置プロパティ(2)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        [DefaultValue(0)]
        public int                            RelationalIndex_PathSource2
        {
            get { return _GetJoinKeyItemInSource((int)ESettingOrder.No2); }
            set { _SetJoinKeyItemInSource((int)ESettingOrder.No2, value); }
        }

        /// <summary>
        /// 照合キー位置プロパティ(2)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        [DefaultValue(0)]
        public int                            RelationalIndex_PathMaster2
        {
            get { return _GetJoinKeyItemInMaster((int)ESettingOrder.No2); }
            set { _SetJoinKeyItemInMaster((int)ESettingOrder.No2, value); }
        }

        /// <summary>
        /// 抽出項目プロパティ(2)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        [DefaultValue(0)]
        public int                            FilterIndex_PathMaster2
        {
            get { return _GetItemForFilter((int)ESettingOrder.No2); }
            set { _SetItemForFilter((int)ESettingOrder.No2, value); }
        }

        /// <summary>
        /// 抽出文字列プロパティ(2)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        [DefaultValue("")]
        public string                         FilterString_PathMaster2
        {
            get { return _GetConditionForFilter((int)ESettingOrder.No2); }
            set { _SetConditionForFilter((int)ESettingOrder.No2, value); }
        }

        /// <summary>
        /// 関連付け種別プロパティ(3)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public CDataMatchingRelation.EDataMatchingKind  DataMatchingKind3
        {
            get { return _GetMatchingKind((int)ESettingOrder.No3); }
            set { _SetMatchingKind((int)ESettingOrder.No3, value); }
        }

        /// <summary>
        /// マスターファイル種別プロパティ(3)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public EMasterFileKind                      MasterFileKind3
        {
            get { return _GetMasterKind((int)ESettingOrder.No3); }
            set { _SetMasterKind((int)ESettingOrder.No3, value); }
        }

        /// <summary>
        /// 照合キー位置プロパティ(3)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        [DefaultValue(0)]
        public int                            RelationalIndex_PathSource3
        {
            get { return _GetJoinKeyItemInSource((int)ESettingOrder.No3); }
            set { _SetJoinKeyItemInSource((int)ESettingOrder.No3, value); }
        }

        /// <summary>
        /// 照合キー位置プロパティ(3)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        [DefaultValue(0)]
        public int                            RelationalIndex_PathMaster3
        {
            get { return _GetJoinKeyItemInMaster((int)ESettingOrder.No3); }
            set { _SetJoinKeyItemInMaster((int)ESettingOrder.No3, value); }
        }

        /// <summary>
        /// 抽出項目プロパティ(3)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        [DefaultValue(0)]
        public int                            FilterIndex_PathMaster3
        {
            get { return _GetItemForFilter((int)ESettingOrder.No3); }
            set { _SetItemForFilter((int)ESettingOrder.No3, value); }
        }

        /// <summary>
        /// 抽出文字列プロパティ(3)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        [DefaultValue("")]
        public string                         FilterString_PathMaster3
        {
            get { return _GetConditionForFilter((int)ESettingOrder.No3); }
            set { _SetConditionForFilter((int)ESettingOrder.No3, value); }
        }

        /// <summary>
        /// 関連付け種別プロパティ(4)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public CDataMatchingRelation.EDataMatchingKind  DataMatchingKind4
        {
            get { return _GetMatchingKind((int)ESettingOrder.No4); }
            set { _SetMatchingKind((int)ESettingOrder.No4, value); }
        }

        /// <summary>
        /// マスターファイル種別プロパティ(4)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public EMasterFileKind                      MasterFileKind4
        {
            get { return _GetMasterKind((int)ESettingOrder.No4); }
            set { _SetMasterKind((int)ESettingOrder.No4, value); }
        }

        /// <summary>
        /// 照合キー位置プロパティ(4)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        [DefaultValue(0)]
        public int                            RelationalIndex_PathSource4
        {
            get { return _GetJoinKeyItemInSource((int)ESettingOrder.No4); }
            set { _SetJoinKeyItemInSource((int)ESettingOrder.No4, value); }
        }

        /// <summary>
        /// 照合キー位置プロパティ(4)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        [DefaultValue(0)]
        public int                            RelationalIndex_PathMaster4
        {
            get { return _GetJoinKeyItemInMaster((int)ESettingOrder.No4); }
            set { _SetJoinKeyItemInMaster((int)ESettingOrder.No4, value); }
        }

        /// <summary>
        /// 抽出項目プロパティ(4)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        [DefaultValue(0)]
        public int                            FilterIndex_PathMaster4
        {
            get { return _GetItemForFilter((int)ESettingOrder.No4); }
            set { _SetItemForFilter((int)ESettingOrder.No4, value); }
        }

        /// <summary>
        /// 抽出文字列プロパティ(4)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        [DefaultValue("")]
        public string                         FilterString_PathMaster4
        {
            get { return _GetConditionForFilter((int)ESettingOrder.No4); }
            set { _SetConditionForFilter((int)ESettingOrder.No4, value); }
        }

        /// <summary>
        /// 関連付け種別プロパティ(5)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public CDataMatchingRelation.EDataMatchingKind  DataMatchingKind5
        {
            get { return _GetMatchingKind((int)ESettingOrder.No5); }
            set { _SetMatchingKind((int)ESettingOrder.No5, value); }
        }

        /// <summary>
        /// マスターファイル種別プロパティ(5)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public EMasterFileKind                      MasterFileKind5
        {
            get { return _GetMasterKind((int)ESettingOrder.No5); }
            set { _SetMasterKind((int)ESettingOrder.No5, value); }
        }

        /// <summary>
        /// 照合キー位置プロパティ(5)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        [DefaultValue(0)]
        public int                            RelationalIndex_PathSource5
        {
            get { return _GetJoinKeyItemInSource((int)ESettingOrder.No5); }
            set { _SetJoinKeyItemInSource((int)ESettingOrder.No5, value); }
        }

        /// <summary>
        /// 照合キー位置プロパティ(5)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        [DefaultValue(0)]
        public int                            RelationalIndex_PathMaster5
        {
            get { return _GetJoinKeyItemInMaster((int)ESettingOrder.No5); }
            set { _SetJoinKeyItemInMaster((int)ESettingOrder.No5, value); }
        }

        /// <summary>
        /// 抽出項目プロパティ(5)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        [DefaultValue(0)]
        public int                            FilterIndex_PathMaster5
        {
            get { return _GetItemForFilter((int)ESettingOrder.No5); }
            set { _SetItemForFilter((int)ESettingOrder.No5, value); }
        }

        /// <summary>
        /// 抽出文字列プロパティ(5)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        [DefaultValue("")]
        public string                         FilterString_PathMaster5
        {
            get { return _GetConditionForFilter((int)ESettingOrder.No5); }
            set { _SetConditionForFilter((int)ESettingOrder.No5, value); }
        }

        /// <summary>
        /// 並び替えプロパティ<br />
        /// (並び替え)
        /// </summary>
        [Category("3.関連付け")]
        [CPropertyDisplayName("並び替え")]
        [CPropertyOrder(41)]
        [DefaultValue(EExportOrder.MATCHING)]
        public EExportOrder ExportOrder
        {
            // Set through this property or by LoadElement_Item; CreateParamFile converts it into
            // the ORDER key.
            get { return m_eExportOrder; }
            set { m_eExportOrder = value; }
        }

        #endregion

        #region プロパティの定義 : [4.出力ファイルの設定]

        /// <summary>
        /// 出力ファイル情報プロパティ<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public CFileForMatching OutputFile
        {
            // Output file object; like the base file it is bound to SystemInfo.FolderData by the
            // constructor and replaced by a copy in DeepCopy.
            get { return m_objOutput; }
            set { m_objOutput = value; }
        }

        /// <summary>
        /// 出力ファイルプロパティ<br />
        /// (出力ファイル)
        /// </summary>
        [Category("4.出力ファイルの設定")]
        [CPropertyDisplayName("出力ファイル")]
        [CPropertyOrder(50)]
        [Editor(typeof(CFileNameEditorCsvExport), typeof(UITypeEditor))]
        [DefaultValue("")]
        public string PathExport
        {
            // Stores the path as entered. PathExport_Absolute gives its FullPath, whose directory
            // CheckValuesForExecute requires to exist.
            get { return m_objOutput.Path; }
            set { m_objOutput.Path = value; }
        }

        /// <summary>
        /// 出力ファイルの絶対パス取得プロパティ<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public string PathExport_Absolute
        {
            get { return m_objOutput.FullPath; }
        }

        /// <summary>
        /// 出力フィールド(表示専用)プロパティ<br />
        /// PropertyGrid から編集可<br />表示専用<br />
        /// (出力フィールド)
        /// </summary>
        [Category("4.出力ファイルの設定")]
        [CPropertyDisplayName("出力項目")]
        [CPropertyOrder(51)]
        [Editor(typeof(CDataMatchingSelectExportColumnEditor), typeof(UITypeEditor))]
        [DefaultValue("")]
        public string ExportColumnsDisplay
        {
            get
            {
                // The grid shows only whether any output column is configured, never the columns
                // themselves; choosing columns goes through the attached editor.
                if (0 < m_listExportColumnProperty.Count)
                {
                    return "設定済";
                }
                return "未設定";
            }
        }

        /// <summary>
        /// 出力フィールドプロパティ<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public List<CExportColumnPropertyForDataMatching> ExportColumnProperty
        {
            // Holds file-kind and column pairs in output order, with 1-based column numbers;
            // CreateParamFile writes one ITEMINFOn entry per element in this order.
            get { return m_listExportColumnProperty; }
            set { m_listExportColumnProperty = value; }
        }

        /// <summary>
        /// 出力フィールド(表示専用)プロパティ<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public string ExportColumnPropertyString
        {
            get
            {
                // Builds code:index pairs joined by commas, the code being the display name of the
                // file kind from GetEnumMessage. Entries (SOURCE, 3) and (MASTER1, 2) give
                // "BF:3,M1:2": each pair gets a trailing comma and the last comma is removed after
                // the loop. An empty list skips that branch and returns an empty string.
                string strColumnProperties = "";

                if (0 < m_listExportColumnProperty.Count)
                {
                    foreach (CExportColumnPropertyForDataMatching item in m_listExportColumnProperty)
                    {
                        strColumnProperties += string.Format("{0}:{1}",
                                CCommon.GetEnumMessage(item.ExportFileColumnKind,
                                                       typeof(EExportFileColumnKind)),
                                item.ColumnIndex);
                        strColumnProperties += ",";
                    }

                    // 最後のカンマを削除
                    strColumnProperties = strColumnProperties.Remove(strColumnProperties.Length - 1);
                }
                return strColumnProperties;
            }

            set
            {
                try
                {
                    // Parses text in the getter's format back into the list; each comma-separated
                    // token is read as a two-character kind code, a colon and a column number.
                    const string NUM_DELIMITER = ":";
                    const string LIST_DELIMITER = ",";
                    // ファイル種別コード（BF、M1～M5 はいずれも同じ桁数）
                    const string KIND_CODE = "BF";

                    // The raw text is kept before parsing and is the value SaveElement_Item does
                    // not use directly; it reads the getter instead.
                    m_strExportColumns = value;

                    string[] tokens = m_strExportColumns.Split(LIST_DELIMITER.ToCharArray());

                    Enum eKind = null;
                    int nPosition = 0;

                    // The list is cleared first, so the new text replaces earlier settings instead
                    // of extending them; a token that fails the checks below is dropped while
                    // valid ones are kept.
                    m_listExportColumnProperty.Clear();
                    foreach (string strValue in tokens)
                    {
                        string strTypeCD = string.Empty;
                        string strItemCD = string.Empty;

                        // Substring throws for tokens shorter than three characters, including the
                        // single empty token that Split yields for an empty value, and the catch
                        // then leaves an empty list and empty text. For "M2:15" the kind code is
                        // "M2" and, after the colon check, the item code is "15".
                        strTypeCD = strValue.Substring(0, KIND_CODE.Length);
                        if (NUM_DELIMITER == strValue.Substring(KIND_CODE.Length, 1))
                        {
                            strItemCD = strValue.Substring(KIND_CODE.Length + 1,
                                                         (strValue.Length - KIND_CODE.Length - 1));
                        }

                        // The code is looked up through CCommon.GetEnumValue against
                        // EExportFileColumnKind, the counterpart of the GetEnumMessage call in the
                        // getter; a code it does not recognise skips the token.
                        if (CCommon.GetEnumValue(strTypeCD, typeof(EExportFileColumnKind), ref eKind))
                        {
                            if (eKind is EExportFileColumnKind)
                            {
                                EExportFileColumnKind eExportFileColumnKind = (EExportFileColumnKind)eKind;
                                // Column numbers are 1-based, so only values above zero are kept.
                                // Without a colon the item code stays empty, and the token
                                // survives only if ConvertString2int, given -1 as its fallback,
                                // turns that into a positive number.
                                nPosition = CCommon.ConvertString2int(strItemCD, -1);
                                if (0 < nPosition)
                                {
                                    CExportColumnPropertyForDataMatching ColumnProperty = new CExportColumnPropertyForDataMatching();

                                    ColumnProperty.ExportFileColumnKind = eExportFileColumnKind;
                                    ColumnProperty.ColumnIndex = nPosition;
                                    m_listExportColumnProperty.Add(ColumnProperty);
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception resets both the raw text and the list, so a value that was
                    // only partly parsed never remains in effect.
                    m_strExportColumns = "";
                    m_listExportColumnProperty.Clear();
                }
            }
        }

        /// <summary>
        /// 出力ファイルのバックアッププロパティ<br />
        /// 出力ファイルはソース側に必ず存在するため出力ディレクトリの指定はなし<br />
        /// (出力ファイルのバックアップ)
        /// </summary>
        [Category("4.出力ファイルの設定")]
        [CPropertyDisplayName("出力ファイルのバックアップ")]
        [CPropertyOrder(52)]
        [Editor(typeof(CFileBackupSettingInfoEditor), typeof(UITypeEditor))]
        public string FileBackupSettingInfoDisplay
        {
            get
            {
                // Shows the backup mode of the inherited FileBackupSettingInfo as display text;
                // the backup settings themselves are edited through the attached editor.
                return CCommon.GetEnumMessage(FileBackupSettingInfo.IsFileBackupExecute, typeof(CFileBackupSettingInfo.EIsFileBackupExecute));
            }
        }
        #endregion

        #region プロパティの定義 : [5.リレーションの設定数（PropertyGrid表示なし）]

        /// <summary>
        /// リレーションの設定数プロパティ(情報登録時に使用)<br />
        /// PropertyGrid での表示はしない
        /// </summary>
        [Browsable(false)]
        public int RelationSettingsCount
        {
            // Current number of relations, at most MAX_COUNT_RELATIONS when they were added
            // through AppendRelationInfo.
            get { return m_listRelations.Count; }
        }

        #endregion

        /// <summary>
        /// 指定したマスターファイル情報を取得する
        /// </summary>
        /// <param name="eMasterNo">取得するマスター№を指定する</param>
        /// <returns>取得できた場合はマスターファイル情報クラス、<br />取得できなかった場合はサイズゼロのマスターファイル情報クラスが返される</returns>
        private CFileForMatching _MasterFile(EMasterFileKind eMasterNo)
        {
            // Returns the stored entry when the key exists; otherwise a new, unregistered object
            // on SystemInfo.FolderData with an empty path and true as third argument. Callers can
            // read from that placeholder, but anything written to it is lost because it is never
            // added to the dictionary.
            if (m_dicMasters.ContainsKey((int)eMasterNo))
            {
                return m_dicMasters[(int)eMasterNo];
            }
            return new CFileForMatching(SystemInfo.FolderData, "", true);
        }

        /// <summary>
        /// 指定したマスターファイルのファイル名を取得する
        /// </summary>
        /// <param name="eMasterNo">取得するマスター№を指定する</param>
        /// <returns>取得できた場合はファイル名称が返される、<br />　　失敗した場合は空文字列が返される</returns>
        private string _GetMasterFileName(EMasterFileKind eMasterNo)
        {
            // Empty for an unregistered master, through the placeholder returned by _MasterFile.
            return _MasterFile(eMasterNo).Path;
        }

        /// <summary>
        /// 指定したマスターファイルのファイル名を設定する
        /// </summary>
        /// <param name="eMasterNo">設定するマスター№を指定する</param>
        /// <param name="strFilePath">ファイル名称を指定する</param>
        /// <returns>true : 設定成功<br />false : 設定失敗</returns>
        private bool _SetMasterFileName(EMasterFileKind eMasterNo, string strFilePath)
        {
            bool bRet = true;

            // An existing entry accepts any value, including an empty path, and stays registered
            // afterwards.
            if (m_dicMasters.ContainsKey((int)eMasterNo))
            {
                m_dicMasters[(int)eMasterNo].Path = strFilePath;
            }
            else
            {
                // For an absent master only a non-empty path creates an entry; an empty one
                // returns false, which LoadElement_Item uses to skip the header flag and name
                // loading for that master. Setting PathMaster4 to "" on a fresh object leaves key
                // 3 absent and returns false.
                if (!string.IsNullOrEmpty(strFilePath))
                {
                    CFileForMatching cFileForMatching = new CFileForMatching(SystemInfo.FolderData, strFilePath, true);
                    m_dicMasters.Add((int)eMasterNo, cFileForMatching);
                }
                else
                {
                    bRet = false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// 指定したマスターファイルのファイル名称を参照し、<br />
        /// 項目名行の有無プロパティを取得
        /// </summary>
        /// <param name="eMasterNo">取得するマスター№を指定する</param>
        /// <returns>EColumnRecordExists: 項目名行の有無</returns>
        private EColumnRecordExists _GetExistNameRecordInMasterFile(EMasterFileKind eMasterNo)
        {
            // Reads the flag of the stored entry or of the placeholder, so an absent master
            // reports EXISTS.
            if (!_MasterFile(eMasterNo).ExistNameRecord)
            {
                return EColumnRecordExists.NOT_EXISTS;
            }

            return EColumnRecordExists.EXISTS;
        }

        /// <summary>
        /// 指定したマスターファイルのファイル名称を参照し、<br />
        /// 項目名行の有無プロパティを設定する
        /// </summary>
        /// <param name="eMasterNo">設定するマスター№を指定する</param>
        /// <param name="eExist">項目名行の有無</param>
        private void _SetExistNameRecordInMasterFile(EMasterFileKind eMasterNo, EColumnRecordExists eExist)
        {
            // Unlike _SetMasterFileName, this always leaves an entry for the master: an absent one
            // is added with an empty path and the requested flag. Such an entry makes the
            // dictionary non-empty, yet IsReadyMasterFileSetting still skips it because its path
            // is empty.
            if (m_dicMasters.ContainsKey((int)eMasterNo))
            {
                CFileForMatching cFileForMatching = m_dicMasters[(int)eMasterNo];
                cFileForMatching.ExistNameRecord = (EColumnRecordExists.EXISTS == eExist) ? true : false;
            }
            else
            {
                m_dicMasters.Add((int)eMasterNo, new CFileForMatching(SystemInfo.FolderData,
                                                   "",
                                                   (EColumnRecordExists.EXISTS == eExist) ? true : false));
            }
        }

        /// <summary>
        /// 指定したマスターファイルの項目名称を読み込んで、項目名称の属性を項目行の有無の属性に設定する<br />
        /// ※データー行の開始行を求めるために使用する
        /// </summary>
        /// <param name="eMasterNo">読み込むマスター№を指定する</param>
        private void _LoadNameRecordInMasterFile(EMasterFileKind eMasterNo)
        {
            // Calls GetNameRecord only for a registered master whose ItemNameLoaded flag is still
            // false, so an already loaded master is not read again and an absent master is
            // skipped.
            if (m_dicMasters.ContainsKey((int)eMasterNo)
                && (!m_dicMasters[(int)eMasterNo].ItemNameLoaded))
            {
                m_dicMasters[(int)eMasterNo].GetNameRecord();
            }
        }

        /// <summary>
        /// 指定した番号のリレーション情報を取得する
        /// </summary>
        /// <param name="nJoinNo">取得するリレーション番号を指定する</param>
        /// <returns>取得できた場合はリレーション情報クラス、その他は null が返される</returns>
        private CDataMatchingRelation _Relation(int nJoinNo)
        {
            // Index lookup by slot; any slot at or beyond the current count returns null, which
            // the slot wrappers, GetRelationString and SaveElement_Item treat as an empty slot.
            if (nJoinNo < m_listRelations.Count)
            {
                return m_listRelations[nJoinNo];
            }
            return null;
        }

        /// <summary>
        /// 指定したリレーション情報の関連付け種別を設定する
        /// </summary>
        /// <param name="nJoinNo">設定するリレーション番号を指定する</param>
        /// <param name="eJoinType">マッチング形式を設定する</param>
        private void _SetMatchingKind(int nJoinNo, CDataMatchingRelation.EDataMatchingKind eJoinType)
        {
            CDataMatchingRelation cRelation = _Relation(nJoinNo);

            if (null != cRelation)
            {
                cRelation.JoinType = eJoinType;
            }
        }

        /// <summary>
        /// 指定したリレーション情報の関連付け種別を取得する
        /// </summary>
        /// <param name="nJoinNo">取得するリレーション番号を指定する</param>
        /// <returns>取得出来た場合はリレーションの関連付け種別、その他は EDataMatchingKind.LEFT が返される</returns>
        private CDataMatchingRelation.EDataMatchingKind _GetMatchingKind(int nJoinNo)
        {
            CDataMatchingRelation cRelation = _Relation(nJoinNo);

            if (null != cRelation)
            {
                return cRelation.JoinType;
            }
            // LEFT is the fallback for a missing slot, the same default LoadElement_Item uses when
            // a matchingKind attribute cannot be converted.
            return CDataMatchingRelation.EDataMatchingKind.LEFT;
        }

        /// <summary>
        /// 指定したリレーション情報のマスターファイル種別を設定する
        /// </summary>
        /// <param name="nJoinNo">設定するリレーション番号を指定する</param>
        /// <param name="eMasterID">マスターファイル種別を指定する</param>
        private void _SetMasterKind(int nJoinNo, EMasterFileKind eMasterID)
        {
            CDataMatchingRelation cRelation = _Relation(nJoinNo);

            if (null != cRelation)
            {
                cRelation.MasterFileID = eMasterID;
            }
        }

        /// <summary>
        /// 指定したリレーション情報のマスターファイル種別を取得する
        /// </summary>
        /// <param name="nJoinNo">取得するリレーション番号を指定する</param>
        /// <returns>指定したリレーションのマスターファイル種別、その他は EMasterFileKind.MASTER1 が返される</returns>
        private EMasterFileKind _GetMasterKind(int nJoinNo)
        {
            CDataMatchingRelation cRelation = _Relation(nJoinNo);

            if (null != cRelation)
            {
                return cRelation.MasterFileID;
            }
            // MASTER1 is the fallback here, as in LoadElement_Item for an unreadable
            // masterFileKind attribute.
            return EMasterFileKind.MASTER1;
        }

        /// <summary>
        /// 指定したリレーション情報の照合キー項目の基ファイルの項目位置を設定する
        /// </summary>
        /// <param name="nJoinNo">設定するリレーション番号を指定する</param>
        /// <param name="nItemNo">項目位置を指定する</param>
        private void _SetJoinKeyItemInSource(int nJoinNo, int nItemNo)
        {
            CDataMatchingRelation cRelation = _Relation(nJoinNo);

            if (null != cRelation)
            {
                cRelation.SourceKeyItem = nItemNo;
            }
        }

        /// <summary>
        /// 指定したリレーション情報の照合キー項目の基ファイルの項目位置を取得する
        /// </summary>
        /// <param name="nJoinNo">取得するリレーション番号を指定する</param>
        /// <returns>指定したリレーションの照合キー</returns>
        private int _GetJoinKeyItemInSource(int nJoinNo)
        {
            CDataMatchingRelation cRelation = _Relation(nJoinNo);

            if (null != cRelation)
            {
                return cRelation.SourceKeyItem;
            }
            // -1 marks a missing slot; LoadElement_Item drops any relation whose key is below
            // zero, so a slot saved with this value is not restored as a relation.
            return -1;
        }

        /// <summary>
        /// 指定したリレーション情報の照合キー項目のマスターファイルの項目位置を設定する
        /// </summary>
        /// <param name="nJoinNo">設定するリレーション番号を指定する</param>
        /// <param name="nItemNo">項目位置を指定する</param>
        private void _SetJoinKeyItemInMaster(int nJoinNo, int nItemNo)
        {
            CDataMatchingRelation cRelation = _Relation(nJoinNo);

            if (null != cRelation)
            {
                cRelation.MasterKeyItem = nItemNo;
            }
        }

        /// <summary>
        /// 指定したリレーション情報の照合キー項目のマスターファイルの項目位置を取得する
        /// </summary>
        /// <param name="nJoinNo">取得するリレーション番号を指定する</param>
        /// <returns>指定したリレーションの照合キー</returns>
        private int _GetJoinKeyItemInMaster(int nJoinNo)
        {
            CDataMatchingRelation cRelation = _Relation(nJoinNo);

            if (null != cRelation)
            {
                return cRelation.MasterKeyItem;
            }
            return -1;
        }

        /// <summary>
        /// 指定したリレーション情報のリレーションの項目位置を設定する
        /// </summary>
        /// <param name="nJoinNo">設定するリレーション番号を指定する</param>
        /// <param name="nItemNo">項目位置を指定する</param>
        private void _SetItemForFilter(int nJoinNo, int nItemNo)
        {
            CDataMatchingRelation cRelation = _Relation(nJoinNo);

            if (null != cRelation)
            {
                cRelation.FilterByItem = nItemNo;
            }
        }

        /// <summary>
        /// 指定したリレーション情報のリレーションの項目位置を取得する
        /// </summary>
        /// <param name="nJoinNo">取得するリレーション番号を指定する</param>
        /// <returns>指定したリレーションの項目位置<br />
        /// 抽出条件が設定されていない場合は -1 が返される</returns>
        private int _GetItemForFilter(int nJoinNo)
        {
            CDataMatchingRelation cRelation = _Relation(nJoinNo);

            if (null != cRelation)
            {
                return cRelation.FilterByItem;
            }
            return -1;
        }

        /// <summary>
        /// 指定したリレーション情報のリレーションの抽出条件を設定する
        /// </summary>
        /// <param name="nJoinNo">設定するリレーション番号を指定する</param>
        /// <param name="strCondition">抽出条件を設定する</param>
        private void _SetConditionForFilter(int nJoinNo, string strCondition)
        {
            CDataMatchingRelation cRelation = _Relation(nJoinNo);

            if (null != cRelation)
            {
                cRelation.FilterCondition = strCondition;
            }
        }

        /// <summary>
        /// 指定したリレーション情報のリレーションの抽出条件を取得する
        /// </summary>
        /// <param name="nJoinNo">取得するリレーション番号を指定する</param>
        /// <returns>指定したリレーションの抽出条件</returns>
        private string _GetConditionForFilter(int nJoinNo)
        {
            CDataMatchingRelation cRelation = _Relation(nJoinNo);

            if (null != cRelation)
            {
                return cRelation.FilterCondition;
            }

            return string.Empty;
        }

        /// <summary>
        /// 指定したリレーション情報が有効かチェックする
        /// </summary>
        /// <param name="Relation">チェックするリレーション情報を指定する</param>
        /// <returns>true : 有効、false : 無効</returns>
        private bool _IsValidRelation(CDataMatchingRelation Relation)
        {
            // A relation passes when its base key is an index from 0 to ColumnCount - 1 of the
            // base file, its master is registered, and its master key lies from 0 up to and
            // including that master's ColumnCount. With a base file of 4 columns and a registered
            // M2 of 3 columns, SourceKeyItem 3 with MasterKeyItem 3 passes, while SourceKeyItem 4
            // fails.
            bool bRet = false;

            // 基ファイルの照合キー項目の検証
            if ((Relation.SourceKeyItem >= 0) && 
                (Relation.SourceKeyItem < m_objSource.ColumnCount))
            {
                // マスターファイルの照合キー項目の検証
                CFileForMatching cMaster = GetMasterFileInfo(Relation.MasterFileID);
                // GetMasterFileInfo returns null for an absent master, unlike _MasterFile, so a
                // relation to a master without an entry is rejected rather than checked against a
                // placeholder.
                if (null != cMaster)
                {
                    if ((Relation.MasterKeyItem >= 0) && 
                        (Relation.MasterKeyItem <= cMaster.ColumnCount))
                    {
                        bRet = true;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// コンストラクタ<br />
        /// CJobInfo.Element: アイテム項目 -> データ数合わせ
        /// CJobInfo.ElementType: EElementType.ITEM
        /// CJobInfo.FuncKind: EFuncKind.DATA_MATCHING
        /// CJobInfo.FuncName: データ結合設定
        /// </summary>
        /// <param name="cSystemInfo">システム情報クラス</param>
        public CDataMatchingInfo(CSystemInfo cSystemInfo)
        {
            // 必ず記述する
            SystemInfo = cSystemInfo;

            // ジョブ情報の初期化
            Element = XML_ELE_ITEM_DATA_MATCHING;
            // These values tag the job as a data-matching item for the inherited job and tree
            // handling; the XML element name is the item constant declared above.
            ElementType = EElementType.ITEM;
            FuncKind = EFuncKind.DATA_MATCHING;
            FuncName = "データ結合設定";

            // 基ファイルの初期化
            m_objSource = new CFileForMatching();
            // Reads SystemInfo.FolderData, which is why SystemInfo has to be assigned at the top
            // of the constructor before any file object is set up.
            m_objSource.Folder = SystemInfo.FolderData;

            // マスターファイルの初期化
            m_dicMasters = new Dictionary<int, CFileForMatching>();

            // リレーション一覧の初期化
            m_listRelations = new List<CDataMatchingRelation>();

            // 並び替えの初期化
            m_eExportOrder = EExportOrder.MATCHING;

            // 出力ファイル情報の初期化
            m_objOutput = new CFileForMatching();
            // The output file is bound to the same data folder, so relative base, master and
            // output paths all resolve against one location.
            m_objOutput.Folder = SystemInfo.FolderData;

            // 出力フィールドの初期化
            m_listExportColumnProperty = new List<CExportColumnPropertyForDataMatching>();

            // プロパティグリッドでの表示専用用に再定義
            // リレーション関連付け
            m_objDisplayJoinData = new CDataMatchingRelationInfo(this);
        }

        /// <summary>
        /// このデータ数合わせ設定（クラスインスタンス）に対してディープコピーを行う
        /// </summary>
        /// <returns>コピーしたデータ数合わせ情報（オブジェクト）</returns>
        public override object DeepCopy()
        {
            // MemberwiseClone copies every field by reference, so each reference field is then
            // replaced with a new object built from the original: base and output files, the
            // master dictionary entry by entry under the same keys, the relation list item by item
            // and the output columns through Clone. Value fields such as the export order and the
            // raw column text stay as copied.
            CDataMatchingInfo objClone  = (CDataMatchingInfo)this.MemberwiseClone();

            if (null != objClone)
            {
                // 基ファイルのクローンを作成
                objClone.SourceFile     = new CFileForMatching(m_objSource);

                // マスターファイルのクローンを作成
                objClone.MasterFiles    = new Dictionary<int, CFileForMatching>();
                foreach (KeyValuePair<int, CFileForMatching> DicItem in m_dicMasters)
                {
                    objClone.MasterFiles.Add(DicItem.Key, new CFileForMatching(DicItem.Value));
                }

                // リレーション情報のクローンを作成
                objClone.DataMatchingRelations    = new List<CDataMatchingRelation>();
                foreach (CDataMatchingRelation ListItem in m_listRelations)
                {
                    objClone.DataMatchingRelations.Add(new CDataMatchingRelation(ListItem));
                }

                // 出力ファイルのクローンを作成
                objClone.OutputFile     = new CFileForMatching(m_objOutput);

                // 出力項目のクローンを作成
                objClone.ExportColumnProperty = new List<CExportColumnPropertyForDataMatching>();
                foreach (CExportColumnPropertyForDataMatching ListItem in m_listExportColumnProperty)
                {
                    // Each output column is duplicated with its own Clone, so changing the copy's
                    // list or entries leaves this instance untouched.
                    objClone.ExportColumnProperty.Add((CExportColumnPropertyForDataMatching)ListItem.Clone());
                }

                // プロパティグリッドでの表示専用用に再定義
                // リレーション関連付け
                objClone.DataMatchingRelationInfo = new CDataMatchingRelationInfo(objClone);
            }

            // The display helper was rebuilt around the clone just above; without that it would
            // still point at this instance and edits made through the clone's grid would change
            // the original.
            return objClone;
        }

        /// <summary>
        /// 基ファイルの設定は実施されているかを判定する<br />
        /// ファイルの存否で判定する
        /// </summary>
        /// <returns>true : 設定済み、false : 未設定</returns>
        public bool IsReadySourceFileSetting()
        {
            // Only the existence of the resolved base path is checked; headers and columns are not
            // examined.
            if (!CCommonFile.IsExistsPath(m_objSource.FullPath))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// マスターファイルの設定は実施されているかを判定する<br />
        /// ファイルの存否で判定する
        /// </summary>
        /// <param name="eProblemFile">[OUT]問題のあるファイル種別</param>
        /// <returns>true : 設定済み、false : 未設定</returns>
        public bool IsReadyMasterFileSetting(ref EProblemFile eProblemFile)
        {
            bool            bRet = false;
            
            // The out value is reset first so a successful call always leaves NONE.
            eProblemFile = EProblemFile.EPROBLEM_FILE_NONE;

            // マスターファイル情報が未登録
            if (m_dicMasters.Count <= 0)
            {
                // An empty dictionary means no master has been set up at all.
                eProblemFile = EProblemFile.EPROBLEM_FILE_MASTERS;
            }
            else
            {
                int nFileCount = 0;
                bRet = true;

                foreach (KeyValuePair<int, CFileForMatching> DicItem in m_dicMasters)
                {
                    // Entries with an empty path, such as those created by the header-flag setter,
                    // are skipped and not counted. The first non-empty path that does not exist
                    // ends the loop and names the master as EPROBLEM_FILE_MASTER1 plus its key, so
                    // key 1 gives EPROBLEM_FILE_MASTER2; which one is found first follows the
                    // dictionary's enumeration order.
                    if (!string.IsNullOrEmpty(DicItem.Value.Path))
                    {
                        if (!CCommonFile.IsExistsPath(DicItem.Value.FullPath))
                        {
                            eProblemFile = EProblemFile.EPROBLEM_FILE_MASTER1 + DicItem.Key;
                            bRet = false;
                            break;
                        }
                        nFileCount++;
                    }
                }

                // When every entry had an empty path, the setting counts as absent and
                // EPROBLEM_FILE_MASTERS is reported, just as for an empty dictionary.
                if (bRet && 0 == nFileCount)
                {
                    eProblemFile = EProblemFile.EPROBLEM_FILE_MASTERS;
                    bRet = false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// リレーション情報を全て削除する<br />
        /// マスターファイル名が未設定になった場合の削除に使用する
        /// </summary>
        /// <param name="eFileType">削除対象のファイルを指定する<br />基ファイルを指定した場合は 全てのリレーション</param>
        public void ClearRelations(EExportFileColumnKind eFileType)
        {
            // SOURCE means every relation is removed. It must be tested before the conversion
            // below, because ConvertEExportFileColumnKind2EMasterFileKind would map SOURCE to
            // MASTER1.
            if (EExportFileColumnKind.SOURCE == eFileType)
            {
                m_listRelations.Clear();
                return;
            }

            // 指定された種別から削除対象のマスターファイル種別に変換
            EMasterFileKind eMasterKind = ConvertEExportFileColumnKind2EMasterFileKind(eFileType);

            // Walks backwards so that RemoveAt never shifts an unvisited item into an index
            // already checked. With relations on M1, M1 and M2 and eFileType MASTER1, indexes 1
            // and 0 are removed and the M2 relation ends at index 0.
            for (int nCnt = m_listRelations.Count - 1; 0 <= nCnt; nCnt--)
            {
                if (eMasterKind == m_listRelations[nCnt].MasterFileID)
                {
                    m_listRelations.RemoveAt(nCnt);
                }
            }
        }

        /// <summary>
        /// 出力項目情報を全て削除する<br />
        /// マスターファイル名が未設定になった場合の削除に使用する
        /// </summary>
        /// <param name="eFileType">削除対象のファイルを指定する<br />基ファイルを指定した場合は 全てのファイル</param>
        public void ClearExports(EExportFileColumnKind eFileType)
        {
            // SOURCE empties the output column list entirely instead of removing only base-file
            // columns.
            if (EExportFileColumnKind.SOURCE == eFileType)
            {
                m_listExportColumnProperty.Clear();
                return;
            }

            // Kinds are compared directly, with no conversion, and the backward walk keeps indexes
            // valid while removing.
            for (int nCnt = m_listExportColumnProperty.Count - 1; 0 <= nCnt; nCnt--)
            {
                if (m_listExportColumnProperty[nCnt].ExportFileColumnKind == eFileType)
                {
                    m_listExportColumnProperty.RemoveAt(nCnt);
                }
            }
        }

        /// <summary>
        /// 指定したリレーション情報位置の指定された方向に移動する
        /// </summary>
        /// <param name="nInfoPos">移動するリレーション情報の位置を指定する</param>
        /// <param name="eMoveDir">移動する方向を指定する</param>
        /// <returns>true : 移動成功、false : 移動失敗</returns>
        public bool SwapRelationInfo(int nInfoPos, EMoveDirection eMoveDir)
        {
            bool bRet = false;
            // The while loop runs at most once and only serves as a block that break can leave.
            // With fewer than two relations nothing can move and the result is false, as it is at
            // the top moving up or at the bottom moving down.
            int nMaxlen = m_listRelations.Count;

            while (2 <= nMaxlen)
            {
                // リストの上端で上方向に移動しようとした場合は処理なし
                if (nInfoPos == 0 && eMoveDir == EMoveDirection.MOVDIR_UP)
                {
                    break;
                }

                // リストの下端で下方向に移動しようとした場合は処理なし
                if (nInfoPos == (nMaxlen - 1) && eMoveDir == EMoveDirection.MOVDIR_DOWN)
                {
                    break;
                }

                // nInfoPos has to be a valid index, since the indexer and RemoveAt run without a
                // range check. A copy of the relation is taken, the original removed and the copy
                // inserted at the neighbouring index: with [R0, R1, R2] and position 1 moving up,
                // removal gives [R0, R2] and insertion at 0 gives [copy of R1, R0, R2].
                CDataMatchingRelation cClone = new CDataMatchingRelation(m_listRelations[nInfoPos]);
                m_listRelations.RemoveAt(nInfoPos);

                if (eMoveDir == EMoveDirection.MOVDIR_UP)
                {
                    nInfoPos--;
                }
                else if (eMoveDir == EMoveDirection.MOVDIR_DOWN)
                {
                    nInfoPos++;
                }
                m_listRelations.Insert(nInfoPos, cClone);
                bRet = true;
                break;
            }

            return bRet;
        }

        /// <summary>
        /// 指定したリレーション情報か登録済みかチェックする
        /// </summary>
        /// <param name="NewInfo">チェックするリレーション情報を指定する</param>
        /// <returns>登録済み : リレーション位置、未登録 : -1</returns>
        public int IsRegisteredRelationInfo(CDataMatchingRelation NewInfo)
        {
            // The first pass returns the index of the first relation whose base key equals
            // NewInfo's, whatever its master or join kind.
            int ret = -1;
            int nCountRelations = 0;

            //同じ基ファイル項目と関連付けられている場合
            foreach (CDataMatchingRelation relation in m_listRelations)
            {
                if (relation.SourceKeyItem == NewInfo.SourceKeyItem) //基ファイルのキー項目が等しい
                {
                    ret = nCountRelations;
                    break;
                }
                nCountRelations++;
            }
            //同じマスターのキー項目と関連付けられている場合
            if (ret < 0)
            {
                // The second pass looks only at the first relation that uses the same master: if
                // its master key matches, that index is returned, otherwise the search stops with
                // -1 without checking later relations on that master. Relations [M1 key 2, M1 key
                // 5] and a NewInfo on M1 key 5 with a new base key therefore yield -1.
                nCountRelations = 0;
                foreach (CDataMatchingRelation relation in m_listRelations)
                {
                    //同じファイルＩＤで、キー項目が等しい場合
                    if (relation.MasterFileID == NewInfo.MasterFileID)
                    {
                        if (relation.MasterKeyItem != NewInfo.MasterKeyItem)
                        {
                            break;
                        }
                        ret = nCountRelations;
                        break;
                    }
                    nCountRelations++;
                }
            }
            return ret;
        }

        /// <summary>
        /// 指定したリレーション情報を追加する<br />
        /// 既定では、リレーション数最大数未満であることをチェックし、<br />
        /// 続いて基ファイルの項目位置はゼロ以上であることと基ファイルの項目数+1 より小さいことをチェックし、<br />
        /// 最終的にマスターファイルの項目位置はゼロ以上であることとマスターファイルの項目数+1 より小さいことをチェックする
        /// </summary>
        /// <param name="NewInfo">追加するリレーション情報を指定する</param>
        /// <returns>true : 追加成功、false : 追加失敗</returns>
        public bool AppendRelationInfo(CDataMatchingRelation NewInfo)
        {
            bool bRet = false;
            int nCountRelations = m_listRelations.Count;

            // Two checks in order: fewer than MAX_COUNT_RELATIONS (5) relations present, then
            // _IsValidRelation against the current base and master column counts. A new instance
            // built from NewInfo is stored, so the caller may go on changing its own object.
            if (nCountRelations < MAX_COUNT_RELATIONS)
            {
                if (_IsValidRelation(NewInfo))
                {
                    m_listRelations.Add(new CDataMatchingRelation(NewInfo));
                    bRet = true;
                }
            }

            return bRet;
        }

        /// <summary>
        /// 指定したリレーション情報を更新する<br />
        /// 既定では、リレーション数位置でのゼロ以上であることと位置が最大設定数より小さいことをチェックし、<br />
        /// 続いて基ファイルの項目位置はゼロ以上であることと基ファイルの項目数+1 より小さいことをチェックし、<br />
        /// 最終的にマスターファイルの項目位置はゼロ以上であることとマスターファイルの項目数+1 より小さいことをチェックする
        /// </summary>
        /// <param name="nInfoPos">更新位置を指定する</param>
        /// <param name="NewInfo">更新するリレーション情報を指定する</param>
        /// <returns>true : 更新成功、false : 更新失敗</returns>
        public bool UpdateRelationInfo(int nInfoPos, CDataMatchingRelation NewInfo)
        {
            bool bRet = false;
            int nCountRelations = m_listRelations.Count;

            // The position must be an existing index; the count test only adds the empty-list
            // case, which the range test would reject anyway. The slot keeps its place and
            // receives a new instance built from NewInfo after the same validity check as
            // appending.
            if (0 < nCountRelations)
            {
                if (0 <= nInfoPos && nInfoPos < nCountRelations)
                {
                    if (_IsValidRelation(NewInfo))
                    {
                        m_listRelations[nInfoPos] = new CDataMatchingRelation(NewInfo);
                        bRet = true;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// 指定したリレーション情報を削除する
        /// </summary>
        /// <param name="nInfoPos">削除位置を指定する</param>
        /// <returns>true : 削除成功、false : 削除失敗</returns>
        public bool DeleteRelationInfo(int nInfoPos)
        {
            bool bRet = false;
            int nCountRelations = m_listRelations.Count;

            // Removal shifts the later relations down by one, so their slot numbers, attribute
            // suffixes and JOINn section numbers change on the next save or parameter file.
            if (0 < nCountRelations)
            {
                if (0 <= nInfoPos && nInfoPos < nCountRelations)
                {
                    m_listRelations.RemoveAt(nInfoPos);
                    bRet = true;
                }
            }

            return bRet;
        }

        /// <summary>
        /// 指定したマスターファイルの情報を取得する
        /// </summary>
        /// <param name="eMasterNo">取得するマスターNoを指定する</param>
        /// <returns>取得できた場合はマスターファイル情報、失敗した場合は null が返される</returns>
        public CFileForMatching GetMasterFileInfo(EMasterFileKind eMasterNo)
        {
            // Returns the stored object itself, so changes to it affect this job; an absent master
            // gives null, which callers must check, unlike the placeholder from _MasterFile.
            if (m_dicMasters.ContainsKey((int)eMasterNo))
            {
                return m_dicMasters[(int)eMasterNo];
            }

            return null;
        }

        /// <summary>
        /// 指定したリレーション情報に設定されているフォルダ名、フィールド名を返す
        /// </summary>
        /// <param name="eSettingOrde">リレーションの番号を指定する</param>
        /// <returns>取得できた場合はリレーションの文字列、<br />設定されていない場合は"未設定"の文字列が返される</returns>
        public string GetRelationString(ESettingOrder eSettingOrde)
        {
            // Returns 未設定 unless the slot exists and both key positions fall inside their files'
            // column counts. The master comes from _MasterFile, so an unregistered master yields
            // the placeholder and its column count decides. A full result looks like "[Code] [kind
            // text] [M2.Code]", with the kind text from the display name of JoinType.
            string strRet = "未設定";
            string strSourceFileName = string.Empty;
            string strMasterFileName = string.Empty;
            string strMasterFilePrefix = string.Empty;
            string strMatchingKind = string.Empty;
            int nItemNo = -1;

            CDataMatchingRelation cRelation = _Relation((int)eSettingOrde);

            if (null != cRelation)
            {
                // 基ファイルの項目名称位置
                nItemNo = cRelation.SourceKeyItem;
                if (nItemNo >= 0 && nItemNo < m_objSource.ColumnCount)
                {
                    strSourceFileName = m_objSource.ColumnNames[nItemNo];

                    CFileForMatching cMaster = _MasterFile(cRelation.MasterFileID);
                    // マスターファイルの項目名称位置
                    nItemNo = cRelation.MasterKeyItem;
                    if (nItemNo >= 0 && nItemNo < cMaster.ColumnCount)
                    {
                        strMasterFileName = cMaster.ColumnNames[nItemNo];
                        // The cast relies on EMasterFilePrefix and EMasterFileKind sharing the
                        // values 0 to 4.
                        strMasterFilePrefix = CCommon.GetEnumMessage((EMasterFilePrefix)cRelation.MasterFileID, typeof(EMasterFilePrefix));
                        strMatchingKind = CCommon.GetEnumMessage(cRelation.JoinType, typeof(CDataMatchingRelation.EDataMatchingKind));
                        strRet = string.Format("[{0}] [{1}] [{2}.{3}]", strSourceFileName, strMatchingKind, strMasterFilePrefix, strMasterFileName); 
                    }
                }
            }

            return strRet;
        }

        /// <summary>
        /// 指定されたEExportFileColumnKindのタイプを、EMasterFileKindのタイプに変更して返す
        /// </summary>
        /// <param name="eValue">EExportFileColumnKind</param>
        /// <returns>EMasterFileKind</returns>
        public static EMasterFileKind ConvertEExportFileColumnKind2EMasterFileKind(EExportFileColumnKind eValue)
        {
            // Maps MASTERn to MASTERn; SOURCE and any other value fall to MASTER1, so callers that
            // treat SOURCE differently, such as ClearRelations, test for it first.
            EMasterFileKind eRet = EMasterFileKind.MASTER1;

            switch (eValue)
            {
                case EExportFileColumnKind.MASTER1:
                    eRet = EMasterFileKind.MASTER1;
                    break;

                case EExportFileColumnKind.MASTER2:
                    eRet = EMasterFileKind.MASTER2;
                    break;

                case EExportFileColumnKind.MASTER3:
                    eRet = EMasterFileKind.MASTER3;
                    break;

                case EExportFileColumnKind.MASTER4:
                    eRet = EMasterFileKind.MASTER4;
                    break;

                case EExportFileColumnKind.MASTER5:
                    eRet = EMasterFileKind.MASTER5;
                    break;

                default:
                    eRet = EMasterFileKind.MASTER1;
                    break;
            }

            return eRet;
        }

        /// <summary>
        /// 指定されたEMasterFileKindのタイプを、EExportFileColumnKindのタイプに変更して返す
        /// </summary>
        /// <param name="eValue">EMasterFileKind</param>
        /// <returns>EExportFileColumnKind</returns>
        public static EExportFileColumnKind ConvertEMasterFileKind2EExportFileColumnKind(EMasterFileKind eValue)
        {
            // Reverse mapping; a value outside MASTER1 to MASTER5 gives SOURCE. CreateParamFile
            // uses it to key master column names in the same dictionary as the base file's names.
            EExportFileColumnKind eRet = EExportFileColumnKind.SOURCE;

            switch (eValue)
            {
                case EMasterFileKind.MASTER1:
                    eRet = EExportFileColumnKind.MASTER1;
                    break;

                case EMasterFileKind.MASTER2:
                    eRet = EExportFileColumnKind.MASTER2;
                    break;

                case EMasterFileKind.MASTER3:
                    eRet = EExportFileColumnKind.MASTER3;
                    break;

                case EMasterFileKind.MASTER4:
                    eRet = EExportFileColumnKind.MASTER4;
                    break;

                case EMasterFileKind.MASTER5:
                    eRet = EExportFileColumnKind.MASTER5;
                    break;

                default:
                    eRet = EExportFileColumnKind.SOURCE;
                    break;
            }

            return eRet;
        }

        #region クラスオーバーライド

        /// <summary>
        /// データ数合わせ設定ファイルの情報を登録する
        /// </summary>
        /// <returns>
        /// true: 登録成功
        /// false: 登録失敗
        /// </returns>
        public override bool CreateJob()
        {
            // The inherited registration runs first; only when it succeeds is the tree item
            // collapsed and the creation time stamped, with the update time set to the same
            // instant so a new job starts with equal dates.
            bool bRet = base.CreateJob();
            if (true == bRet)
            {
                // フォルダ項目の折りたたみ
                Expand = false;

                // 情報作成日時の更新
                DateCreate = DateTime.Now;

                // 情報更新の更新
                DateUpdate = DateCreate;
            }
            return bRet;
        }

        /// <summary>
        /// データ数合わせ設定ファイルの情報を更新する
        /// </summary>
        /// <returns>
        /// true: 更新成功
        /// false: 更新失敗
        /// </returns>
        public override bool UpdateJob()
        {
            // Adds nothing to the inherited update and passes its result through.
            bool bRet = base.UpdateJob();
            return bRet;
        }

        /// <summary>
        /// 指定したXMLノードの設定を、オブジェクトの設定に反映し、指定したツリービューノードの表示に反映する
        /// </summary>
        /// <param name="xmlNode">読み込むXMLノードを指定する</param>
        /// <param name="treeNode">読み込むツリービューノードを指定する</param>
        /// <returns>true : 設定成功<br />false : 設定失敗</returns>
        public override bool LoadElement_Item(XmlNode xmlNode, TreeNode treeNode)
        {
            // Reads settings only after the inherited loader succeeds. Each setting comes from an
            // attribute of the same element, and the CCommon converters turn an absent or
            // unreadable value into the default given beside it: EXISTS for header flags, LEFT and
            // MASTER1 for relation fields, -1 for positions.
            bool bRet = base.LoadElement_Item(xmlNode, treeNode);
            if (true == bRet)
            {
                // 基ファイル
                PathSource = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PATH_SOURCE);
                // The path and header flag are both applied before GetNameRecord runs, and
                // ItemNameLoaded keeps the base file's names from being read twice.
                ColumnExists_PathSource = (EColumnRecordExists)CCommon.ConvertString2Enum(
                            ((XmlElement)xmlNode).GetAttribute(XML_ATR_COLUMN_EXISTS_SOURCE),
                            EColumnRecordExists.EXISTS);
                if (false == m_objSource.ItemNameLoaded)
                {
                    m_objSource.GetNameRecord();
                }

                // 出力ファイル
                PathExport = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PATH_EXPORT);

                // リレーション
                foreach (ESettingOrder eValue in System.Enum.GetValues(typeof(ESettingOrder)))
                {
                    string strXmlAttribute = "";
                    // Attribute suffixes are 1-based, so No1 reads matchingKind1, masterFileKind1,
                    // relationalIndex_PathSource1 and so on.
                    int nJoinNo = (int)eValue + 1;
                    CDataMatchingRelation xRelation = new CDataMatchingRelation();

                    strXmlAttribute = string.Format(XML_ATR_MATCHING_KIND, nJoinNo);
                    xRelation.JoinType = (CDataMatchingRelation.EDataMatchingKind)CCommon.ConvertString2Enum(
                                ((XmlElement)xmlNode).GetAttribute(strXmlAttribute),
                                CDataMatchingRelation.EDataMatchingKind.LEFT);

                    strXmlAttribute = string.Format(XML_ATR_MASTER_FILE_KIND, nJoinNo);
                    xRelation.MasterFileID = (EMasterFileKind)CCommon.ConvertString2Enum(
                                ((XmlElement)xmlNode).GetAttribute(strXmlAttribute),
                                EMasterFileKind.MASTER1);

                    strXmlAttribute = string.Format(XML_ATR_RELATION_IDX_SOURCE, nJoinNo);
                    xRelation.SourceKeyItem = CCommon.ConvertString2int(
                                ((XmlElement)xmlNode).GetAttribute(strXmlAttribute), -1);

                    strXmlAttribute = string.Format(XML_ATR_RELATION_IDX_MASTER, nJoinNo);
                    xRelation.MasterKeyItem = CCommon.ConvertString2int(
                                ((XmlElement)xmlNode).GetAttribute(strXmlAttribute), -1);

                    strXmlAttribute = string.Format(XML_ATR_FILTER_IDX, nJoinNo);
                    xRelation.FilterByItem = CCommon.ConvertString2int(
                                ((XmlElement)xmlNode).GetAttribute(strXmlAttribute), -1);

                    strXmlAttribute = string.Format(XML_ATR_FILTER_STRING, nJoinNo);
                    xRelation.FilterCondition = ((XmlElement)xmlNode).GetAttribute(strXmlAttribute);

                    // A slot is kept only when both keys are zero or more, so slots saved with -1
                    // keys are skipped and later valid slots move up: valid slots 1 and 3 become
                    // list indexes 0 and 1. The list is appended to without being cleared first,
                    // and no column range check runs here, unlike AppendRelationInfo.
                    if (0 <= xRelation.SourceKeyItem && 0 <= xRelation.MasterKeyItem)
                    {
                        m_listRelations.Add(xRelation);
                    }
                }

                /* すべてのリレーションをロードする前にリレーション情報を削除した場合は以下のインデックスエラーが発生。
                pos マスターファイルリレーション位置 
                relations.Count リレーションリストの数 
                System.InvalidOperationException HResult=-2146233079 
                メッセージ =指定した変数に現在の有効な値はありません。
                グリッドビュー上でプロパティを取得する際にリレーションリストを削除するのを防ぐため、先にリレーションをロードするように変更。
                */

                // マスターファイル
                foreach (EMasterFileKind eValue in System.Enum.GetValues(typeof(ESettingOrder)))
                {
                    // Iterates the five ESettingOrder values read as master kinds 0 to 4 with the
                    // same numbering; the suffix is the kind plus one, so key 0 reads pathMaster1.
                    string strXmlAttribute = "";
                    int nMasterNo = (int)eValue + 1;

                    strXmlAttribute = string.Format(XML_ATR_PATH_MASTER, nMasterNo);
                    // Only a master that ends up registered gets its header flag and column names;
                    // an empty pathMaster attribute for an absent master leaves it unregistered.
                    if (_SetMasterFileName(eValue, ((XmlElement)xmlNode).GetAttribute(strXmlAttribute)))
                    {
                        strXmlAttribute = string.Format(XML_ATR_COLUMN_EXISTS_MASTER, nMasterNo);
                        _SetExistNameRecordInMasterFile(eValue,
                            (EColumnRecordExists)CCommon.ConvertString2Enum(
                                ((XmlElement)xmlNode).GetAttribute(strXmlAttribute),
                                EColumnRecordExists.EXISTS));

                        _LoadNameRecordInMasterFile(eValue);
                    }
                }

                // 並び替え
                m_eExportOrder = (EExportOrder)CCommon.ConvertString2Enum(
                            ((XmlElement)xmlNode).GetAttribute(XML_ATR_EXPORT_ORDER),
                            EExportOrder.MATCHING);

                // 出力フィールド
                m_strExportColumns = ((XmlElement)xmlNode).GetAttribute(XML_ATR_EXPORT_COLUMNS);
                // Assigning through the property runs the parser, which rebuilds the output column
                // list from the attribute text; an empty or malformed text ends with an empty
                // list.
                this.ExportColumnPropertyString = m_strExportColumns;

                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// 指定したジョブ情報と指定したツリービューノードの表示を、指定したXMLノードに設定する
        /// </summary>
        /// <param name="jobInfo">設定するジョブ情報を指定する</param>
        /// <param name="treeNode">設定するツリービューのノードを指定する</param>
        /// <param name="xmlElement">設定するXMLノードを指定する</param>
        /// <param name="xmlDoc">設定するXMLドキュメントを指定する</param>
        /// <returns>true : 設定成功<br />false : 設定失敗</returns>
        public override bool SaveElement_Item(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc)
        {
            string strValue = "";

            bool bRet = base.SaveElement_Item(jobInfo, treeNode,
                                              xmlElement, xmlDoc);
            if (true == bRet)
            {
                // Base path, base header flag, output path and export order are taken from the
                // jobInfo argument, while master paths, header flags, relations and output columns
                // are taken from this instance.
                CDataMatchingInfo dataMatchingInfo = (CDataMatchingInfo)jobInfo;

                xmlElement.SetAttribute(XML_ATR_PATH_SOURCE, dataMatchingInfo.PathSource);
                xmlElement.SetAttribute(XML_ATR_COLUMN_EXISTS_SOURCE, dataMatchingInfo.ColumnExists_PathSource.ToString());

                // マスターファイルの保存
                foreach (EMasterFileKind eValue in System.Enum.GetValues(typeof(ESettingOrder)))
                {
                    // Every master number is written even when unregistered, as an empty path with
                    // EXISTS, because the PathMasterN and ColumnExists_PathMasterN getters fall
                    // back to the placeholder. The header attribute name is formatted with the
                    // 1-based number, matching what LoadElement_Item reads.
                    int nMasterNo = (int)eValue + 1;
                    string strXmlAttribute = "";
                    string strValue2 = "";
                    EColumnRecordExists eExist = EColumnRecordExists.EXISTS;

                    switch (eValue)
                    {
                        case EMasterFileKind.MASTER1:
                            strXmlAttribute = XML_ATR_PATH_MASTER1;
                            strValue2 = this.PathMaster1;
                            eExist = this.ColumnExists_PathMaster1;
                            break;

                        case EMasterFileKind.MASTER2:
                            strXmlAttribute = XML_ATR_PATH_MASTER2;
                            strValue2 = this.PathMaster2;
                            eExist = this.ColumnExists_PathMaster2;
                            break;

                        case EMasterFileKind.MASTER3:
                            strXmlAttribute = XML_ATR_PATH_MASTER3;
                            strValue2 = this.PathMaster3;
                            eExist = this.ColumnExists_PathMaster3;
                            break;

                        case EMasterFileKind.MASTER4:
                            strXmlAttribute = XML_ATR_PATH_MASTER4;
                            strValue2 = this.PathMaster4;
                            eExist = this.ColumnExists_PathMaster4;
                            break;

                        case EMasterFileKind.MASTER5:
                            strXmlAttribute = XML_ATR_PATH_MASTER5;
                            strValue2 = this.PathMaster5;
                            eExist = this.ColumnExists_PathMaster5;
                            break;
                    }

                    xmlElement.SetAttribute(strXmlAttribute, strValue2);
                    xmlElement.SetAttribute(string.Format(XML_ATR_COLUMN_EXISTS_MASTER, nMasterNo), eExist.ToString());
                }

                // 出力ファイルの保存
                xmlElement.SetAttribute(XML_ATR_PATH_EXPORT, dataMatchingInfo.PathExport);

                // リレーションの保存
                foreach (ESettingOrder eValue in System.Enum.GetValues(typeof(ESettingOrder)))
                {
                    CDataMatchingRelation xRelation = null;
                    // All five relation slots are written; a missing slot is written from a new
                    // default CDataMatchingRelation, and on reload such a slot is dropped only if
                    // its keys are below zero.
                    xRelation = this._Relation((int)eValue);
                    if (null == xRelation) xRelation = new CDataMatchingRelation();

                    int nJoinNo = (int)eValue + 1;

                    // Enum values are saved with ToString, and LoadElement_Item turns them back
                    // through CCommon.ConvertString2Enum with the same defaults as above.
                    xmlElement.SetAttribute(string.Format(XML_ATR_MATCHING_KIND, nJoinNo), xRelation.JoinType.ToString());
                    xmlElement.SetAttribute(string.Format(XML_ATR_MASTER_FILE_KIND, nJoinNo), xRelation.MasterFileID.ToString());
                    xmlElement.SetAttribute(string.Format(XML_ATR_RELATION_IDX_SOURCE, nJoinNo), xRelation.SourceKeyItem.ToString());
                    xmlElement.SetAttribute(string.Format(XML_ATR_RELATION_IDX_MASTER, nJoinNo), xRelation.MasterKeyItem.ToString());
                    xmlElement.SetAttribute(string.Format(XML_ATR_FILTER_IDX, nJoinNo), xRelation.FilterByItem.ToString());
                    xmlElement.SetAttribute(string.Format(XML_ATR_FILTER_STRING, nJoinNo), xRelation.FilterCondition);
                }

                // 並び替えの保存
                xmlElement.SetAttribute(XML_ATR_EXPORT_ORDER, dataMatchingInfo.ExportOrder.ToString());

                // 出力フィールドの保存
                strValue = this.ExportColumnPropertyString;
                // Output columns are saved in the getter format, such as "BF:3,M1:2", and reparsed
                // by the setter on load.
                xmlElement.SetAttribute(XML_ATR_EXPORT_COLUMNS, strValue);

                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// 指定されたプロパティを追加するかを判定する
        /// </summary>
        /// <param name="desc">對象となるプロパティを指定する</param>
        /// <returns>true : 追加する</returns>
        public bool IsAddProperty(System.ComponentModel.PropertyDescriptor desc)
        {
            // Every property is accepted; the method returns true for any descriptor.
            bool bAdd = true;
            string strName = desc.Name.ToUpper();

            return bAdd;
        }

        /// <summary>
        /// 指定したファイルの項目名称を取得する
        /// </summary>
        /// <param name="strPathSource">取得対象のファイル名を指定する</param>
        /// <param name="eColumnRecordExists">True: 既定の項目名称で返す</param>
        /// <param name="listItemNames">項目名称を返す</param>
        /// <param name="unRowIndex">項目名称を取得するために使用する。</param>
        /// <returns>
        /// 成功した場合はtrue。失敗した場合はfalse。
        /// </returns>
        public static bool GetFieldLine(string strPathSource, EColumnRecordExists eColumnRecordExists, List<string> listItemNames, uint unRowIndex = 1)
        {
            // Reads one CSV row and turns it into column names. With unRowIndex above 1 the reader
            // first moves to that row, otherwise the row at the reader's start position is read.
            try
            {
                using (CCsvRead cCsvRead = new CCsvRead(new CReadFileInfo(strPathSource)))
                {
                    List<string> listLine = new List<string>();

                    if (1 < unRowIndex)
                    {
                        cCsvRead.MoveRowIndex(unRowIndex);
                    }
                    cCsvRead.GetCellData(ref listLine);

                    // 項目数制限 最大255
                    if (255 < listLine.Count)
                    {
                        // Rows wider than 255 cells are cut to their first 255 cells before names
                        // are built.
                        listLine.RemoveRange(255, listLine.Count - 255);
                    }

                    int nCountItems = listLine.Count;
                    // Without a header row the names come from the cell count alone, as 項目001,
                    // 項目002 and so on, zero-padded to three digits.
                    if (EColumnRecordExists.NOT_EXISTS == eColumnRecordExists)
                    {
                        listItemNames.Clear();
                        for (int nCnt = 1; nCnt <= nCountItems; nCnt++)
                        {
                            listItemNames.Add(string.Format("項目{0:D3}", nCnt));
                        }
                    }
                    else
                    {
                        listItemNames.Clear();
                        foreach (var p in listLine)
                        {
                            string str = p;
                            // 重複する項目名称に（n）をつける
                            for (int nCnt = 1; true; nCnt++)
                            {
                                // A duplicate name gets a numbered suffix, trying (1), (2) and
                                // upwards on the original cell text until unused: cells A, A, A
                                // give A, A(1), A(2), and two empty cells give "" and "(1)".
                                if (!listItemNames.Contains(str))
                                {
                                    listItemNames.Add(str);
                                    break;
                                }
                                str = string.Format("{0}({1})", p, nCnt);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, from opening the file to reading the row, leaves the list empty
                // and returns false; on success the list is also cleared before refilling, so it
                // never keeps earlier names.
                listItemNames.Clear();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定したファイルの項目名称を取得する
        /// </summary>
        /// <param name="cReadFileInfo">取得対象のCReadFileInfoを指定する</param>
        /// <param name="eColumnRecordExists">True: 既定の項目名称で返す</param>
        /// <param name="listItemNames">項目名称を返す</param>
        /// <param name="unRowIndex">項目名称を取得するために使用する。</param>
        /// <returns>
        /// 成功した場合はtrue。失敗した場合はfalse。
        /// </returns>
        public static bool GetFieldLine(CReadFileInfo cReadFileInfo, EColumnRecordExists eColumnRecordExists, List<string> listItemNames, uint unRowIndex = 1)
        {
            try
            {
                // Same algorithm as the path overload, except that the reader is built from the
                // given CReadFileInfo instead of from a path string.
                using (CCsvRead cCsvRead = new CCsvRead(cReadFileInfo))
                {
                    List<string> listLine = new List<string>();

                    if (1 < unRowIndex)
                    {
                        cCsvRead.MoveRowIndex(unRowIndex);
                    }
                    cCsvRead.GetCellData(ref listLine);

                    // 項目数制限 最大255
                    if (255 < listLine.Count)
                    {
                        // Same 255-cell cap as the path overload.
                        listLine.RemoveRange(255, listLine.Count - 255);
                    }

                    int nCountItems = listLine.Count;
                    if (EColumnRecordExists.NOT_EXISTS == eColumnRecordExists)
                    {
                        listItemNames.Clear();
                        for (int nCnt = 1; nCnt <= nCountItems; nCnt++)
                        {
                            listItemNames.Add(string.Format("項目{0:D3}", nCnt));
                        }
                    }
                    else
                    {
                        listItemNames.Clear();
                        foreach (var p in listLine)
                        {
                            string str = p;
                            // 重複する項目名称に（n）をつける
                            for (int nCnt = 1; true; nCnt++)
                            {
                                if (!listItemNames.Contains(str))
                                {
                                    listItemNames.Add(str);
                                    break;
                                }
                                // Suffixes are always built from the original cell text, so a
                                // third duplicate becomes A(2), never A(1)(1).
                                str = string.Format("{0}({1})", p, nCnt);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                listItemNames.Clear();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定したパスにデータ数合わせパラメータファイルを作成する
        /// </summary>
        /// <param name="strPathParam">出力先のパラメータファイル名を指定する</param>
        /// <param name="nDataCount">基ファイルのレコード数を指定する</param>
        /// <returns>true : 成功、false : 失敗</returns>
        public override bool CreateParamFile(string strPathParam, int nDataCount)
        {
            // Writes the parameter file section by section from the current state; bRet is never
            // set to false in this method.
            bool            bRet = true;
            string          strVal = "";

            CIniFile        cIniFile = new CIniFile(strPathParam);

            // 各ファイルの項目配列
            Dictionary<EExportFileColumnKind, List<string>> DicColumnNames = new Dictionary<EExportFileColumnKind, List<string>>();

            //----------------------------------------------------------------------
            // COMMONセクション
            //----------------------------------------------------------------------
            // JOB_ID 
            cIniFile.WriteValue("COMMON", "JOB_ID", JobID);

            // NAME 
            if (0 < JobID)
            {
                // Jobs with an ID above zero are named by Name; when the parent process type is
                // neither Task nor Invalid, the type's member name is prefixed in 【】 brackets.
                // Jobs with an ID of zero or below get the inherited constant
                // STR_JOB_NEMAE_NOT_INSERT.
                if (CJobInfo.EParentProcessType.Task == ParentProcessType ||
                    CJobInfo.EParentProcessType.Invalid == ParentProcessType)
                {
                    // DRAVAVEX.ETL からの実行ではプロジェクトの設定情報画面から実行されている
                    cIniFile.WriteValue("COMMON", "NAME", Name);
                }
                else
                {
                    cIniFile.WriteValue("COMMON", "NAME", string.Format("【{0}】{1}", ParentProcessType.ToString(), Name));
                }
            }
            else
            {
                cIniFile.WriteValue("COMMON", "NAME", STR_JOB_NEMAE_NOT_INSERT);
            }

            // JOB_EXECUTE_ID 
            cIniFile.WriteValue("COMMON", "JOB_EXECUTE_ID", JobExecuteID);

            // AccountDataNature
            cIniFile.WriteValue("COMMON", "ACCOUNT_DATANATURE", AccountDataNature);
            // AccountWindows
            cIniFile.WriteValue("COMMON", "ACCOUNT_WINDOWS", AccountWindows);

            //----------------------------------------------------------------------
            // inputセクション
            //----------------------------------------------------------------------
            // Type (固定)
            cIniFile.WriteValue("INPUT", "TYPE", "JOIN_APPEND");

            // Source 
            cIniFile.WriteValue("INPUT", "SOURCE", this.PathSource_Absolute);

            // ITEMRECORD
            cIniFile.WriteValue("INPUT", "ITEMRECORD", (this.ColumnExists_PathSource == EColumnRecordExists.EXISTS) ? "TRUE" : "FALSE");

            // FLDDELIMITER (固定)
            cIniFile.WriteValue("INPUT", "FLDDELIMITER", "COMMA");

            // LINEDELIMITER (固定)
            cIniFile.WriteValue("INPUT", "LINEDELIMITER", "CRLF");

            // DATASTART(入力ファイルの行番号基準で指定する)
            cIniFile.WriteValue("INPUT", "DATASTART", (this.ColumnExists_PathSource == EColumnRecordExists.EXISTS) ? "2" : "1");

            // TARGETCOUNT
            cIniFile.WriteValue("INPUT", "TARGETCOUNT", nDataCount);

            // PROGRESS
            if (EParentProcessType.Task == this.ParentProcessType)
            {
                // Progress display is turned off only when the parent process type is Task.
                strVal = "OFF";
            }
            else
            {
                strVal = "ON";
            }
            cIniFile.WriteValue("INPUT", "PROGRESS", strVal);

            // ファイルの項目名要素数
            if (!m_objSource.ItemNameLoaded)
            {
                // Base column names are loaded if needed and registered under SOURCE, so ITEMINFO
                // entries for BF columns can carry the column name.
                m_objSource.GetNameRecord();
            }
            DicColumnNames.Add(EExportFileColumnKind.SOURCE, m_objSource.ColumnNames);

            //----------------------------------------------------------------------
            // join_appendセクション
            //----------------------------------------------------------------------

            // Operation 
            cIniFile.WriteValue("JOIN_APPEND", "OPERATION", "JOIN");

            // ORDER
            switch (m_eExportOrder)
            {
                case EExportOrder.SOURCE:
                    strVal = "BASE";
                    break;

                case EExportOrder.MASTER:
                    strVal = "MASTER";
                    break;

                case EExportOrder.MATCHING:
                default:
                    strVal = "DEFAULT";
                    break;
            }
            cIniFile.WriteValue("JOIN_APPEND", "ORDER", strVal);

            // MASTERS
            int nMasterCount = this.m_listRelations.Count;
            // MASTERS is the number of relations, not of distinct master files: two relations on
            // M1 give MASTERS=2 and sections JOIN1 and JOIN2 that both name file 1.
            cIniFile.WriteValue("JOIN_APPEND", "MASTERS", nMasterCount.ToString());

            CDataMatchingRelation xRelation = null;
            for (int nCnt = 0; nCnt < nMasterCount; nCnt++)
            {
                // Relations are written in list order, so list index n becomes section JOIN(n+1).
                // Column names of each referenced master are recorded once under its
                // EExportFileColumnKind, so a master that no relation uses stays out of
                // DicColumnNames.
                xRelation = this._Relation(nCnt);
                string strJoinElement = string.Format("{0}{1}", "JOIN", nCnt + 1);
                CFileForMatching cMaster = this._MasterFile(xRelation.MasterFileID);
                EExportFileColumnKind eExportFileColumnKind = ConvertEMasterFileKind2EExportFileColumnKind(xRelation.MasterFileID);
                if (!DicColumnNames.ContainsKey(eExportFileColumnKind))
                {
                    DicColumnNames.Add(eExportFileColumnKind, cMaster.ColumnNames);
                }

                // 1（M1）2（M2）3（M3）4（M4）5（M5）
                cIniFile.WriteValue(strJoinElement, "FILEID", (int)xRelation.MasterFileID + 1);

                // Master
                cIniFile.WriteValue(strJoinElement, "MASTER", cMaster.FullPath);

                // ITEMRECORD 
                cIniFile.WriteValue(strJoinElement, "ITEMRECORD", (cMaster.ExistNameRecord) ? "TRUE" : "FALSE");

                // FLDDELIMITER (固定)
                cIniFile.WriteValue(strJoinElement, "FLDDELIMITER", "COMMA");

                // LINEDELIMITER (固定)
                cIniFile.WriteValue(strJoinElement, "LINEDELIMITER", "CRLF");

                // DATASTART(入力ファイルの行番号基準で指定する)
                cIniFile.WriteValue(strJoinElement, "DATASTART", (cMaster.ExistNameRecord) ? "2" : "1");

                // MATCHING
                cIniFile.WriteValue(strJoinElement, "MATCHING", xRelation.JoinType.ToString());

                // KEYITEM
                strVal = string.Format("{0}-{1}", xRelation.SourceKeyItem + 1, xRelation.MasterKeyItem + 1);
                // Positions are stored 0-based and written 1-based as base-master, so
                // SourceKeyItem 2 with MasterKeyItem 0 gives "3-1".
                cIniFile.WriteValue(strJoinElement, "KEYITEM", strVal);

                // A filter exists when FilterByItem is zero or more; it is then written 1-based
                // with the fixed EQ condition, and VALUETYPE is NUM when CCommon.IsNumeric accepts
                // the filter text and TXT otherwise. Without a filter only FILTERITEM=0 is
                // written.
                if (0 <= xRelation.FilterByItem)
                {
                    // FILTERITEM
                    cIniFile.WriteValue(strJoinElement, "FILTERITEM", (xRelation.FilterByItem + 1).ToString());

                    // CONDITION (固定)
                    cIniFile.WriteValue(strJoinElement, "CONDITION", "EQ");

                    // FILTERVALUE
                    cIniFile.WriteValue(strJoinElement, "FILTERVALUE", xRelation.FilterCondition);

                    // VALUETYPE
                    if (CCommon.IsNumeric(xRelation.FilterCondition))
                    {
                        strVal = "NUM";
                    }
                    else
                    {
                        strVal = "TXT";
                    }
                    cIniFile.WriteValue(strJoinElement, "VALUETYPE", strVal);
                }
                else
                {
                    cIniFile.WriteValue(strJoinElement, "FILTERITEM", "0");
                }
            }

            //----------------------------------------------------------------------
            // outputsセクション
            //----------------------------------------------------------------------

            // OUTPUT
            cIniFile.WriteValue("OUTPUTS", "OUTPUT", this.PathExport_Absolute);

            // Fldelimiter (固定)
            cIniFile.WriteValue("OUTPUTS", "FLDDELIMITER", "COMMA");

            // LINEDELIMITER (固定)
            cIniFile.WriteValue("OUTPUTS", "LINEDELIMITER", "CRLF");

            // ITEMS
            cIniFile.WriteValue("OUTPUTS", "ITEMS", m_listExportColumnProperty.Count.ToString());

            // ITEMINFOn values are code,index,name, numbered from 1 in list order. The name is
            // read at ColumnIndex - 1 because indexes are 1-based: (SOURCE, 3) with base names A,
            // B, C, D gives "BF,3,C". The name stays empty when the file kind was not collected
            // above or when the index exceeds the number of names.
            string strItemInfo = "";
            int nItemCount = 0;
            foreach (CExportColumnPropertyForDataMatching cProperty in m_listExportColumnProperty)
            {
                strItemInfo = string.Format("{0}{1}", "ITEMINFO", ++nItemCount);
                if (!DicColumnNames.ContainsKey(cProperty.ExportFileColumnKind) ||
                    cProperty.ColumnIndex > DicColumnNames[cProperty.ExportFileColumnKind].Count)
                {
                    strVal = string.Format("{0},{1},{2}", CCommon.GetEnumMessage(cProperty.ExportFileColumnKind, typeof(EExportFileColumnKind)), cProperty.ColumnIndex, "");
                }
                else
                {
                    strVal = string.Format("{0},{1},{2}", CCommon.GetEnumMessage(cProperty.ExportFileColumnKind, typeof(EExportFileColumnKind)), cProperty.ColumnIndex, DicColumnNames[cProperty.ExportFileColumnKind][cProperty.ColumnIndex - 1]);
                }
                cIniFile.WriteValue("OUTPUTS", strItemInfo, strVal);
            }

            return bRet;
        }

        /// <summary>
        /// 実行前に基ファイル、マスターファイル、出力先ディレクトリの存否をチェックする
        /// </summary>
        /// <returns>チェック結果のエラーコード（正常時は SUCCESS）</returns>
        public CJobInfo.EErrCode_Execute CheckValuesForExecute()
        {
            // 基ファイルのチェック
            if (!CCommonFile.IsExistsPath(this.PathSource_Absolute))
            {
                // Checks run in a fixed order and the first failure is returned: base file, then
                // masters, then output directory.
                return CJobInfo.EErrCode_Execute.NOT_FOUND_SOURCE;
            }
            // マスターファイル
            foreach (KeyValuePair<int, CFileForMatching> DicItem in m_dicMasters)
            {
                // Every registered entry is checked in dictionary order, including entries whose
                // path is empty, which IsReadyMasterFileSetting skips; the error does not say
                // which master failed.
                if (!CCommonFile.IsExistsPath(DicItem.Value.FullPath))
                {
                    return CJobInfo.EErrCode_Execute.NOT_FOUND_MASTER;
                }
            }
            // 出力先ディレクトリのチェック
            string strPath = System.IO.Path.GetDirectoryName(this.PathExport_Absolute);
            // Only the directory of the output path has to exist; the output file itself is not
            // checked.
            if (!CCommonFile.IsExistsPath(strPath))
            {
                return CJobInfo.EErrCode_Execute.NOT_FOUND_EXPORT_DIRECTORY;
            }

            return CJobInfo.EErrCode_Execute.SUCCESS;
        }

        /// <summary>
        /// 指定したパスからデータ数合わせパラメータファイルを読み込む
        /// </summary>
        /// <param name="strPathParam">読み込むデータ数合わせパラメータファイルのパスを指定する</param>
        /// <returns>true : 成功、false : 失敗</returns>
        public bool ReadParamFile(string strPathParam)
        {
            // Restores paths from a parameter file: the base path, the output path and one master
            // entry per JOIN section. Relations, header flags, order and output columns are read
            // into locals by CIniParam but are not copied into this object.
            bool bRet = false;

            bool bInputNoRecord = false;                                                        // inputセクションNORECORDキー
            int nReadStartLine = 0;                                                             // inputセクションDATASTARTキー

            int nJoinElementCount = 0;                                                          // joinセクションJOINS キー
            int nMasterNo = 0;                                                                  // joinセクションFILEIDキー

            uint nReadStartLineInOut = 0;                                                       // joinセクションOUTPUTSキー
            uint nReadStartLineInMaster = 0;                                                    // joinセクションOUTPUTSキー

            string strItemRecordKeyword = string.Empty;                                         // joinセクションITEMRECORD キー

            CIniParam cIniParam = new CIniParam(strPathParam);

            // 基ファイルとマスターファイルの各情報
            CTextFileInfo cSourceFileInfo           = new CTextFileInfo();                      // inputセクション
            CTextFileInfo cOutputFileInfo           = new CTextFileInfo();                      // outputsセクション
            CTextFileInfo cMasterFileInfo           = new CTextFileInfo();                      // 参照するjoinセクション
            CTextFileInfo cItemRecordMasterFileInfo = new CTextFileInfo();                      // 項目名行を取得するため

            List<CIniParam.SItemInfo> valueInfoList = new List<CIniParam.SItemInfo>();

            CFileTransform.SFilterInfo filterInfo   = new CFileTransform.SFilterInfo(0);        // joinセクション

            CFileTransform.EOuterJobType eOuterJobType  = default(CFileTransform.EOuterJobType); // inputセクション

            CFileTransform.EJoinOperation              eOperation = default(CFileTransform.EJoinOperation);
            CFileTransform.ERecordOrder                eOrder     = default(CFileTransform.ERecordOrder);
            CFileTransform.EJoinType                  eMatching  = default(CFileTransform.EJoinType);

            /* 入力ファイル INPUT、結合設定 JOIN_APPEND、結合ファイル JOINn、出力ファイル OUTPUTS */

            if (cIniParam.LoadInputSection(cSourceFileInfo, ref eOuterJobType, ref bInputNoRecord, ref nReadStartLine))
            {
                // Each step runs only if the previous section loaded; a failure at OUTPUTS or
                // JOIN_APPEND returns false after the paths set so far have already been changed.
                m_objSource.Path = cSourceFileInfo.Path;
                
                if (cIniParam.LoadOutputsSection(cOutputFileInfo, valueInfoList))
                {
                    m_objOutput.Path = cOutputFileInfo.Path;

                    // A JOIN_APPEND section that reports zero joins also leads to false.
                    if (cIniParam.LoadJoinAppendSection(ref eOperation, ref nJoinElementCount, ref eOrder, cItemRecordMasterFileInfo, ref strItemRecordKeyword) && nJoinElementCount != 0)
                    {
                        for (int nCnt = 0; nCnt < nJoinElementCount; nCnt++)
                        {
                            // A JOIN section that fails to load is skipped without changing the
                            // result. The FILEID read from it becomes the dictionary key as
                            // returned by LoadJoinSection, a key already present keeps its first
                            // path, and new entries get true as their header flag.
                            if (cIniParam.LoadJoinSection(nCnt + 1, ref nMasterNo, cMasterFileInfo, ref nReadStartLineInOut, ref nReadStartLineInMaster, ref eMatching, ref filterInfo))
                            {
                                // 同じマスターファイルを参照する結合が複数ある場合は最初の登録を使用する
                                if (!this.m_dicMasters.ContainsKey(nMasterNo))
                                {
                                    this.m_dicMasters.Add(nMasterNo, new CFileForMatching(SystemInfo.FolderData, cMasterFileInfo.Path, true));
                                }
                            }
                        }

                        bRet = true;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// プロパティの内容を文字列形式で返す
        /// </summary>
        /// <returns>プロパティの文字列</returns>
        public override string GetJobInfoString()
        {
            string str;

            // Appends, after the inherited text, one block per file with resolved paths, the
            // display text of the order and the output path; all five masters appear even when
            // unregistered, through PathMasterN_Absolute.
            str = base.GetJobInfoString();

            str += string.Format(
                   "\r\n■基ファイル" + "\r\n" + "{0}" +
                   "\r\n■マスターファイル1" + "\r\n" + "{1}" +
                   "\r\n■マスターファイル2" + "\r\n" + "{2}" +
                   "\r\n■マスターファイル3" + "\r\n" + "{3}" +
                   "\r\n■マスターファイル4" + "\r\n" + "{4}" +
                   "\r\n■マスターファイル5" + "\r\n" + "{5}" +
                   "\r\n■並び替え" + "\r\n" + "{6}" +
                   "\r\n■出力ファイル" + "\r\n" + "{7}" +
                   "\r\n",
                   this.PathSource_Absolute,                                                                 // 基ファイル
                   this.PathMaster1_Absolute,                                                                // マスターファイル1
                   this.PathMaster2_Absolute,                                                                // マスターファイル2
                   this.PathMaster3_Absolute,                                                                // マスターファイル3
                   this.PathMaster4_Absolute,                                                                // マスターファイル4
                   this.PathMaster5_Absolute,                                                                // マスターファイル5
                   CCommon.GetEnumMessage(this.m_eExportOrder, typeof(EExportOrder)),                        // 並び替え
                   this.PathExport_Absolute                                                                  // 出力ファイル
                   );

            return str;
        }

        #endregion
    }
}
