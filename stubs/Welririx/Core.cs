// Stand-in for the Welririx platform (Welririx.Core): results, conversions and the local user.
using System;
using System.Collections.Generic;

namespace Welririx.Core
{
    // Information and Invalid are other names of Success: the module takes any of them for a check that passed.
    public enum ResultSeverity { Success, Information = Success, Invalid = Success, Debug = Success, Warning, Error, Major = Error, Severe = Error, Critical }

    /// <summary>Outcome of a call; adding two results keeps the worse severity and both messages.</summary>
    public class Result
    {
        private readonly List<string> m_Messages = new List<string>();

        public ResultSeverity Severity { get; private set; }
        public bool IsNoDataFound { get; private set; }
        public bool IsSuccess { get { return Severity < ResultSeverity.Error; } }
        public bool HasFailed { get { return !IsSuccess; } }
        public long Code { get; private set; }
        public IList<string> Messages { get { return m_Messages; } }

        public Result() { Severity = ResultSeverity.Success; }

        public Result(ResultSeverity severity, string message)
        {
            Severity = severity;
            if (message != null) m_Messages.Add(message);
        }

        public Result(long code, ResultSeverity severity, string message) : this(severity, message) { Code = code; }

        public Result(object source, long code, ResultSeverity severity, string message) : this(severity, message) { Code = code; }

        public static Result Success { get { return new Result(); } }

        public static Result NoDataFound { get { return new Result { IsNoDataFound = true }; } }

        public static Result Error(string message) { return new Result(ResultSeverity.Error, message); }

        public static Result operator +(Result a, Result b)
        {
            if (a == null) return b;
            if (b == null) return a;
            Result r = new Result { Severity = (ResultSeverity)Math.Max((int)a.Severity, (int)b.Severity), Code = a.Code != 0 ? a.Code : b.Code };
            r.IsNoDataFound = a.IsNoDataFound || b.IsNoDataFound;
            r.m_Messages.AddRange(a.m_Messages);
            r.m_Messages.AddRange(b.m_Messages);
            return r;
        }

        /// <summary>Stops the rule where the call failed.</summary>
        public void Assert() { if (HasFailed) throw new InvalidOperationException(ToString()); }

        public override string ToString() { return Severity + (m_Messages.Count > 0 ? ": " + string.Join("; ", m_Messages) : ""); }
    }

    public static class Converter
    {
        /// <summary>The text of a value; an enumeration's value gives its name.</summary>
        public static string CastToString(object value)
        {
            if (value == null || value is DBNull) return "";
            return Convert.ToString(value);
        }

        public static bool StringToBoolean(string value)
        {
            value = (value ?? "").Trim();
            return value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase) || value.Equals("on", StringComparison.OrdinalIgnoreCase);
        }

        public static int CastToInt(object value)
        {
            if (value == null || value is DBNull) return 0;
            int i;
            if (value is string) return int.TryParse(((string)value).Trim(), out i) ? i : 0;
            return Convert.ToInt32(value);
        }

        public static double CastToDouble(object value)
        {
            double d;
            return value == null || value is DBNull ? 0 : value is double ? (double)value : double.TryParse(Convert.ToString(value).Trim(), out d) ? d : 0;
        }
    }

    public static class ConverterExtensions
    {
        public static string CastToString(this object value) { return Converter.CastToString(value); }
        public static int CastToInt(this object value) { return Converter.CastToInt(value); }
    }

    /// <summary>The one fixed local user: sign-in is not rebuilt. It holds every access right; it holds no licence,
    /// and nothing gives it one: the licence checks stay in force.</summary>
    public class User
    {
        public bool HasAccess(int accessId) { return true; }

        public bool HasLicense(string name) { return false; }

        /// <summary>The data provider the user's SQL runs on: the site's one database.</summary>
        public string GetProvider() { return Welririx.Core.Data.Database.Provider; }

        public bool HasPurchasedServerLicense(string name) { return false; }

        private readonly Welririx.Core.Business.Employee m_Employee = new Welririx.Core.Business.Employee { EmployeeID = Environment.UserName };

        /// <summary>The employee record of the user: its id is the account's name.</summary>
        public Welririx.Core.Business.Employee Employee { get { return m_Employee; } }

        public global::Welririx.Core.UserInfo.UserInformation UserInfo { get { return new global::Welririx.Core.UserInfo.UserInformation(); } }
    }

    public static class DataServices
    {
        /// <summary>Runs a query on the provider's database; its rows come back as the first table of <paramref name="result"/>.</summary>
        public static Result ExecSQL(string provider, string sql, IDictionary<string, object> parms, ref System.Data.DataSet result)
        {
            if (provider != Welririx.Core.Data.Database.Provider) return Result.Error("No data provider " + provider);
            try
            {
                System.Data.DataTable t = Welririx.Core.Data.Database.Query(sql, parms);
                result = result ?? new System.Data.DataSet();
                result.Tables.Clear();
                result.Tables.Add(t);
                return Result.Success;
            }
            catch (Exception e) { return Result.Error(e.Message); }
        }
    }

    public static class ServerApplication
    {
        /// <summary>The server's time now.</summary>
        public static DateTime GetDateNow() { return DateTime.Now; }

        /// <summary>Creates a component of that moniker for the user.</summary>
        public static Welririx.Core.Business.IComponent NewComponent(string moniker, object parent, User user)
        {
            return Welririx.Core.Business.ComponentFactory.Create(moniker);
        }

        /// <summary>A new component of that moniker, for that user.</summary>
        public static Welririx.Core.Business.IComponent NewComponent(string moniker, User user) { return Welririx.Core.Business.ComponentFactory.Create(moniker); }

        /// <summary>The system's date and time formats.</summary>
        public static SystemConfiguration SysConfig { get { return new SystemConfiguration(); } }
        /// <summary>The component of interface T: its moniker is T's namespace and T's name without the leading I.</summary>
        public static T NewComponent<T>() where T : class, Welririx.Core.Business.IComponent
        {
            return Welririx.Core.Business.ComponentFactory.Create(typeof(T).Namespace + "." + typeof(T).Name.Substring(1)) as T;
        }

        public static DateTime GetDateToday() { return DateTime.Today; }

        public static Welririx.Core.Configuration.EnumerationsConfig EnumerationsConfig { get { return new Welririx.Core.Configuration.EnumerationsConfig(); } }

        /// <summary>The module's local strings (web/App_Data/strings.xml).</summary>
        public static LocalStrings Strings { get { return new LocalStrings(); } }

        /// <summary>The units of measure of ASSETMANAGEMENT.UOM, by type.</summary>
        public static UnitsOfMeasureConfig UnitsOfMeasureConfig { get { return new UnitsOfMeasureConfig(); } }

        public static Welririx.Core.ConfigurationNew.ConfigContext ConfigContext { get { return new Welririx.Core.ConfigurationNew.ConfigContext(); } }
    }

    public class LocalStrings
    {
        /// <summary>The string of that key for the applet <paramref name="owner"/>; <paramref name="text"/> stays as it is where there is none.</summary>
        public Result LoadLocalString(ref string text, object owner, string key)
        {
            Welririx.UI.Web.VisualApplet applet = owner as Welririx.UI.Web.VisualApplet;
            return applet == null ? Result.Error("No applet to load the string " + key + " for") : applet.LoadLocalString(ref text, key);
        }
    }

    public class SystemConfiguration
    {
        public string FormatToShortDateString(DateTime value) { return value.ToShortDateString(); }
        public string FormatToShortTimeString(DateTime value) { return value.ToShortTimeString(); }
    }

    public class UnitsOfMeasureConfig
    {
        /// <summary>The units of that type (volume, length...): code and description.</summary>
        public System.Collections.IDictionary GetUnits(string type)
        {
            var units = new System.Collections.Specialized.OrderedDictionary();
            foreach (System.Data.DataRow r in Welririx.Core.Data.Database.Query("SELECT Code, Description FROM ASSETMANAGEMENT.UOM WHERE UPPER(UOMType) = UPPER(@t) ORDER BY Code",
                new Dictionary<string, object> { { "t", type } }).Rows)
                units[Convert.ToString(r["Code"])] = Convert.ToString(r["Description"]);
            return units;
        }
    }
}

namespace Welririx.Core.Configuration
{
    using System.Collections;
    using System.Text.RegularExpressions;

    public class EnumerationsConfig
    {
        public EnumerationUtil GetEnumerationUtil(Type enumType) { return new EnumerationUtil(enumType); }
    }

    /// <summary>The values of an enumeration, each with the text shown for it (its name in words).</summary>
    public class EnumerationUtil : IEnumerable
    {
        private readonly Type m_Type;

        public EnumerationUtil(Type enumType) { m_Type = enumType; }

        public IEnumerator GetEnumerator() { return Enum.GetValues(m_Type).GetEnumerator(); }

        public string GetDisplayText(Enum value) { return Regex.Replace(value.ToString(), "(?<=[a-z])(?=[A-Z])", " "); }
    }
}

namespace Welririx.Core.UserInfo
{
    public class UserInformation
    {
        /// <summary>The data provider the user's SQL runs on: the site's one database.</summary>
        public string UsersDefaultProvider { get { return Welririx.Core.Data.Database.Provider; } }
    }
}
