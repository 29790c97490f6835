/*
 * Exports DataGridView contents to a legacy .xls workbook with NPOI after asking the user for a
 * target file. Both methods follow the same sequence: show a save dialog, reset the process
 * working directory, delete any existing file, build an HSSF workbook in memory, then write it to
 * disk in one step. Image, bool and hidden columns are left out, and the remaining columns are
 * packed to the left with no gaps. Every cell is written as text, and errors are shown in message
 * boxes instead of being thrown to the caller.
 */
using System;
using System.IO;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyMessageBox;
using System.Collections.Generic;

namespace SYSCommon.Library
{
    public static class ExcelExport
    {
        /// <summary>
        /// Writes one grid to Sheet1: a header row at row 0, then one sheet row per grid row. Float
        /// and double columns are formatted to two decimals.
        /// </summary>
        public static void DataGridViewToExcel(DataGridView dgv)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.FileName = "Report1.xls";
            fileDialog.DefaultExt = "xls";
            fileDialog.Filter = "EXCEL文件(*.XLS)|*.xls";
            fileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            if (fileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // The dialog can leave the current directory pointing at the chosen folder. Resetting
            // it to the application folder keeps later relative paths resolving there.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            //调用代码
            string saveFileName = fileDialog.FileName;
            //判断文件名是否是空值或全为空格
            if (saveFileName.Trim() == "")
            {
                return;
            }
            FileInfo fi = new FileInfo(saveFileName);
            //判断文件是否存在，存在则删除文件
            if (fi.Exists)
            {
                try
                {
                    // If the existing file cannot be deleted, for example because it is open
                    // elsewhere, the export stops here with a warning before any workbook is
                    // built.
                    fi.Delete();
                }
                catch (Exception error)
                {
                    MyMessageBox.Show(error.Message, "删除失败 ", MessageBoxButtons.OK, MessageBoxIcon.Warning, CommonMemoryData.GetInstance().SysConfigInfo.SysIcon);
                    return;
                }
            }

            try
            {
                NPOI.HSSF.UserModel.HSSFWorkbook xlsBook = new NPOI.HSSF.UserModel.HSSFWorkbook();
                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)xlsBook.CreateSheet("Sheet1");
                // iRow is the next sheet row to create; row 0 holds the headers.
                int iRow = 0;
                NPOI.HSSF.UserModel.HSSFRow Hrow = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(iRow);
                iRow++;
                int iCount = 0;
                for (int i = 0; i <= dgv.ColumnCount - 1; i++)
                {
                    sheet.AutoSizeColumn(i);
                    // iCount counts only exported columns, so a skipped column leaves no blank
                    // gap. With grid columns [Name, Photo (Image), Qty], Qty lands in sheet column
                    // 1.
                    if (dgv.Columns[i].ValueType != typeof(System.Drawing.Image) && dgv.Columns[i].ValueType != typeof(bool) && dgv.Columns[i].Visible == true)
                    {
                        Hrow.CreateCell(iCount).SetCellValue(dgv.Columns[i].HeaderText.Trim());
                        iCount++;
                    }
                }

                for (int k = 0; k <= dgv.RowCount - 1; k++)
                {
                    NPOI.HSSF.UserModel.HSSFRow Hrow1 = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(iRow);
                    iRow++;
                    iCount = 0;
                    for (int i = 0; i <= dgv.ColumnCount - 1; i++)
                    {
                        if (dgv.Columns[i].ValueType != typeof(System.Drawing.Image) && dgv.Columns[i].ValueType != typeof(bool) && dgv.Columns[i].Visible == true)
                        {
                            try
                            {
                                // Float and double values become two-decimal text in the current
                                // culture, so 3.14159 becomes "3.14". Other types use ToString.
                                if (dgv.Columns[i].ValueType == typeof(float) || dgv.Columns[i].ValueType == typeof(double))
                                {
                                    double d = ((IConvertible)dgv.Rows[k].Cells[i].Value).ToDouble(null);
                                    Hrow1.CreateCell(iCount).SetCellValue(d.ToString("f2").Trim());
                                }
                                else
                                {
                                    Hrow1.CreateCell(iCount).SetCellValue(dgv.Rows[k].Cells[i].Value.ToString().Trim());
                                }
                                iCount++;
                            }
                            catch (Exception)
                            {
                                // A null cell value or a failed conversion throws above. Advancing
                                // iCount anyway leaves that sheet cell empty while later values
                                // stay under their own headers.
                                iCount++;
                            }
                        }
                    }
                }

                // This pass runs after the data is written, so widths fit the cell text. The grid
                // column count is at least the number of exported columns, so every used sheet
                // column is covered.
                for (int i = 0; i <= dgv.ColumnCount - 1; i++)
                {
                    sheet.AutoSizeColumn(i);
                }

                // FileMode.Create overwrites anything that appeared at the path since the earlier
                // delete.
                FileStream fs = new FileStream(saveFileName, FileMode.Create);
                xlsBook.Write(fs);
                fs.Close();
                MyMessageBox.Show("保存位置：" + saveFileName + "\n\n导出完毕! ", "提示 ", MessageBoxButtons.OK, MessageBoxIcon.Information, CommonMemoryData.GetInstance().SysConfigInfo.SysIcon);
            }
            catch (Exception ex)
            {
                // Failures while building or writing the workbook are only shown to the user, so
                // callers cannot tell success from failure.
                MyMessageBox.Show("保存失败，失败原因： " + ex.Message.ToString(), "提示 ", MessageBoxButtons.OK, MessageBoxIcon.Information, CommonMemoryData.GetInstance().SysConfigInfo.SysIcon);
            }
        }

        #region


        /// <summary>
        /// Stacks several grids on one sheet in the dictionary's enumeration order. Each block is a
        /// title row holding the key, a header row, the data rows and one blank separator row.
        /// </summary>
        public static void DataGridViewToExcels(Dictionary<string, DataGridView> dgvs)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.FileName = "Report1.xls";
            fileDialog.DefaultExt = "xls";
            fileDialog.Filter = "EXCEL文件(*.XLS)|*.xls";
            fileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            if (fileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            //调用代码
            string saveFileName = fileDialog.FileName;
            //判断文件名是否是空值或全为空格
            if (saveFileName.Trim() == "")
            {
                return;
            }
            FileInfo fi = new FileInfo(saveFileName);
            //判断文件是否存在，存在则删除文件
            if (fi.Exists)
            {
                try
                {
                    fi.Delete();
                }
                catch (Exception error)
                {
                    MyMessageBox.Show(error.Message, "删除失败 ", MessageBoxButtons.OK, MessageBoxIcon.Warning, CommonMemoryData.GetInstance().SysConfigInfo.SysIcon);
                    return;
                }
            }

            try
            {
                NPOI.HSSF.UserModel.HSSFWorkbook xlsBook = new NPOI.HSSF.UserModel.HSSFWorkbook();
                NPOI.HSSF.UserModel.HSSFSheet sheet = (NPOI.HSSF.UserModel.HSSFSheet)xlsBook.CreateSheet("Sheet1");
                int iRow = 0;

                foreach (KeyValuePair<string, DataGridView> kp in dgvs)
                {
                    NPOI.HSSF.UserModel.HSSFRow Hrow = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(iRow);
                    iRow++;
                    // The title goes into the fifth column (index 4), not column 0.
                    Hrow.CreateCell(4).SetCellValue(kp.Key);

                    NPOI.HSSF.UserModel.HSSFRow Hrow1 = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(iRow);
                    iRow++;
                    int iCounter = 0;
                    for (int i = 0; i <= kp.Value.ColumnCount - 1; i++)
                    {
                        sheet.AutoSizeColumn(i);
                        if (kp.Value.Columns[i].ValueType != typeof(System.Drawing.Image) && kp.Value.Columns[i].ValueType != typeof(bool) && kp.Value.Columns[i].Visible == true)
                        {
                            Hrow1.CreateCell(iCounter).SetCellValue(kp.Value.Columns[i].HeaderText.Trim());
                            iCounter++;
                        }
                    }

                    for (int k = 0; k <= kp.Value.RowCount - 1; k++)
                    {
                        NPOI.HSSF.UserModel.HSSFRow Hrow2 = (NPOI.HSSF.UserModel.HSSFRow)sheet.CreateRow(iRow);
                        iRow++;
                        iCounter = 0;
                        // Every value is exported with ToString here, so float and double columns
                        // are not rounded to two decimals as they are in DataGridViewToExcel.
                        for (int i = 0; i < kp.Value.Columns.Count; i++)
                        {
                            if (kp.Value.Columns[i].ValueType != typeof(System.Drawing.Image) && kp.Value.Columns[i].ValueType != typeof(bool) && kp.Value.Columns[i].Visible == true)
                            {
                                try
                                {
                                    Hrow2.CreateCell(iCounter).SetCellValue(kp.Value.Rows[k].Cells[i].Value.ToString().Trim());
                                    iCounter++;
                                }
                                catch (Exception)
                                {
                                    // Advancing on failure keeps later values aligned under their
                                    // headers, leaving the failed cell empty.
                                    iCounter++;
                                }
                            }
                        }
                    }

                    // This extra increment leaves a blank separator row. For example, a first grid
                    // with 3 data rows fills rows 0–4, row 5 stays empty, and the next title goes
                    // on row 6.
                    iRow++;
                }

                // No final AutoSizeColumn pass runs here, so column widths come only from the
                // header loops.
                FileStream fs = new FileStream(saveFileName, FileMode.Create);
                xlsBook.Write(fs);
                fs.Close();
                MyMessageBox.Show("保存位置：" + saveFileName + "\n\n导出完毕! ", "提示 ", MessageBoxButtons.OK, MessageBoxIcon.Information, CommonMemoryData.GetInstance().SysConfigInfo.SysIcon);
            }
            catch (Exception ex)
            {
                MyMessageBox.Show("保存失败，失败原因： " + ex.Message.ToString(), "提示 ", MessageBoxButtons.OK, MessageBoxIcon.Information, CommonMemoryData.GetInstance().SysConfigInfo.SysIcon);
            }
        }
        #endregion


    }
}
