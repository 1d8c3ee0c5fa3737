-- Stand-in (see servers.sh): the SQL Server catalog that MiriNix reads, on PostgreSQL, over the
-- tables and views of the schema public. Names compare case-insensitively, as on SQL Server.
CREATE EXTENSION citext;
CREATE SCHEMA dbo;
DO $$ BEGIN EXECUTE format('ALTER DATABASE %I SET search_path = public, dbo', current_database()); END $$;

-- The SQL Server types, each with the PostgreSQL type that stands for it.
CREATE TABLE dbo.systypes (xtype int, name citext, pgtype name);
INSERT INTO dbo.systypes VALUES
    (56, 'int', 'int4'), (52, 'smallint', 'int2'), (127, 'bigint', 'int8'), (60, 'money', 'money'),
    (175, 'char', 'bpchar'), (167, 'varchar', 'varchar'), (35, 'text', 'text'),
    (61, 'datetime', 'timestamp'), (40, 'date', 'date'), (41, 'time', 'time'), (104, 'bit', 'bool'),
    (62, 'float', 'float8'), (106, 'decimal', 'numeric'), (34, 'image', 'bytea'),
    (36, 'uniqueidentifier', 'uuid');

-- Tables (U), views (V) and primary keys (PK).
CREATE VIEW dbo.sysobjects AS
SELECT c.oid::int AS id, c.relname::citext AS name, (CASE c.relkind WHEN 'r' THEN 'U' ELSE 'V' END)::citext AS xtype
FROM pg_class c WHERE c.relnamespace = 'public'::regnamespace AND c.relkind IN ('r', 'v')
UNION ALL
SELECT k.oid::int, k.conname::citext, 'PK'::citext
FROM pg_constraint k WHERE k.connamespace = 'public'::regnamespace AND k.contype = 'p';

-- length in SQL Server's bytes; cdefault is the default's id in syscomments; colstat 1 marks
-- an identity column.
CREATE VIEW dbo.syscolumns AS
SELECT a.attrelid::int AS id, a.attnum::int AS colid, a.attname::citext AS name, t.xtype,
    (CASE WHEN ty.typname IN ('varchar', 'bpchar') THEN greatest(a.atttypmod - 4, -1)
          WHEN ty.typlen > 0 THEN ty.typlen ELSE 16 END)::int AS length,
    coalesce(d.oid::int, 0) AS cdefault, (CASE WHEN a.attidentity <> '' THEN 1 ELSE 0 END) AS colstat
FROM pg_attribute a
JOIN pg_class c ON c.oid = a.attrelid AND c.relnamespace = 'public'::regnamespace AND c.relkind IN ('r', 'v')
JOIN pg_type ty ON ty.oid = a.atttypid
LEFT JOIN dbo.systypes t ON t.pgtype = ty.typname
LEFT JOIN pg_attrdef d ON d.adrelid = a.attrelid AND d.adnum = a.attnum
WHERE a.attnum > 0 AND NOT a.attisdropped;

-- Column defaults, and each view's CREATE VIEW text.
CREATE VIEW dbo.syscomments AS
SELECT d.oid::int AS id, pg_get_expr(d.adbin, d.adrelid) AS text FROM pg_attrdef d
UNION ALL
SELECT c.oid::int, 'CREATE VIEW ' || c.relname || ' AS' || rtrim(pg_get_viewdef(c.oid), ';')
FROM pg_class c WHERE c.relnamespace = 'public'::regnamespace AND c.relkind = 'v';

CREATE VIEW dbo.sysindexes AS
SELECT i.indrelid::int AS id, i.indexrelid::int AS indid, c.relname::citext AS name
FROM pg_index i JOIN pg_class c ON c.oid = i.indexrelid
WHERE c.relnamespace = 'public'::regnamespace;

CREATE VIEW dbo.sysindexkeys AS
SELECT i.indrelid::int AS id, i.indexrelid::int AS indid, k.colid::int AS colid, k.keyno::int AS keyno
FROM pg_index i JOIN pg_class c ON c.oid = i.indexrelid
CROSS JOIN LATERAL unnest(i.indkey::int2[]) WITH ORDINALITY AS k(colid, keyno)
WHERE c.relnamespace = 'public'::regnamespace;

CREATE FUNCTION dbo.OBJECT_ID(citext) RETURNS int LANGUAGE sql STABLE
AS $$ SELECT min(id) FROM dbo.sysobjects WHERE name = $1 $$;

CREATE FUNCTION dbo.COLUMNPROPERTY(int, citext, text) RETURNS int LANGUAGE sql STABLE
AS $$ SELECT CASE WHEN lower($3) = 'isidentity' THEN (SELECT max(colstat) FROM dbo.syscolumns WHERE id = $1 AND name = $2) END $$;

-- The step of the table's identity column.
CREATE FUNCTION dbo.IDENT_INCR(citext) RETURNS bigint LANGUAGE sql STABLE
AS $$ SELECT s.seqincrement FROM dbo.syscolumns c JOIN pg_sequence s
      ON s.seqrelid = pg_get_serial_sequence(c.id::oid::regclass::text, c.name::text)::regclass
      WHERE c.id = dbo.OBJECT_ID($1) AND c.colstat = 1 $$;

CREATE FUNCTION dbo.ISNULL(text, text) RETURNS text LANGUAGE sql IMMUTABLE
AS $$ SELECT coalesce($1, $2) $$;

CREATE FUNCTION dbo.CHARINDEX(text, text) RETURNS int LANGUAGE sql IMMUTABLE
AS $$ SELECT strpos(lower($2), lower($1)) $$;
