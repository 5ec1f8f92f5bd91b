/*
 * Reads an Excel file through COM interop and turns each used row of the first worksheet of the
 * first workbook into a WriteModel, taking columns 1, 2, 5, 6 and 7. Rows whose seventh column is
 * not a date are left out. The finally block closes and releases the COM objects from the
 * innermost outward, then quits Excel, so this cleanup runs even when reading throws.
 */
using System;
using System.Collections.Generic;
using WriteSysEntity.DB;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;


namespace WriteSysBll.ExcelImport
{
    /// <summary>
    /// 模板处理程序
    /// </summary>
    public class ModelExcelImport
    {
        public List<WriteModel> ExcelModel(string fileName)
        {
            List<WriteModel> listWriteModel = new List<WriteModel>();
            WriteModel writeModel = null;
            Excel.Application excelApp = null;
            Excel.Workbooks wbs = null;
            Excel.Workbook wb = null;
            Excel.Worksheet ws = null;
            Excel.Range range = null;

            try
            {
                excelApp = new Excel.Application();
                excelApp.UserControl = true;
                // Alerts are turned off so that Excel shows no prompts while the workbook is
                // opened and closed.
                excelApp.DisplayAlerts = false;
                // The workbook returned here is not kept. It is fetched again below as wbs[1], the
                // first open workbook in this new Excel instance.
                excelApp.Application.Workbooks.Open(fileName,
                                                  Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                                  Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                                  Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                                  Missing.Value, Missing.Value);

                // 工作簿集合
                wbs = excelApp.Workbooks;
                // 第一个工作簿
                wb = wbs[1];
                // 工作表
                ws = wb.Worksheets[1];

                // Excel numbers rows and columns from 1, so the loop runs from 1 to rowNum
                // inclusive. For example, 10 used rows give i = 1 to 10. Row 1 is read like any
                // other row, so a header row is kept unless its seventh cell fails to parse as a
                // date.
                int rowNum = ws.UsedRange.Rows.Count;

                for (int i = 1; i <= rowNum; i++)
                {
                    writeModel = new WriteModel();

                    // Text is the cell's displayed, formatted text, not its underlying value.
                    writeModel.ModelContent = ws.Cells[i, 1].Text.ToString().Trim().ToString();
                    writeModel.ModelMeaning= ws.Cells[i, 2].Text.ToString().Trim().ToString();
                    writeModel.ModelDesc = ws.Cells[i, 5].Text.ToString().Trim().ToString();
                    writeModel.ModelMem = ws.Cells[i, 6].Text.ToString().Trim().ToString();
                    // A row whose seventh cell is blank or not a date is skipped; the other rows
                    // are still imported.
                    string recTimeText = ws.Cells[i, 7].Text.ToString().Trim();
                    DateTime recTime;
                    // TryParse uses the current culture, so which date formats are accepted
                    // depends on the machine's settings.
                    if (!DateTime.TryParse(recTimeText, out recTime))
                    {
                        continue;
                    }
                    writeModel.RecTime = recTime;

                    listWriteModel.Add(writeModel);
                }
            }
            finally
            {
                if (excelApp != null)
                {
                    if (wbs != null)
                    {
                        if (wb != null)
                        {
                            if (ws != null)
                            {
                                if (range != null)
                                {
                                    WriteSysUtil.ComObject.Release(range);
                                    range = null;
                                }

                                WriteSysUtil.ComObject.Release(ws);
                                ws = null;
                            }

                            // Passing false closes the workbook without saving and without a
                            // prompt.
                            wb.Close(false, Missing.Value, Missing.Value);
                            WriteSysUtil.ComObject.Release(wb);
                            wb = null;
                        }

                        wbs.Close();
                        WriteSysUtil.ComObject.Release(wbs);
                        wbs = null;
                    }

                    excelApp.Application.Workbooks.Close();
                    excelApp.Quit();
                    WriteSysUtil.ComObject.Release(excelApp);
                    excelApp = null;

                    // The collection runs after every reference has been set to null.
                    GC.Collect();
                }
            }

            return listWriteModel;
        }
    }
}
