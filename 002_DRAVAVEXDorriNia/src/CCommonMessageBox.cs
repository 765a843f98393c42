/*
 * Shows warning message boxes when the import helper reports that previewed columns or read rows
 * went past their limit, telling the user the excess is ignored.
 */
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	public class CCommonMessageBox
    {
		public static void ShowMessageBoxLimitOverPreviewColumn()
		{
            if (CImportHelper.IsLimitOverColumnPreview())
            {
                MessageBox.Show(string.Format(("列数が{0}を超えています。超過分を無視します。")
                        , 255)
                    , "DataNature Smart");
            }
		}

		public static void ShowMessageBoxLimitOverRow(uint DataLimitCount)
		{
            if (CImportHelper.IsLimitOverRow())
            {
                // The row limit is shown in units of ten thousand with integer division, so a
                // limit of 65000 shows as 6.
                MessageBox.Show(string.Format(("行数が{0}万件を超えています。超過分を無視します。")
                        , DataLimitCount / 10000)
                    , "DataNature Smart");
            }
		}
	}
}
