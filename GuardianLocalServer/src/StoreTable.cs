/*
 * Rows are created through the newRow factory, which NewRowFromBuilder calls and GetRowType
 * matches, so Find, Add and the enumerator can cast every row to TRow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

/// <summary>
/// A typed table of string columns whose first <c>keys</c> columns form the primary key.
/// </summary>
public class StoreTable<TRow> : DataTable where TRow : DataRow
{
    private readonly Func<DataRowBuilder, TRow> newRow;

    public StoreTable(string name, Func<DataRowBuilder, TRow> newRow, int keys, params string[] columns) : base(name)
    {
        this.newRow = newRow;
        foreach (string column in columns)
        {
            Columns.Add(column, typeof(string));
        }
        // With keys 2 and columns Domain, UserID, DisplayName, the key is Domain plus UserID; keys
        // 0 leaves no key, and Find then throws.
        PrimaryKey = columns.Take(keys).Select(c => Columns[c]).ToArray();
    }

    public int Count => Rows.Count;

    public IEnumerator<TRow> GetEnumerator() => Rows.Cast<TRow>().GetEnumerator();

    protected TRow Find(params object[] key) => (TRow)Rows.Find(key);

    protected TRow Add(params object[] values) => (TRow)Rows.Add(values);

    protected override Type GetRowType() => typeof(TRow);

    protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => newRow(builder);
}
