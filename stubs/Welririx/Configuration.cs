// Stand-in for the Welririx platform's configuration (Welririx.Core.ConfigurationNew): the access rights that
// guard adding, editing and deleting the codes of a code definition, read from ASSETMANAGEMENT.CodeDefAccess.
using System;
using System.Collections.Generic;
using System.Data;
using Welririx.Core.Data;

namespace Welririx.Core.ConfigurationNew
{
    public class ConfigContext
    {
        /// <summary>The configuration of that name.</summary>
        public object GetConfig(string name)
        {
            if (name == "CodeDefAccess") return new Derived.CodeDefAccess.CodeDefAccessConfig();
            throw new ArgumentException("No configuration " + name);
        }
    }
}

namespace Welririx.Core.ConfigurationNew.Derived.CodeDefAccess
{
    /// <summary>The access right of each action on a code definition of an application; 0 where none is configured.</summary>
    public class CodeDefAccessConfig
    {
        public int GetAddAccessId(string application, string codeDef) { return AccessId(application, codeDef, "AddAccess"); }
        public int GetEditAccessId(string application, string codeDef) { return AccessId(application, codeDef, "EditAccess"); }
        public int GetDeleteAccessId(string application, string codeDef) { return AccessId(application, codeDef, "DeleteAccess"); }

        private static int AccessId(string application, string codeDef, string column)
        {
            DataTable t = Database.Query("SELECT " + column + " FROM ASSETMANAGEMENT.CodeDefAccess WHERE Application = @a AND CodeDef = @c",
                new Dictionary<string, object> { { "a", application }, { "c", codeDef } });
            return t.Rows.Count == 0 ? 0 : Converter.CastToInt(t.Rows[0][0]);
        }
    }
}
