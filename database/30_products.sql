-- 30_products.sql: products, their sub-types and extra parameters, and the dictionary screen.
--
-- Applied by scripts/services.sh on every start, in name order after 00_tables.sql, 05_dictionary.sql
-- and 10_goods.sql, so everything here is idempotent: first rows only when absent, DROP PROCEDURE IF
-- EXISTS + CREATE, CREATE OR REPLACE VIEW.
--
-- Callers (see /work/shared/reference/screens-A.md and screens-B.md):
--   * 004 CommonProduct_info.UI (产品管理 › 产品管理): the list (tree of 产品类型 and sub-types, paged
--     products through vw_Store_CommonProduct_new_All_query, logical delete), the add and edit dialogs
--     of a product and of a sub-type; the welviRa.UI dialogs that add a dictionary entry
--     (up_CategoryValueNo_query, up_Categoryvalue_pro_insert) and a sub-type.
--   * 033 proTypeset_list.UI (产品管理 › 产品参数设置): vw_Store_ProductXSet_all_query,
--     up_Store_ProductXSet_all_query, _info_insert, _info_update; delete = GeneralMethod.LogicDel(ids,
--     "Store_ProductXSet").
--   * 002 Category_list.UI (基础信息管理 › 字典管理): up_CategoryAll_query, up_CategoryvalueAll_query
--     (also read by 004 and 007) and the writes of its panels (up_Category_info_insert/_update,
--     up_Categoryvalue_info_insert/_update).
--
-- Parameters carry the callers' SqlParameter names without the @ (the stand-in binds by name); since a
-- parameter shadows a column of the same name, columns are always written with their table alias.
-- Writes report their row counts (callers test ExecuteNonQuery() > 0).
--
-- The extra fields: a product type's parameter set (Store_ProductXSet.xsetinfo) is the comma list of the
-- 产品附加信息 texts ticked in 033; a product's values (Store_ProductX.xinfo) are
-- "serialnumber,value|serialnumber,value" keyed by the 产品附加信息 codes.

SET NAMES utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Dictionaries of these screens (folder 2, 用户字典库, so that users may change them in 002):
-- 库存上限预设值 / 库存下限预设值 (entry "1" = the stock bounds a new product starts with) and
-- 产品附加信息 (the extra fields a product type can carry).
-- ---------------------------------------------------------------------------------------------
INSERT INTO Category (guid, inputempid, modifyempid, isaction, chinaname, spellcode, directorylists)
SELECT newid(), 1, 1, 0, d.chinaname, d.spellcode, 2
FROM (SELECT '库存上限预设值' AS chinaname, 'KCSXYSZ' AS spellcode
      UNION ALL SELECT '库存下限预设值', 'KCXXYSZ'
      UNION ALL SELECT '产品附加信息', 'CPFJXX') d
WHERE NOT EXISTS (SELECT 1 FROM Category c WHERE c.chinaname = d.chinaname);

INSERT INTO Categoryvalue (GUID, inputempid, modifyempid, isaction, categoryGUID, serialnumber, itemvalue, sortorder, remark)
SELECT newid(), 1, 1, 0, c.guid, v.serialnumber, v.itemvalue, v.serialnumber, ''
FROM Category c
JOIN (SELECT '库存上限预设值' AS chinaname, '1' AS serialnumber, '1000' AS itemvalue
      UNION ALL SELECT '库存下限预设值', '1', '10'
      UNION ALL SELECT '产品附加信息', '1', '颜色'
      UNION ALL SELECT '产品附加信息', '2', '尺寸'
      UNION ALL SELECT '产品附加信息', '3', '重量'
      UNION ALL SELECT '产品附加信息', '4', '材质'
      UNION ALL SELECT '产品附加信息', '5', '产地'
      UNION ALL SELECT '产品附加信息', '6', '品牌') v ON v.chinaname = c.chinaname
WHERE NOT EXISTS (SELECT 1 FROM Categoryvalue x WHERE x.categoryGUID = c.guid AND x.serialnumber = v.serialnumber);

-- ---------------------------------------------------------------------------------------------
-- Views read by the pagers (Table/Where/Order)
-- ---------------------------------------------------------------------------------------------

-- 004 list: Where "isaction = 0 [and 产品类型id =N] [and 产品子类型id ='<guid>']", Order "录入时间 desc".
-- id is column 0 (DgvSelectedId); id, isaction, 产品类型id, 产品子类型id and xinfo are hidden, xinfo feeds
-- the parameter grid ("key,value|key,value").
CREATE OR REPLACE VIEW vw_Store_CommonProduct_new_All_query AS
SELECT p.id,
       p.isaction,
       p.producttype AS `产品类型id`,
       IFNULL(p.pothera, '') AS `产品子类型id`,
       IFNULL((SELECT x.xinfo FROM Store_ProductX x
               WHERE x.productid = p.id AND x.isaction = 0
               ORDER BY x.id DESC LIMIT 1), '') AS xinfo,
       p.productnum AS `产品编号`,
       p.productname AS `产品名称`,
       p.productpy AS `产品拼音码`,
       fn_Store_ItemValue('产品类型', p.producttype) AS `产品类型`,
       (SELECT s.subproductname FROM Store_CommonSubProducttype s WHERE s.guid = p.pothera LIMIT 1) AS `产品子类型`,
       p.productstandard AS `产品规格`,
       fn_Store_ItemValue('产品单位', p.unitid) AS `产品单位`,
       p.productprice AS `产品价格`,
       n.curnum AS `当前库存`,
       p.upbounds AS `库存上限`,
       p.downbounds AS `库存下限`,
       (SELECT c.companyname FROM Store_Customer c WHERE c.id = p.customerid LIMIT 1) AS `供货商`,
       p.probarcode39 AS `产品内部管理条形码`,
       p.probarcodeena AS `产品国际通用零售条形码`,
       p.description AS `产品描述`,
       p.inputtime AS `录入时间`
FROM Store_Product p
LEFT JOIN vw_Store_Productnum_all n ON n.productnum = p.productnum;

-- 033 list: Where " 1=1 ", Order "inputtime desc"; columns 0-2 hidden, column 2 = the type code passed
-- to the edit dialog, column 3 the type's name (150 px), column 4 the parameter list. Deleted sets
-- (isaction = 1 after LogicDel) are not shown.
CREATE OR REPLACE VIEW vw_Store_ProductXSet_all_query AS
SELECT s.id,
       s.inputtime,
       s.producttype,
       fn_Store_ItemValue('产品类型', s.producttype) AS `产品类型`,
       s.xsetinfo AS `附加参数项`
FROM Store_ProductXSet s
WHERE s.isaction = 0;

DROP PROCEDURE IF EXISTS up_CategoryAll_query;
DROP PROCEDURE IF EXISTS up_CategoryvalueAll_query;
DROP PROCEDURE IF EXISTS up_CategoryValueNo_query;
DROP PROCEDURE IF EXISTS up_Categoryvalue_pro_insert;
DROP PROCEDURE IF EXISTS up_Category_info_insert;
DROP PROCEDURE IF EXISTS up_Category_info_update;
DROP PROCEDURE IF EXISTS up_Categoryvalue_info_insert;
DROP PROCEDURE IF EXISTS up_Categoryvalue_info_update;
DROP PROCEDURE IF EXISTS up_CommonSubProducttype_All_query;
DROP PROCEDURE IF EXISTS up_CommonSubProducttypeBysubproductname_All_query;
DROP PROCEDURE IF EXISTS up_Store_GetSubProducttype_query;
DROP PROCEDURE IF EXISTS up_Store_CommonSubProducttypeIsSame_insert_query;
DROP PROCEDURE IF EXISTS up_Store_CommonSubProducttypeIsSame_update_query;
DROP PROCEDURE IF EXISTS up_Store_CommonSubProducttype_info_insert;
DROP PROCEDURE IF EXISTS up_Store_CommonSubProducttype_info_update;
DROP PROCEDURE IF EXISTS up_Store_CommonSubProducttype_info_delete;
DROP PROCEDURE IF EXISTS up_Store_CustomerAll1_query;
DROP PROCEDURE IF EXISTS up_Store_ProductXSetANDKeysValues_query;
DROP PROCEDURE IF EXISTS up_Store_CommonProductIsSame_query;
DROP PROCEDURE IF EXISTS up_Store_CommonProductIsSame_update_query;
DROP PROCEDURE IF EXISTS up_Store_CommonProduct_info_insert;
DROP PROCEDURE IF EXISTS up_Store_CommonProduct_info_update;
DROP PROCEDURE IF EXISTS up_Store_CommonProductSingle_query;
DROP PROCEDURE IF EXISTS up_Store_CommonProductAndProductX_LogicDel_update;
DROP PROCEDURE IF EXISTS up_Store_ProductXSet_all_query;
DROP PROCEDURE IF EXISTS up_Store_ProductXSet_info_insert;
DROP PROCEDURE IF EXISTS up_Store_ProductXSet_info_update;

DELIMITER $$

-- ---------------------------------------------------------------------------------------------
-- Dictionary (002's tree and panels; 004 and 007 filter the same two lists in memory)
-- ---------------------------------------------------------------------------------------------

-- Every dictionary, deleted ones included (the callers filter on isaction).
CREATE PROCEDURE up_CategoryAll_query()
BEGIN
    SELECT c.id, c.guid, c.chinaname, c.spellcode, c.directorylists, c.isaction, c.inputtime
    FROM Category c
    ORDER BY c.inputtime DESC;
END$$

-- Every dictionary entry, deleted ones included.
CREATE PROCEDURE up_CategoryvalueAll_query()
BEGIN
    SELECT v.id, v.GUID, v.categoryGUID, v.serialnumber, v.itemvalue, v.sortorder, v.remark, v.isaction, v.inputtime
    FROM Categoryvalue v
    ORDER BY v.inputtime DESC;
END$$

-- The next free code of a dictionary (largest numeric serialnumber + 1), column serialnumber.
CREATE PROCEDURE up_CategoryValueNo_query(IN chinaname varchar(255))
BEGIN
    SELECT CAST(IFNULL(MAX(CAST(v.serialnumber AS UNSIGNED)), 0) + 1 AS CHAR) AS serialnumber
    FROM Category c
    JOIN Categoryvalue v ON v.categoryGUID = c.guid
    WHERE c.chinaname = chinaname AND v.serialnumber REGEXP '^[0-9]+$';
END$$

-- A new entry of the dictionary called chinaname (welviRa.UI.Pridavex_FormAddCategoryValue).
CREATE PROCEDURE up_Categoryvalue_pro_insert(IN inputempid int, IN modifyempid int, IN chinaname varchar(255),
                                             IN serialnumber varchar(50), IN itemvalue varchar(255), IN ip varchar(255))
BEGIN
    INSERT INTO Categoryvalue (GUID, inputempid, inputtime, modifyempid, modifytime, isaction, categoryGUID,
                               serialnumber, itemvalue, sortorder, remark)
    SELECT newid(), inputempid, NOW(3), modifyempid, NOW(3), 0, c.guid, serialnumber, itemvalue, serialnumber, ''
    FROM Category c
    WHERE c.chinaname = chinaname
    ORDER BY c.id
    LIMIT 1;
END$$

-- A new dictionary in folder directorylists (002's dictionary panel, developers only).
CREATE PROCEDURE up_Category_info_insert(IN inputempid int, IN modifyempid int, IN chinaname varchar(255),
                                         IN spellcode varchar(255), IN directorylists int, IN isaction int,
                                         IN ip varchar(255))
BEGIN
    INSERT INTO Category (guid, inputempid, inputtime, modifyempid, modifytime, isaction, chinaname, spellcode, directorylists)
    VALUES (newid(), inputempid, NOW(3), modifyempid, NOW(3), IFNULL(isaction, 0), chinaname, spellcode, directorylists);
END$$

CREATE PROCEDURE up_Category_info_update(IN guid varchar(50), IN modifyempid int, IN chinaname varchar(255),
                                         IN spellcode varchar(255), IN directorylists int, IN isaction int,
                                         IN ip varchar(255))
BEGIN
    UPDATE Category c
    SET c.chinaname = chinaname, c.spellcode = spellcode, c.directorylists = directorylists,
        c.isaction = IFNULL(isaction, 0), c.modifyempid = modifyempid, c.modifytime = NOW(3)
    WHERE c.guid = guid;
END$$

-- A new entry of the dictionary categoryGUID (002's entry panel; 002 Dictionaryvalue_Par.getAllPara).
CREATE PROCEDURE up_Categoryvalue_info_insert(IN GUID varchar(50), IN inputempid int, IN inputtime datetime,
                                              IN modifyempid int, IN modifytime datetime, IN isaction int,
                                              IN categoryGUID varchar(50), IN serialnumber varchar(50),
                                              IN itemvalue varchar(255), IN sortorder varchar(50),
                                              IN remark varchar(1000))
BEGIN
    INSERT INTO Categoryvalue (GUID, inputempid, inputtime, modifyempid, modifytime, isaction, categoryGUID,
                               serialnumber, itemvalue, sortorder, remark)
    VALUES (IFNULL(NULLIF(GUID, ''), newid()), inputempid, NOW(3), modifyempid, NOW(3), IFNULL(isaction, 0),
            categoryGUID, serialnumber, itemvalue, sortorder, remark);
END$$

-- The entry GUID (getUpdatePara): its code, text, order, remark and state (isaction 1 = deleted).
CREATE PROCEDURE up_Categoryvalue_info_update(IN GUID varchar(50), IN inputempid int, IN inputtime datetime,
                                              IN modifyempid int, IN modifytime datetime, IN isaction int,
                                              IN categoryGUID varchar(50), IN serialnumber varchar(50),
                                              IN itemvalue varchar(255), IN sortorder varchar(50),
                                              IN remark varchar(1000))
BEGIN
    UPDATE Categoryvalue v
    SET v.serialnumber = serialnumber, v.itemvalue = itemvalue, v.sortorder = sortorder, v.remark = remark,
        v.isaction = IFNULL(isaction, 0), v.modifyempid = modifyempid, v.modifytime = NOW(3)
    WHERE v.GUID = GUID;
END$$

-- ---------------------------------------------------------------------------------------------
-- Product sub-types (producttypeid = the 产品类型 code as text; rows addressed by guid)
-- ---------------------------------------------------------------------------------------------

-- Every sub-type, disabled ones included (004's tree filters them).
CREATE PROCEDURE up_CommonSubProducttype_All_query()
BEGIN
    SELECT s.id, s.guid, s.producttypeid, s.subproductname, s.isaction, s.inputtime
    FROM Store_CommonSubProducttype s
    ORDER BY s.inputtime DESC;
END$$

-- One sub-type by its guid.
CREATE PROCEDURE up_CommonSubProducttypeBysubproductname_All_query(IN guid varchar(50))
BEGIN
    SELECT s.guid, s.producttypeid, s.subproductname, s.isaction
    FROM Store_CommonSubProducttype s
    WHERE s.guid = guid;
END$$

-- The enabled sub-types of a product type (the product dialogs' sub-type list).
CREATE PROCEDURE up_Store_GetSubProducttype_query(IN producttypeid varchar(255))
BEGIN
    SELECT s.guid, s.subproductname
    FROM Store_CommonSubProducttype s
    WHERE s.producttypeid = producttypeid AND s.isaction = 0
    ORDER BY s.inputtime;
END$$

-- A row when the type already has a sub-type of that name (enabled or not): the name is taken.
CREATE PROCEDURE up_Store_CommonSubProducttypeIsSame_insert_query(IN producttypeid varchar(255), IN subproductname varchar(255))
BEGIN
    SELECT s.guid, s.subproductname
    FROM Store_CommonSubProducttype s
    WHERE s.producttypeid = producttypeid AND s.subproductname = TRIM(subproductname);
END$$

-- The same, apart from the sub-type being edited.
CREATE PROCEDURE up_Store_CommonSubProducttypeIsSame_update_query(IN guid varchar(50), IN producttypeid varchar(255),
                                                                  IN subproductname varchar(255))
BEGIN
    SELECT s.guid, s.subproductname
    FROM Store_CommonSubProducttype s
    WHERE s.producttypeid = producttypeid AND s.subproductname = TRIM(subproductname) AND s.guid <> guid;
END$$

CREATE PROCEDURE up_Store_CommonSubProducttype_info_insert(IN inputempid int, IN modifyempid int, IN isaction int,
                                                           IN subproductname varchar(255), IN producttypeid varchar(255),
                                                           IN ip varchar(255))
BEGIN
    INSERT INTO Store_CommonSubProducttype (guid, inputempid, inputtime, modifyempid, modifytime, isaction,
                                            producttypeid, subproductname, productnum)
    VALUES (newid(), inputempid, NOW(3), modifyempid, NOW(3), IFNULL(isaction, 0), producttypeid, subproductname, '');
END$$

CREATE PROCEDURE up_Store_CommonSubProducttype_info_update(IN guid varchar(50), IN modifyempid int,
                                                           IN subproductname varchar(255), IN isaction int,
                                                           IN ip varchar(255))
BEGIN
    UPDATE Store_CommonSubProducttype s
    SET s.subproductname = subproductname, s.isaction = IFNULL(isaction, 0),
        s.modifyempid = modifyempid, s.modifytime = NOW(3)
    WHERE s.guid = guid;
END$$

-- 004's 禁用: the sub-type gets state isaction (1 = disabled); its products stay.
CREATE PROCEDURE up_Store_CommonSubProducttype_info_delete(IN guid varchar(50), IN modifyempid int, IN isaction int,
                                                           IN ip varchar(255))
BEGIN
    UPDATE Store_CommonSubProducttype s
    SET s.isaction = isaction, s.modifyempid = modifyempid, s.modifytime = NOW(3)
    WHERE s.guid = guid;
END$$

-- ---------------------------------------------------------------------------------------------
-- Products
-- ---------------------------------------------------------------------------------------------

-- The product dialogs' supplier list: live customers; 004 keeps 客户类型 1 and 3 (the suppliers).
CREATE PROCEDURE up_Store_CustomerAll1_query()
BEGIN
    SELECT c.id, c.companyname AS `公司名称`, c.customertype AS `客户类型`
    FROM Store_Customer c
    WHERE c.isaction = 0
    ORDER BY c.id;
END$$

-- The extra fields of a product type, in three columns as 004 reads them: column 0 the key written
-- into xinfo (the 产品附加信息 code), column 1 hidden, column 2 the caption.
CREATE PROCEDURE up_Store_ProductXSetANDKeysValues_query(IN producttype int)
BEGIN
    SELECT cv.serialnumber AS configkeyid,
           s.producttype AS producttype,
           cv.itemvalue AS configkeyname
    FROM Store_ProductXSet s
    JOIN Category c ON c.chinaname = '产品附加信息'
    JOIN Categoryvalue cv ON cv.categoryGUID = c.guid AND cv.isaction = 0
    WHERE s.id = (SELECT MAX(t.id) FROM Store_ProductXSet t WHERE t.producttype = producttype AND t.isaction = 0)
      AND FIND_IN_SET(cv.itemvalue, s.xsetinfo) > 0
    ORDER BY LENGTH(cv.serialnumber), cv.serialnumber;
END$$

-- A row for every live product of that name, type, sub-type and standard (any row = taken).
CREATE PROCEDURE up_Store_CommonProductIsSame_query(IN productname varchar(255), IN producttype int,
                                                    IN pothera varchar(255), IN productstandard varchar(255))
BEGIN
    SELECT p.id, p.productnum
    FROM Store_Product p
    WHERE p.isaction = 0 AND p.productname = productname AND p.producttype = producttype
      AND IFNULL(p.pothera, '') = IFNULL(pothera, '') AND IFNULL(p.productstandard, '') = IFNULL(productstandard, '');
END$$

-- The same, apart from the product being edited.
CREATE PROCEDURE up_Store_CommonProductIsSame_update_query(IN id int, IN productname varchar(255), IN producttype int,
                                                           IN pothera varchar(255), IN productstandard varchar(255))
BEGIN
    SELECT p.id, p.productnum
    FROM Store_Product p
    WHERE p.isaction = 0 AND p.productname = productname AND p.producttype = producttype
      AND IFNULL(p.pothera, '') = IFNULL(pothera, '') AND IFNULL(p.productstandard, '') = IFNULL(productstandard, '')
      AND p.id <> id;
END$$

-- A new product, numbered SP0001, SP0002, ... ("产品编号由系统自动生成"), and its extra values
-- (Store_ProductX): 2 rows.
CREATE PROCEDURE up_Store_CommonProduct_info_insert(
    IN inputempid int, IN modifyempid int,
    IN productname varchar(255), IN productpy varchar(255), IN probarcode39 varchar(255), IN probarcodeena varchar(255),
    IN producttype int, IN productstandard varchar(255), IN description varchar(1000),
    IN customerid int, IN unitid int, IN productprice decimal(18,3), IN imgpath varchar(500),
    IN initnum int, IN upbounds int, IN downbounds int, IN pothera varchar(255), IN xinfo text, IN ip varchar(255))
BEGIN
    DECLARE num_ varchar(255);
    DECLARE newid_ int;
    SET num_ = CONCAT('SP', LPAD((SELECT IFNULL(MAX(CAST(SUBSTRING(p.productnum, 3) AS UNSIGNED)), 0) + 1
                                  FROM Store_Product p WHERE p.productnum REGEXP '^SP[0-9]+$'), 4, '0'));
    INSERT INTO Store_Product (inputempid, inputtime, modifyempid, modifytime, isaction, productname, productpy,
                               productnum, probarcode39, probarcodeena, producttype, productstandard, description,
                               customerid, unitid, productprice, imgpath, initnum, curnum, upbounds, downbounds,
                               pothera, potherb, potherc)
    VALUES (inputempid, NOW(3), modifyempid, NOW(3), 0, productname, productpy,
            num_, probarcode39, probarcodeena, producttype, productstandard, description,
            customerid, unitid, productprice, IFNULL(imgpath, ''), IFNULL(initnum, 0), IFNULL(initnum, 0),
            IFNULL(upbounds, 0), IFNULL(downbounds, 0), pothera, '', '');
    SET newid_ = LAST_INSERT_ID();
    INSERT INTO Store_ProductX (inputempid, inputtime, modifyempid, modifytime, isaction, productid, xinfo)
    VALUES (inputempid, NOW(3), modifyempid, NOW(3), 0, newid_, IFNULL(xinfo, ''));
END$$

-- One product with the codes the edit dialog binds (004 Pridavex_FormCommonProduct_update).
CREATE PROCEDURE up_Store_CommonProductSingle_query(IN id int)
BEGIN
    SELECT p.id, p.productnum, p.productname, p.productpy, p.probarcode39, p.probarcodeena, p.producttype,
           IFNULL(p.pothera, '') AS pothera, p.productstandard, p.description, p.customerid, p.unitid,
           p.productprice, p.initnum, p.upbounds, p.downbounds, p.isaction,
           IFNULL((SELECT x.xinfo FROM Store_ProductX x
                   WHERE x.productid = p.id AND x.isaction = 0
                   ORDER BY x.id DESC LIMIT 1), '') AS xinfo
    FROM Store_Product p
    WHERE p.id = id;
END$$

-- The product's fields and extra values (the Store_ProductX row is added when it is missing).
CREATE PROCEDURE up_Store_CommonProduct_info_update(
    IN id int, IN modifyempid int,
    IN productname varchar(255), IN productpy varchar(255), IN probarcode39 varchar(255), IN probarcodeena varchar(255),
    IN producttype int, IN productstandard varchar(255), IN description varchar(1000),
    IN customerid int, IN unitid int, IN productprice decimal(18,3), IN imgpath varchar(500),
    IN upbounds int, IN downbounds int, IN pothera varchar(255), IN xinfo text, IN ip varchar(255))
BEGIN
    UPDATE Store_Product p
    SET p.productname = productname, p.productpy = productpy, p.probarcode39 = probarcode39,
        p.probarcodeena = probarcodeena, p.producttype = producttype, p.productstandard = productstandard,
        p.description = description, p.customerid = customerid, p.unitid = unitid,
        p.productprice = productprice, p.upbounds = IFNULL(upbounds, 0), p.downbounds = IFNULL(downbounds, 0),
        p.pothera = pothera, p.modifyempid = modifyempid, p.modifytime = NOW(3)
    WHERE p.id = id AND p.isaction = 0;
    IF EXISTS (SELECT 1 FROM Store_Product k WHERE k.id = id AND k.isaction = 0) THEN
        IF EXISTS (SELECT 1 FROM Store_ProductX x WHERE x.productid = id AND x.isaction = 0) THEN
            UPDATE Store_ProductX x
            SET x.xinfo = IFNULL(xinfo, ''), x.modifyempid = modifyempid, x.modifytime = NOW(3)
            WHERE x.productid = id AND x.isaction = 0;
        ELSE
            INSERT INTO Store_ProductX (inputempid, inputtime, modifyempid, modifytime, isaction, productid, xinfo)
            VALUES (modifyempid, NOW(3), modifyempid, NOW(3), 0, id, IFNULL(xinfo, ''));
        END IF;
    END IF;
END$$

-- Logical delete of the products idstring ("3,5,8") and their extra values.
CREATE PROCEDURE up_Store_CommonProductAndProductX_LogicDel_update(IN idstring varchar(4000), IN empid int, IN ip varchar(255))
BEGIN
    UPDATE Store_Product p
    SET p.isaction = 1, p.modifyempid = empid, p.modifytime = NOW(3)
    WHERE FIND_IN_SET(p.id, REPLACE(idstring, ' ', '')) > 0 AND p.isaction = 0;
    UPDATE Store_ProductX x
    SET x.isaction = 1, x.modifyempid = empid, x.modifytime = NOW(3)
    WHERE FIND_IN_SET(x.productid, REPLACE(idstring, ' ', '')) > 0 AND x.isaction = 0;
END$$

-- ---------------------------------------------------------------------------------------------
-- Extra parameters per product type (033)
-- ---------------------------------------------------------------------------------------------

-- The active parameter sets of a product type (033 narrows to one with "[id]=<id>").
CREATE PROCEDURE up_Store_ProductXSet_all_query(IN producttype int)
BEGIN
    SELECT s.id, s.producttype, s.xsetinfo, s.inputtime
    FROM Store_ProductXSet s
    WHERE s.producttype = producttype AND s.isaction = 0
    ORDER BY s.inputtime DESC;
END$$

CREATE PROCEDURE up_Store_ProductXSet_info_insert(
    IN inputempid int, IN modifyempid int, IN producttype int, IN xsetinfo text, IN ip varchar(255))
BEGIN
    INSERT INTO Store_ProductXSet (inputempid, inputtime, modifyempid, modifytime, isaction, producttype, xsetinfo)
    VALUES (inputempid, NOW(3), modifyempid, NOW(3), 0, producttype, xsetinfo);
END$$

CREATE PROCEDURE up_Store_ProductXSet_info_update(
    IN id int, IN modifyempid int, IN producttype int, IN xsetinfo text, IN ip varchar(255))
BEGIN
    UPDATE Store_ProductXSet s
    SET s.producttype = producttype, s.xsetinfo = xsetinfo,
        s.modifyempid = modifyempid, s.modifytime = NOW(3)
    WHERE s.id = id;
END$$

DELIMITER ;
