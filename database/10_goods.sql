-- 10_goods.sql: goods in and goods out (014 产品入库, 015 入库查询, 017 产品出库, 018 出库明细):
-- the stock views the product pagers read, the procedures these screens call, and first rows
-- (a store and two products).
--
-- Applied by scripts/services.sh on every start after 00_tables.sql and 05_dictionary.sql, so it
-- is idempotent: CREATE OR REPLACE VIEW/FUNCTION, DROP PROCEDURE IF EXISTS + CREATE, first rows
-- only when absent.
--
-- Parameters are bound by name by the SQL Server stand-in (@x in the caller = parameter x here),
-- so every parameter carries the caller's name; columns are always qualified by a table alias,
-- because a parameter shadows a column of the same name.
--
-- Stock. A bill's lines count when the bill is live (isaction = 0):
--   in  = Store_ISD lines of Store_ISB bills: goods-in (isOsbtui = 1) and goods-out returns
--         (isOsbtui = 2, written by 024);
--   out = Store_OSD lines of Store_OSB bills: goods-out (isIsbtui = 1) and goods-in returns
--         (isIsbtui = 2, written by 023).
-- A goods-in bill in state 1 (预入库, goods announced, not arrived) adds nothing yet; a goods-out
-- bill in state 1 (预出库) is reserved stock: not out of the store yet, but not available either
-- (017: 可出库存 = 仓库库存 - 预出库). Transfer lines (Store_DBOSD) come from another store and do
-- not touch this store's stock.

SET NAMES utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Helper: dictionary text of a code.
-- ---------------------------------------------------------------------------------------------
DELIMITER $$

CREATE OR REPLACE FUNCTION fn_Store_ItemValue(p_chinaname varchar(255), p_code varchar(50))
    RETURNS varchar(255) CHARSET utf8mb4 COLLATE utf8mb4_general_ci
    READS SQL DATA
    RETURN (SELECT v.itemvalue
            FROM Categoryvalue v JOIN Category c ON c.guid = v.categoryGUID
            WHERE c.chinaname = p_chinaname AND v.serialnumber = p_code AND v.isaction = 0
            LIMIT 1)$$

DELIMITER ;

-- ---------------------------------------------------------------------------------------------
-- Stock views (017's pager SQL reads the three groupbystore views by productnum and storeid).
-- ---------------------------------------------------------------------------------------------

CREATE OR REPLACE VIEW vw_Store_Innum_groupbystore AS
SELECT d.productnum, b.storeid, CAST(SUM(d.innum) AS SIGNED) AS innum
FROM Store_ISD d
JOIN Store_ISB b ON b.isbcode = d.isbcode
WHERE b.isaction = 0 AND NOT (b.isOsbtui = 1 AND b.isbstate = 1)
GROUP BY d.productnum, b.storeid;

CREATE OR REPLACE VIEW vw_Store_Outnum_groupbystore AS
SELECT d.productnum, b.storeid, CAST(SUM(d.outnum) AS SIGNED) AS outnum
FROM Store_OSD d
JOIN Store_OSB b ON b.osbcode = d.osbcode
WHERE b.isaction = 0 AND NOT (b.isIsbtui = 1 AND b.osbstate = 1)
GROUP BY d.productnum, b.storeid;

-- 预出库 quantities: reserved, not yet out.
CREATE OR REPLACE VIEW vw_Store_beforehand_Outnum_groupbystore AS
SELECT d.productnum, b.storeid, CAST(SUM(d.outnum) AS SIGNED) AS outnum
FROM Store_OSD d
JOIN Store_OSB b ON b.osbcode = d.osbcode
WHERE b.isaction = 0 AND b.isIsbtui = 1 AND b.osbstate = 1
GROUP BY d.productnum, b.storeid;

-- Every product's stock over all stores (initnum + in - out).
CREATE OR REPLACE VIEW vw_Store_Productnum_all AS
SELECT p.productnum,
       CAST(IFNULL(p.initnum, 0)
            + IFNULL((SELECT SUM(i.innum) FROM vw_Store_Innum_groupbystore i WHERE i.productnum = p.productnum), 0)
            - IFNULL((SELECT SUM(o.outnum) FROM vw_Store_Outnum_groupbystore o WHERE o.productnum = p.productnum), 0)
            AS SIGNED) AS curnum
FROM Store_Product p;

-- 014's product pager: one row per product.
CREATE OR REPLACE VIEW vw_Store_Product_All_query AS
SELECT p.id,
       p.upbounds      AS `库存上限`,
       p.downbounds    AS `库存下限`,
       p.isaction,
       p.producttype   AS `产品类型id`,
       p.probarcode39  AS `内部条形码`,
       p.probarcodeena AS `国际条形码`,
       p.productpy     AS `产品拼音码`,
       p.productnum    AS `产品内部编码`,
       p.productname   AS `产品名称`,
       p.productstandard AS `产品规格`,
       p.productprice  AS `价格`,
       n.curnum        AS `当前库存`,
       fn_Store_ItemValue('产品类型', p.producttype) AS `产品类型`
FROM Store_Product p
JOIN vw_Store_Productnum_all n ON n.productnum = p.productnum;

-- 017's product pager: the same with 仓库id. Products belong to no store, so 仓库id is 0 and
-- 017's "(仓库id = n OR 仓库id = 0)" keeps every product; its SQL computes the store's stock.
CREATE OR REPLACE VIEW vw_Store_Product_new_out_All_query AS
SELECT v.id, v.`库存上限`, v.`库存下限`, v.isaction, v.`产品类型id`, v.`内部条形码`, v.`国际条形码`,
       v.`产品拼音码`, 0 AS `仓库id`, v.`产品内部编码`, v.`产品名称`, v.`产品规格`, v.`价格`,
       v.`当前库存`, v.`产品类型`
FROM vw_Store_Product_All_query v;

-- ---------------------------------------------------------------------------------------------
-- Procedures
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS up_Store_StoresAll1_query;
DROP PROCEDURE IF EXISTS up_Store_CustomerAll_RICH_query;
DROP PROCEDURE IF EXISTS up_Store_ProductSingle_query;
DROP PROCEDURE IF EXISTS up_Store_ProductAll_new_out_isout_query;
DROP PROCEDURE IF EXISTS up_Store_ISD_print_Query;
DROP PROCEDURE IF EXISTS up_Store_OSD_print_Query;
DROP PROCEDURE IF EXISTS up_Store_ISBCode_list_query;
DROP PROCEDURE IF EXISTS up_Store_ISBAndISD_qurey;
DROP PROCEDURE IF EXISTS up_Store_CommonOSBCode_list_query;
DROP PROCEDURE IF EXISTS up_Store_OSBAndOSD_list_qurey;
DROP PROCEDURE IF EXISTS up_Store_OSB_isDBHX_list_Query;
DROP PROCEDURE IF EXISTS up_Store_CustomerBalance_query;
DROP PROCEDURE IF EXISTS up_Store_CustomerBalanceArrearage_query;
DROP PROCEDURE IF EXISTS up_Store_OSBAmountspayable_update;

DELIMITER $$

-- Live stores for the store pickers: id, 仓库名称.
CREATE PROCEDURE up_Store_StoresAll1_query()
BEGIN
    SELECT s.id, s.storename AS `仓库名称`, s.remark AS `备注`
    FROM Store_Stores s
    WHERE s.isaction = 0
    ORDER BY s.id;
END$$

-- The customer picker (RichCombox): suppliers (customertype 1) or customers (2); type 3 is both.
-- The picker shows column 3 and filters on 搜索条件; its value is id.
CREATE PROCEDURE up_Store_CustomerAll_RICH_query(IN customertype int)
BEGIN
    SELECT c.id,
           c.customertype AS `客户类型id`,
           CONCAT_WS(' ', c.companyname, c.linkman, c.phone, c.linkphone) AS `搜索条件`,
           c.companyname AS `公司名称`,
           c.linkman     AS `联系人`,
           c.phone       AS `联系电话`
    FROM Store_Customer c
    WHERE c.isaction = 0 AND (c.customertype = customertype OR c.customertype = 3)
    ORDER BY c.companyname;
END$$

-- One product's details (014/017 product panel).
CREATE PROCEDURE up_Store_ProductSingle_query(IN id int)
BEGIN
    SELECT p.id,
           p.productnum      AS `产品内部编码`,
           p.productname     AS `产品名称`,
           p.productpy       AS `产品拼音码`,
           p.productstandard AS `产品规格`,
           fn_Store_ItemValue('产品类型', p.producttype) AS `产品类型`,
           (SELECT s.subproductname FROM Store_CommonSubProducttype s WHERE s.guid = p.pothera LIMIT 1) AS `产品子类型`,
           p.description     AS `产品描述`,
           fn_Store_ItemValue('产品单位', p.unitid) AS `单位`,
           p.productprice    AS `价格`,
           n.curnum          AS `当前库存`
    FROM Store_Product p
    JOIN vw_Store_Productnum_all n ON n.productnum = p.productnum
    WHERE p.id = id;
END$$

-- 017 isOut(): what each product can leave store storeid with now (仓库库存 - 预出库).
CREATE PROCEDURE up_Store_ProductAll_new_out_isout_query(IN storeid int)
BEGIN
    SELECT p.productnum AS `编码`,
           p.productname AS `产品名称`,
           CAST(IFNULL(i.innum, 0) - IFNULL(o.outnum, 0) AS SIGNED) AS `仓库库存`,
           CAST(IFNULL(i.innum, 0) - IFNULL(o.outnum, 0) - IFNULL(f.outnum, 0) AS SIGNED) AS `可出库存`
    FROM Store_Product p
    LEFT JOIN vw_Store_Innum_groupbystore i ON i.productnum = p.productnum AND i.storeid = storeid
    LEFT JOIN vw_Store_Outnum_groupbystore o ON o.productnum = p.productnum AND o.storeid = storeid
    LEFT JOIN vw_Store_beforehand_Outnum_groupbystore f ON f.productnum = p.productnum AND f.storeid = storeid
    WHERE p.isaction = 0;
END$$

-- Goods-in bill print: T0 the supplier (one row, blank when there is none), T1 the lines
-- (序号 and 组号 are filled by the caller, which also adds blank padding rows), T2 the company.
CREATE PROCEDURE up_Store_ISD_print_Query(IN isbcode varchar(255), IN customerid int)
BEGIN
    SELECT IFNULL(c.companyname, '') AS `客户名称`,
           IFNULL(c.linkman, '')     AS `联系人`,
           IFNULL(c.linkmob, '')     AS `联系人手机`,
           IFNULL(c.address, '')     AS `联系地址`,
           IFNULL(c.phone, '')       AS `联系电话`,
           IFNULL(c.linkphone, '')   AS `联系人电话`
    FROM (SELECT 1 AS k) d0
    LEFT JOIN Store_Customer c ON c.id = customerid;

    SELECT CAST('' AS CHAR(10))  AS `序号`,
           CAST('' AS CHAR(10))  AS `组号`,
           d.productnum          AS `产品编号`,
           p.productname         AS `产品名称`,
           p.productstandard     AS `产品规格`,
           fn_Store_ItemValue('产品单位', p.unitid) AS `单位`,
           d.price               AS `价格`,
           d.innum               AS `数量`,
           d.price * d.innum     AS `金额`
    FROM Store_ISD d
    LEFT JOIN Store_Product p ON p.productnum = d.productnum
    WHERE d.isbcode = isbcode
    ORDER BY CAST(d.pcode AS UNSIGNED), d.productnum;

    SELECT IFNULL(m.CompanyName, '')      AS `公司名称`,
           IFNULL(m.CompanyMsgAdr, '')    AS `联系地址`,
           IFNULL(m.CompanyMsgTel, '')    AS `联系电话`,
           IFNULL(m.CompanyMsgFax, '')    AS `传真`,
           IFNULL(m.CompanyMsgMobile, '') AS `手机`,
           IFNULL(m.CompanyMsgUrl, '')    AS `网址`
    FROM (SELECT 1 AS k) d0
    LEFT JOIN (SELECT * FROM Store_CompanyMsg WHERE isaction = 0 ORDER BY id LIMIT 1) m ON 1 = 1;
END$$

-- Goods-out bill print, the same three tables. 数量 is what the customer receives: the line's own
-- quantity plus its transfer (调拨) quantity, pending or written off.
CREATE PROCEDURE up_Store_OSD_print_Query(IN osbcode varchar(255), IN customerid int)
BEGIN
    SELECT IFNULL(c.companyname, '') AS `客户名称`,
           IFNULL(c.linkman, '')     AS `联系人`,
           IFNULL(c.linkmob, '')     AS `联系人手机`,
           IFNULL(c.address, '')     AS `联系地址`,
           IFNULL(c.phone, '')       AS `联系电话`,
           IFNULL(c.linkphone, '')   AS `联系人电话`
    FROM (SELECT 1 AS k) d0
    LEFT JOIN Store_Customer c ON c.id = customerid;

    SELECT CAST('' AS CHAR(10))  AS `序号`,
           CAST('' AS CHAR(10))  AS `组号`,
           t.productnum          AS `产品编号`,
           p.productname         AS `产品名称`,
           p.productstandard     AS `产品规格`,
           fn_Store_ItemValue('产品单位', p.unitid) AS `单位`,
           t.price               AS `价格`,
           CAST(t.outnum + t.dbnum AS SIGNED) AS `数量`,
           CAST(t.dbnum AS SIGNED)            AS `调拨`,
           t.price * (t.outnum + t.dbnum)     AS `金额`
    FROM (SELECT d.productnum, d.price, d.outnum, d.pcode,
                 IFNULL((SELECT SUM(x.outnum) FROM Store_DBOSD x
                         WHERE x.osbcode = d.osbcode AND x.productnum = d.productnum AND x.isaction = 0), 0)
                 + IFNULL((SELECT CAST(SUM(x.outnum) AS SIGNED) FROM Store_DBOSD_DEL x
                           WHERE x.osbcode = d.osbcode AND x.productnum = d.productnum AND x.isaction = 0), 0) AS dbnum
          FROM Store_OSD d
          WHERE d.osbcode = osbcode) t
    LEFT JOIN Store_Product p ON p.productnum = t.productnum
    ORDER BY CAST(t.pcode AS UNSIGNED), t.productnum;

    SELECT IFNULL(m.CompanyName, '')      AS `公司名称`,
           IFNULL(m.CompanyMsgAdr, '')    AS `联系地址`,
           IFNULL(m.CompanyMsgTel, '')    AS `联系电话`,
           IFNULL(m.CompanyMsgFax, '')    AS `传真`,
           IFNULL(m.CompanyMsgMobile, '') AS `手机`,
           IFNULL(m.CompanyMsgUrl, '')    AS `网址`
    FROM (SELECT 1 AS k) d0
    LEFT JOIN (SELECT * FROM Store_CompanyMsg WHERE isaction = 0 ORDER BY id LIMIT 1) m ON 1 = 1;
END$$

-- 015's bill list: every Store_ISB bill (the screen filters isaction, isOsbtui, code, customer,
-- store, state and dates itself). The first six columns are hidden; 序号 is written by the screen.
CREATE PROCEDURE up_Store_ISBCode_list_query()
BEGIN
    SELECT b.guid,
           b.isaction,
           b.storeid    AS `仓库id`,
           b.customerid AS `客户id`,
           b.isbstate   AS `入库单状态`,
           b.isOsbtui,
           CAST('' AS CHAR(10)) AS `序号`,
           b.isbcode    AS `入库单号`,
           b.inputtime  AS `入库时间`,
           IFNULL(c.companyname, '') AS `客户`,
           IFNULL(s.storename, '')   AS `仓库`,
           fn_Store_ItemValue('入库单状态', b.isbstate) AS `入库类型`
    FROM Store_ISB b
    LEFT JOIN Store_Customer c ON c.id = b.customerid
    LEFT JOIN Store_Stores s ON s.id = b.storeid
    ORDER BY b.inputtime DESC;
END$$

-- One Store_ISB bill: T0 its header, T1 its lines (column 0 hidden). Read by 015 for goods-in
-- bills (入库单状态) and by 025 for goods-out returns (退货单状态, 应退金额).
CREATE PROCEDURE up_Store_ISBAndISD_qurey(IN isbcode varchar(255))
BEGIN
    SELECT b.isbcode    AS `入库单号`,
           IFNULL(c.companyname, '') AS `客户名称`,
           IFNULL(u.empname, '')     AS `录入人员`,
           IFNULL(s.storename, '')   AS `仓库`,
           IFNULL(fn_Store_ItemValue('入库单状态', b.isbstate), '') AS `入库单状态`,
           IFNULL(fn_Store_ItemValue('退货单状态', b.isbstate), '') AS `退货单状态`,
           IFNULL(b.remarke, '')     AS `备注`,
           b.customerid AS `客户id`,
           b.storeid    AS `仓库id`,
           b.inputtime  AS `录入时间`,
           IFNULL(b.shallrefund, 0)  AS `应退金额`,
           IFNULL(b.actualrefund, 0) AS `实退金额`
    FROM Store_ISB b
    LEFT JOIN Store_Customer c ON c.id = b.customerid
    LEFT JOIN Store_Stores s ON s.id = b.storeid
    LEFT JOIN Store_CommonUsers u ON u.id = b.inputempid
    WHERE b.isbcode = isbcode;

    SELECT d.guid,
           CAST('' AS CHAR(10)) AS `序号`,
           d.productnum      AS `产品编号`,
           p.productname     AS `产品名称`,
           p.productstandard AS `产品规格`,
           d.price           AS `价格`,
           d.innum           AS `数量`,
           fn_Store_ItemValue('产品单位', p.unitid) AS `单位`
    FROM Store_ISD d
    LEFT JOIN Store_Product p ON p.productnum = d.productnum
    WHERE d.isbcode = isbcode
    ORDER BY CAST(d.pcode AS UNSIGNED), d.productnum;
END$$

-- 018's bill list: every Store_OSB bill; 未付金额 (amount payable less the live payments) must be
-- the last column, left of the screen's 补缴 link column.
CREATE PROCEDURE up_Store_CommonOSBCode_list_query()
BEGIN
    SELECT b.guid       AS id,
           b.isaction,
           b.storeid    AS `仓库id`,
           b.customerid AS `客户id`,
           b.osbstate   AS `出库单状态`,
           b.isIsbtui,
           CAST('' AS CHAR(10)) AS `序号`,
           b.osbcode    AS `出库单号`,
           b.inputtime  AS `出库时间`,
           IFNULL(c.companyname, '') AS `客户`,
           IFNULL(s.storename, '')   AS `仓库`,
           fn_Store_ItemValue('出库单状态', b.osbstate) AS `出库类型`,
           IFNULL(b.amountspayable, 0) AS `应付金额`,
           IFNULL(b.amountspayable, 0)
             - IFNULL((SELECT SUM(a.amountpaid) FROM Store_SettleAccounts a
                       WHERE a.osbcode = b.osbcode AND a.isaction = 0), 0) AS `未付金额`
    FROM Store_OSB b
    LEFT JOIN Store_Customer c ON c.id = b.customerid
    LEFT JOIN Store_Stores s ON s.id = b.storeid
    ORDER BY b.inputtime DESC;
END$$

-- One Store_OSB bill: T0 its header (one row), T1 its lines with their transfer (调拨) quantity,
-- pending (Store_DBOSD) or written off (Store_DBOSD_DEL). 数量 is the line's own quantity, with the
-- written-off transfer added back (018 shows 数量 - 调拨 once a bill has no pending transfer).
CREATE PROCEDURE up_Store_OSBAndOSD_list_qurey(IN osbcode varchar(255))
BEGIN
    SELECT b.osbcode    AS `出库单号`,
           IFNULL(c.companyname, '') AS `客户名称`,
           IFNULL(u.empname, '')     AS `录入人员`,
           IFNULL(s.storename, '')   AS `仓库`,
           IFNULL(fn_Store_ItemValue('出库单状态', b.osbstate), '') AS `出库单状态`,
           IFNULL(b.remarke, '')     AS `备注`,
           b.inputtime  AS `录入时间`,
           b.customerid AS `客户id`,
           IFNULL(b.amountspayable, 0) AS `应付金额`
    FROM Store_OSB b
    LEFT JOIN Store_Customer c ON c.id = b.customerid
    LEFT JOIN Store_Stores s ON s.id = b.storeid
    LEFT JOIN Store_CommonUsers u ON u.id = b.inputempid
    WHERE b.osbcode = osbcode;

    SELECT d.guid,
           CAST('' AS CHAR(10)) AS `序号`,
           d.productnum      AS `产品编号`,
           p.productname     AS `产品名称`,
           p.productstandard AS `产品规格`,
           d.price           AS `价格`,
           CAST(d.outnum + IFNULL(w.outnum, 0) AS SIGNED) AS `数量`,
           CAST(IFNULL((SELECT SUM(x.outnum) FROM Store_DBOSD x
                        WHERE x.osbcode = d.osbcode AND x.productnum = d.productnum), 0)
              + IFNULL(w.outnum, 0) AS SIGNED) AS `调拨`,
           fn_Store_ItemValue('产品单位', p.unitid) AS `单位`
    FROM Store_OSD d
    LEFT JOIN Store_Product p ON p.productnum = d.productnum
    LEFT JOIN (SELECT x.productnum, SUM(x.outnum) AS outnum FROM Store_DBOSD_DEL x
               WHERE x.osbcode = osbcode GROUP BY x.productnum) w ON w.productnum = d.productnum
    WHERE d.osbcode = osbcode
    ORDER BY CAST(d.pcode AS UNSIGNED), d.productnum;
END$$

-- The bill's transfer lines not yet written off (调拨核销); 018 only counts the rows.
CREATE PROCEDURE up_Store_OSB_isDBHX_list_Query(IN osbcode varchar(255))
BEGIN
    SELECT x.osbcode, x.productnum, x.outnum, x.price
    FROM Store_DBOSD x
    WHERE x.osbcode = osbcode AND x.isaction = 0;
END$$

-- A customer's balance: always one row (0 when the customer has no balance row).
CREATE PROCEDURE up_Store_CustomerBalance_query(IN customerid varchar(50))
BEGIN
    SELECT IFNULL((SELECT SUM(b.balance) FROM Store_Balance b
                   WHERE b.customerid = customerid AND b.isaction = 0), 0) AS balance;
END$$

-- A customer's balance and what the customer still owes on live goods-out bills: one row.
CREATE PROCEDURE up_Store_CustomerBalanceArrearage_query(IN customerid varchar(50))
BEGIN
    SELECT IFNULL((SELECT SUM(b.balance) FROM Store_Balance b
                   WHERE b.customerid = customerid AND b.isaction = 0), 0) AS balance,
           IFNULL((SELECT SUM(IFNULL(o.amountspayable, 0)
                              - IFNULL((SELECT SUM(a.amountpaid) FROM Store_SettleAccounts a
                                        WHERE a.osbcode = o.osbcode AND a.isaction = 0), 0))
                   FROM Store_OSB o
                   WHERE o.customerid = customerid AND o.isaction = 0 AND o.isIsbtui = 1), 0) AS `欠款金额`;
END$$

-- 018 修改总价: a live goods-out bill's amount payable, with the operation logged. Returns the
-- rows changed (the caller tests > 0).
CREATE PROCEDURE up_Store_OSBAmountspayable_update(IN modifyempid int, IN osbcode varchar(255),
                                                   IN amountspayable decimal(18,3), IN ip varchar(255))
BEGIN
    UPDATE Store_OSB b
    SET b.amountspayable = amountspayable, b.modifyempid = modifyempid, b.modifytime = NOW(3)
    WHERE b.osbcode = osbcode AND b.isaction = 0;

    INSERT INTO Store_Log (id, empid, op, ip, odate, isaction)
    SELECT newid(), modifyempid,
           CONCAT('update Store_OSB set amountspayable=', amountspayable, ' where osbcode=''', osbcode, ''''),
           ip, NOW(3), 0
    FROM DUAL
    WHERE EXISTS (SELECT 1 FROM Store_OSB b WHERE b.osbcode = osbcode AND b.isaction = 0);
END$$

DELIMITER ;

-- ---------------------------------------------------------------------------------------------
-- First rows: a store and two products (codes as in the dictionary, 05_dictionary.sql).
-- ---------------------------------------------------------------------------------------------
INSERT INTO Store_Stores (guid, inputempid, modifyempid, isaction, storename, remark, mktime)
SELECT newid(), 1, 1, 0, '总仓库', '', NOW() FROM DUAL
WHERE NOT EXISTS (SELECT 1 FROM Store_Stores WHERE storename = '总仓库');

INSERT INTO Store_Product (guid, inputempid, modifyempid, isaction, productname, productpy, productnum,
                           probarcode39, probarcodeena, producttype, productstandard, description,
                           customerid, unitid, productprice, imgpath, initnum, curnum, upbounds, downbounds,
                           pothera, potherb, potherc)
SELECT newid(), 1, 1, 0, '签字笔', 'QZB', 'SP0001', '', '', 1, '0.5mm黑色', '', 0, 1, 2.500, '', 0, 0, 500, 10, '', '', ''
FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM Store_Product WHERE productnum = 'SP0001');

INSERT INTO Store_Product (guid, inputempid, modifyempid, isaction, productname, productpy, productnum,
                           probarcode39, probarcodeena, producttype, productstandard, description,
                           customerid, unitid, productprice, imgpath, initnum, curnum, upbounds, downbounds,
                           pothera, potherb, potherc)
SELECT newid(), 1, 1, 0, '打印纸', 'DYZ', 'SP0002', '', '', 1, 'A4 500张', '', 0, 3, 25.000, '', 0, 0, 200, 5, '', '', ''
FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM Store_Product WHERE productnum = 'SP0002');
