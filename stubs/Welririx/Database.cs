// Stand-in for the Welririx platform's database: one in-memory SQLite database per site process
// (Mono.Data.Sqlite), the product's schemas ATTACHed under their names, App_Data/schema.sql run once.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using Mono.Data.Sqlite;

namespace Welririx.Core.Data
{
    public enum ComparisonOperator { Equal, NotEqual, LessThan, IsNull, IsNotNull, BeginsWith, Equals = Equal, EqualTo = Equal, EqualsTo = Equal, Like }

    /// <summary>A field of a moniker's namespace ("Component.Value"), compared to a value where one is given.</summary>
    public class IDOperativeByCommonID
    {
        public IDOperativeByCommonID(string ns, string field) : this(ns, field, ComparisonOperator.Equal, null) { }
        public IDOperativeByCommonID(string ns, string field, object value) : this(ns, field, ComparisonOperator.Equal, value) { }

        public IDOperativeByCommonID(string ns, string field, ComparisonOperator op, object value)
        {
            Field = field;
            Operator = op;
            Value = value;
        }

        public string Field { get; private set; }
        public ComparisonOperator Operator { get; private set; }
        public object Value { get; private set; }
        internal string SqlOperator { get { return Operator == ComparisonOperator.NotEqual ? "<>" : Operator == ComparisonOperator.LessThan ? "<" : "="; } }
    }

    public class DBOperativeCollection : List<IDOperativeByCommonID> { }

    public enum Concatinator { None, AND }

    /// <summary>Conditions grouped in parentheses, joined to the ones before by AND (the one join the module asks for).</summary>
    public class IDOpNestCollection : IDOperativeByCommonID
    {
        public IDOpNestCollection(DBOperativeCollection inner, Concatinator before, Concatinator after) : base(null, null)
        {
            Inner = inner;
        }

        public DBOperativeCollection Inner { get; private set; }
    }

    internal static class Database
    {
        private static SqliteConnection s_Connection;
        private static readonly HashSet<string> s_Schemas = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        public static readonly object Lock = new object();
        public const string Provider = "SQLite";

        public static SqliteConnection Connection
        {
            get
            {
                lock (Lock)
                {
                    if (s_Connection == null)
                    {
                        SqliteConnection c = new SqliteConnection("Data Source=:memory:");
                        c.Open();
                        s_Connection = c;
                        foreach (string schema in new[] { "ASSETMANAGEMENT_WATER", "ASSETMANAGEMENT", "METERMANAGEMENT_WATER", "PROPERTY" })
                            Attach(schema);
                        string file = Path.Combine(HttpRuntime.AppDomainAppPath ?? ".", "App_Data", "schema.sql");
                        if (File.Exists(file)) Execute(File.ReadAllText(file), null);
                    }
                    return s_Connection;
                }
            }
        }

        /// <summary>The schema of a moniker's namespace: Welririx.AssetManagement.Water.X lives in ASSETMANAGEMENT_WATER.</summary>
        public static string SchemaOf(string moniker)
        {
            int dot = moniker.LastIndexOf('.');
            string ns = dot < 0 ? "" : moniker.Substring(0, dot);
            if (ns.StartsWith("Welririx.")) ns = ns.Substring("Welririx.".Length);
            if (ns.Length == 0 || ns == "Welririx") return "main";
            string schema = ns.Replace('.', '_').ToUpperInvariant();
            lock (Lock) { if (Connection != null && !s_Schemas.Contains(schema)) Attach(schema); }
            return schema;
        }

        private static void Attach(string schema)
        {
            Execute("ATTACH DATABASE ':memory:' AS " + schema, null);
            s_Schemas.Add(schema);
        }

        public static int Execute(string sql, IDictionary<string, object> parms)
        {
            lock (Lock)
            {
                using (SqliteCommand cmd = Command(sql, parms)) return cmd.ExecuteNonQuery();
            }
        }

        public static DataTable Query(string sql, IDictionary<string, object> parms)
        {
            lock (Lock)
            {
                using (SqliteCommand cmd = Command(sql, parms))
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    DataTable table = new DataTable();
                    for (int i = 0; i < reader.FieldCount; i++)
                        table.Columns.Add(reader.GetName(i), typeof(object));
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        table.Rows.Add(row);
                    }
                    return table;
                }
            }
        }

        private static SqliteCommand Command(string sql, IDictionary<string, object> parms)
        {
            SqliteCommand cmd = new SqliteCommand(sql, s_Connection ?? Connection);
            if (parms != null)
                foreach (KeyValuePair<string, object> p in parms)
                    cmd.Parameters.AddWithValue(p.Key.StartsWith("@") || p.Key.StartsWith(":") ? p.Key : "@" + p.Key, p.Value ?? DBNull.Value);
            return cmd;
        }

        /// <summary>Creates the table and any missing columns that a component's values need.</summary>
        public static void EnsureTable(string schema, string table, string keyColumn, IEnumerable<string> columns)
        {
            lock (Lock)
            {
                Execute(string.Format("CREATE TABLE IF NOT EXISTS {0}.[{1}] ([{2}] INTEGER PRIMARY KEY)", schema, table, keyColumn), null);
                HashSet<string> have = Columns(schema, table);
                foreach (string c in columns)
                    if (!have.Contains(c))
                    {
                        Execute(string.Format("ALTER TABLE {0}.[{1}] ADD COLUMN [{2}]", schema, table, c), null);
                        have.Add(c);
                    }
            }
        }

        public static HashSet<string> Columns(string schema, string table)
        {
            HashSet<string> have = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow r in Query(string.Format("PRAGMA {0}.table_info([{1}])", schema, table), null).Rows)
                have.Add(Convert.ToString(r["name"]));
            return have;
        }
    }
}
