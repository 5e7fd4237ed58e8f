-- 35_customers.sql: customers, the extra parameters per customer type, and their dictionaries.
--
-- Applied by scripts/services.sh on every start, in name order after 00_tables.sql, so everything here
-- is idempotent: first rows only when absent, DROP PROCEDURE IF EXISTS + CREATE, CREATE OR REPLACE VIEW.
--
-- Callers (see /work/shared/reference/screens-B.md):
--   * 032 Customer_info.UI.Pridavex_FormCustomer_info (add a customer):
--     up_Store_CustomernameIsSame_query, up_Store_CustomerXSetANDKeysValues_query,
--     up_Store_Customer_info_insert.
--   * 006 Customer_list.UI.Pridavex_FormCustomerList_update (edit a customer) and _list (list):
--     up_Store_getCustomerData_query, up_Store_CustomernameIsSame_update_query,
--     up_Store_CustomerXSetANDKeysValues_query, up_Store_Customer_info_update, the list view
--     vw_Store_Customer_All_query; delete = GeneralMethod.LogicDel(ids, "Store_Customer").
--   * 008 Customertype_list.UI (客户参数设置): vw_Store_CustomerXSet_all_query,
--     up_Store_CustomerXSet_all_query, up_Store_CustomerXSet_info_insert, up_Store_CustomerXSet_info_update;
--     delete = GeneralMethod.LogicDel(ids, "Store_CustomerXSet").
--
-- Parameters carry the callers' SqlParameter names without the @ (the stand-in binds by name); since a
-- parameter shadows a column of the same name, columns are always written with their table alias.
-- Writes report their row counts (callers test ExecuteNonQuery() > 0).
--
-- The extra fields: a customer type's parameter set (Store_CustomerXSet.xsetinfo) is the comma list of
-- the 客户附加信息 texts ticked in 008; a customer's values (Store_CustomerX.xinfo) are
-- "serialnumber,value|serialnumber,value" keyed by the 客户附加信息 codes.

SET NAMES utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Dictionaries: 客户类型 (1 and 3 are the suppliers 014/023 list, 2 and 3 the buyers 003/007 list)
-- and 客户附加信息 (the extra fields a customer type can carry), both in folder 2 '用户字典库'
-- (05_dictionary.sql), as users extend them.
-- ---------------------------------------------------------------------------------------------
INSERT INTO Category (guid, inputempid, modifyempid, isaction, chinaname, spellcode, directorylists)
SELECT newid(), 1, 1, 0, '客户类型', 'KHLX', 2 FROM DUAL
WHERE NOT EXISTS (SELECT 1 FROM Category c WHERE c.chinaname = '客户类型');

INSERT INTO Category (guid, inputempid, modifyempid, isaction, chinaname, spellcode, directorylists)
SELECT newid(), 1, 1, 0, '客户附加信息', 'KHFJXX', 2 FROM DUAL
WHERE NOT EXISTS (SELECT 1 FROM Category c WHERE c.chinaname = '客户附加信息');

INSERT INTO Categoryvalue (GUID, inputempid, modifyempid, isaction, categoryGUID, serialnumber, itemvalue, sortorder, remark)
SELECT newid(), 1, 1, 0, c.guid, v.serialnumber, v.itemvalue, v.serialnumber, ''
FROM Category c
JOIN (SELECT '客户类型' AS chinaname, '1' AS serialnumber, '供应商' AS itemvalue
      UNION ALL SELECT '客户类型', '2', '客户'
      UNION ALL SELECT '客户类型', '3', '供应商兼客户'
      UNION ALL SELECT '客户附加信息', '1', '开户银行'
      UNION ALL SELECT '客户附加信息', '2', '银行账号'
      UNION ALL SELECT '客户附加信息', '3', '税号'
      UNION ALL SELECT '客户附加信息', '4', '法人代表'
      UNION ALL SELECT '客户附加信息', '5', '主营产品'
      UNION ALL SELECT '客户附加信息', '6', '信用等级') v ON v.chinaname = c.chinaname
WHERE NOT EXISTS (SELECT 1 FROM Categoryvalue x WHERE x.categoryGUID = c.guid AND x.serialnumber = v.serialnumber);

-- ---------------------------------------------------------------------------------------------
-- Views read by the paging base (Table/Where/Order)
-- ---------------------------------------------------------------------------------------------

-- 008 list: Where " 1=1 ", Order "inputtime desc"; columns 0-2 hidden, column 2 = the type code passed
-- to the edit dialog, column 3 the type's name (150 px), column 4 the parameter list. Deleted sets
-- (isaction = 1 after LogicDel) are not shown.
CREATE OR REPLACE VIEW vw_Store_CustomerXSet_all_query AS
SELECT s.id,
       s.inputtime,
       s.customertype,
       (SELECT cv.itemvalue FROM Categoryvalue cv JOIN Category c ON c.guid = cv.categoryGUID
        WHERE c.chinaname = '客户类型' AND cv.serialnumber = CAST(s.customertype AS CHAR)
        LIMIT 1) AS `客户类型`,
       s.xsetinfo AS `附加参数项`
FROM Store_CustomerXSet s
WHERE s.isaction = 0;

-- 006 list (查询客户): Where "isaction = 0 [and 公司名称 like ..] [and 联系人 like ..] [and 客户类型id = N]",
-- Order "录入时间 desc"; id is column 0 (DgvSelectedId).
CREATE OR REPLACE VIEW vw_Store_Customer_All_query AS
SELECT c.id,
       c.isaction,
       c.customertype AS `客户类型id`,
       c.inputtime AS `录入时间`,
       c.companyname AS `公司名称`,
       (SELECT cv.itemvalue FROM Categoryvalue cv JOIN Category k ON k.guid = cv.categoryGUID
        WHERE k.chinaname = '客户类型' AND cv.serialnumber = CAST(c.customertype AS CHAR)
        LIMIT 1) AS `客户类型`,
       c.linkman AS `联系人`,
       c.linkphone AS `联系人电话`,
       c.phone AS `联系电话`,
       c.address AS `联系地址`,
       c.email AS `Email`
FROM Store_Customer c;

DROP PROCEDURE IF EXISTS up_CategoryByCategoryvalue_query;
DROP PROCEDURE IF EXISTS up_Store_getCustomerData_query;
DROP PROCEDURE IF EXISTS up_Store_CustomernameIsSame_query;
DROP PROCEDURE IF EXISTS up_Store_CustomernameIsSame_update_query;
DROP PROCEDURE IF EXISTS up_Store_Customer_info_insert;
DROP PROCEDURE IF EXISTS up_Store_Customer_info_update;
DROP PROCEDURE IF EXISTS up_Store_CustomerXSetANDKeysValues_query;
DROP PROCEDURE IF EXISTS up_Store_CustomerXSet_all_query;
DROP PROCEDURE IF EXISTS up_Store_CustomerXSet_info_insert;
DROP PROCEDURE IF EXISTS up_Store_CustomerXSet_info_update;

DELIMITER $$

-- The active entries of one dictionary (welviRa.GeneralMethod.BindComboBox/GetItemvalue: serialnumber =
-- code, itemvalue = text; 008 reads itemvalue of 客户附加信息 for its check boxes).
CREATE PROCEDURE up_CategoryByCategoryvalue_query(IN chinaname varchar(255))
BEGIN
    SELECT cv.serialnumber, cv.itemvalue, cv.GUID
    FROM Category c
    JOIN Categoryvalue cv ON cv.categoryGUID = c.guid
    WHERE c.chinaname = chinaname AND c.isaction = 0 AND cv.isaction = 0
    ORDER BY LENGTH(cv.serialnumber), cv.serialnumber;
END$$

-- ---------------------------------------------------------------------------------------------
-- Customers
-- ---------------------------------------------------------------------------------------------

-- Every customer with its extra values; 006 narrows it with "isaction=0 AND [id] = <id>".
-- linkmob stays encoded (006 shows it through Common.NumberMD5_D).
CREATE PROCEDURE up_Store_getCustomerData_query()
BEGIN
    SELECT c.id, c.isaction, c.companyname, c.customertype, c.address, c.phone, c.fax, c.httpurl,
           c.linkman, c.linkphone, c.linkmob, c.linkqq, c.linkmsn, c.email, c.postcode,
           IFNULL((SELECT x.xinfo FROM Store_CustomerX x
                   WHERE x.customerid = c.id AND x.isaction = 0
                   ORDER BY x.id DESC LIMIT 1), '') AS xinfo
    FROM Store_Customer c
    ORDER BY c.id;
END$$

-- A row for every active customer already called companyname (add: any row = taken).
CREATE PROCEDURE up_Store_CustomernameIsSame_query(IN companyname varchar(255))
BEGIN
    SELECT c.id, c.companyname
    FROM Store_Customer c
    WHERE c.companyname = companyname AND c.isaction = 0;
END$$

-- The same, apart from the customer being edited.
CREATE PROCEDURE up_Store_CustomernameIsSame_update_query(IN id int, IN companyname varchar(255))
BEGIN
    SELECT c.id, c.companyname
    FROM Store_Customer c
    WHERE c.companyname = companyname AND c.isaction = 0 AND c.id <> id;
END$$

-- A new customer, its extra values (Store_CustomerX) and its account (Store_Balance, balance 0, which
-- the sales and payment screens update with "where isaction=0 and customerid='<id>'"): 3 rows.
CREATE PROCEDURE up_Store_Customer_info_insert(
    IN inputempid int, IN modifyempid int,
    IN companyname varchar(255), IN address varchar(255), IN postcode char(10),
    IN phone varchar(255), IN fax varchar(255), IN httpurl varchar(255),
    IN linkman varchar(255), IN linkphone varchar(255), IN linkmob varchar(255),
    IN linkqq varchar(255), IN linkmsn varchar(255), IN email varchar(255),
    IN customertype int, IN xinfo text, IN ip varchar(255))
BEGIN
    DECLARE newid_ int;
    INSERT INTO Store_Customer (inputempid, inputtime, modifyempid, modifytime, isaction,
                                companyname, address, postcode, phone, fax, httpurl, linkman, linkphone,
                                linkmob, linkqq, linkmsn, email, customertype)
    VALUES (inputempid, NOW(3), modifyempid, NOW(3), 0,
            companyname, address, postcode, phone, fax, httpurl, linkman, linkphone,
            linkmob, linkqq, linkmsn, email, customertype);
    SET newid_ = LAST_INSERT_ID();
    INSERT INTO Store_CustomerX (inputempid, inputtime, modifyempid, modifytime, isaction, customerid, xinfo)
    VALUES (inputempid, NOW(3), modifyempid, NOW(3), 0, newid_, IFNULL(xinfo, ''));
    INSERT INTO Store_Balance (inputempid, inputtime, modifyempid, modifytime, isaction, customerid, balance)
    VALUES (inputempid, NOW(3), modifyempid, NOW(3), 0, CAST(newid_ AS CHAR), 0);
END$$

-- The customer's fields and extra values (the Store_CustomerX row is added when it is missing).
CREATE PROCEDURE up_Store_Customer_info_update(
    IN id int, IN modifyempid int,
    IN companyname varchar(255), IN address varchar(255), IN postcode char(10),
    IN phone varchar(255), IN fax varchar(255), IN httpurl varchar(255),
    IN linkman varchar(255), IN linkphone varchar(255), IN linkmob varchar(255),
    IN linkqq varchar(255), IN linkmsn varchar(255), IN email varchar(255),
    IN customertype int, IN xinfo text, IN ip varchar(255))
BEGIN
    UPDATE Store_Customer c
    SET c.modifyempid = modifyempid, c.modifytime = NOW(3),
        c.companyname = companyname, c.address = address, c.postcode = postcode, c.phone = phone,
        c.fax = fax, c.httpurl = httpurl, c.linkman = linkman, c.linkphone = linkphone,
        c.linkmob = linkmob, c.linkqq = linkqq, c.linkmsn = linkmsn, c.email = email,
        c.customertype = customertype
    WHERE c.id = id;
    IF EXISTS (SELECT 1 FROM Store_Customer k WHERE k.id = id) THEN
        IF EXISTS (SELECT 1 FROM Store_CustomerX x WHERE x.customerid = id AND x.isaction = 0) THEN
            UPDATE Store_CustomerX x
            SET x.xinfo = IFNULL(xinfo, ''), x.modifyempid = modifyempid, x.modifytime = NOW(3)
            WHERE x.customerid = id AND x.isaction = 0;
        ELSE
            INSERT INTO Store_CustomerX (inputempid, inputtime, modifyempid, modifytime, isaction, customerid, xinfo)
            VALUES (modifyempid, NOW(3), modifyempid, NOW(3), 0, id, IFNULL(xinfo, ''));
        END IF;
    END IF;
END$$

-- ---------------------------------------------------------------------------------------------
-- Extra parameters per customer type
-- ---------------------------------------------------------------------------------------------

-- The extra fields of a customer type, in three columns as 006 and 032 read them: column 0 the key
-- written into xinfo (the 客户附加信息 code), column 1 hidden, column 2 the caption.
CREATE PROCEDURE up_Store_CustomerXSetANDKeysValues_query(IN customertype int)
BEGIN
    SELECT cv.serialnumber AS configkeyid,
           s.customertype AS customertype,
           cv.itemvalue AS configkeyname
    FROM Store_CustomerXSet s
    JOIN Category c ON c.chinaname = '客户附加信息'
    JOIN Categoryvalue cv ON cv.categoryGUID = c.guid AND cv.isaction = 0
    WHERE s.customertype = customertype AND s.isaction = 0
      AND FIND_IN_SET(cv.itemvalue, s.xsetinfo) > 0
    ORDER BY LENGTH(cv.serialnumber), cv.serialnumber;
END$$

-- The active parameter sets of a customer type (008 narrows to one with "[id]=<id>").
CREATE PROCEDURE up_Store_CustomerXSet_all_query(IN customertype int)
BEGIN
    SELECT s.id, s.customertype, s.xsetinfo, s.inputtime
    FROM Store_CustomerXSet s
    WHERE s.customertype = customertype AND s.isaction = 0
    ORDER BY s.inputtime DESC;
END$$

CREATE PROCEDURE up_Store_CustomerXSet_info_insert(
    IN inputempid int, IN modifyempid int, IN customertype int, IN xsetinfo text, IN ip varchar(255))
BEGIN
    INSERT INTO Store_CustomerXSet (inputempid, inputtime, modifyempid, modifytime, isaction, customertype, xsetinfo)
    VALUES (inputempid, NOW(3), modifyempid, NOW(3), 0, customertype, xsetinfo);
END$$

CREATE PROCEDURE up_Store_CustomerXSet_info_update(
    IN id int, IN modifyempid int, IN customertype int, IN xsetinfo text, IN ip varchar(255))
BEGIN
    UPDATE Store_CustomerXSet s
    SET s.customertype = customertype, s.xsetinfo = xsetinfo,
        s.modifyempid = modifyempid, s.modifytime = NOW(3)
    WHERE s.id = id;
END$$

DELIMITER ;
