-- 40_main.sql: what the main window (021 LandaNix_FormMain) calls itself.
--
-- Applied by scripts/services.sh on every start, so it is idempotent.
--
-- 备份数据库 (menu 基础信息管理 and quick button 11) runs
--     telteZo.Common.update("up_BackupDB", {@dbname = DA.xml's database, @bkpath = @"D:\"}, StoredProcedure)
-- and shows success when nothing is thrown.
--
-- On SQL Server this was a BACKUP DATABASE to one .bak file in @bkpath. Here the procedure writes one
-- file, <dbname>_<yyyyMMddHHmmss + microseconds>.bak, holding the data of every table of the
-- database as SQL: for each table "DELETE FROM `t`;" followed by one "INSERT INTO `t` (columns)
-- VALUES (...);" per row (binary columns as X'..' hex), so that running the file with the mariadb
-- client against a database built from database/*.sql puts the data back.
--
-- Folder: @bkpath when it is a path of this machine (no drive letter, no backslash). A Windows path
-- such as D:\ can't exist here: then MariaDB's own setting decides, the folder of secure_file_priv
-- when it is set, else the server's datadir (scripts/services.sh: $HOME/.cache/store-mariadb/data/).
-- The server process writes the file (SELECT ... INTO OUTFILE), so the folder must be writable by it.

SET NAMES utf8mb4;

DROP PROCEDURE IF EXISTS up_BackupDB;

DELIMITER $$

CREATE PROCEDURE up_BackupDB(IN dbname varchar(128), IN bkpath varchar(260))
BEGIN
    DECLARE folder varchar(1000);
    DECLARE body longtext;

    SET SESSION group_concat_max_len = 67108864;

    IF IFNULL(TRIM(bkpath), '') = '' OR bkpath REGEXP '^[A-Za-z]:' OR INSTR(bkpath, '\\') > 0 THEN
        SET folder = IF(IFNULL(@@secure_file_priv, '') <> '', @@secure_file_priv, @@datadir);
    ELSE
        SET folder = TRIM(bkpath);
    END IF;
    IF RIGHT(folder, 1) <> '/' THEN
        SET folder = CONCAT(folder, '/');
    END IF;

    -- One SELECT pair per table: its DELETE line (k = 2n) and its INSERT lines (k = 2n + 1).
    SELECT GROUP_CONCAT(
               CONCAT('SELECT ', 2 * x.n, ' AS k, ', QUOTE(CONCAT('DELETE FROM `', x.tname, '`;')), ' AS txt',
                      ' UNION ALL SELECT ', 2 * x.n + 1, ', CONCAT(',
                      QUOTE(CONCAT('INSERT INTO `', x.tname, '` (', x.cols, ') VALUES (')),
                      ', CONCAT_WS('','', ', x.vals, '), '');'') FROM `', REPLACE(dbname, '`', '``'), '`.`', x.tname, '`')
               ORDER BY x.n SEPARATOR ' UNION ALL ')
      INTO body
      FROM (SELECT ROW_NUMBER() OVER (ORDER BY c.TABLE_NAME) AS n,
                   REPLACE(c.TABLE_NAME, '`', '``') AS tname,
                   GROUP_CONCAT(CONCAT('`', REPLACE(c.COLUMN_NAME, '`', '``'), '`')
                                ORDER BY c.ORDINAL_POSITION SEPARATOR ',') AS cols,
                   GROUP_CONCAT(IF(c.DATA_TYPE IN ('binary', 'varbinary', 'tinyblob', 'blob', 'mediumblob', 'longblob'),
                                   CONCAT('IF(`', REPLACE(c.COLUMN_NAME, '`', '``'), '` IS NULL, ''NULL'', CONCAT(''X'''''', HEX(`',
                                          REPLACE(c.COLUMN_NAME, '`', '``'), '`), ''''''''))'),
                                   CONCAT('QUOTE(`', REPLACE(c.COLUMN_NAME, '`', '``'), '`)'))
                                ORDER BY c.ORDINAL_POSITION SEPARATOR ', ') AS vals
              FROM information_schema.COLUMNS c
              JOIN information_schema.TABLES t
                ON t.TABLE_SCHEMA = c.TABLE_SCHEMA AND t.TABLE_NAME = c.TABLE_NAME
             WHERE c.TABLE_SCHEMA = dbname
               AND t.TABLE_TYPE = 'BASE TABLE'
               AND c.EXTRA NOT LIKE '%GENERATED%'
             GROUP BY c.TABLE_NAME) x;

    IF body IS NULL THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '备份失败：数据库不存在或没有表';
    END IF;

    SET @up_BackupDB_sql = CONCAT(
        'SELECT txt FROM (SELECT 0 AS k, ',
        QUOTE(CONCAT('-- ', dbname, ' data backup ', DATE_FORMAT(NOW(), '%Y-%m-%d %H:%i:%s'))), ' AS txt UNION ALL ',
        body,
        ') b ORDER BY k INTO OUTFILE ',
        QUOTE(CONCAT(folder, dbname, '_', DATE_FORMAT(NOW(6), '%Y%m%d%H%i%s%f'), '.bak')),
        ' CHARACTER SET utf8mb4 FIELDS ESCAPED BY '''' LINES TERMINATED BY ''\n''');
    PREPARE up_BackupDB_stmt FROM @up_BackupDB_sql;
    EXECUTE up_BackupDB_stmt;
    DEALLOCATE PREPARE up_BackupDB_stmt;
END$$

DELIMITER ;
