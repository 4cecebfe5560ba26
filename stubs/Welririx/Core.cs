// Stand-in for the Welririx platform (Welririx.Core): results, conversions and the local user.
using System;
using System.Collections.Generic;

namespace Welririx.Core
{
    // Information and Invalid are other names of Success: the module takes any of them for a check that passed.
    public enum ResultSeverity { Success, Information = Success, Invalid = Success, Warning, Error, Critical }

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

        public override string ToString() { return Severity + (m_Messages.Count > 0 ? ": " + string.Join("; ", m_Messages) : ""); }
    }

    public static class Converter
    {
        public static int CastToInt(object value)
        {
            if (value == null || value is DBNull) return 0;
            int i;
            if (value is string) return int.TryParse(((string)value).Trim(), out i) ? i : 0;
            return Convert.ToInt32(value);
        }
    }

    /// <summary>The one fixed local user: sign-in is not rebuilt.</summary>
    public class User
    {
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
        /// <summary>Creates a component of that moniker for the user.</summary>
        public static Welririx.Core.Business.IComponent NewComponent(string moniker, object parent, User user)
        {
            return Welririx.Core.Business.ComponentFactory.Create(moniker);
        }

        /// <summary>A new component of that moniker, for that user.</summary>
        public static Welririx.Core.Business.IComponent NewComponent(string moniker, User user) { return Welririx.Core.Business.ComponentFactory.Create(moniker); }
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
