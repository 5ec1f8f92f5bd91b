/*
 * Writes a three-row .xls sheet with NPOI into the temp folder, imports it with
 * ModelExcelImport.ExcelModel, and checks which rows become models and which columns fill which
 * fields. The file is deleted in finally even when an assertion fails.
 */
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using WriteSysBll.ExcelImport;
using Xunit;

public class ModelExcelImportTests
{
    [Fact]
    public void EveryUsedRowWithADateBecomesAModelFromColumnsOneTwoFiveSixSeven()
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
        IWorkbook book = new HSSFWorkbook();
        ISheet sheet = book.CreateSheet("models");
        // Columns 0 to 6 hold content, meaning, two values that no model field reads, description,
        // memo and time. The middle row has no time and is expected to be left out.
        string[][] rows =
        {
            new[] { " I think that ... ", "我认为……", "x", "y", "opinion", "mem 1", "2020-05-01" },
            new[] { "No date", "", "x", "y", "", "", "" },
            new[] { "It is said that ...", "据说……", "x", "y", "hearsay", "", "2021-12-31 08:30" }
        };
        for (int r = 0; r < rows.Length; r++)
        {
            IRow row = sheet.CreateRow(r);
            for (int c = 0; c < rows[r].Length; c++)
                row.CreateCell(c).SetCellValue(rows[r][c]);
        }
        using (FileStream fs = File.Create(file))
            book.Write(fs);
        try
        {
            var models = new ModelExcelImport().ExcelModel(file);

            Assert.Equal(2, models.Count);
            // The content's leading and trailing spaces are gone. An empty memo comes back as ""
            // rather than null. The time text parses both with and without a clock time.
            Assert.Equal("I think that ...", models[0].ModelContent);
            Assert.Equal("我认为……", models[0].ModelMeaning);
            Assert.Equal("opinion", models[0].ModelDesc);
            Assert.Equal("mem 1", models[0].ModelMem);
            Assert.Equal(new DateTime(2020, 5, 1), models[0].RecTime);
            Assert.Equal("It is said that ...", models[1].ModelContent);
            Assert.Equal("", models[1].ModelMem);
            Assert.Equal(new DateTime(2021, 12, 31, 8, 30, 0), models[1].RecTime);
        }
        finally
        {
            File.Delete(file);
        }
    }
}
