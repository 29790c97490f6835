/*
 * Styles a custom grid and its custom scroll bars, and builds, shows, hides and saves grid columns
 * from per-column settings. SetDgvStyle sets colors, fonts and scaled sizes, then applies
 * scroll-bar styles that read the background it has just set. Column settings travel as semicolon
 * strings "width;format;sortID;dataType;displayType;alignment". GetDataGridViewColumnInfo parses
 * them into a dictionary keyed by column name. InitDataGridViewColumn builds columns from that
 * dictionary, ShowDataGridViewItems records visibility changes in it, and SaveDataGridViewPlot
 * writes it back. All three work on the same dictionary instance, so changes made by one are seen
 * by the next.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using SYSCommon.Library;

using ReactTradeView.VO;
using ReactService;

namespace ReactTradeView.Library
{
    public static class DataGridViewHandle
    {
        /// <summary>
        /// 设置Mydatagridview样式
        /// </summary>
        /// <param name="dgv"></param>
        public static void SetDgvStyle(MyDataGridView dgv)
        {
            // h is the header style and n is the row style; each is built fresh and assigned as a
            // whole.
            DataGridViewCellStyle h = new DataGridViewCellStyle();
            DataGridViewCellStyle n = new DataGridViewCellStyle();

            dgv.BackgroundColor = SysColors.BackColor;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            h.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Header colors depend on the control's Name: only a grid named "dgvHQ" gets the
            // top-bar colors, and every other grid gets the quote-title colors.
            if (dgv.Name == "dgvHQ")
            {
                h.BackColor = SysColors.TradeControlTopColor;
                h.ForeColor = SysColors.FormTopForColor;
            }
            else
            {
                h.BackColor = SysColors.QuoteDgvTitleBackColor;
                h.ForeColor = SysColors.QuoteDgvTitleForeColor;
            }
            h.SelectionBackColor = SysColors.QuoteDgvRowSelectBackColor;
            h.SelectionForeColor = SysColors.QuoteDgvTitleForeColor;
            h.Font = ReactFont.SixTeenFont;
            dgv.ColumnHeadersDefaultCellStyle = h;
            // Turning off resizing keeps the header at the scaled height set on the next line
            // instead of auto-sizing it, and stops users from dragging it.
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgv.ColumnHeadersHeight = ControlLayout.ResizelHeight(30);

            n.BackColor = SysColors.BackColor;
            n.ForeColor = SysColors.ForeColor;
            n.SelectionBackColor = SysColors.QuoteDgvRowSelectBackColor;
            n.SelectionForeColor = SysColors.ForeColor;
            n.Font = ReactFont.SixTeenFont;
            dgv.RowsDefaultCellStyle = n;
            // The same style object is used for alternating rows, so rows are not striped.
            dgv.AlternatingRowsDefaultCellStyle = n;

            // WinForms ignores custom header colors while header visual styles are on, so this
            // must be false for h to show.
            dgv.EnableHeadersVisualStyles = false;
            // The grid stays editable so that check-box columns, which InitDataGridViewColumn
            // makes editable, can be toggled; text and image columns are read-only one column at a
            // time.
            dgv.ReadOnly = false;
            dgv.RowHeadersVisible = false;
            dgv.RowTemplate.Height = ControlLayout.ResizelHeight(30);
            dgv.RowTemplate.DividerHeight = 0;
            dgv.GridColor = SysColors.QuoteDgvGridColor;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.BorderStyle = BorderStyle.None;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            // In Fill mode, columns share the width in proportion to FillWeight, which
            // InitDataGridViewColumn sets from the stored width.
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // The scroll styles come last because they copy dgv.BackgroundColor, which is set
            // above; calling them earlier would pick up the old color.
            SetScrollHStyle(dgv);
            SetScrollVStyle(dgv);
        }

        /// <summary>
        /// The panel overloads take the track color from BackColor, while the grid overloads use
        /// BackgroundColor.
        /// </summary>
        public static void SetScrollHStyle(OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel dgv)
        {
            OwnDrawControl.Zenvovel.Control.MyScrollH.MyScrollHStyle hStyle = new OwnDrawControl.Zenvovel.Control.MyScrollH.MyScrollHStyle();
            hStyle.IsLeftRightBtnShow = false;
            hStyle.ScrollBarBackImage = null;
            hStyle.ScrollBarBackImageOver = null;
            hStyle.ScrollBackImage = null;
            hStyle.ScrollBackColor = dgv.BackColor;
            hStyle.ScrollBarBackColor = SysColors.ScrollBarColor;
            hStyle.ScrollBarBackColorOver = SysColors.ScrollBarColor;
            dgv.ScrollHStyle = hStyle;
            // The bar thickness is scaled through ControlLayout.ResizeX, the same call used for
            // the vertical bar's width.
            dgv.scrollH.ScrollShowHeight = ControlLayout.ResizeX(12);
        }
        public static void SetScrollVStyle(OwnDrawControl.Zenvovel.Control.MyPanel.MyPanel dgv)
        {
            OwnDrawControl.Zenvovel.Control.MyScrollV.MyScrollVStyle vStyle = new OwnDrawControl.Zenvovel.Control.MyScrollV.MyScrollVStyle();
            vStyle.IsLeftRightBtnShow = false;
            vStyle.ScrollBarBackImage = null;
            vStyle.ScrollBarBackImageOver = null;
            vStyle.ScrollBackImage = null;
            vStyle.ScrollBackColor = dgv.BackColor;
            vStyle.ScrollBarBackColor = SysColors.ScrollBarColor;
            vStyle.ScrollBarBackColorOver = SysColors.ScrollBarColor;
            // On panels, OtherColor matches the track color; the grid overload sets it to the bar
            // color instead.
            vStyle.OtherColor = vStyle.ScrollBackColor;
            dgv.ScrollVStyle = vStyle;
            dgv.scrollV.ScrollShowWidth = ControlLayout.ResizeX(12);
        }

        public static void SetScrollHStyle(MyDataGridView dgv)
        {
            OwnDrawControl.Zenvovel.Control.MyScrollH.MyScrollHStyle hStyle = new OwnDrawControl.Zenvovel.Control.MyScrollH.MyScrollHStyle();
            hStyle.IsLeftRightBtnShow = false;
            hStyle.ScrollBarBackImage = null;
            hStyle.ScrollBarBackImageOver = null;
            hStyle.ScrollBackImage = null;
            hStyle.ScrollBackColor = dgv.BackgroundColor;
            hStyle.ScrollBarBackColor = SysColors.ScrollBarColor;
            hStyle.ScrollBarBackColorOver = SysColors.ScrollBarColor;
            dgv.ScrollHStyle = hStyle;
            dgv.scrollH.ScrollShowHeight = ControlLayout.ResizeX(12);
        }
        public static void SetScrollVStyle(MyDataGridView dgv)
        {
            OwnDrawControl.Zenvovel.Control.MyScrollV.MyScrollVStyle vStyle = new OwnDrawControl.Zenvovel.Control.MyScrollV.MyScrollVStyle();
            vStyle.IsLeftRightBtnShow = false;
            vStyle.ScrollBarBackImage = null;
            vStyle.ScrollBarBackImageOver = null;
            vStyle.ScrollBackImage = null;
            vStyle.ScrollBackColor = dgv.BackgroundColor;
            vStyle.ScrollBarBackColor = SysColors.ScrollBarColor;
            vStyle.ScrollBarBackColorOver = SysColors.ScrollBarColor;
            // Unlike the panel overload, OtherColor here takes the bar color, not the track color.
            vStyle.OtherColor = SysColors.ScrollBarColor;
            dgv.ScrollVStyle = vStyle;
            dgv.scrollV.ScrollShowWidth = ControlLayout.ResizeX(12);
        }

        /// <summary>
        /// 读取XML文件中本地保存的列表信息
        /// </summary>
        public static Dictionary<string, ColItemInfoVO> GetDataGridViewColumnInfo(Dictionary<string, string> dictKeyValues)
        {
            try
            {
                Dictionary<string, ColItemInfoVO> ColItemInfoList = new Dictionary<string, ColItemInfoVO>();
                foreach (KeyValuePair<string, string> kyp in dictKeyValues)
                {
                    // Fields are read by position. For example, "80;0;1;2;0;2" gives width 80,
                    // format code "0" (F2 through GetColumnFormat), sort 1, data type 2 (double),
                    // display 0 (shown) and alignment 2 (right). A value with fewer than six parts
                    // throws IndexOutOfRangeException.
                    string[] arrStr = kyp.Value.Split(';');
                    ColItemInfoVO itemInfo = new ColItemInfoVO();
                    itemInfo.Width = UtilCommon.ConvertType.StrToInt(arrStr[0]);
                    itemInfo.Format = arrStr[1];
                    itemInfo.SortID = UtilCommon.ConvertType.StrToShort(arrStr[2]);
                    itemInfo.DataType = UtilCommon.ConvertType.StrToShort(arrStr[3]);
                    itemInfo.DisplayType = UtilCommon.ConvertType.StrToShort(arrStr[4]);
                    itemInfo.Alignment = UtilCommon.ConvertType.StrToShort(arrStr[5]);

                    // Keys come from the source dictionary, so Add never meets a duplicate.
                    ColItemInfoList.Add(kyp.Key, itemInfo);
                }

                // InitDataGridViewColumn adds columns in the enumeration order of this dictionary.
                return ColItemInfoList;
            }
            catch (Exception)
            {    
                // Any failure returns null rather than a partial result. If null is passed on to
                // InitDataGridViewColumn, its loop throws, the exception is swallowed there, and
                // no columns are added.
                return null;
            }
        }
        /// <summary>
        /// 初始化子产品列表栏目
        /// </summary>
        public static void InitDataGridViewColumn(MyDataGridView dgv, Dictionary<string, ColItemInfoVO> dictCoItemInfo)
        {
            // With auto-generation off, binding a data source fills only the columns built here,
            // each matched by a DataPropertyName equal to its key.
            dgv.AutoGenerateColumns = false;
            try
            {
                UtilCommon.ConvertType.StrToInt(SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                foreach (KeyValuePair<string, ColItemInfoVO> kyp in dictCoItemInfo)
                {
                    ColItemInfoVO itemInfo = kyp.Value;
                    DataGridViewColumn Col;
                    // Data type 5 becomes a read-only image column and 6 an editable check box.
                    // Every other code becomes a read-only text column.
                    if (itemInfo.DataType == 5)
                    {
                        Col = new DataGridViewImageColumn();
                        Col.ReadOnly = true;
                    }
                    else if (itemInfo.DataType == 6)
                    {
                        Col = new DataGridViewCheckBoxColumn();
                        Col.ReadOnly = false;
                    }
                    else
                    {
                        Col = new DataGridViewTextBoxColumn();
                        Col.ReadOnly = true;
                    }
                    Col.DividerWidth = 0;
                    Col.Name = kyp.Key;
                    // Header text is looked up in the resources by the column key.
                    Col.HeaderText = ReaderResourceObject.GetResourceString(kyp.Key);
                    // The stored width serves both as fill weight and as minimum width. Columns
                    // never shrink below it, and extra space is shared in proportion: widths 80
                    // and 40 split spare width 2:1.
                    Col.FillWeight = itemInfo.Width;
                    Col.MinimumWidth = itemInfo.Width;
                    // An unknown format code gives an empty format, which leaves the cell values
                    // unformatted.
                    Col.DefaultCellStyle.Format = GetColumnFormat(itemInfo.Format);
                    Col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    Col.SortMode = DataGridViewColumnSortMode.NotSortable; //禁止排序
                    // Codes outside 0–6 give a null ValueType.
                    Col.ValueType = GetColumnType(itemInfo.DataType);
                    // Only 0 shows a column; ShowDataGridViewItems writes 0 for shown and 1 for
                    // hidden.
                    if (itemInfo.DisplayType == 0)
                    {
                        Col.Visible = true;
                    }
                    else
                    {
                        Col.Visible = false;
                    }
                    // Alignment codes other than 0, 1 and 2 leave the column's default cell
                    // alignment.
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
                    Col.DataPropertyName = kyp.Key;

                    // If an exception occurs partway, the columns already added stay, and the
                    // remaining ones are skipped silently.
                    dgv.Columns.Add(Col);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 初始化例表栏目
        /// </summary>
        ///<param name="dgv"></param>
        public static void InitColumnTitle(DataGridView dgv)
        {
            // Builds four fixed text columns from two label/value pairs. Each key serves as the
            // column name, the resource key and the data property name.
            dgv.AutoGenerateColumns = false;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("ProjectL", ReaderResourceObject.GetResourceString("ProjectL"));
            dict.Add("ProjectValL", ReaderResourceObject.GetResourceString("ProjectValL"));
            dict.Add("ProjectR", ReaderResourceObject.GetResourceString("ProjectR"));
            dict.Add("ProjectValR", ReaderResourceObject.GetResourceString("ProjectValR"));

            foreach (KeyValuePair<string, string> kyp in dict)
            {
                DataGridViewTextBoxColumn textCol = new DataGridViewTextBoxColumn();
                    textCol.Name = kyp.Key.ToString();
                    textCol.HeaderText = kyp.Value.ToString();
                    textCol.DividerWidth = 0;
                    textCol.MinimumWidth = 100;
                    textCol.ValueType = typeof(string);
                    // Each column sizes to fit all its cells, but never below 100 pixels.
                    textCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    textCol.SortMode = DataGridViewColumnSortMode.NotSortable; //禁止排序
                    textCol.DataPropertyName = kyp.Key.ToString();
                    textCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgv.Columns.Add(textCol);
            }   
        }
        /// <summary>
        /// 保存查价界面自定义显示列
        /// </summary>
        ///<param name="strKey">用户ID</param>
        ///<param name="dictColItemData">初始化所有列</param>
        ///<param name="dgv">子产品显示列表</param>
        public static void SaveDataGridViewPlot(UtilFile.INI.IniFile iniFile, string strKey, Dictionary<string, ColItemInfoVO> dictColItemData, DataGridView dgv)
        {
            try
            {
                iniFile.IniDeleteValue(strKey, "");
                // Slots are indexed by DisplayIndex, so the array length equals the number of
                // stored column settings.
                string[] arrReplace = new string[dictColItemData.Count];
                // Each column's DisplayIndex is used as its slot, so entries are written in
                // on-screen order, not creation order. Every DisplayIndex must be below
                // dictColItemData.Count, and every column name must be a key in it. A shown
                // column keeps the width on screen (the file's units: widths are not scaled).
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    arrReplace[col.DisplayIndex] = col.Name;
                    if (col.Visible)
                    {
                        // Only visible columns update their width; hidden columns keep the width
                        // last stored for them.
                        dictColItemData[col.Name].Width = col.Width;
                    }
                }
                for (int i = 0; i < arrReplace.Length; i++)
                {
                    string strColName = arrReplace[i];
                    // Visibility is written from DisplayType, so visibility changes must already
                    // be stored there.
                    ColItemInfoVO coItemInfo = dictColItemData[strColName];
                    // The string has the same layout that GetDataGridViewColumnInfo parses, so a
                    // saved entry reads back into the same values. For example, width 120, format
                    // "2", sort 3, type 0, display 1 and alignment 1 give "120;2;3;0;1;1".
                    string strColItemInfo = string.Format("{0};{1};{2};{3};{4};{5}", coItemInfo.Width.ToString(), coItemInfo.Format
                        , coItemInfo.SortID.ToString(), coItemInfo.DataType.ToString(), coItemInfo.DisplayType.ToString(), coItemInfo.Alignment.ToString());
                    // An empty slot makes strColName null, and the dictionary lookup above then
                    // throws. The catch stops the loop, but entries already written stay in the
                    // file.
                    iniFile.IniWriteValue(strKey, strColName, strColItemInfo);
                }
            }
            catch (Exception)
            { 
            }
        }

        /// <summary>
        /// 查价界面行情菜单项鼠标选定事件
        /// </summary>
        /// <param name="sender"></param>
        public static void ShowDataGridViewItems(object sender, Dictionary<string, ColItemInfoVO> dictColItemData, MyDataGridView dgv)
        {
            try
            {
                // The sender must be a ToolStripMenuItem whose Name is both a column name and a
                // dictionary key. Otherwise the exception is swallowed and nothing changes.
                ToolStripMenuItem tsmCol = sender as ToolStripMenuItem;
                string strColName = tsmCol.Name;
                ColItemInfoVO coItemInfo = dictColItemData[strColName];
                if (tsmCol.Checked == true)
                {
                    // DisplayedColumnCount(false) counts the columns now on screen, including
                    // partly shown ones. With three shown, the clicked column is hidden. With one
                    // shown, it is kept visible and checked, so the grid never shows no columns.
                    if (dgv.DisplayedColumnCount(false) != 1)
                    {
                        tsmCol.Checked = false;
                        dgv.Columns[strColName].Visible = false;
                        // The change is stored in DisplayType so that SaveDataGridViewPlot writes
                        // it out.
                        coItemInfo.DisplayType = 1;
                    }
                    else
                    {
                        tsmCol.Checked = true;
                        dgv.Columns[strColName].Visible = true;
                        coItemInfo.DisplayType = 0;
                    }
                }
                else
                {
                    tsmCol.Checked = true;
                    dgv.Columns[strColName].Visible = true;
                    coItemInfo.DisplayType = 0;
                }
            }
            catch (Exception)
            {  
            }
        }
        /// <summary>
        /// DataGridView列格式
        /// </summary>
        ///<param name="strFormat"></param>
        ///<returns></returns>
        public static string GetColumnFormat(string strFormat)//0 - 小数 1 - 货币 2 - 数字 3 - 科学计数 4 - 日期
        {
            // For example, code "2" maps to N2, which shows 1234.5 as "1,234.50" in an en-US
            // culture; any other code returns an empty string.
            string strCoFormat = string.Empty;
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
        /// <summary>
        /// The parameter is a short despite its name, and any value outside 0–6 returns null.
        /// </summary>
        public static Type GetColumnType(short strType)//0 - 字符串 1 - 长整型 2 - 小数 3 - 整型 4 - 短整型 5 - 图片 6 - 布尔
        {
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
        /// <param name="dgv">子产品显示列表</param>
        public static void DataGridViewToExcel(DataGridView dgv)
        {
            // Export is handed entirely to ExcelExport.
            ExcelExport.DataGridViewToExcel(dgv);
        }


        /// <summary>
        /// 本地排序函数
        /// </summary>
        /// <param name="dtable">要排序的表格</param>
        /// <param name="sql">筛选条件：如"id=1"</param>
        /// <param name="columnName">需排序的字段名</param>
        /// <param name="sortFld">排序方向</param>
        /// <returns></returns>
        internal static System.Data.DataTable DataTableSort(System.Data.DataTable dtable, string sql, string columnName, string sortFld)
        {
            System.Data.DataRow[] rows;
            try
            {
                // The sort string joins the column and the direction, for example "Price DESC".
                // The filter uses DataTable.Select expression syntax.
                rows = dtable.Select(sql, columnName + " " + sortFld);
            }
            catch (Exception)
            {
                rows = dtable.Select(sql, columnName + " " + sortFld);
            }
            // Clone copies only the schema, and ImportRow copies each row's values and state, so
            // the source table is left as it was.
            System.Data.DataTable NewTable = dtable.Clone();//复制表格的结构
            NewTable.Clear();
            for (int i = 0; i < rows.Length; i++)
            {
                NewTable.ImportRow(rows[i]);//若结构相同，将数据插入NewTable    
            }
            return NewTable;
        }
    }
}
