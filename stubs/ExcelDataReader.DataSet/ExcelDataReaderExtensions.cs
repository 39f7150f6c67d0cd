// 替身：代替 NuGet 上没有的 ExcelDataReader.DataSet，在真实的 ExcelDataReader 上把工作簿读成 DataSet，只含本项目调用的成员。
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ExcelDataReader
{
    /// <summary>
    /// 整个工作簿的读取设置
    /// </summary>
    public class ExcelDataSetConfiguration
    {
        /// <summary>
        /// 列的类型取该列第一个值的类型；为 false 时都是 object
        /// </summary>
        public bool UseColumnDataType { get; set; } = true;

        /// <summary>
        /// 每张工作表的读取设置
        /// </summary>
        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }

    /// <summary>
    /// 一张工作表的读取设置
    /// </summary>
    public class ExcelDataTableConfiguration
    {
        /// <summary>
        /// 第一行作为列名
        /// </summary>
        public bool UseHeaderRow { get; set; }
    }

    /// <summary>
    /// ExcelDataTableConfiguration in this stub offers only UseHeaderRow, whereas the library class
    /// also offers settings such as row and column filters.
    /// </summary>
    public static class ExcelDataReaderExtensions
    {
        /// <summary>
        /// 每张工作表读成一个以表名命名的 DataTable，空单元格为 DBNull
        /// </summary>
        public static DataSet AsDataSet(this IExcelDataReader reader, ExcelDataSetConfiguration configuration)
        {
            var dataSet = new DataSet();
            reader.Reset();
            do
            {
                // A null configuration throws a NullReferenceException here in this stub, unlike
                // ExcelDataReader.DataSet, which treats a null configuration as the defaults.
                var tableConfiguration = configuration.ConfigureDataTable?.Invoke(reader) ?? new ExcelDataTableConfiguration();
                dataSet.Tables.Add(ReadTable(reader, tableConfiguration.UseHeaderRow, configuration.UseColumnDataType));
            }
            while (reader.NextResult());
            return dataSet;
        }

        private static DataTable ReadTable(IExcelDataReader reader, bool useHeaderRow, bool useColumnDataType)
        {
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var values = new object[reader.FieldCount];
                for (var i = 0; i < values.Length; i++)
                {
                    values[i] = reader.GetValue(i) ?? DBNull.Value;
                }
                rows.Add(values);
            }
            var header = useHeaderRow && rows.Count > 0 ? rows[0] : null;
            var data = header == null ? rows : rows.Skip(1).ToList();
            var table = new DataTable(reader.Name);
            var width = rows.Count == 0 ? 0 : rows.Max(r => r.Length);
            for (var i = 0; i < width; i++)
            {
                // 空白或重复的列名改为唯一的名字
                var name = header != null && i < header.Length ? Convert.ToString(header[i]) : "";
                name = string.IsNullOrWhiteSpace(name) ? "Column" + i : name;
                var unique = name;
                for (var n = 1; table.Columns.Contains(unique); n++)
                {
                    unique = name + "_" + n;
                }
                var first = data.Select(r => i < r.Length ? r[i] : DBNull.Value).FirstOrDefault(v => v != DBNull.Value);
                table.Columns.Add(unique, useColumnDataType && first != null ? first.GetType() : typeof(object));
            }
            foreach (var values in data)
            {
                table.Rows.Add(values);
            }
            return table;
        }
    }
}
