/*
 * A button that carries database metadata for one column (schema, table, display and internal
 * column names, an attribute string, an ID and an index) and turns it into tooltip text.
 * GetToolTipString reads those fields, together with ButtonText from the base class, to build one
 * of three text layouts. ButtonCurrentColor is the one property with behaviour: it passes the
 * color to the base class's ButtonColor unless IsFixColor is set. IsFixColor must therefore be set
 * before any color change that should be blocked.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public class CDBAButton : CVisualButton
    {
        #region private メンバ変数
        private string m_ButtonSchemaName;          //表示スキーマ名称
        private string m_ButtonTableName;           //表示テーブル名称
        private string m_ButtonColumnName;          //表示カラム名称
        private string m_ButtonInsideColumnName;    //内部カラム名称
        /// <summary>
        /// When true, writes to ButtonCurrentColor are ignored, leaving both the stored color and
        /// the base ButtonColor unchanged.
        /// </summary>
        private bool m_fIsFixColor;                 //ボタンの色変更を可否
        /// <summary>
        /// Starts true, so a new button reports Enable as true until it is set.
        /// </summary>
        private bool m_fEnable = true;              //アクティブ、非アクティブ
        /// <summary>
        /// Zero-based; the tooltips show it plus one, so ID 0 appears as 1.
        /// </summary>
        private int m_nButtonID;                    //ボタンID
        private int m_nVisibleIndex;                //TreeViewのNode

        private string m_ButtonAttr;
        /// <summary>
        /// Changes only through the ButtonCurrentColor setter, and keeps its last value while the
        /// color is fixed.
        /// </summary>
        private Color m_ButtonCurrentColor;         //ボタンの色
        #endregion private メンバ変数

        public enum EToolTipType
        {
            BUTTON_NAME = 0,    //ボタン名称
            BUTTON_ATTR = 1,    //カラム属性
            BUTTON_SCHEMA = 2,  //スキーマ情報
        }

        /// <summary>
        /// コントロール生成時のイベント
        /// </summary>
        public CDBAButton()
        {
        }

        /// <summary>
        /// ツールチップに表示する文字列を取得する
        /// </summary>
        /// <param name="eToolTipType">ツールチップの種類</param>
        /// <returns>表示用文字列</returns>
        public string GetToolTipString(EToolTipType eToolTipType)
        {
            string strToolTip;

            // BUTTON_NAME and any value outside the enum both give the plain ButtonText; the other
            // two build multi-line text joined with CR LF, with no line break after the last line.
            switch (eToolTipType)
            {
                case EToolTipType.BUTTON_NAME:
                    strToolTip = ButtonText;
                    break;

                case EToolTipType.BUTTON_ATTR:
                    strToolTip = "カラム番号　　：" + (ButtonID + 1).ToString() + "\r\n";
                    // The attribute layout takes the display column name from ButtonText, while
                    // the schema layout below takes it from the stored ButtonColumnName, so the
                    // two tooltips can show different names if those values differ.
                    strToolTip += "表示カラム名称：" + this.ButtonText + "\r\n";
                    strToolTip += "カラム名称　　：" + this.ButtonInsideColumnName + "\r\n";
                    strToolTip += "カラム属性　　：" + this.ButtonAttr;
                    break;

                case EToolTipType.BUTTON_SCHEMA:
                    strToolTip = "選択番号　　　：" + (ButtonID + 1).ToString() + "\r\n";
                    strToolTip += "スキーマ名称　：" + m_ButtonSchemaName + "\r\n";
                    strToolTip += "テーブル名称　：" + m_ButtonTableName + "\r\n";
                    strToolTip += "表示カラム名称：" + m_ButtonColumnName + "\r\n";
                    strToolTip += "カラム名称　　：" + this.ButtonInsideColumnName + "\r\n";
                    strToolTip += "カラム属性　　：" + this.ButtonAttr;
                    break;

                default:
                    strToolTip = ButtonText;
                    break;
            }

            return strToolTip;
        }


        #region メンバプロパティ

        /// <summary>
        /// スキーマ名称
        /// </summary>
        public string ButtonSchemaName
        {
            get { return m_ButtonSchemaName; }
            set { m_ButtonSchemaName = value; }
        }

        /// <summary>
        /// テーブル名称
        /// </summary>
        public string ButtonTableName
        {
            get { return m_ButtonTableName; }
            set { m_ButtonTableName = value; }
        }

        /// <summary>
        /// 表示カラム名称（ユーザが指定したカラム名称）
        /// </summary>
        public string ButtonColumnName
        {
            get { return m_ButtonColumnName; }
            set { m_ButtonColumnName = value; }
        }

        /// <summary>
        /// 内部カラム名称（DB側のカラム名称）
        /// </summary>
        public string ButtonInsideColumnName
        {
            get { return m_ButtonInsideColumnName; }
            set { m_ButtonInsideColumnName = value; }
        }

        /// <summary>
        /// カラムの属性
        /// </summary>
        public string ButtonAttr
        {
            get { return m_ButtonAttr; }
            set { m_ButtonAttr = value; }
        }

        /// <summary>
        /// ボタンの色変更を可否
        /// </summary>
        public bool IsFixColor
        {
            get { return m_fIsFixColor; }
            set { m_fIsFixColor = value; }
        }

        /// <summary>
        /// ボタン活・非活
        /// </summary>
        public bool Enable
        {
            get { return this.m_fEnable; }
            set { this.m_fEnable = value; }
        }

        /// <summary>
        /// カラムボタンの色
        /// </summary>
        public Color ButtonCurrentColor
        {
            get { return m_ButtonCurrentColor; }
            set
            {
                //ボタンの色が変更可能な場合
                if (m_fIsFixColor == false)
                {
                    // The flag is read at the moment of the call, so setting IsFixColor after a
                    // color has been applied freezes that color rather than resetting it.
                    m_ButtonCurrentColor = value;
                    // Passing the value to the base ButtonColor is what changes the drawn color;
                    // the field alone only records it for the getter.
                    base.ButtonColor = value;
                }
                //色を固定する場合
                else
                {
                    // 何もしない
                }
            }
        }

        /// <summary>
        /// ボタンID
        /// </summary>
        public int ButtonID
        {
            get { return m_nButtonID; }
            set { m_nButtonID = value; }
        }

        /// <summary>
        /// TreeViewのNode
        /// </summary>
        public int VisibleIndex
        {
            get { return m_nVisibleIndex; }
            set { m_nVisibleIndex = value; }
        }

        #endregion
    }
}
