// Stand-in for the ExcelDataReader.DataSet package (not served here), written from the program's
// calls: reader.AsDataSet() with no configuration. Each sheet becomes a table named after it, with
// columns Column0, Column1, ... and every row of the sheet, the first one included, as a data row.
using System.Data;

namespace ExcelDataReader
{
    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader self)
        {
            var dataSet = new DataSet();
            self.Reset();
            do
            {
                var table = new DataTable(self.Name);
                for (int i = 0; i < self.FieldCount; i++)
                    table.Columns.Add("Column" + i, typeof(object));

                while (self.Read())
                {
                    var values = new object[self.FieldCount];
                    for (int i = 0; i < self.FieldCount; i++)
                        values[i] = self.GetValue(i) ?? System.DBNull.Value;
                    table.Rows.Add(values);
                }

                dataSet.Tables.Add(table);
            }
            while (self.NextResult());

            return dataSet;
        }
    }
}
