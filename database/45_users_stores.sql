-- 45_users_stores.sql: program users, warehouses and the company record.
--
-- Applied by scripts/services.sh on every start, after 00_tables.sql, so it is idempotent:
-- DROP PROCEDURE IF EXISTS + CREATE, CREATE OR REPLACE VIEW.
--
-- Callers:
--   005 Pridavex_FormCommonUsers_list (vw_Store_CommonUsers_All_query), 034 CommonUsers_info,
--   005 Pridavex_FormCommonUsers_show/_update, 035 CommonUsersPwd_update (Store_CommonUsers_Par_Expand);
--   022 Pridavex_FormStoresList_list/_info/_update (vw_Store_Stores_all_query, Store_Stores_Par_Expand);
--   036 CommonCompanyMsg (Store_CompanyMsg_Par_Expand).
-- Parameters are named as the callers' SqlParameters without the @ (the stand-in binds by name). A
-- parameter shadows a column of the same name, so every column in these bodies is qualified.
-- No procedure hides its row count: the callers test ExecuteNonQuery() > 0.
-- The callers also send @ip (the machine's MAC address); the tables have no column for it.

SET NAMES utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Users (Store_CommonUsers). isaction is varchar: '0' = active, '1' = deleted (disabled); the
-- login (up_Store_CommonUsers_query, 01_login.sql) accepts only 是否启用 = 0.
-- empgender: the index in the screens' 性别 list, 0 = 男, 1 = 女.
-- ---------------------------------------------------------------------------------------------

-- 005 list: pages this view. col[4] must be 工号 (the list passes it to show/update); the search
-- filters on isaction, 姓名, 工号 and 用户帐号, the order is 录入时间 desc.
CREATE OR REPLACE VIEW vw_Store_CommonUsers_All_query AS
SELECT u.id,
       u.isaction,
       u.inputtime AS `录入时间`,
       u.postname  AS `用户帐号`,
       u.empcode   AS `工号`,
       u.empname   AS `姓名`,
       CASE u.empgender WHEN 0 THEN '男' WHEN 1 THEN '女' ELSE '' END AS `性别`,
       u.emptel    AS `联系电话`,
       u.emppid    AS `身份证`
FROM Store_CommonUsers u;

DROP PROCEDURE IF EXISTS up_Store_postnameIsSame_query;
DROP PROCEDURE IF EXISTS up_Store_CommonUsers_insertX;
DROP PROCEDURE IF EXISTS up_Store_CommonUsers_show_query;
DROP PROCEDURE IF EXISTS up_Store_CommonUsers_update;
DROP PROCEDURE IF EXISTS up_Store_CommonUsersResetPwd_update;

DELIMITER $$

-- The active users with this account (any row = the account is taken).
CREATE PROCEDURE up_Store_postnameIsSame_query(IN postname varchar(255))
BEGIN
    SELECT u.id, u.empcode AS `工号`, u.postname AS `用户帐号`
    FROM Store_CommonUsers u
    WHERE u.postname = postname AND u.isaction = '0';
END$$

-- Adds a user; 工号 is the next number after the numeric ones (at least 4 digits). userpwd arrives as Common.MD5(password).
CREATE PROCEDURE up_Store_CommonUsers_insertX(
    IN inputempid int, IN modifyempid int, IN postname varchar(255), IN userpwd varchar(255),
    IN empname varchar(255), IN empgender int, IN empbirthday datetime, IN emppid varchar(255),
    IN empdiploma varchar(255), IN empschool varchar(255), IN empspeciality varchar(255),
    IN emptel varchar(255), IN empemail varchar(255), IN empadr varchar(255),
    IN empremark varchar(1000), IN ip varchar(255))
BEGIN
    INSERT INTO Store_CommonUsers
        (guid, inputempid, inputtime, modifyempid, modifytime, isaction, empcode, postname, userpwd,
         empname, empgender, empbirthday, emppid, empdiploma, empschool, empspeciality, emptel,
         empemail, empadr, empremark)
    SELECT newid(), inputempid, NOW(3), modifyempid, NOW(3), '0',
           LPAD(n.next, GREATEST(4, LENGTH(n.next)), '0'),
           postname, userpwd, empname, empgender, empbirthday, emppid, empdiploma, empschool,
           empspeciality, emptel, empemail, empadr, empremark
    FROM (SELECT IFNULL(MAX(CASE WHEN c.empcode REGEXP '^[0-9]+$' THEN CAST(c.empcode AS UNSIGNED) END), 0) + 1 AS next
          FROM Store_CommonUsers c) n;
END$$

-- One user by 工号, for the show and update screens.
CREATE PROCEDURE up_Store_CommonUsers_show_query(IN empcode varchar(255))
BEGIN
    SELECT u.id, u.isaction, u.empcode, u.postname, u.empname, u.empgender, u.empbirthday, u.emppid,
           u.empdiploma, u.empschool, u.empspeciality, u.emptel, u.empemail, u.empadr, u.empremark
    FROM Store_CommonUsers u
    WHERE u.empcode = empcode AND u.isaction = '0';
END$$

-- Edits a user by 工号 (the password stays as it is).
CREATE PROCEDURE up_Store_CommonUsers_update(
    IN inputempid int, IN modifyempid int, IN postname varchar(255), IN empcode varchar(255),
    IN empname varchar(255), IN empgender int, IN empbirthday datetime, IN emppid varchar(255),
    IN empdiploma varchar(255), IN empschool varchar(255), IN empspeciality varchar(255),
    IN emptel varchar(255), IN empemail varchar(255), IN empadr varchar(255),
    IN empremark varchar(1000), IN ip varchar(255))
BEGIN
    UPDATE Store_CommonUsers u
    SET u.postname = postname, u.empname = empname, u.empgender = empgender,
        u.empbirthday = empbirthday, u.emppid = emppid, u.empdiploma = empdiploma,
        u.empschool = empschool, u.empspeciality = empspeciality, u.emptel = emptel,
        u.empemail = empemail, u.empadr = empadr, u.empremark = empremark,
        u.modifyempid = modifyempid, u.modifytime = NOW(3)
    WHERE u.empcode = empcode AND u.isaction = '0';
END$$

-- Stores a new password (Common.MD5 of it) for the user with this 工号.
CREATE PROCEDURE up_Store_CommonUsersResetPwd_update(
    IN userpwd varchar(255), IN empcode varchar(255), IN modifyempid int, IN ip varchar(255))
BEGIN
    UPDATE Store_CommonUsers u
    SET u.userpwd = userpwd, u.modifyempid = modifyempid, u.modifytime = NOW(3)
    WHERE u.empcode = empcode AND u.isaction = '0';
END$$

DELIMITER ;

-- ---------------------------------------------------------------------------------------------
-- Warehouses (Store_Stores). isaction 0 = in use, 1 = deactivated (logically deleted, closetime set).
-- ---------------------------------------------------------------------------------------------

-- 022 list: col[0] id and col[1] isaction hidden, then 仓库名称, 备注 (fill), 建仓时间, 注销时间
-- ("--" while the warehouse is in use). The search filters on isaction, 仓库名称 and 建仓时间.
CREATE OR REPLACE VIEW vw_Store_Stores_all_query AS
SELECT s.id,
       s.isaction,
       s.storename AS `仓库名称`,
       s.remark    AS `备注`,
       s.mktime    AS `建仓时间`,
       CASE WHEN s.isaction = 0 THEN '--'
            ELSE IFNULL(DATE_FORMAT(s.closetime, '%Y-%m-%d %H:%i:%s'), '') END AS `注销时间`
FROM Store_Stores s;

DROP PROCEDURE IF EXISTS up_Store_StorenameIsSame_insert_query;
DROP PROCEDURE IF EXISTS up_Store_StorenameIsSame_update_query;
DROP PROCEDURE IF EXISTS up_Store_Stores_info_insert;
DROP PROCEDURE IF EXISTS up_Store_StoresById_query;
DROP PROCEDURE IF EXISTS up_Store_Stores_info_update;
DROP PROCEDURE IF EXISTS up_Store_Stores_ISB_queryStoreIdByIds;
DROP PROCEDURE IF EXISTS up_Store_Stores_LogicDel_update;

DELIMITER $$

-- Warehouses in use with this name (any row = taken).
CREATE PROCEDURE up_Store_StorenameIsSame_insert_query(IN storename varchar(255))
BEGIN
    SELECT s.id, s.storename
    FROM Store_Stores s
    WHERE s.storename = storename AND s.isaction = 0;
END$$

-- The same, leaving out the warehouse being edited.
CREATE PROCEDURE up_Store_StorenameIsSame_update_query(IN id int, IN storename varchar(255))
BEGIN
    SELECT s.id, s.storename
    FROM Store_Stores s
    WHERE s.storename = storename AND s.isaction = 0 AND s.id <> id;
END$$

CREATE PROCEDURE up_Store_Stores_info_insert(
    IN inputempid int, IN modifyempid int, IN storename varchar(255), IN remark varchar(1000),
    IN mktime datetime, IN ip varchar(255))
BEGIN
    INSERT INTO Store_Stores (guid, inputempid, inputtime, modifyempid, modifytime, isaction,
                              storename, remark, mktime)
    VALUES (newid(), inputempid, NOW(3), modifyempid, NOW(3), 0, storename, remark, mktime);
END$$

-- One warehouse by id, for the edit screen.
CREATE PROCEDURE up_Store_StoresById_query(IN id int)
BEGIN
    SELECT s.id, s.isaction, s.storename, s.remark, s.mktime
    FROM Store_Stores s
    WHERE s.id = id;
END$$

CREATE PROCEDURE up_Store_Stores_info_update(
    IN id int, IN modifyempid int, IN storename varchar(255), IN remark varchar(1000),
    IN mktime datetime, IN ip varchar(255))
BEGIN
    UPDATE Store_Stores s
    SET s.storename = storename, s.remark = remark, s.mktime = mktime,
        s.modifyempid = modifyempid, s.modifytime = NOW(3)
    WHERE s.id = id AND s.isaction = 0;
END$$

-- Goods-in slips that use any of the warehouses in idstring ("1,2,3"): any row = in use.
CREATE PROCEDURE up_Store_Stores_ISB_queryStoreIdByIds(IN idstring varchar(4000))
BEGIN
    SELECT b.storeid, b.isbcode
    FROM Store_ISB b
    WHERE FIND_IN_SET(b.storeid, REPLACE(idstring, ' ', '')) > 0 AND b.isaction = 0;
END$$

-- Logical delete of the warehouses in idstring: deactivated now, by empid.
CREATE PROCEDURE up_Store_Stores_LogicDel_update(IN idstring varchar(4000), IN empid int, IN ip varchar(255))
BEGIN
    UPDATE Store_Stores s
    SET s.isaction = 1, s.closetime = NOW(), s.modifyempid = empid, s.modifytime = NOW(3)
    WHERE FIND_IN_SET(s.id, REPLACE(idstring, ' ', '')) > 0 AND s.isaction = 0;
END$$

DELIMITER ;

-- ---------------------------------------------------------------------------------------------
-- The company record (Store_CompanyMsg): one active row, shown on the print-outs (联系地址,
-- 联系电话, 传真, 手机, 网址) and edited by 036 CommonCompanyMsg.
-- ---------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS up_Store_CompanyMsg_query;
DROP PROCEDURE IF EXISTS up_Store_CompanyMsg_insertX;
DROP PROCEDURE IF EXISTS up_Store_CompanyMsg_update;

DELIMITER $$

-- The company record, with the column names the print-outs read.
CREATE PROCEDURE up_Store_CompanyMsg_query()
BEGIN
    SELECT c.id,
           c.CompanyName      AS `公司名称`,
           c.CompanyMsgAdr    AS `联系地址`,
           c.CompanyMsgTel    AS `联系电话`,
           c.CompanyMsgFax    AS `传真`,
           c.CompanyMsgMobile AS `手机`,
           c.CompanyMsgUrl    AS `网址`
    FROM Store_CompanyMsg c
    WHERE c.isaction = 0
    ORDER BY c.id
    LIMIT 1;
END$$

-- The first save, while there is no record yet.
CREATE PROCEDURE up_Store_CompanyMsg_insertX(
    IN inputempid int, IN modifyempid int, IN CompanyName varchar(255), IN CompanyMsgTel varchar(255),
    IN CompanyMsgFax varchar(255), IN CompanyMsgMobile varchar(255), IN CompanyMsgUrl varchar(255),
    IN CompanyMsgAdr varchar(255), IN ip varchar(255))
BEGIN
    INSERT INTO Store_CompanyMsg (guid, inputempid, inputtime, modifyempid, modifytime, isaction,
                                  CompanyName, CompanyMsgAdr, CompanyMsgTel, CompanyMsgFax,
                                  CompanyMsgMobile, CompanyMsgUrl)
    VALUES (newid(), inputempid, NOW(3), modifyempid, NOW(3), 0, CompanyName, CompanyMsgAdr,
            CompanyMsgTel, CompanyMsgFax, CompanyMsgMobile, CompanyMsgUrl);
END$$

-- Later saves: the record has no key in the call, so the one active record is rewritten.
CREATE PROCEDURE up_Store_CompanyMsg_update(
    IN inputempid int, IN modifyempid int, IN CompanyName varchar(255), IN CompanyMsgTel varchar(255),
    IN CompanyMsgFax varchar(255), IN CompanyMsgMobile varchar(255), IN CompanyMsgUrl varchar(255),
    IN CompanyMsgAdr varchar(255), IN ip varchar(255))
BEGIN
    UPDATE Store_CompanyMsg c
    SET c.CompanyName = CompanyName, c.CompanyMsgAdr = CompanyMsgAdr, c.CompanyMsgTel = CompanyMsgTel,
        c.CompanyMsgFax = CompanyMsgFax, c.CompanyMsgMobile = CompanyMsgMobile,
        c.CompanyMsgUrl = CompanyMsgUrl, c.modifyempid = modifyempid, c.modifytime = NOW(3)
    WHERE c.isaction = 0;
END$$

DELIMITER ;
