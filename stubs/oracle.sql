-- Stand-in (see servers.sh): the Oracle dictionary views that ConvertDb reads, on MariaDB.
CREATE VIEW User_Tables AS
SELECT upper(table_name) AS Table_Name, table_schema AS tablespace_name
FROM information_schema.tables WHERE table_schema = database() AND table_type = 'BASE TABLE';

CREATE VIEW User_Sequences AS
SELECT upper(table_name) AS SEQUENCE_NAME
FROM information_schema.tables WHERE table_schema = database() AND table_type = 'SEQUENCE';

CREATE VIEW User_Constraints AS
SELECT upper(constraint_name) AS CONSTRAINT_NAME
FROM information_schema.table_constraints WHERE constraint_schema = database();
