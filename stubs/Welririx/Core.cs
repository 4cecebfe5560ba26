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

        /// <summary>A result that <paramref name="source"/> (the applet or component) raises, with its own code.</summary>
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

        public static string CastToString(object value) { return value == null || value is DBNull ? "" : Convert.ToString(value); }

        public static double CastToDouble(object value)
        {
            double d;
            return value == null || value is DBNull ? 0 : value is double ? (double)value : double.TryParse(Convert.ToString(value).Trim(), out d) ? d : 0;
        }

        /// <summary>"True", "Yes", "On", "1" (any case) are true.</summary>
        public static bool StringToBoolean(string value)
        {
            string v = (value ?? "").Trim().ToUpperInvariant();
            return v == "TRUE" || v == "YES" || v == "ON" || v == "1" || v == "Y";
        }
    }

    /// <summary>The one fixed local user: sign-in is not rebuilt.</summary>
    public class User
    {
        private readonly Employee m_Employee = new Employee { EmployeeID = Environment.UserName };

        /// <summary>The employee record of the user: its id is the account's name.</summary>
        public Employee Employee { get { return m_Employee; } }
    }

    /// <summary>An employee, by id; where it is a value of a component (who expired an asset), the id is kept there.</summary>
    public class Employee
    {
        private readonly Welririx.Core.Business.Component m_Owner;
        private readonly string m_Name;
        private string m_ID = "";

        public Employee() { }
        public Employee(Welririx.Core.Business.Component owner, string name) { m_Owner = owner; m_Name = name; }

        public string EmployeeID
        {
            get { return m_Owner == null ? m_ID : m_Owner.GetString(m_Name) ?? ""; }
            set { if (m_Owner == null) m_ID = value ?? ""; else m_Owner[m_Name] = value; }
        }

        public Result CopyFrom(Employee other) { EmployeeID = other.EmployeeID; return Result.Success; }
    }

    public static class ServerApplication
    {
        /// <summary>A new component of that moniker, for that user.</summary>
        public static Welririx.Core.Business.IComponent NewComponent(string moniker, User user) { return Welririx.Core.Business.ComponentFactory.Create(moniker); }

        /// <summary>The module's local strings.</summary>
        public static readonly LocalStrings Strings = new LocalStrings();

        /// <summary>The system's date and time formats.</summary>
        public static readonly SystemConfiguration SysConfig = new SystemConfiguration();
    }

    public class LocalStrings
    {
        /// <summary>The string of that key for the applet's module (its App_Data/strings.xml); <paramref name="text"/> stays where there is none.</summary>
        public Result LoadLocalString(ref string text, Welririx.UI.Web.VisualApplet applet, string key) { return applet.LoadLocalString(ref text, key); }
    }

    public class SystemConfiguration
    {
        public string FormatToShortDateString(DateTime value) { return value.ToShortDateString(); }
        public string FormatToShortTimeString(DateTime value) { return value.ToShortTimeString(); }
    }
}
