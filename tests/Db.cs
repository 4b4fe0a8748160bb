using System;
using Npgsql;

namespace Tests
{
    /// <summary>The local database and service that serve.sh starts, and rows the tests insert there.</summary>
    static class Db
    {
        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("IXMEVAN_DB")
            ?? "Host=127.0.0.1;Port=55432;Database=ixmevan;Username=postgres";
        public static readonly string Url = Environment.GetEnvironmentVariable("IXMEVAN_URL") ?? "http://127.0.0.1:8080";

        static readonly Random random = new Random();

        /// <summary>A base id of its own for each caller, so runs and tests leave each other's rows alone.</summary>
        public static int NewId()
        {
            lock (random)
                return random.Next(1000, 20000000) * 10;
        }

        /// <summary>Runs sql with values as the parameters @p0, @p1 and so on, and returns the first column of the first row.</summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i]);
                connection.Open();
                return command.ExecuteScalar();
            }
        }
    }
}
