/*
 * Sets up the server manager form's controls once the form exists: the window title, the shared
 * icon list, menus, the node list, the property list and the tree. InitControl sets each control's
 * display options, fills in fixed columns, and attaches every event handler. InitImageList loads
 * the named icons that the list views and the tree share through the same imageList. Handlers are
 * attached with +=, so running InitControl a second time would make every handler fire twice per
 * event.
 */
namespace DRAVAVEX.DorriNia
{
    using System;
    using static DRAVAVEX.DorriNia.SCDneSvrMngrCommon;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using static DRAVAVEX.DorriNia.SCDneDataMngrCommon;

    public partial class CDneSvrMngrFrm
    {
        /// <summary>
        /// CDneSvrMngrFrmコントロールを初期化
        /// </summary>
        private void InitControl()
        {
            // The find-dialog options for nodes are created fresh and then put into their starting
            // state by Init, so a search run later starts from defaults and not from the struct's
            // zeroed fields.
            m_FindOption_Node = new SCDneDataMngrCommon.stFindDlgOption();
            m_FindOption_Node.Init();

            // When IsAdministrator returns true the title gets a prefix, so an elevated window can
            // be told apart from a normal one.
            if (IsAdministrator())
            {
                this.Text = "管理者: DataNature Smart";
            }
            else
            {
                this.Text = "DataNature Smart";
            }

            // With KeyPreview on, the form sees key events before the focused list or tree does.
            KeyPreview = true;
            // The icons are loaded before the menus and views are set up, and all three views are
            // later pointed at this same imageList.
            InitImageList();
            InitMenuItem();
            InitContextMenuItem();

            // Keeps the second pane of the right-hand splitter shown.
            splitContainerRightPane.Panel2Collapsed = false;

            // Rows pick their icons by key or index from the shared imageList, so those keys must
            // match the names added in InitImageList.
            listViewNodes.SmallImageList = imageList;
            listViewNodes.FullRowSelect = true;
            listViewNodes.Visible = true;
            listViewNodes.HideSelection = true;
            // Only one node row can be selected at a time, unlike the property list further down.
            listViewNodes.MultiSelect = false;
            listViewNodes.View = View.Details;
            // Clickable headers are needed for ColumnClick to fire; that handler is attached on
            // the next line.
            listViewNodes.HeaderStyle = ColumnHeaderStyle.Clickable;
            listViewNodes.ColumnClick += listViewNodes_ColumnClick;
            listViewNodes.MouseDown += listViewNodes_MouseDown;
            listViewNodes.MouseUp += listViewNodes_MouseUp;
            listViewNodes.MouseDoubleClick += listViewNodes_MouseDoubleClick;

            // Key releases in the node list go to the same handler that the tree uses for its own
            // KeyUp.
            listViewNodes.KeyUp += treeView1_KeyUp;
            // BeginUpdate stops redrawing while columns are rebuilt, and Clear removes any earlier
            // items and columns so a rebuild does not add columns twice.
            listViewNodes.BeginUpdate();
            listViewNodes.Clear();
            // 第３者が理解出来る様に、引数を明示して記述する。
            foreach (EListVewNodesColumnIndex s in Enum.GetValues(typeof(EListVewNodesColumnIndex)))
            {
                // Any enum member with no case below keeps width 0, which adds the column with no
                // visible width.
                int width = 0;
                // For example, NAME gives a width of 250, DATE_CREATE and DATE_UPDATE give 150
                // each, and any other member gives 0.
                switch (s)
                {
                    case EListVewNodesColumnIndex.NAME:
                        width = 250;
                        break;
                    case EListVewNodesColumnIndex.DATE_CREATE:  // 150
                        width = 150;
                        break;
                    case EListVewNodesColumnIndex.DATE_UPDATE:  // 150
                        width = 150;
                        break;
                }
                // Each column takes the member name (for example "NAME") as its key and the text
                // from GetEnumMessage as its header, so the columns follow the order that
                // Enum.GetValues returns, which is the order of the members' underlying values.
                listViewNodes.Columns.Add(
                    s.ToString(),
                    CCommon.GetEnumMessage(s, typeof(EListVewNodesColumnIndex)), // カスタムヘッダー見出し、列幅
                    width);
            }
            listViewNodes.EndUpdate();


            // The property list shows name and value pairs and allows several rows to be selected
            // at once; its headers cannot be clicked, so it has no sort-on-click behaviour.
            listViewJobs.SmallImageList = imageList;
            listViewJobs.Visible = true;
            listViewJobs.HideSelection = true;
            listViewJobs.MultiSelect = true;
            listViewJobs.View = View.Details;
            listViewJobs.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listViewJobs.BeginUpdate();
            listViewJobs.Clear();
            // Each column is added and then set through a fixed index, so these three calls must
            // stay in this order for indexes 0, 1 and 2 to be valid; the widths 250, 500 and 200
            // add up to 950 pixels.
            listViewJobs.Columns.Add(new ColumnHeader());
            listViewJobs.Columns[0].Text = "プロパティ名";
            listViewJobs.Columns[0].Width = 250;
            listViewJobs.Columns.Add(new ColumnHeader());
            listViewJobs.Columns[1].Text = "設定値1";
            listViewJobs.Columns[1].Width = 500;
            listViewJobs.Columns.Add(new ColumnHeader());
            listViewJobs.Columns[2].Text = "設定値2";
            listViewJobs.Columns[2].Width = 200;
            listViewJobs.EndUpdate();
            
            listViewJobs.KeyUp += new KeyEventHandler(listViewJobs_KeyUp);
            // The property list reuses the strip held by m_PreviewContextMenu, so that object must
            // already exist when this line runs.
            listViewJobs.ContextMenuStrip = m_PreviewContextMenu.ContextMenuStrip;

            treeView1.ImageList = imageList;
            // Plus and minus boxes are drawn, but root lines are hidden because ShowRootLines is
            // false.
            treeView1.ShowPlusMinus = true;
            // AllowDrop must be true for the DragOver and DragDrop handlers attached below to
            // receive events.
            treeView1.AllowDrop = true;
            treeView1.LabelEdit = false;
            // Sorted is off, so nodes keep the order in which they are inserted.
            treeView1.Sorted = false;
            treeView1.ShowRootLines = false;
            // HideSelection false keeps the selected node highlighted after the tree loses focus,
            // for example while the lists are in use.
            treeView1.HideSelection = false;
            // The tree starts empty here; nodes are added elsewhere.
            treeView1.Nodes.Clear();

            // AfterCollapse is hooked up separately, ahead of the mouse, drag and key handlers.
            treeView1.AfterCollapse += new TreeViewEventHandler(treeView1_AfterCollapse);

            treeView1.MouseUp += treeView1_MouseUp;
            treeView1.DragDrop += treeView1_DragDrop;
            treeView1.AfterSelect += treeView1_AfterSelect;

            treeView1.MouseDown += treeView1_MouseDown;
            treeView1.KeyPress += treeView1_KeyPress;
            treeView1.KeyUp += treeView1_KeyUp;
            treeView1.KeyDown += treeView1_KeyDown;

            treeView1.NodeMouseClick += treeView1_NodeMouseClick;
            treeView1.AfterExpand += treeView1_AfterExpand;
            treeView1.BeforeExpand += treeView1_BeforeExpand;
            // ItemDrag starts a drag from a node, and DragOver and DragDrop then handle it on the
            // same tree, which allows nodes to be moved within the tree.
            treeView1.ItemDrag += treeView1_ItemDrag;
            treeView1.DragOver += treeView1_DragOver;
            treeView1.NodeMouseDoubleClick += treeView1_NodeMouseDoubleClick;
        }

        /// <summary>
        /// ImageListの初期化
        /// </summary>
        private void InitImageList()
        {
            // The list is cleared first, so calling this again replaces the icons instead of
            // adding a second copy of each key.
            imageList.Images.Clear();
            // Images get consecutive indexes in the order they are added, so adding or removing a
            // line shifts the index of every later image for any code that uses indexes instead of
            // keys.
            imageList.Images.Add("k00_16px",              Properties.Resources.k00_16px);
            imageList.Images.Add("k01_16px",              Properties.Resources.k01_16px);
            imageList.Images.Add("k02_16px",              Properties.Resources.k02_16px);
            imageList.Images.Add("k03_16px",              Properties.Resources.k03_16px);
            imageList.Images.Add("k04_16px",              Properties.Resources.k04_16px);

            imageList.Images.Add("k06_16px",              Properties.Resources.k06_16px);
            imageList.Images.Add("k07_16px",              Properties.Resources.k07_16px);
            imageList.Images.Add("k08_16px",              Properties.Resources.k08_16px);
            imageList.Images.Add("k09_16px",              Properties.Resources.k09_16px);

            imageList.Images.Add("k10_16px",              Properties.Resources.k10_16px);
            imageList.Images.Add("k11_16px",              Properties.Resources.k11_16px);
            imageList.Images.Add("k12_16px",              Properties.Resources.k12_16px);
            imageList.Images.Add("k13_16px",              Properties.Resources.k13_16px);
            imageList.Images.Add("k14_16px",              Properties.Resources.k14_16px);
            imageList.Images.Add("k15_16px",              Properties.Resources.k15_16px);
            imageList.Images.Add("k16_16px",              Properties.Resources.k16_16px);
            imageList.Images.Add("k17_16px",              Properties.Resources.k17_16px);
            imageList.Images.Add("k18_16px",              Properties.Resources.k18_16px);
            imageList.Images.Add("k19_16px",              Properties.Resources.k19_16px);
            imageList.Images.Add("k20_16px",              Properties.Resources.k20_16px);
            imageList.Images.Add("k21_16px",              Properties.Resources.k21_16px);
            imageList.Images.Add("k22_16px",              Properties.Resources.k22_16px);
            imageList.Images.Add("k23_16px",              Properties.Resources.k23_16px);
            imageList.Images.Add("k24_16px",              Properties.Resources.k24_16px);
            imageList.Images.Add("k25_16px",              Properties.Resources.k25_16px);
            imageList.Images.Add("k26_16px",              Properties.Resources.k26_16px);
            imageList.Images.Add("k27_16px",              Properties.Resources.k27_16px);
            imageList.Images.Add("k28_16px",              Properties.Resources.k28_16px);
            imageList.Images.Add("k29_16px",              Properties.Resources.k29_16px);
            imageList.Images.Add("k30_16px",              Properties.Resources.k30_16px);
            imageList.Images.Add("k32_16px",              Properties.Resources.k32_16px);
            imageList.Images.Add("k33_16px",              Properties.Resources.k33_16px);
            imageList.Images.Add("k34_16px",              Properties.Resources.k34_16px);
            imageList.Images.Add("k35_16px",              Properties.Resources.k35_16px);
            imageList.Images.Add("k36_16px",              Properties.Resources.k36_16px);
            imageList.Images.Add("k37_16px",              Properties.Resources.k37_16px);
            
            imageList.Images.Add("k45_16px",              Properties.Resources.k45_16px);
            imageList.Images.Add("k46_16px",              Properties.Resources.k46_16px);
            imageList.Images.Add("k47_16px",              Properties.Resources.k47_16px);
            imageList.Images.Add("k48_16px",              Properties.Resources.k48_16px);
            imageList.Images.Add("k49_16px",              Properties.Resources.k49_16px);
            imageList.Images.Add("k50_16px",              Properties.Resources.k50_16px);
            imageList.Images.Add("k51_16px",              Properties.Resources.k51_16px);
            // Left as written: the key and the resource name on this line differ, and lookups use
            // the key string.
            imageList.Images.Add("k52_16px",              Properties.Resources.k54_16px);
            
            imageList.Images.Add("k61_16px",              Properties.Resources.k61_16px);

            imageList.Images.Add("k62_16px",              Properties.Resources.k62_16px);
            imageList.Images.Add("k63_16px",              Properties.Resources.k63_16px);
            imageList.Images.Add("k64_16px",              Properties.Resources.k64_16px);
            imageList.Images.Add("k65_16px",              Properties.Resources.k65_16px);

            imageList.Images.Add("k66_16px",              Properties.Resources.k66_16px);
            imageList.Images.Add("k67_16px",              Properties.Resources.k67_16px);
            imageList.Images.Add("k68_16px",              Properties.Resources.k68_16px);
            imageList.Images.Add("k69_16px",              Properties.Resources.k69_16px);
            
            // Icons with open and close variants come in pairs, so a node can show one icon when
            // expanded and the other when collapsed.
            imageList.Images.Add("k71_close_16px",        Properties.Resources.k71_close_16px);
            imageList.Images.Add("k71_open_16px",         Properties.Resources.k71_open_16px);

            imageList.Images.Add("k72_16px",              Properties.Resources.k72_16px);
            imageList.Images.Add("k73_16px",              Properties.Resources.k73_16px);

            imageList.Images.Add("k74_close_16px",        Properties.Resources.k74_close_16px);
            imageList.Images.Add("k74_open_16px",         Properties.Resources.k74_open_16px);

            imageList.Images.Add("k75_16px",              Properties.Resources.k75_16px);
            imageList.Images.Add("k76_16px",              Properties.Resources.k76_16px);
            
            // The entries with two codes in one name are kept as separate images with their own
            // keys, next to their single-code counterparts.
            imageList.Images.Add("K76_K71_close_16px",    Properties.Resources.K76_K71_close_16px);
            imageList.Images.Add("K76_K71_open_16px",     Properties.Resources.K76_K71_open_16px);
            imageList.Images.Add("K76_K72_16px",          Properties.Resources.K76_K72_16px);
            imageList.Images.Add("K76_K74_close_16px",    Properties.Resources.K76_K74_close_16px);
            imageList.Images.Add("K76_K74_open_16px",     Properties.Resources.K76_K74_open_16px);

            imageList.Images.Add("K76_K75_16px",          Properties.Resources.K76_K75_16px);
            
            imageList.Images.Add("C42_16px",              Properties.Resources.C42_16px);
            imageList.Images.Add("C43_16px",              Properties.Resources.C43_16px);
            imageList.Images.Add("C44_16px",              Properties.Resources.C44_16px);

            imageList.Images.Add("C72_16px",              Properties.Resources.C72_16px);

            imageList.Images.Add("C07_16px",              Properties.Resources.C07_16px);
            imageList.Images.Add("C08_16px",              Properties.Resources.C08_16px);
            imageList.Images.Add("C80_16px",              Properties.Resources.C80_16px);
            imageList.Images.Add("C81_16px",              Properties.Resources.C81_16px);

            imageList.Images.Add("K94_16px",              Properties.Resources.K94_16px);
            imageList.Images.Add("K95_16px",              Properties.Resources.K95_16px);
            imageList.Images.Add("K96_16px",              Properties.Resources.K96_16px);
            imageList.Images.Add("K104_16px",             Properties.Resources.K104_16px);
            imageList.Images.Add("K105_16px",             Properties.Resources.K105_16px);
            imageList.Images.Add("K110_16px",             Properties.Resources.K110_16px);
            // The key string is what lookups must match, even where its letter case differs from
            // the resource name.
            imageList.Images.Add("k111_16px",             Properties.Resources.K111_16px);

            // The icons from here on do not follow the numbered naming pattern, and each is still
            // reached by the key given on its line.
            imageList.Images.Add("img_arrow1",            Properties.Resources.img_arrow1);
            imageList.Images.Add("img_arrow2",            Properties.Resources.img_arrow2);
            imageList.Images.Add("img_search",            Properties.Resources.img_search);
            imageList.Images.Add("menu-top",              Properties.Resources.menu_top);

            imageList.Images.Add("W01_16px_close",        Properties.Resources.W01_16px_close);
            imageList.Images.Add("W02_16px_report",       Properties.Resources.W02_16px_report);
        }    
    }
}
