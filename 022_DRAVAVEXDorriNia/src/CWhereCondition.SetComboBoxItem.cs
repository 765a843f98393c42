/*
 * Declares a nested delegate type for methods taking a combo box and an index.
 */
using System.Data.OleDb;
using System.Windows.Forms;


namespace DRAVAVEX.DorriNia
{
    public partial class CWhereCondition : Form
    {
        delegate void SetComboBoxItem(ComboBox cComboBox, int nSelectedIndex);
    }
}
