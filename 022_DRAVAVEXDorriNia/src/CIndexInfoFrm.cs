/*
 * Shows a table of database index details in a read-only grid. The constructor builds the controls
 * and then reshapes the given DataTable. The shaping step renames the six known index columns to
 * Japanese headers and drops every other column. It then copies the rows into a new table, turning
 * the uniqueness and sort-order codes into words. The grid also draws a row number on each row
 * through a paint handler.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
  public class CIndexInfoFrm : Form
  {
    const string STR_TITLE = "インデックス情報";
    const string TABLE_NAME_ENG = "TABLE_NAME";
    const string TABLE_NAME_JAP = "テーブル名";
    const string INDEX_NAME_ENG = "INDEX_NAME";
    const string INDEX_NAME_JAP = "インデックス名";
    const string COLUMN_NAME_ENG = "COLUMN_NAME";
    const string COLUMN_NAME_JAP = "カラム名";
    const string ORDINAL_POSITION_ENG = "ORDINAL_POSITION";
    const string ORDINAL_POSITION_JAP = "キー番号";
    const string NON_UNIQUE_ENG = "NON_UNIQUE";
    const string NON_UNIQUE_JAP = "ユニーク指定";
    const string ASC_OR_DESC_ENG = "ASC_OR_DESC";
    const string ASC_OR_DESC_JAP = "並び順";
    const string STR_ASC = "昇順";
    const string STR_DESC = "降順";
    const string STR_ZERO = "0";
    const string STR_ASC_ENG = "A";
    const string STR_EXIST = "あり";
    const string STR_NONE = "なし";

    private IContainer components;
    private CCustomDataGridView dgvIndexInfo;

    /// <summary>
    /// The caller's DataTable is changed in place: its columns are renamed and the unmapped ones
    /// are removed.
    /// </summary>
    public CIndexInfoFrm(DataTable IndexDataTable)
    {
      // This must run before Initialize, which uses dgvIndexInfo. Its title text is later
      // overwritten by STR_TITLE.
      InitializeComponent();
      Initialize(IndexDataTable);
    }

    private void Initialize(DataTable IndexDataTable)
    {
      this.Text = STR_TITLE;

      //列名　英語、日本語辞書
      Dictionary<string, string> ColumnNameDic = new Dictionary<string, string>();
      this.ShowInTaskbar = false;

      ColumnNameDic.Add(TABLE_NAME_ENG, TABLE_NAME_JAP);
      ColumnNameDic.Add(INDEX_NAME_ENG, INDEX_NAME_JAP);
      ColumnNameDic.Add(COLUMN_NAME_ENG, COLUMN_NAME_JAP);
      ColumnNameDic.Add(ORDINAL_POSITION_ENG, ORDINAL_POSITION_JAP);
      ColumnNameDic.Add(NON_UNIQUE_ENG, NON_UNIQUE_JAP);
      ColumnNameDic.Add(ASC_OR_DESC_ENG, ASC_OR_DESC_JAP);

      //表示しない列
      List<string> RemoveList = new List<string>();

      //英語列名 -> 日本語変換
      for (int i = 0; i < IndexDataTable.Columns.Count; i++)
      {
        // The match is case-sensitive, so a column named "table_name" is not renamed and is queued
        // for removal.
        if (ColumnNameDic.ContainsKey(IndexDataTable.Columns[i].ColumnName))
        {
          IndexDataTable.Columns[i].ColumnName = ColumnNameDic[IndexDataTable.Columns[i].ColumnName];
        }
        else
        {
          // Removal waits until after this loop, because removing a column here would shift the
          // indices being walked.
          RemoveList.Add(IndexDataTable.Columns[i].ColumnName);
        }
      }

      //表示しない列を削除
      foreach (string RemoveName in RemoveList)
      {
        IndexDataTable.Columns.Remove(RemoveName);
      }

      //表示用DataTable生成
      DataTable ShowDataTable = new DataTable();

      //日本語列名で列追加
      foreach (string Value in ColumnNameDic.Values)
      {
        ShowDataTable.Columns.Add(Value);
      }

      //情報作成
      for (int i = 0; i < IndexDataTable.Rows.Count; i++)
      {
        DataRow NewRow = ShowDataTable.NewRow();
        // Each mapped column is read by its Japanese name, so the input must have had all six
        // English columns, or the row indexer throws.
        foreach (string Value in ColumnNameDic.Values)
        {
          //ユニーク指定列
          if (NON_UNIQUE_JAP == Value)
          {
            //ユニーク指定　"0"はあり、それ以外はなし
            if (STR_ZERO == IndexDataTable.Rows[i][NON_UNIQUE_JAP].ToString())
            {
              NewRow[Value] = STR_EXIST;
            }
            else
            {
              NewRow[Value] = STR_NONE;
            }
            continue;
          }
          //並び順指定列
          if (ASC_OR_DESC_JAP == Value)
          {
            //並び順　"A"は昇順、それ以外は降順
            if (STR_ASC_ENG == IndexDataTable.Rows[i][ASC_OR_DESC_JAP].ToString())
            {
              NewRow[Value] = STR_ASC;
            }
            else
            {
              NewRow[Value] = STR_DESC;
            }
            continue;
          }
          // Table, index, column name and key position are copied unchanged.
          NewRow[Value] = IndexDataTable.Rows[i][Value];
        }
        ShowDataTable.Rows.Add(NewRow);
      }

      //表示
      dgvIndexInfo.DataSource = ShowDataTable;
      // This runs after DataSource is set, so the bound columns already exist.
      dgvIndexInfo.AddColumn_BlankAdjust();
    }

    //===========================================================================================
    /**	@brief	   	行№描画処理
    '	@date	    	11/09/01
    '	@param	   	sender           :[in]  発生元
                  e                :[in]  描画パラメータ
    '	@return	  	なし
    '===========================================================================================*/
    private void dgvIndexInfo_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
      // Hooked to RowPostPaint in InitializeComponent, so it runs after each visible row is
      // painted.
      SCDBAccessCommon.SetDataGridViewRowNo(dgvIndexInfo, e);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
      dgvIndexInfo = new CCustomDataGridView();
      ((ISupportInitialize)dgvIndexInfo).BeginInit();
      this.SuspendLayout();
      //
      // dgvIndexInfo
      //
      dgvIndexInfo.AllowUserToAddRows = false;
      dgvIndexInfo.AllowUserToDeleteRows = false;
      headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      headerStyle.BackColor = SystemColors.Control;
      headerStyle.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      headerStyle.ForeColor = SystemColors.WindowText;
      headerStyle.SelectionBackColor = SystemColors.Highlight;
      headerStyle.SelectionForeColor = SystemColors.HighlightText;
      headerStyle.WrapMode = DataGridViewTriState.True;
      dgvIndexInfo.ColumnHeadersDefaultCellStyle = headerStyle;
      dgvIndexInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dgvIndexInfo.Dock = DockStyle.Fill;
      dgvIndexInfo.EditMode = DataGridViewEditMode.EditOnEnter;
      dgvIndexInfo.FocusOnReadOnlyColumn = true;
      dgvIndexInfo.Location = new Point(0, 0);
      dgvIndexInfo.Name = "dgvIndexInfo";
      dgvIndexInfo.ReadOnly = true;
      dgvIndexInfo.RowTemplate.Height = 21;
      dgvIndexInfo.ShowEditingIcon = false;
      dgvIndexInfo.Size = new Size(626, 306);
      dgvIndexInfo.TabIndex = 0;
      dgvIndexInfo.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dgvIndexInfo_RowPostPaint);
      //
      // CIndexInfoFrm
      //
      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.ClientSize = new Size(626, 306);
      this.Controls.Add(dgvIndexInfo);
      this.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CIndexInfoFrm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "インデックス情報表示";
      ((ISupportInitialize)dgvIndexInfo).EndInit();
      this.ResumeLayout(false);
    }
  }
}
