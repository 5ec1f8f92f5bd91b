/*
 * Loads every row of Sheet1 from the Commen.xls workbook beside the application through the Jet
 * OLE DB provider, and maps its CommentType and MachineComment columns into CommentEntity objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;

namespace WriteSys.WriteTeacher.WriteStuExer.Annotationsstyling
{
    public static class XlsHelp
    {
        public static List<CommentEntity> test()
        {
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "Commen.xls";
                // HDR=YES makes the first row supply the column names used by the Field lookups
                // below; IMEX=1 reads mixed columns as text.
                string connectionstring = String.Format("Provider=Microsoft.Jet.OLEDB.4.0; Data Source={0};Extended Properties=\"Excel 8.0;HDR=YES;IMEX=1\"", path);
                OleDbConnection connection = new OleDbConnection(connectionstring);
                connection.Open();
                string query = "SELECT * FROM [Sheet1$]";
                DataSet ds = new DataSet();
                OleDbDataAdapter sheetdata = new OleDbDataAdapter(query, connection);
                sheetdata.Fill(ds, "Sheet");
                connection.Close();
                EnumerableRowCollection<DataRow> query2 = ds.Tables["Sheet"].AsEnumerable();

                List<CommentEntity> i = query2.Select(m => new CommentEntity { CommentType = m.Field<string>("CommentType"), MachineComment = m.Field<string>("MachineComment") }).ToList<CommentEntity>();

                return i;
            }
            catch (Exception)
            {

                // Any failure, such as a missing file, provider or column, returns null rather
                // than an empty list, so callers must check for null.
                return null;
            }

        }

    }

    public class CommentEntity
    {
        public string CommentType { get; set; }
        public string MachineComment { get; set; }
    }
}
