/*
 * Orders TreeView nodes for sorting by looking up each node's Tag, a UInt64 key, in the assigned
 * menu-info dictionary. Folders come before pages, and nodes of the same kind are ordered by their
 * text. The dictionary must be set through dictJobInfo before any comparison runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;




namespace DRAVAVEX.DorriNia
{
    //-------------------
    // * 参考资料
    // [TreeView Sorting]
    // http://www.java-samples.com/showtutorial.php?tutorialid=541
    //-------------------
    public class CExportWebReportTreeViewSorter : IComparer
    {
        /// <summary>
        /// Every non-null node Tag must be a key here, or the lookup throws.
        /// </summary>
        private Dictionary<UInt64, CExportWebReportMenuInfo>
            m_dictJobInfo;

        private string
            m_strTargetPath;  //搜尋的目標目錄



        public Dictionary<UInt64, CExportWebReportMenuInfo>
            dictJobInfo {
            set{
                m_dictJobInfo=value;
            }
        }

        

        public CExportWebReportTreeViewSorter ()
        {
            // An empty target path turns off the directory check in Compare.
            m_strTargetPath = "";
        }



        public CExportWebReportTreeViewSorter (string strTargetPath)
        {
            m_strTargetPath = strTargetPath;
        }



        public int Compare (object x, object y)
        {
            TreeNode node_x, node_y;
            string strText_x, strText_y ;


            node_x = x as TreeNode;
            node_y = y as TreeNode;


            strText_x=strText_y="";


            // A node without a Tag compares equal to anything, so its place is left to the sort.
            if (null==node_x.Tag || null==node_y.Tag)
                return 0;



            //當搜尋 Folder 或 WebPage 時, 需檢查該節點是否屬於目標目錄
            if (!string.IsNullOrEmpty (m_strTargetPath)) {
                if (m_dictJobInfo[(UInt64)node_x.Tag].FullPath!=m_strTargetPath ||
                    m_dictJobInfo[(UInt64)node_y.Tag].FullPath!=m_strTargetPath) {
                    // If either node lies outside the target directory, their current index
                    // difference keeps the existing order, e.g. indexes 3 and 5 give -2.
                    return node_x.Index-node_y.Index;
                }
            }


            //取出元件類型
            string strElement_x, strElement_y;

            strElement_x=m_dictJobInfo[(UInt64)node_x.Tag].Element;
            strElement_y=m_dictJobInfo[(UInt64)node_y.Tag].Element;




            //若同一類型, 才比較標章
            if (strElement_x==strElement_y)
            {
                // Two same-type elements that are neither Folder nor Page keep empty texts and
                // compare equal.
                if ("Folder" == strElement_x || 
                    "Page" == strElement_x) {
                    strText_x = node_x.Text;
                    strText_y = node_y.Text;
                }
            }
            //否則 Folder 置前面
            else if ("Folder"==strElement_x && "Page"==strElement_y)
            {
                // The prefixes put folders first, e.g. "1_Zeta" sorts before "2_Alpha".
                strText_x = string.Format ("1_{0}", node_x.Text);
                strText_y = string.Format ("2_{0}", node_y.Text);
            }
            else if ("Page"==strElement_x && "Folder"==strElement_y)
            {
                strText_x = string.Format ("2_{0}", node_x.Text);
                strText_y = string.Format ("1_{0}", node_y.Text);
            }






            // Any mixed pair other than Folder with Page compares two empty strings and returns 0.
            return String.Compare (strText_x, strText_y);
        }
    }
}
