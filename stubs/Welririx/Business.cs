// Stand-in for the Welririx platform's business components (Welririx.Core.Business): a component is a
// bag of named values of one moniker, kept in SQLite, one table per moniker, one column per value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Welririx.Core.Data;

namespace Welririx.Core.Business
{
    public interface IComponent
    {
        string Moniker { get; set; }
        object this[string name] { get; set; }
        bool AutoLoad { get; set; }
        bool ProcessCollectionsRecursively { get; set; }
        Result Load();
        Result LoadByKey();
        Result LoadByID();
        Result Add();
        Result Update();
        Result Delete();
    }

    /// <summary>A component of one moniker: its values persist in the table of that moniker.</summary>
    public class Component : IComponent
    {
        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public string Moniker { get; set; }
        public bool AutoLoad { get; set; }
        public bool ProcessCollectionsRecursively { get; set; }

        /// <summary>The value that keys this component's row.</summary>
        public virtual string KeyName { get { return "Key"; } }
        public int Key { get { return GetInt(KeyName); } set { this[KeyName] = value; if (m_Owner != null) m_Owner[m_OwnerName] = value; } }

        // The component that keeps this one as a child by its key, and the value it keeps it under.
        private Component m_Owner;
        private string m_OwnerName;

        public IDictionary<string, object> Values { get { return m_Values; } }

        public object this[string name]
        {
            get
            {
                if (m_Owner != null && string.Equals(name, m_OwnerProp, StringComparison.OrdinalIgnoreCase)) return m_Owner[m_OwnerName];
                object v; return m_Values.TryGetValue(name, out v) ? v : null;
            }
            set
            {
                if (m_Owner != null && string.Equals(name, m_OwnerProp, StringComparison.OrdinalIgnoreCase)) m_Owner[m_OwnerName] = value;
                else m_Values[name] = value;
            }
        }


        public string GetString(string name) { object v = this[name]; return v == null || v is DBNull ? null : Convert.ToString(v); }
        public int GetInt(string name) { return Converter.CastToInt(this[name]); }
        public double GetDouble(string name) { double d; object v = this[name]; return v is double ? (double)v : double.TryParse(Converter.CastToString(v), out d) ? d : 0; }
        public bool GetBool(string name) { object v = this[name]; return v is bool ? (bool)v : Converter.CastToInt(v) != 0 || string.Equals(Converter.CastToString(v), "true", StringComparison.OrdinalIgnoreCase); }
        /// <summary>The value as a date; DateTime.MinValue where it has none.</summary>
        public DateTime GetDate(string name) { DateTime d; object v = this[name]; return v is DateTime ? (DateTime)v : DateTime.TryParse(Converter.CastToString(v), out d) ? d : NullDefault.DateTimeDefault; }

        /// <summary>True once a Load found this component's row.</summary>
        public bool IsLoaded { get; private set; }

        #region Linked children
        // A linked child (Ref) keeps its value m_OwnerProp in its owner's value m_OwnerName: setting one sets the other.
        private string m_OwnerProp;
        private readonly Dictionary<string, Component> m_Refs = new Dictionary<string, Component>(StringComparer.OrdinalIgnoreCase);
        /// <summary>The child of that moniker whose <paramref name="keyProp"/> (its key where none is named) this component
        /// keeps as its value <paramref name="name"/>; the child loads by it when that value changes.</summary>
        protected T Ref<T>(string moniker, string name, string keyProp = null) where T : class, IComponent
        {
            Component c;
            if (!m_Refs.TryGetValue(name, out c))
            {
                c = (Component)ComponentFactory.Create(moniker);
                c.m_Owner = this; c.m_OwnerName = name; c.m_OwnerProp = keyProp ?? c.KeyName;
                m_Refs[name] = c;
            }
            object v = this[name];
            if (v != null && !Equals(Converter.CastToString(v), c.m_LoadedFor))
            {
                c.m_LoadedFor = Converter.CastToString(v);
                foreach (string k in c.m_Values.Keys.ToList()) c.m_Values.Remove(k);
                if (c.TableExists() && Database.Columns(c.Schema, c.Table).Contains(c.m_OwnerProp)) c.LoadBy(c.m_OwnerProp);
            }
            return c as T;
        }
        private string m_LoadedFor;
        #endregion

        /// <summary>The child component of that moniker whose key this component keeps under <paramref name="name"/>.</summary>
        protected T Child<T>(string moniker, string name) where T : class, IComponent
        {
            Component child = (Component)ComponentFactory.Create(moniker);
            child.Key = GetInt(name);
            child.LoadByKey();
            child.m_Owner = this;
            child.m_OwnerName = name;
            return child as T;
        }

        internal string Schema { get { return Database.SchemaOf(Moniker); } }
        internal string Table { get { return Moniker.Substring(Moniker.LastIndexOf('.') + 1); } }

        internal bool TableExists()
        {
            return Database.Query(string.Format("SELECT name FROM {0}.sqlite_master WHERE type='table' AND name=@t", Schema),
                new Dictionary<string, object> { { "t", Table } }).Rows.Count > 0;
        }

        /// <summary>A key that LoadBy passes over: set to find another row than this component's own.</summary>
        internal int ExcludeKey;

        /// <summary>Fills this component from the first row where each named value equals its current value.</summary>
        protected Result LoadBy(params string[] names)
        {
            if (!TableExists()) return Result.NoDataFound;
            Dictionary<string, object> parms = new Dictionary<string, object>();
            List<string> where = new List<string>();
            HashSet<string> columns = Database.Columns(Schema, Table);
            for (int i = 0; i < names.Length; i++)
            {
                if (!columns.Contains(names[i])) return Result.NoDataFound;
                where.Add(string.Format("CAST([{0}] AS TEXT) IS CAST(@p{1} AS TEXT) COLLATE NOCASE", names[i], i));
                parms["p" + i] = this[names[i]];
            }
            if (ExcludeKey != 0) { where.Add(string.Format("[{0}] IS NOT @x", KeyName)); parms["x"] = ExcludeKey; }
            DataTable t = Database.Query(string.Format("SELECT * FROM {0}.[{1}] WHERE {2} LIMIT 1", Schema, Table, string.Join(" AND ", where)), parms);
            if (t.Rows.Count == 0) return Result.NoDataFound;
            Fill(t.Rows[0]);
            return Result.Success;
        }

        internal void Fill(DataRow row)
        {
            foreach (DataColumn c in row.Table.Columns)
                this[c.ColumnName] = row[c] is DBNull ? null : row[c];
            IsLoaded = true;
        }

        /// <summary>Deletes the rows where each named value equals its current value.</summary>
        protected Result DeleteBy(params string[] names)
        {
            if (!TableExists()) return Result.NoDataFound;
            HashSet<string> columns = Database.Columns(Schema, Table);
            if (names.Any(n => !columns.Contains(n))) return Result.NoDataFound;
            Dictionary<string, object> parms = new Dictionary<string, object>();
            for (int i = 0; i < names.Length; i++) parms["p" + i] = this[names[i]];
            int rows = Database.Execute(string.Format("DELETE FROM {0}.[{1}] WHERE {2}", Schema, Table,
                string.Join(" AND ", names.Select((n, i) => string.Format("[{0}] IS @p{1}", n, i)))), parms);
            return rows == 0 ? Result.NoDataFound : Result.Success;
        }

        public virtual Result Load() { return LoadByKey(); }
        public virtual Result LoadByKey() { return LoadBy(KeyName); }
        public virtual Result LoadByID() { return LoadBy("ID"); }

        /// <summary>Fills this component from the first row that meets every criterion (field "Component.Value" compared to a value; equality as text, as the views enter values).</summary>
        public Result Load(DBOperativeCollection selects, DBOperativeCollection criteria)
        {
            if (!TableExists()) return Result.NoDataFound;
            HashSet<string> columns = Database.Columns(Schema, Table);
            List<string> where = new List<string>();
            Dictionary<string, object> parms = new Dictionary<string, object>();
            foreach (IDOperativeByCommonID c in criteria)
            {
                string field = c.Field.Substring(c.Field.LastIndexOf('.') + 1);
                if (!columns.Contains(field)) return Result.NoDataFound;
                bool equality = c.Operator == ComparisonOperator.Equal || c.Operator == ComparisonOperator.NotEqual;
                where.Add(string.Format(equality ? "CAST([{0}] AS TEXT) {1} CAST(@p{2} AS TEXT)" : "[{0}] {1} @p{2}", field, c.SqlOperator, parms.Count));
                parms["p" + parms.Count] = c.Value;
            }
            DataTable t = Database.Query(string.Format("SELECT * FROM {0}.[{1}]{2} LIMIT 1", Schema, Table,
                where.Count == 0 ? "" : " WHERE " + string.Join(" AND ", where)), parms);
            if (t.Rows.Count == 0) return Result.NoDataFound;
            Fill(t.Rows[0]);
            return Result.Success;
        }

        /// <summary>Forgets every value.</summary>
        public Result Clear() { m_Values.Clear(); IsLoaded = false; return Result.Success; }

        private List<string> ValueNames() { return m_Values.Keys.Where(k => !string.Equals(k, KeyName, StringComparison.OrdinalIgnoreCase)).ToList(); }

        /// <summary>Stores this component as a new row and takes the key the database gives it.</summary>
        public virtual Result Add()
        {
            List<string> names = ValueNames();
            if (Key > 0) names.Add(KeyName);
            Database.EnsureTable(Schema, Table, KeyName, names);
            Dictionary<string, object> parms = new Dictionary<string, object>();
            for (int i = 0; i < names.Count; i++) parms["p" + i] = this[names[i]];
            lock (Database.Lock)
            {
                Database.Execute(names.Count == 0
                    ? string.Format("INSERT INTO {0}.[{1}] DEFAULT VALUES", Schema, Table)
                    : string.Format("INSERT INTO {0}.[{1}] ({2}) VALUES ({3})", Schema, Table,
                        string.Join(", ", names.Select(n => "[" + n + "]")), string.Join(", ", names.Select((n, i) => "@p" + i))), parms);
                Key = Converter.CastToInt(Database.Query("SELECT last_insert_rowid()", null).Rows[0][0]);
            }
            return Result.Success;
        }

        public virtual Result Update()
        {
            List<string> names = ValueNames();
            Database.EnsureTable(Schema, Table, KeyName, names);
            Dictionary<string, object> parms = new Dictionary<string, object> { { "key", Key } };
            for (int i = 0; i < names.Count; i++) parms["p" + i] = this[names[i]];
            if (names.Count == 0) return Result.Success;
            int rows = Database.Execute(string.Format("UPDATE {0}.[{1}] SET {2} WHERE [{3}] = @key", Schema, Table,
                string.Join(", ", names.Select((n, i) => "[" + n + "] = @p" + i)), KeyName), parms);
            return rows == 0 ? Result.NoDataFound : Result.Success;
        }


        public Result BeginTransaction() { Database.Execute("BEGIN", null); return Result.Success; }
        public Result CommitTransaction() { Database.Execute("COMMIT", null); return Result.Success; }
        public Result RollBackTransaction() { Database.Execute("ROLLBACK", null); return Result.Success; }

        public virtual Result Delete()
        {
            if (!TableExists()) return Result.NoDataFound;
            int rows = Database.Execute(string.Format("DELETE FROM {0}.[{1}] WHERE [{2}] = @key", Schema, Table, KeyName),
                new Dictionary<string, object> { { "key", Key } });
            return rows == 0 ? Result.NoDataFound : Result.Success;
        }
    }

    /// <summary>The defaults the module compares unset values with.</summary>
    public static class NullDefault
    {
        public static readonly string StringDefault = "";
        public const int IntDefault = 0;
        public static readonly double DoubleDefault = 0;
        public static readonly bool BoolDefault = false;
        public static readonly DateTime DateTimeDefault = DateTime.MinValue;
    }

    /// <summary>A coded value of a component (an area, a component type...): Code is the component's value of that name.</summary>
    public class CodeRef
    {
        internal readonly Component m_Owner;
        internal readonly string m_Name;

        public CodeRef(Component owner, string name) { m_Owner = owner; m_Name = name; }

        public string Code { get { return m_Owner.GetString(m_Name) ?? ""; } set { m_Owner[m_Name] = value; } }
        public override string ToString() { return Code; }
    }

    /// <summary>Components of one item moniker; the values set on the collection itself filter what Load finds.</summary>
    public class ComponentCollection : Component, IEnumerable
    {
        private readonly List<IComponent> m_Items = new List<IComponent>();
        /// <summary>Further conditions of Search, each made from the columns of the items' table.</summary>
        internal readonly List<Func<ICollection<string>, string>> Conditions = new List<Func<ICollection<string>, string>>();

        public string ItemMoniker { get { return Moniker.EndsWith("Collection") ? Moniker.Substring(0, Moniker.Length - "Collection".Length) : Moniker; } }
        public int Count { get { return m_Items.Count; } }
        public IEnumerator GetEnumerator() { return m_Items.GetEnumerator(); }

        public Result Add(IComponent item) { m_Items.Add(item); return Result.Success; }
        public Result Remove(IComponent item) { return m_Items.Remove(item) ? Result.Success : Result.NoDataFound; }

        public Result CopyFrom(IEnumerable other)
        {
            foreach (IComponent c in other) m_Items.Add(c);
            return Result.Success;
        }

        public override Result Load() { return Search(false); }

        private string m_OrderBy;
        private bool m_Descending;

        /// <summary>The value Load orders the items by; of equal values, the one stored later counts as the later.</summary>
        public virtual void SetOrderBy(string name, OrderByDirection direction) { m_OrderBy = name; m_Descending = direction == OrderByDirection.Descending; }

        /// <summary>Replaces the items with components of the rows of the first table.</summary>
        internal void FillFrom(DataTable table)
        {
            m_Items.Clear();
            foreach (DataRow row in table.Rows)
            {
                Component item = (Component)ComponentFactory.Create(ItemMoniker);
                item.Fill(row);
                m_Items.Add(item);
            }
        }


        /// <summary>Loads the items whose values match the filter: equal, or with <paramref name="like"/> text containing it.</summary>
        public Result Search(bool like)
        {
            m_Items.Clear();
            Component probe = (Component)ComponentFactory.Create(ItemMoniker);
            probe.Moniker = ItemMoniker;
            if (!probe.TableExists()) return Result.NoDataFound;
            HashSet<string> columns = Database.Columns(probe.Schema, probe.Table);
            List<string> where = new List<string>();
            Dictionary<string, object> parms = new Dictionary<string, object>();
            foreach (KeyValuePair<string, object> f in Values)
            {
                if (f.Value == null || (f.Value is string && ((string)f.Value).Trim().Length == 0)) continue;
                if (!columns.Contains(f.Key)) return Result.NoDataFound;
                string p = "p" + parms.Count;
                if (like && f.Value is string) { where.Add(string.Format("CAST([{0}] AS TEXT) LIKE @{1}", f.Key, p)); parms[p] = "%" + ((string)f.Value).Trim() + "%"; }
                else { where.Add(string.Format("CAST([{0}] AS TEXT) = CAST(@{1} AS TEXT)", f.Key, p)); parms[p] = f.Value; }
            }
            where.AddRange(Conditions.Select(c => c(columns)));
            string order = m_OrderBy != null && columns.Contains(m_OrderBy) ? m_OrderBy : probe.KeyName;
            DataTable t = Database.Query(string.Format("SELECT * FROM {0}.[{1}]{2} ORDER BY [{3}]{4}, [{5}]{4}", probe.Schema, probe.Table,
                where.Count == 0 ? "" : " WHERE " + string.Join(" AND ", where), order, m_Descending ? " DESC" : "", probe.KeyName), parms);
            FillFrom(t);
            return m_Items.Count == 0 ? Result.NoDataFound : Result.Success;
        }
    }

    /// <summary>An employee, by employee id.</summary>
    public interface IEmployee : IComponent
    {
        string EmployeeID { get; set; }
        string Name { get; }
    }

    /// <summary>An employee; where it is a value of a component (who read a meter, who expired an asset: Ref), the id is kept there.</summary>
    public class Employee : Component, IEmployee
    {
        public string EmployeeID { get { return GetString("EmployeeID") ?? ""; } set { this["EmployeeID"] = value; } }
        /// <summary>The employee's name, where the employee is on file; else the employee id.</summary>
        public string Name { get { return GetString("Name") ?? EmployeeID; } }

        public Result CopyFrom(Employee other) { EmployeeID = other.EmployeeID; return Result.Success; }
    }

    /// <summary>The components an applet works on, each under a name that views bind to.</summary>
    public class ComponentList
    {
        private readonly Dictionary<string, IComponent> m_Items = new Dictionary<string, IComponent>(StringComparer.OrdinalIgnoreCase);

        public void Add(IComponent component, string id) { m_Items[id] = component; }
        internal IEnumerable<KeyValuePair<string, IComponent>> Items { get { return m_Items; } }
        public void Add(string moniker, string id) { Add(ComponentFactory.Create(moniker), id); }
        public IComponent GetByID(string id) { IComponent c; return id != null && m_Items.TryGetValue(id, out c) ? c : null; }
        public T GetById<T>(string id) where T : class, IComponent { return GetByID(id) as T; }
    }

    /// <summary>Creates the class a moniker names, else a generic component (or collection) of that moniker.</summary>
    public static class ComponentFactory
    {
        // Monikers whose class can't carry the moniker's name (Welririx.AssetManagement.AssetType is an enum's name).
        private static readonly Dictionary<string, string> s_Classes = new Dictionary<string, string>
        {
            { "Welririx.AssetManagement.AssetType", "Welririx.AssetManagement.AssetTypeComponent" },
        };

        public static IComponent Create(string moniker)
        {
            Type type = null;
            string name;
            if (!s_Classes.TryGetValue(moniker, out name)) name = moniker;
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = a.GetType(name, false);
                if (type != null && typeof(IComponent).IsAssignableFrom(type) && !type.IsAbstract) break;
                type = null;
            }
            IComponent c = type != null ? (IComponent)Activator.CreateInstance(type)
                : moniker.EndsWith("Collection") ? new ComponentCollection() : new Component();
            c.Moniker = moniker;
            return c;
        }
    }
}

namespace Welririx.Core.Data
{
    using Welririx.Core.Business;

    public enum OrderByDirection { Descending }

    /// <summary>A parameter of the code's SQL.</summary>
    public class DBParameter
    {
        public DBParameter(string name, object value, DbType type) { Name = name; Value = value; Type = type; }
        public string Name { get; private set; }
        public object Value { get; private set; }
        public DbType Type { get; private set; }
    }

    /// <summary>The parameters of the code's SQL, by name (a date as the text SQLite compares).</summary>
    public class DBParameterCollection : Dictionary<string, object>
    {
        public void Add(DBParameter p)
        {
            this[p.Name] = p.Value is DateTime ? ((DateTime)p.Value).ToString(p.Type == DbType.Date ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss") : p.Value;
        }
    }

    public static class DataSetMapper
    {
        /// <summary>Fills the collection with components of the rows of the data set's first table.</summary>
        public static Result MapToComponentCollection(DataSet ds, IComponent collection)
        {
            ComponentCollection c = collection as ComponentCollection;
            if (c == null || ds.Tables.Count == 0) return Result.NoDataFound;
            c.FillFrom(ds.Tables[0]);
            return c.Count == 0 ? Result.NoDataFound : Result.Success;
        }
    }
}
