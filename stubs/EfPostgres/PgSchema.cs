// Stands in for the SQL Server database a model's SSDL describes (what EF4's SQL Server CreateDatabase would make):
// PostgreSQL DDL for its tables, keys and foreign keys, plus the operators SQL Server has and the rewritten SQL
// still relies on (bit compared with 1/0, '+' joining strings).
using System.Collections.Generic;
using System.Data.Metadata.Edm;
using System.Linq;
using System.Text;

namespace EfPostgres
{
    internal static class PgSchema
    {
        /// <summary>Idempotent: boolean = / &lt;&gt; integer (both ways) and text + text.</summary>
        public const string Compat = @"
CREATE OR REPLACE FUNCTION public.mssql_bit_eq(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = ($2 <> 0)';
CREATE OR REPLACE FUNCTION public.mssql_bit_ne(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> ($2 <> 0)';
CREATE OR REPLACE FUNCTION public.mssql_int_eq(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) = $2';
CREATE OR REPLACE FUNCTION public.mssql_int_ne(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) <> $2';
DO $$ BEGIN CREATE OPERATOR public.= (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = public.mssql_bit_eq); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.<> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = public.mssql_bit_ne); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.= (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = public.mssql_int_eq); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.<> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = public.mssql_int_ne); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE OPERATOR public.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = pg_catalog.textcat); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
";

        public static string Script(StoreItemCollection store)
        {
            var sb = new StringBuilder();
            foreach (var container in store.GetItems<EntityContainer>())
            {
                var sets = container.BaseEntitySets.OfType<EntitySet>().Where(s => Meta(s, "DefiningQuery") == null).ToList();
                foreach (var schema in sets.Select(s => Meta(s, "Schema") ?? "dbo").Distinct())
                    sb.AppendLine("CREATE SCHEMA IF NOT EXISTS " + Q(schema) + ";");
                foreach (var set in sets)
                {
                    var cols = set.ElementType.Properties.Select(Column).ToList();
                    cols.Add("PRIMARY KEY (" + string.Join(", ", set.ElementType.KeyMembers.Select(k => Q(k.Name))) + ")");
                    sb.AppendLine("CREATE TABLE IF NOT EXISTS " + Name(set) + " (\n  " + string.Join(",\n  ", cols) + "\n);");
                }
                foreach (var aset in container.BaseEntitySets.OfType<AssociationSet>())
                {
                    var rc = aset.ElementType.ReferentialConstraints.FirstOrDefault();
                    if (rc == null) continue;
                    var principal = aset.AssociationSetEnds[rc.FromRole.Name].EntitySet;
                    var dependent = aset.AssociationSetEnds[rc.ToRole.Name].EntitySet;
                    if (!sets.Contains(principal) || !sets.Contains(dependent)) continue;
                    sb.AppendLine("DO $$ BEGIN ALTER TABLE " + Name(dependent) + " ADD CONSTRAINT " + Q(aset.Name)
                        + " FOREIGN KEY (" + string.Join(", ", rc.ToProperties.Select(p => Q(p.Name))) + ") REFERENCES " + Name(principal)
                        + " (" + string.Join(", ", rc.FromProperties.Select(p => Q(p.Name))) + ")"
                        + (rc.FromRole.DeleteBehavior == OperationAction.Cascade ? " ON DELETE CASCADE" : "")
                        + "; EXCEPTION WHEN duplicate_object THEN NULL; END $$;");
                }
            }
            return sb.ToString();
        }

        private static string Column(EdmProperty p)
        {
            var facets = p.TypeUsage.Facets;
            Facet f;
            var args = new List<string>();
            if (facets.TryGetValue("MaxLength", false, out f) && f.Value != null) args.Add(f.IsUnbounded ? "max" : f.Value.ToString());
            string name = p.TypeUsage.EdmType.Name;
            if ((name == "decimal" || name == "numeric") && facets.TryGetValue("Precision", false, out f) && f.Value != null)
            {
                args.Add(f.Value.ToString());
                if (facets.TryGetValue("Scale", false, out f) && f.Value != null) args.Add(f.Value.ToString());
            }
            string type = TSql.MapType(name, args.ToArray());
            string generated = facets.TryGetValue("StoreGeneratedPattern", false, out f) && f.Value != null ? f.Value.ToString() : "";
            string col = Q(p.Name) + " " + type;
            if (generated == "Identity")
                col += type == "uuid" ? " DEFAULT gen_random_uuid()" : " GENERATED BY DEFAULT AS IDENTITY";
            return col + (p.Nullable ? "" : " NOT NULL");
        }

        private static string Name(EntitySet set) { return Q(Meta(set, "Schema") ?? "dbo") + "." + Q(Meta(set, "Table") ?? set.Name); }
        private static string Q(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

        private static string Meta(EntitySetBase set, string name)
        {
            MetadataProperty mp;
            return set.MetadataProperties.TryGetValue(name, false, out mp) && mp.Value != null ? mp.Value.ToString() : null;
        }
    }
}
