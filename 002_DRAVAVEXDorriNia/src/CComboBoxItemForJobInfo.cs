/*
 * Pairs a display text with a job ID, so a combo box shows Text through ToString while the ID
 * stays attached.
 */
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
		public class CComboBoxItemForJobInfo
		{
				public string Text { get; set; }
				public ulong JobID { get; set; }

				public CComboBoxItemForJobInfo(string strText, ulong ulJobID)
				{
						Text = strText;
						JobID = ulJobID;
				}

				public override string ToString()
				{
						return this.Text;
				}
		}
}
