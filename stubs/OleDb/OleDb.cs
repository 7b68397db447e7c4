// Stand-in for the Jet OLE DB Excel provider (Microsoft.Jet.OLEDB.4.0), built into ChouJiang only where
// the real provider is missing (not on Windows). It holds the members that SpecialForm calls and reads
// the workbook named by Data Source through NPOI: the first row gives the column names, and sheets are
// named as Jet names them (Sheet1$).
using System.Data.Common;
using System.Linq;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    public sealed class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public sealed class OleDbConnection : IDisposable
    {
        internal readonly string DataSource;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            DataSource = (string)builder["Data Source"];
        }

        public void Open()
        {
            if (!IO.File.Exists(DataSource))
            {
                throw new IO.FileNotFoundException("找不到文件", DataSource);
            }
        }

        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable table = new DataTable();
            table.Columns.Add("TABLE_NAME");
            using (IO.FileStream fs = IO.File.OpenRead(DataSource))
            {
                IWorkbook workbook = WorkbookFactory.Create(fs);
                for (int i = 0; i < workbook.NumberOfSheets; i++)
                {
                    table.Rows.Add(workbook.GetSheetName(i) + "$");
                }
            }
            return table;
        }

        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }

    public sealed class OleDbDataAdapter
    {
        private readonly string sheetName;
        private readonly string dataSource;

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
        {
            sheetName = selectCommandText.Split('[', ']')[1].TrimEnd('$');
            dataSource = new OleDbConnection(selectConnectionString).DataSource;
        }

        public int Fill(DataTable dataTable)
        {
            DataTable sheet = ChouJiang.daoRuPeopleInfoForm.ReadExcelSheet(dataSource, sheetName);
            dataTable.Merge(sheet);
            return sheet.Rows.Count;
        }
    }
}
