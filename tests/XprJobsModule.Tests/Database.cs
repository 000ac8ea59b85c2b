using System;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

// A process database made from the shipped schema, with rows given by each test.
class Database
{
    public readonly string Path = System.IO.Path.GetTempFileName();

    public Database()
    {
        File.Delete(Path);
        Run(File.ReadAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XprJobsModule.sql")));
        Run("INSERT INTO [Mapping Material] VALUES (?, ?), (?, ?)", "St37", "Steel", "X5CrNi", "Stainless");
    }

    // Process, material, thickness, sigma clearance, level A kerf, circle kerf, then the coefficients
    // from "Parameter C0 for lead-in" on; the rest of the row is 0.
    public Database Row(params object[] values)
    {
        Run("INSERT INTO [Process Data] VALUES (" + string.Join(", ", Enumerable.Repeat("?", 35)) + ")",
            values.Concat(Enumerable.Repeat((object)0.0, 35 - values.Length)).ToArray());
        return this;
    }

    public object Scalar(string sql, params object[] values)
    {
        using (var connection = Open())
            return Command(connection, sql, values).ExecuteScalar();
    }

    public void Run(string sql, params object[] values)
    {
        using (var connection = Open())
            Command(connection, sql, values).ExecuteNonQuery();
    }

    SqliteConnection Open()
    {
        var connection = new SqliteConnection("Data Source=" + Path);
        connection.Open();
        return connection;
    }

    static SqliteCommand Command(SqliteConnection connection, string sql, object[] values)
    {
        var command = new SqliteCommand(sql, connection);
        foreach (var value in values) command.Parameters.Add(new SqliteParameter { Value = value });
        return command;
    }
}
