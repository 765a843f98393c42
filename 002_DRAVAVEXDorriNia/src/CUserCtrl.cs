using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>ユーザ操作対応コントロール</summary>
    public class CUserCtrl
    {

        //----------------------------------------
        // コピー
        //----------------------------------------

        /// <summary>
        /// インスタンス複製
        ///
        /// 作成日時        2011/12/20
        /// @param
        /// @return         CUserCtrl   複製したインスタンス
        /// </summary>
        public CUserCtrl CreateClone()
        {
            // Always returns null; callers must not expect a copy.
            return null;
        }


    }
}
