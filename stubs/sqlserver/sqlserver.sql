-- Stand-in for SQL Server (not on these machines): PostgreSQL 15 answers the program's SQL Server SQL. This script gives it
-- only the SQL Server names that SQL uses: sys.databases, sys.database_principals, sys.objects, sys.columns,
-- sys.sql_modules, DB_NAME(), USER_NAME(), SCHEMA_NAME(), HAS_PERMS_BY_NAME(), SERVERPROPERTY(), the default schema dbo,
-- and the PA repository's table of captured statements (dbo.PA_SQLStatements). start.sh applies it to template1 (so every
-- database made later has it) and to postgres. Object definitions read like SQL Server's: CREATE <kind> name AS body.
SET client_min_messages = warning;
ALTER SYSTEM SET search_path = "$user", dbo, public, sys;
SELECT pg_reload_conf() \gset

DROP SCHEMA IF EXISTS sys CASCADE;
CREATE SCHEMA sys;
CREATE SCHEMA IF NOT EXISTS dbo;
GRANT USAGE ON SCHEMA sys, dbo TO PUBLIC;

CREATE OR REPLACE VIEW sys.databases AS
    SELECT datname::text AS name, oid::int AS database_id FROM pg_database WHERE datallowconn AND NOT datistemplate;

-- Database users: the roles (users WITHOUT LOGIN included, as SQL Server's type 'S').
CREATE OR REPLACE VIEW sys.database_principals AS
    SELECT rolname::text AS name, oid::int AS principal_id, 'S'::text AS type FROM pg_roles WHERE rolname !~ '^pg_';

CREATE OR REPLACE VIEW sys.objects AS
    SELECT p.oid::int AS object_id, p.proname::text AS name, p.pronamespace::int AS schema_id,
           CASE WHEN p.prokind = 'p' THEN 'P' WHEN p.proretset THEN 'TF' ELSE 'FN' END::text AS type
      FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace
     WHERE p.prokind IN ('f', 'p') AND p.prorettype <> 'trigger'::regtype AND n.nspname NOT IN ('pg_catalog', 'information_schema', 'sys')
    UNION ALL
    SELECT c.oid::int, c.relname::text, c.relnamespace::int, CASE c.relkind WHEN 'v' THEN 'V' ELSE 'U' END
      FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
     WHERE c.relkind IN ('r', 'v', 'p') AND n.nspname NOT IN ('pg_catalog', 'information_schema', 'sys') AND n.nspname !~ '^pg_'
    UNION ALL
    SELECT t.oid::int, t.tgname::text, c.relnamespace::int, 'TR' FROM pg_trigger t JOIN pg_class c ON c.oid = t.tgrelid WHERE NOT t.tgisinternal;

CREATE OR REPLACE VIEW sys.columns AS
    SELECT attrelid::int AS object_id, attname::text AS name, attnum::int AS column_id FROM pg_attribute WHERE attnum > 0 AND NOT attisdropped;

CREATE OR REPLACE VIEW sys.sql_modules AS
    SELECT p.oid::int AS object_id,
           CASE p.prokind WHEN 'p' THEN 'CREATE PROCEDURE ' ELSE 'CREATE FUNCTION ' END || quote_ident(n.nspname) || '.' || quote_ident(p.proname)
           || ' AS ' || p.prosrc AS definition
      FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE p.prokind IN ('f', 'p') AND p.prorettype <> 'trigger'::regtype
    UNION ALL
    SELECT c.oid::int, 'CREATE VIEW ' || quote_ident(n.nspname) || '.' || quote_ident(c.relname) || E' AS\n' || pg_get_viewdef(c.oid)
      FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relkind = 'v'
    UNION ALL
    SELECT t.oid::int, 'CREATE TRIGGER ' || quote_ident(t.tgname) || ' ON ' || t.tgrelid::regclass::text || ' AS ' || p.prosrc
      FROM pg_trigger t JOIN pg_proc p ON p.oid = t.tgfoid WHERE NOT t.tgisinternal;

CREATE OR REPLACE FUNCTION sys.db_name() RETURNS text LANGUAGE sql STABLE AS 'SELECT current_database()::text';
CREATE OR REPLACE FUNCTION sys.user_name() RETURNS text LANGUAGE sql STABLE AS 'SELECT current_user::text';
CREATE OR REPLACE FUNCTION sys.schema_name() RETURNS text LANGUAGE sql STABLE AS 'SELECT current_schema()::text';
CREATE OR REPLACE FUNCTION sys.schema_name(int) RETURNS text LANGUAGE sql STABLE AS 'SELECT nspname::text FROM pg_namespace WHERE oid = $1';

-- IMPERSONATE on a database user: 1 when the current login may take that role, 0 when not, NULL when there is no such user.
CREATE OR REPLACE FUNCTION sys.has_perms_by_name(text, text, text) RETURNS int LANGUAGE sql STABLE AS
    $$SELECT CASE WHEN NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = $1) THEN NULL
                  WHEN pg_has_role(current_user, $1, 'MEMBER') THEN 1 ELSE 0 END
       WHERE upper($2) = 'USER' AND upper($3) = 'IMPERSONATE'$$;

CREATE OR REPLACE FUNCTION sys.serverproperty(text) RETURNS text LANGUAGE sql STABLE AS
    $$SELECT current_setting('server_version') WHERE upper($1) = 'PRODUCTVERSION'$$;

-- The PA repository's captured statements, with the fields a PA job filters on and the statistics it can sort by.
CREATE TABLE IF NOT EXISTS dbo.PA_SQLStatements (
    InstanceName text, ServerName text, ProgramName text, OSUserName text, DatabaseName text,
    StartTime timestamp, EndTime timestamp, SQLText text,
    Executions bigint DEFAULT 0, TotalCPUTime bigint DEFAULT 0, TotalDuration bigint DEFAULT 0, TotalLogicalReads bigint DEFAULT 0);
