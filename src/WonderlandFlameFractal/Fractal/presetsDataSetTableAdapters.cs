/*
 * Keeps the presets in a SQLite file and moves whole tables between it and typed DataTables. Each
 * Fill or Update opens its own connection through PresetsDatabase.Open, which runs the SQL script
 * when the file is new, and disposes the connection afterwards. Reads take every row of the table;
 * writes send only the given rows, inside one transaction.
 */
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace WonderlandFlameFractal.Fractal.presetsDataSetTableAdapters
{
    /// <summary>
    /// The SQLite file that holds the presets: presets.db in the program's folder, made from
    /// presets.sql (copied beside the program) the first time it is missing.
    /// </summary>
    public static class PresetsDatabase
    {
        public static string DatabaseFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "presets.db");

        public static SqliteConnection Open()
        {
            // Checked before the connection opens, since opening creates an empty file that would
            // hide the need to run the script.
            bool missing = !File.Exists(DatabaseFile);
            SqliteConnection connection = new SqliteConnection("Data Source=" + DatabaseFile);
            connection.Open();
            if (missing)
            {
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "presets.sql"));
                    command.ExecuteNonQuery();
                }
            }
            return connection;
        }
    }

    /// <summary>
    /// Reads a whole table of the presets database into a typed table, and writes back the rows
    /// that were added or deleted, matched by their primary key.
    /// </summary>
    public class TableAdapter<TTable> where TTable : DataTable, new()
    {
        /// <summary>
        /// Read from a throwaway instance, so the SQL names the table that the typed DataTable is
        /// declared for.
        /// </summary>
        private readonly string tableName = new TTable().TableName;

        public int Fill(TTable dataTable)
        {
            using (SqliteConnection connection = PresetsDatabase.Open())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter("SELECT * FROM " + tableName, connection))
            {
                return adapter.Fill(dataTable);
            }
        }

        public TTable GetData()
        {
            TTable dataTable = new TTable();
            Fill(dataTable);
            return dataTable;
        }

        public int Update(DataRow[] dataRows)
        {
            using (SqliteConnection connection = PresetsDatabase.Open())
            using (SqliteTransaction transaction = connection.BeginTransaction())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter("SELECT * FROM " + tableName, connection))
            using (SqliteCommandBuilder builder = new SqliteCommandBuilder(adapter))
            {
                // With OverwriteChanges, the generated DELETE and UPDATE match rows on the primary
                // key alone, not on every original column value.
                builder.ConflictOption = ConflictOption.OverwriteChanges;
                int count = adapter.Update(dataRows);
                // If Update throws, the commit is skipped and disposing the transaction rolls the
                // whole batch back.
                transaction.Commit();
                return count;
            }
        }
    }

    /// <summary>
    /// One adapter for each presets table, differing only in the typed table they fill.
    /// </summary>
    public class PresetsTableAdapter : TableAdapter<presetsDataSet.PresetsDataTable> { }
    public class PaletteTableAdapter : TableAdapter<presetsDataSet.PaletteDataTable> { }
    public class ColorsTableAdapter : TableAdapter<presetsDataSet.ColorsDataTable> { }
    public class VariationsTableAdapter : TableAdapter<presetsDataSet.VariationsDataTable> { }
    public class WeightsTableAdapter : TableAdapter<presetsDataSet.WeightsDataTable> { }
    public class CoefficientsTableAdapter : TableAdapter<presetsDataSet.CoefficientsDataTable> { }
}
