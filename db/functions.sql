-- Stands in for the database's own regular-expression function dbo.reg(source, pattern, ignorecase) that LINQ to
-- SQL's WriteEntityDataContext.reg calls inside its queries (a CLR function on SQL Server). The patterns are
-- .NET-style; PostgreSQL's own word boundary is \y, not \b.
CREATE SCHEMA IF NOT EXISTS dbo;
CREATE OR REPLACE FUNCTION dbo.reg(source text, regexp text, ignorecase boolean) RETURNS boolean
LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE WHEN ignorecase THEN source ~* replace(regexp, '\b', '\y') ELSE source ~ replace(regexp, '\b', '\y') END
$$;
