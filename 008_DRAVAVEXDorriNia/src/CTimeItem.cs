/*
 * Converts a time value into a count of seconds, taking it from the value being processed, from a
 * source column or from a created column, and stores which of these it reads as XML attributes. A
 * caller sets the column type and index, directly or through Read, then calls Prepare, then
 * ConvertNumericValue. ConvertNumericValue picks the string and passes it to GetTimeCount. The
 * hour, minute and second parts parsed from the string are kept in the shared m_TimeArray, so
 * Prepare must run before every conversion to clear them. Write and Read use the same two
 * attribute names, so a written item reads back with the same type and index.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 「時刻」変数アイテムクラス
    /// </summary>
	public class CTimeItem
	{
        #region 時刻定義

        /// <summary>
        /// Positions in m_TimeArray for each part of an "h:m[:s]" string; TIME_COUNT also caps how
        /// many colon-separated parts a string may have.
        /// </summary>
        private const int HOUR_INDEX = 0;
        private const int MINUTE_INDEX = 1;
        private const int SECOND_INDEX = 2;
        private const int TIME_COUNT = 3;

        /// <summary>
        /// Hours up to 47 are accepted, so "47:45" converts to 47*3600 + 45*60 = 171900 seconds.
        /// </summary>
        private const int HOUR_MAX = 47;
        private const int MINUTE_MAX = 59;
        private const int SECOND_MAX = 59;

        #endregion

        #region XMLタグ定義

        private const String XML_ATTR_ITEM_TYPE = "itemType";
        private const String XML_ATTR_ITEM_INDEX = "itemIndex";

        #endregion

        #region Private Member Variables

        /// <summary>
        /// 選択中の列の種類
        /// </summary>
        private SCDefine.EColumnType m_eColumunType = SCDefine.EColumnType.NONE;

        /// <summary>
        /// 列の場合の、選択中の値のインデックス
        /// </summary>
        private Int32 m_nItemIndex = 0;

        /// <summary>
        /// Holds the parts of the last parsed string, with -1 meaning a part is absent after
        /// Prepare. It lives across calls, so a shorter string leaves earlier parts in place unless
        /// Prepare resets them.
        /// </summary>
        private Int32[] m_TimeArray = new Int32[TIME_COUNT];

        #endregion

        #region Public Method

        /// <summary>
        /// CTimeItem
        /// </summary>
        public CTimeItem()
        {
        }

        /// <summary>
        /// CTimeItem
        /// </summary>
        public CTimeItem(CTimeItem cTimeItem)
        {
            // Only the column type and index are copied; the new instance starts with its own
            // zero-filled part array.
            this.m_eColumunType = cTimeItem.m_eColumunType;
            this.m_nItemIndex = cTimeItem.m_nItemIndex;
        }

        #endregion

        #region Public Member Variables

        public SCDefine.EColumnType ColumunType 
        {
            get { return m_eColumunType; }
            set { m_eColumunType = value; }
        }

        public Int32 ItemIndex 
        {
            get { return m_nItemIndex; }
            set { m_nItemIndex = value; }
        }

        #endregion


        /// <summary>
        /// 時刻数値を秒単位に変換するための準備
        /// </summary>
        public void Prepare()
        {
            // Sets every part to -1 so GetTimeCount can tell a missing seconds part from a real
            // zero. Without this, "11:45" converted after "11:45:30" would still see 30 seconds.
            for (int i = 0; i < m_TimeArray.Length; i++)
            {
                m_TimeArray[i] = -1;
            }
        }


        /// <summary>
        /// 時刻の値を秒数に変換
        /// </summary>
        /// <param name="Value">時刻の値</param>
        /// <param name="nTimeCount">秒数</param>
        /// <returns></returns>
        public bool ConvertNumericValue(CExecuteInfo cExecuteInfo, String Value, out Int32 nTimeCount)
        {
            /*-------------------------------------*/
            // 戻り値の宣言
            /*-------------------------------------*/
            bool bRetValue = true;

            nTimeCount = 0;

            /*-------------------------------------*/
            // 時間取得要求の取得
            /*-------------------------------------*/
            String TimeString= String.Empty;
            // MYSELF converts Value itself, while SOURCE and CREATOR index into the execute info's
            // columns after a bounds check. An out-of-range index or any other column type returns
            // false with nTimeCount 0, and GetTimeCount is never reached.
            switch (m_eColumunType)
            {
                case SCDefine.EColumnType.MYSELF:
                TimeString = Value;
                break;
                
                case SCDefine.EColumnType.SOURCE:
                if(0 <= m_nItemIndex && m_nItemIndex < cExecuteInfo.ResouceColumn.Count())
                {
                    TimeString = cExecuteInfo.ResouceColumn[m_nItemIndex];
                }
                else
                {
                     bRetValue = false;
                }
                break; 

                case  SCDefine.EColumnType.CREATOR:
                if(0 <= m_nItemIndex && m_nItemIndex < cExecuteInfo.CreateColumn.Length)
                {
                    TimeString = cExecuteInfo.CreateColumn[m_nItemIndex];
                }
                else
                {
                     bRetValue = false;
                }
                break; 

                default:
                bRetValue = false;
                break;
            }

            /*-------------------------------------*/
            // 時刻の値を秒数に変換
            /*-------------------------------------*/
            if(bRetValue)
            {
                // Reached only once a string has been chosen; GetTimeCount's flag and second count
                // become this method's result.
                bRetValue = GetTimeCount(TimeString, out nTimeCount);
            }

            return bRetValue;
        }

        // 時刻の値を秒数に変換
        private bool GetTimeCount(String TimeString, out Int32 nTimeCount)
        {
            /*-------------------------------------*/
            // 戻り値の宣言
            /*-------------------------------------*/
            bool bRetValue = true;

            // nTimeCount stays 0 on every failing path below.
            nTimeCount = 0;

            /*-------------------------------------*/
            // 値がnull、または空の場合は失敗を返す。
            /*-------------------------------------*/
            if (String.IsNullOrEmpty(TimeString))
            {
                return false;
            }
            
            try{
                StringBuilder sbNumeric = new StringBuilder();

                Int32 nCountIndex = 0;

                // Walks the string once. Digits build the current part, and a ':' stores a
                // non-empty part while fewer than three are stored. Any other character, an empty
                // part or a fourth part stops the loop with failure: ":12:12" fails at the first
                // colon and "12:12:12:12" at the third.
                for(Int32 nIndex = 0; nIndex < TimeString.Length && bRetValue; nIndex++)
                {                    
                   /*-------------------------------------*/
                    // 数値なら、数値文字列に追加する。
                    /*-------------------------------------*/
                    if(Char.IsDigit(TimeString[nIndex]))
                    {
                        sbNumeric.Append(TimeString[nIndex]);
                        continue;
                    }

                    /*-------------------------------------*/
                    // 区切り文字の場合
                    /*-------------------------------------*/
                   if ( ':' == TimeString[nIndex] && 0 < sbNumeric.Length && nCountIndex < TIME_COUNT)
                    {
                        // 値を取得し時刻の値として数値変換
                        m_TimeArray[nCountIndex++] = int.Parse(sbNumeric.ToString());
                        // 数値文字列を初期化
                       sbNumeric.Length = 0;
                       continue;
                    }

                    bRetValue = false; 
                }

                // 最後の時
                if((0 < sbNumeric.Length && nCountIndex < TIME_COUNT) && bRetValue)
                {
                    // 値を取得し時刻の値として数値変換
                    m_TimeArray[nCountIndex++] = int.Parse(sbNumeric.ToString());
                }
                else
                {
                     // 最後のトークンが存在しない場合エラー
                     bRetValue = false; 
                }


                // By here the digits after the last colon have been stored if present; an empty
                // tail, as in "12:12:", has already set failure.
                if (bRetValue)
                {
            	    Int32 nCalcTimeCount = m_TimeArray[HOUR_INDEX];
                    Int32 nMinute = m_TimeArray[MINUTE_INDEX];
                    Int32 nSecound = m_TimeArray[SECOND_INDEX];
                   
                    // Seconds still at -1 means the string gave only hours and minutes, so they
                    // count as zero. Minutes at -1 instead fail the range test below, which is how
                    // a lone "11" is rejected.
                    if (-1 == nSecound)
                    {
                        nSecound = 0;
                    }

                    // Hours must be 0–47, minutes 0–59 and seconds 0–59, so "48:45", "11:60" and
                    // "11:45:60" all fail here.
                    if(!(0 <= nCalcTimeCount && HOUR_MAX >= nCalcTimeCount && 0 <= nMinute && MINUTE_MAX >= nMinute && 0 <= nSecound) || SECOND_MAX < nSecound)
                    {
                        bRetValue = false; 
                    }

                    if (bRetValue)
                    {
                        // For example, "11:45:45" gives 11*3600 + 45*60 + 45 = 42345, and "0:1:5"
                        // gives 65.
                        nTimeCount = (nCalcTimeCount * 3600) + (nMinute * 60) + nSecound;
                    }
                }
                

            }
            catch{
                // Any exception raised while parsing, such as int.Parse overflowing on a long run
                // of digits, becomes a false result.
                bRetValue = false;
            }


            return bRetValue;

           
        }

        #region XMLへの読み込み/XMLからの書き込み

        /// <summary>
        /// XMLから読み込む
        /// </summary>
        public bool Read(XmlReader cXmlReader)
        {
            bool bRetValue = true;
            
            // Visits each attribute of the current element by index. An unknown attribute name
            // makes the result false, but the remaining attributes are still read.
            for (int nAttribIndex = 0; nAttribIndex < cXmlReader.AttributeCount; nAttribIndex++)
            {
                cXmlReader.MoveToAttribute(nAttribIndex);

                switch (cXmlReader.Name)
                {
                    case XML_ATTR_ITEM_TYPE:
                    {
                        // Enum.Parse throws on a name that is not a column type, and that
                        // exception is not caught here.
                        this.ColumunType = (SCDefine.EColumnType)Enum.Parse(typeof(SCDefine.EColumnType), cXmlReader.Value);
                        break;
                    }

                    case XML_ATTR_ITEM_INDEX:
                    {
                        int nIndex;
                        // A non-numeric index falls back to 0 rather than failing the read.
                        if (false == int.TryParse(cXmlReader.Value, out nIndex))
                        {
                            nIndex = 0;
                        }

                        this.ItemIndex = nIndex;
                        break;
                    }

                    default:
                        bRetValue = false;
                        break;
                }
            }

            return bRetValue;


        }

        /// <summary>
        /// XMLへ書き込む
        /// </summary>
        public void Write(XmlWriter cXmlWriter)
        {
            // Writes the column type by its enum name and the index as a decimal string, which are
            // the forms Read parses back.
            cXmlWriter.WriteAttributeString(CTimeItem.XML_ATTR_ITEM_TYPE       , string.Empty, this.ColumunType.ToString());
            cXmlWriter.WriteAttributeString(CTimeItem.XML_ATTR_ITEM_INDEX      , string.Empty, this.ItemIndex.ToString());
        }
        #endregion



        /// <summary>
        /// Runs fixed strings through the MYSELF path, then index 10 and index 0 through the SOURCE
        /// and CREATOR paths using the sample row from SCProcessing.Debug_GetCExecuteInfo. It
        /// appends a line to debugString for each case whose success flag differs from the expected
        /// one.
        /// </summary>
        public void Debug_TestMethod(StringBuilder debugString)
        {
            debugString.AppendLine();
            debugString.Append(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            debugString.AppendLine();

            CExecuteInfo cExecuteInfo = SCProcessing.Debug_GetCExecuteInfo();

            // 固定値

            this.m_eColumunType = SCDefine.EColumnType.MYSELF; 
            this.m_nItemIndex = 0;

            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "11:45:45",   true, 42345, debugString);
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "0:1:5",      true, 65,    debugString);
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "47:45:45",   true, 171945,    debugString);
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "48:45:45",   false, 42345, debugString);
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "11:59:45",   true, 43185, debugString);
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "11:60:45",   false, 42345, debugString);
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "11:45:59",   true, 42359, debugString);
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "11:45:60",   false, 42345, debugString);
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "11:45",      true, 42300, debugString);
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "0:1",        true, 60,    debugString);
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "47:45",      true, 171900,    debugString);
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "48:45",     false, 42300, debugString);
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "11:59",      true, 43140, debugString);
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "11:60",     false, 42300, debugString);
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "",          false, 0,   debugString);
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "文字列",     false, 0,   debugString);
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, ":12:12",     false, 0,   debugString);
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "12:12:",     false, 0,   debugString);
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "12:12:12:12",false, 0, debugString);

            // 基ファイルの列の値

            this.m_eColumunType = SCDefine.EColumnType.SOURCE;
            // Index 10 of the sample row holds "12:34:21", which converts to 12*3600 + 34*60 + 21
            // = 45261.
            this.m_nItemIndex   = 10;
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "",   true, 45261, debugString);

            // Index 0 holds a date written with '/' separators, so the conversion fails.
            this.m_nItemIndex   = 0;
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "",   false, 0, debugString);


            // 作成先の列の値
            this.m_eColumunType = SCDefine.EColumnType.CREATOR;
            this.m_nItemIndex   = 10;
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "",   true, 45261, debugString);
            
            this.m_nItemIndex   = 0;
            this.Prepare();
            Debug_TestMethod(cExecuteInfo, "",   false, 0, debugString);

        }

        public void Debug_TestMethod(CExecuteInfo cExecuteInfo, String Value, bool fAnswer, int nAnswer, StringBuilder debugString)
        {

            int nTimeCount;
            bool bRetValue = ConvertNumericValue(cExecuteInfo, Value, out nTimeCount);

            // 予想通りじゃない場合
            if (bRetValue != fAnswer) 
            {
                // Only the boolean result is compared. The expected and actual second counts
                // appear in the message, but a count mismatch on its own writes nothing.
                debugString.Append(String.Format("[ConvertNumericValue] Value:{0} 予想戻り値:{1} 実行戻り値:{2} 予想結果:{3} 実行結果:{4}",Value, fAnswer,bRetValue,nAnswer,nTimeCount));
                debugString.AppendLine();

            }


        }
    } 
}
