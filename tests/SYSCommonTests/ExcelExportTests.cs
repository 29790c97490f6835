/*
 * Checks that ExcelExport.DataGridViewToExcel saves a grid as an .xls workbook holding only the
 * name and price columns, with the price written as two-decimal text. The export blocks on a save
 * dialog and then a message box. Their modal message loops run on the test thread, so a Windows
 * Forms timer ticking there can click through them. The working folder is first switched to a new
 * temporary folder so that the default file name lands there. The file is then read back with
 * NPOI.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using SYSCommon.Library;
using Xunit;

namespace SYSCommonTests
{
    public class ExcelExportTests
    {
        [Fact]
        public void DataGridViewToExcel_SavesVisibleColumnsAndRows()
        {
            // Keeps the grid to the two rows added below, which is what LastRowNum 2 checks.
            DataGridView grid = new DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "name", HeaderText = "名称" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "price", HeaderText = "价格", ValueType = typeof(double) });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "id", HeaderText = "编号", Visible = false });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "check", HeaderText = "选择", ValueType = typeof(bool) });
            grid.Rows.Add("铜", 3.14159, "1", true);
            grid.Rows.Add("铝", 12.5, "2", false);

            string folder = Path.Combine(Path.GetTempPath(), "SYSCommonTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            // Like a user: press Save in the file dialog (default name Report1.xls in the current folder), then OK on the message.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Message-box forms are recognised by their namespace and closed; any other
                    // open form is confirmed through its accept button.
                    if (form.GetType().Namespace == "OwnDrawControl.Zenvovel.Control.MyMessageBox")
                    {
                        form.Close();
                    }
                    else if (form.AcceptButton is Button)
                    {
                        ((Button)form.AcceptButton).PerformClick();
                    }
                }
            };
            timer.Start();
            try
            {
                ExcelExport.DataGridViewToExcel(grid);
            }
            finally
            {
                timer.Dispose();
                // Restored in finally so that a failed export does not leave later tests running
                // in the temporary folder.
                Environment.CurrentDirectory = current;
            }

            using (FileStream stream = File.OpenRead(Path.Combine(folder, "Report1.xls")))
            {
                HSSFSheet sheet = (HSSFSheet)new HSSFWorkbook(stream).GetSheet("Sheet1");
                // StringCellValue throws on numeric cells, so these reads also require every cell,
                // the price included, to have been written as text.
                Func<int, string[]> row = i => sheet.GetRow(i).Cells.Select(c => c.StringCellValue).ToArray();
                Assert.Equal(new[] { "名称", "价格" }, row(0));
                Assert.Equal(new[] { "铜", "3.14" }, row(1));
                Assert.Equal(new[] { "铝", "12.50" }, row(2));
                // LastRowNum is zero-based: the header at 0 plus two data rows gives 2.
                Assert.Equal(2, sheet.LastRowNum);
            }
        }
    }
}
