/*
 * Turns ini column layouts into ColItemInfoVO dictionaries, builds grid columns from them, styles
 * the paged grids, and sorts DataTables locally. A view first calls GetDataGridViewColumnInfo,
 * then InitDataGridViewColumn with the result, then InitContextMenuStrip with that same dictionary
 * instance. The menu handlers then share those ColItemInfoVO objects: ShowDataGridViewItems
 * changes DisplayType and SaveDataGridViewPlot changes Width before writing every entry back to
 * the ini section. The parsing, column, menu, save and visibility methods catch exceptions and log
 * them through BillLogger instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using SYSCommon.Library;

using BillView.VO;

namespace BillView.Library
{
    /// <summary>
    /// Shared styling and column helpers for the receipt grids. Column layouts are kept as one entry
    /// per column name whose value is "Width;Format;SortID;DataType;DisplayType;Alignment".
    /// </summary>
    public static class DataGridViewHandle
    {
        /// <summary>
        /// 设置分页表格样式
        /// </summary>
        public static void SetDgvStyle(MyDataGridViewPage dgvPage)
        {
            // All styling goes to the inner DataGridView of the paged control, not to the paging
            // wrapper itself.
            DataGridView dgv = dgvPage.dgvDefine;
            DataGridViewCellStyle h = new DataGridViewCellStyle();
            DataGridViewCellStyle n = new DataGridViewCellStyle();

            dgv.BackgroundColor = SysColors.BackColor;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            h.Alignment = DataGridViewContentAlignment.MiddleCenter;
            h.BackColor = SysColors.QuoteDgvTitleBackColor;
            h.ForeColor = SysColors.QuoteDgvTitleForeColor;
            h.SelectionBackColor = SysColors.QuoteDgvRowSelectBackColor;
            h.SelectionForeColor = SysColors.QuoteDgvTitleForeColor;
            // The Font object is read when this runs, so a later reassignment of
            // BillFont.SixTeenFont does not reach a grid that is already styled.
            h.Font = BillFont.SixTeenFont;
            dgv.ColumnHeadersDefaultCellStyle = h;
            // Resizing is disabled so that the fixed 30-pixel header height set next holds.
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgv.ColumnHeadersHeight = 30;

            n.BackColor = SysColors.BackColor;
            n.ForeColor = SysColors.ForeColor;
            n.SelectionBackColor = SysColors.QuoteDgvRowSelectBackColor;
            n.SelectionForeColor = SysColors.ForeColor;
            n.Font = BillFont.SixTeenFont;
            dgv.RowsDefaultCellStyle = n;
            // The same style object is used for normal and alternating rows, so rows are not
            // striped.
            dgv.AlternatingRowsDefaultCellStyle = n;

            dgv.EnableHeadersVisualStyles = false;
            // The whole grid is read-only. InitDataGridViewColumn also marks each column
            // read-only.
            dgv.ReadOnly = true;
            dgv.RowHeadersVisible = false;
            dgv.RowTemplate.Height = 30;
            dgv.GridColor = SysColors.QuoteDgvGridColor;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.BorderStyle = BorderStyle.None;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            // Columns keep the widths of the ini file (or the user's), so SaveDataGridViewPlot can
            // store what is on screen.
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }

        /// <summary>
        /// 读取INI文件中本地保存的列表信息
        /// </summary>
        public static Dictionary<string, ColItemInfoVO> GetDataGridViewColumnInfo(Dictionary<string, string> dictKeyValues)
        {
            try
            {
                Dictionary<string, ColItemInfoVO> ColItemInfoList = new Dictionary<string, ColItemInfoVO>();
                foreach (KeyValuePair<string, string> kyp in dictKeyValues)
                {
                    // A value with fewer than six parts throws IndexOutOfRangeException, and the
                    // catch turns that into a null result for the whole layout, not just for that
                    // entry. For example, "80;0;1;0;0;2" gives Width 80, Format "0" (F2), SortID
                    // 1, DataType 0 (string), DisplayType 0 (shown) and Alignment 2 (right).
                    string[] arrStr = kyp.Value.Split(';');
                    ColItemInfoVO itemInfo = new ColItemInfoVO();
                    itemInfo.Width = UtilCommon.ConvertType.StrToInt(arrStr[0]);
                    itemInfo.Format = arrStr[1];
                    itemInfo.SortID = UtilCommon.ConvertType.StrToShort(arrStr[2]);
                    itemInfo.DataType = UtilCommon.ConvertType.StrToShort(arrStr[3]);
                    itemInfo.DisplayType = UtilCommon.ConvertType.StrToShort(arrStr[4]);
                    itemInfo.Alignment = UtilCommon.ConvertType.StrToShort(arrStr[5]);

                    ColItemInfoList.Add(kyp.Key, itemInfo);
                }

                return ColItemInfoList;
            }
            catch (Exception ex)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("读取表格列信息出错，错误原因：" + ex.Message);
                // With null, InitDataGridViewColumn fails on its foreach, logs the error and adds
                // no columns.
                return null;
            }
        }

        /// <summary>
        /// 初始化列表栏目
        /// </summary>
        public static void InitDataGridViewColumn(DataGridView dgv, Dictionary<string, ColItemInfoVO> dictCoItemInfo)
        {
            // Without this, binding a DataTable would add columns of its own. Here only the
            // layout's columns exist, and they bind through DataPropertyName.
            dgv.AutoGenerateColumns = false;
            try
            {
                // An exception on one entry ends the loop. Columns added before it stay in the
                // grid and later ones are missing.
                foreach (KeyValuePair<string, ColItemInfoVO> kyp in dictCoItemInfo)
                {
                    ColItemInfoVO itemInfo = kyp.Value;
                    DataGridViewColumn Col;
                    // DataType 5 gives an image column and 6 a checkbox column. Every other code
                    // gives a text column.
                    if (itemInfo.DataType == 5)
                    {
                        Col = new DataGridViewImageColumn();
                    }
                    else if (itemInfo.DataType == 6)
                    {
                        Col = new DataGridViewCheckBoxColumn();
                    }
                    else
                    {
                        Col = new DataGridViewTextBoxColumn();
                    }
                    Col.ReadOnly = true;
                    Col.DividerWidth = 0;
                    Col.Name = kyp.Key;
                    // Header text is looked up in the resources under the column name.
                    Col.HeaderText = ReaderResourceObject.GetResourceString(kyp.Key);
                    Col.Width = itemInfo.Width;
                    Col.DefaultCellStyle.Format = GetColumnFormat(itemInfo.Format);
                    Col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    Col.SortMode = DataGridViewColumnSortMode.NotSortable; //禁止排序
                    // Codes outside 0–6 give a null ValueType.
                    Col.ValueType = GetColumnType(itemInfo.DataType);
                    // Only DisplayType 0 starts visible. Types 1 and 2 start hidden, and type 2
                    // also gets no item in the show-items menu, so the user cannot turn such a
                    // column on.
                    Col.Visible = itemInfo.DisplayType == 0;
                    // Alignment codes outside 0–2 leave the default cell alignment.
                    if (itemInfo.Alignment == 0) //居中
                    {
                        Col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                    else if (itemInfo.Alignment == 1) //靠左
                    {
                        Col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }
                    else if (itemInfo.Alignment == 2) //靠右
                    {
                        Col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    // Binds the column to the data source field with the same name as the ini key.
                    Col.DataPropertyName = kyp.Key;

                    dgv.Columns.Add(Col);
                }
            }
            catch (Exception ex)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("初始化表格列出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 初始化快捷菜单：显示项、保存列宽（写INI文件的节 strKey）、数据导出
        /// </summary>
        public static void InitContextMenuStrip(ContextMenuStrip contextMenuStrip, UtilFile.INI.IniFile iniFile, string strKey, Dictionary<string, ColItemInfoVO> dictColItemData, DataGridView dgv)
        {
            try
            {
                ToolStripMenuItem tsmShow = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ShowItems"));
                contextMenuStrip.Items.Add(tsmShow);
                foreach (KeyValuePair<string, ColItemInfoVO> item in dictColItemData)
                {
                    ColItemInfoVO vo = item.Value;
                    if (vo.DisplayType != 2)
                    {
                        // The fourth argument makes the item's Name the column key, which
                        // ShowDataGridViewItems reads back from the sender.
                        ToolStripMenuItem tsmShowItem = new ToolStripMenuItem(ReaderResourceObject.GetResourceString(item.Key), null, null, item.Key);
                        tsmShow.DropDownItems.Add(tsmShowItem);
                        tsmShowItem.Checked = vo.DisplayType == 0;
                        // The lambda captures the shared dictionary and grid, so a toggle here
                        // changes the same ColItemInfoVO that a later save writes out.
                        tsmShowItem.Click += (sender, e) => ShowDataGridViewItems(sender, dictColItemData, dgv);
                    }
                }
                //保存列宽
                ToolStripMenuItem tsmRecodPlot = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("SavePlotItem"));
                contextMenuStrip.Items.Add(tsmRecodPlot);
                // Saving writes to the file and section passed in here, captured when the menu is
                // built.
                tsmRecodPlot.Click += (sender, e) => SaveDataGridViewPlot(iniFile, strKey, dictColItemData, dgv);

                //数据导出
                ToolStripMenuItem tsmExported = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("DataExport"));
                contextMenuStrip.Items.Add(tsmExported);
                ToolStripMenuItem tsmExportedXls = new ToolStripMenuItem(ReaderResourceObject.GetResourceString("ExportToXLS"), null, null, "XLS");
                tsmExported.DropDownItems.Add(tsmExportedXls);
                // Unlike the other menu actions, nothing on this path catches an exception raised
                // during the export.
                tsmExportedXls.Click += (sender, e) => DataGridViewToExcel(dgv);
            }
            catch (Exception ex)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("初始化" + strKey + "快捷菜单出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 保存列表显示项与列宽到INI文件
        /// </summary>
        ///<param name="strKey">INI节名</param>
        ///<param name="dictColItemData">初始化所有列</param>
        ///<param name="dgv">显示列表</param>
        public static void SaveDataGridViewPlot(UtilFile.INI.IniFile iniFile, string strKey, Dictionary<string, ColItemInfoVO> dictColItemData, DataGridView dgv)
        {
            try
            {
                // The grid's columns must be exactly the dictionary's entries. A DisplayIndex at
                // or past Count throws in the first loop, before the file is touched. A slot left
                // empty throws in the write loop, after the old entries are cleared, and the
                // entries already written stay.
                string[] arrReplace = new string[dictColItemData.Count];
                // Each column's DisplayIndex is used as its slot, so entries are written in
                // on-screen order. The width on screen is what is kept.
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    // For example, columns A, B and C dragged so that C shows first have
                    // DisplayIndex 1, 2 and 0, giving arrReplace {C, A, B}. Hidden columns keep a
                    // DisplayIndex, so they are saved too.
                    arrReplace[col.DisplayIndex] = col.Name;
                    dictColItemData[col.Name].Width = col.Width;
                }
                // This runs only after every column has been read, so a bad DisplayIndex aborts
                // before any change to the file.
                iniFile.IniDeleteValue(strKey, "");
                for (int i = 0; i < arrReplace.Length; i++)
                {
                    string strColName = arrReplace[i];
                    // Visibility comes from DisplayType, which ShowDataGridViewItems keeps in step
                    // with the grid.
                    ColItemInfoVO coItemInfo = dictColItemData[strColName];
                    // The entry is written in the same six-part order that
                    // GetDataGridViewColumnInfo splits. Format is written as the stored code such
                    // as "0", not as the F2 pattern derived from it.
                    string strColItemInfo = string.Format("{0};{1};{2};{3};{4};{5}", coItemInfo.Width.ToString(), coItemInfo.Format
                        , coItemInfo.SortID.ToString(), coItemInfo.DataType.ToString(), coItemInfo.DisplayType.ToString(), coItemInfo.Alignment.ToString());
                    iniFile.IniWriteValue(strKey, strColName, strColItemInfo);
                }
            }
            catch (Exception ex)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("保存列宽出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 显示项菜单项鼠标选定事件
        /// </summary>
        public static void ShowDataGridViewItems(object sender, Dictionary<string, ColItemInfoVO> dictColItemData, DataGridView dgv)
        {
            try
            {
                // The menu item's Name must match both a key in dictColItemData and a grid column
                // name.
                ToolStripMenuItem tsmCol = sender as ToolStripMenuItem;
                string strColName = tsmCol.Name;
                ColItemInfoVO coItemInfo = dictColItemData[strColName];
                // CheckOnClick is not set, so Checked still holds the state from before the click,
                // and the code flips it itself below.
                int visibleCount = 0;
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    if (col.Visible)
                    {
                        visibleCount++;
                    }
                }
                // Hiding the last shown column is refused, so the grid never ends up with no
                // column shown.
                if (tsmCol.Checked == true && visibleCount > 1)
                {
                    // DisplayType 1 marks a column the user hid. It stays in the menu and can be
                    // shown again.
                    tsmCol.Checked = false;
                    dgv.Columns[strColName].Visible = false;
                    coItemInfo.DisplayType = 1;
                }
                else
                {
                    // This branch runs for an unchecked item and also when the checked item is the
                    // last shown column. In the second case the column simply stays checked and
                    // visible.
                    tsmCol.Checked = true;
                    dgv.Columns[strColName].Visible = true;
                    coItemInfo.DisplayType = 0;
                }
            }
            catch (Exception ex)
            {
                BillService.BillMemoryData.GetInstance().BillLogger.Error("设置显示项出错，错误原因：" + ex.Message);
            }
        }

        /// <summary>
        /// DataGridView列格式
        /// </summary>
        public static string GetColumnFormat(string strFormat)//0 - 小数 1 - 货币 2 - 数字 3 - 科学计数 4 - 日期
        {
            // Codes not listed give an empty string, which leaves cell values unformatted.
            string strCoFormat = string.Empty;
            // The codes are compared as exact strings, so values such as " 0" or "00" fall through
            // to the empty format.
            switch (strFormat)
            {
                case "0":
                    strCoFormat = "F2";
                    break;
                case "1":
                    strCoFormat = "C2";
                    break;
                case "2":
                    strCoFormat = "N2";
                    break;
                case "3":
                    strCoFormat = "E";
                    break;
                case "4":
                    strCoFormat = "D";
                    break;
            }
            return strCoFormat;
        }

        public static Type GetColumnType(short strType)//0 - 字符串 1 - 长整型 2 - 小数 3 - 整型 4 - 短整型 5 - 图片 6 - 布尔
        {
            // Stays null for codes outside 0–6.
            Type coType = null;
            switch (strType)
            {
                case 0:
                    coType = typeof(string);
                    break;
                case 1:
                    coType = typeof(long);
                    break;
                case 2:
                    coType = typeof(double);
                    break;
                case 3:
                    coType = typeof(int);
                    break;
                case 4:
                    coType = typeof(short);
                    break;
                case 5:
                    coType = typeof(Image);
                    break;
                case 6:
                    coType = typeof(bool);
                    break;
            }
            return coType;
        }

        /// <summary>
        /// 将列表导出到Excel
        /// </summary>
        public static void DataGridViewToExcel(DataGridView dgv)
        {
            ExcelExport.DataGridViewToExcel(dgv);
        }

        /// <summary>
        /// 本地排序函数
        /// </summary>
        /// <param name="dtable">要排序的表格</param>
        /// <param name="sql">筛选条件：如"id=1"</param>
        /// <param name="columnName">需排序的字段名</param>
        /// <param name="sortFld">排序方向</param>
        internal static System.Data.DataTable DataTableSort(System.Data.DataTable dtable, string sql, string columnName, string sortFld)
        {
            // An empty filter selects every row. The sort string is built as, for example,
            // "BillID DESC".
            System.Data.DataRow[] rows = dtable.Select(sql, columnName + " " + sortFld);
            // Clone copies only the schema. Rows are imported in sorted order, so the order of the
            // new table is the sort, and dtable itself is left unchanged.
            System.Data.DataTable NewTable = dtable.Clone();//复制表格的结构
            for (int i = 0; i < rows.Length; i++)
            {
                NewTable.ImportRow(rows[i]);
            }
            return NewTable;
        }
    }
}
