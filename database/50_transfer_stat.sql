-- 50_transfer_stat.sql: 调拨单核销 (029 DBOSB_Confirm) and 库存统计 (030 Product_Stat): the view and
-- the procedures these two screens call.
--
-- Applied by scripts/services.sh on every start after the files before it (it reads the stock views
-- and fn_Store_ItemValue of 10_goods.sql), so it is idempotent: CREATE OR REPLACE VIEW,
-- DROP PROCEDURE IF EXISTS + CREATE.
--
-- Parameters carry the callers' names (the stand-in binds @x to parameter x), so every column is
-- qualified by a table alias: a parameter shadows a column of the same name.
--
-- Transfers (调拨): 017 writes a Store_DBOSD line (isaction = 0) for the part of a goods-out line
-- taken from another store. Such a line is pending until it is written off (核销); the write-off
-- moves it to Store_DBOSD_DEL (019 Store_DBOSD_DEL: the table of procedure Store_Col_OSD_DEL), so
-- up_Store_IsDBOSD_query (15_returns.sql) then finds none left and 024 may void the bill.

SET NAMES utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- View
-- ---------------------------------------------------------------------------------------------

-- Every stock movement line with its store and date: innum for goods in, outnum for goods out.
-- The lines counted are those of vw_Store_Innum_groupbystore and vw_Store_Outnum_groupbystore
-- (10_goods.sql: live bills, not 预入库 / 预出库), so the sums over all dates equal those views.
CREATE OR REPLACE VIEW vw_Store_ProductInOut_bystore AS
SELECT d.productnum, b.storeid, b.inputtime, CAST(d.innum AS SIGNED) AS innum, CAST(0 AS SIGNED) AS outnum
FROM Store_ISD d
JOIN Store_ISB b ON b.isbcode = d.isbcode
WHERE b.isaction = 0 AND NOT (b.isOsbtui = 1 AND b.isbstate = 1)
UNION ALL
SELECT d.productnum, b.storeid, b.inputtime, CAST(0 AS SIGNED) AS innum, CAST(d.outnum AS SIGNED) AS outnum
FROM Store_OSD d
JOIN Store_OSB b ON b.osbcode = d.osbcode
WHERE b.isaction = 0 AND NOT (b.isIsbtui = 1 AND b.osbstate = 1);

-- ---------------------------------------------------------------------------------------------
-- Procedures
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS up_Store_OSBForConfirm_query;
DROP PROCEDURE IF EXISTS Store_Col_OSD_DEL;
DROP PROCEDURE IF EXISTS up_CommonProductStatNum;
DROP PROCEDURE IF EXISTS up_ProductStatNum;
DROP PROCEDURE IF EXISTS up_ProductMonthStat;

DELIMITER $$

-- ===== 029 调拨单核销 ==========================================================================

-- The goods-out bills with transfer lines still pending: live goods-out bills (isIsbtui = 1) whose
-- code contains osbcode, entered from the day of startdate through the whole day of enddate (NULL =
-- no limit), in store storeid (0 = any). T0 one row per bill (column 0 hidden, 序号 written by the
-- screen); T1 the pending lines of these bills, with what the write-off moves.
CREATE PROCEDURE up_Store_OSBForConfirm_query(IN osbcode varchar(255), IN startdate datetime,
                                              IN enddate datetime, IN storeid int)
BEGIN
    SELECT b.guid,
           CAST('' AS CHAR(10)) AS `序号`,
           b.osbcode   AS `出库单号`,
           b.inputtime AS `出库时间`,
           IFNULL(c.companyname, '') AS `客户`,
           IFNULL(s.storename, '')   AS `仓库`,
           IFNULL(fn_Store_ItemValue('出库单状态', b.osbstate), '') AS `出库单状态`,
           CAST(SUM(x.outnum) AS SIGNED) AS `调拨数量`,
           CAST(SUM(x.outnum * x.price) AS DECIMAL(18,3)) AS `调拨金额`
    FROM Store_OSB b
    JOIN Store_DBOSD x ON x.osbcode = b.osbcode AND x.isaction = 0
    LEFT JOIN Store_Customer c ON c.id = b.customerid
    LEFT JOIN Store_Stores s ON s.id = b.storeid
    WHERE b.isaction = 0 AND b.isIsbtui = 1
      AND b.osbcode LIKE CONCAT('%', IFNULL(osbcode, ''), '%')
      AND (startdate IS NULL OR b.inputtime >= DATE(startdate))
      AND (enddate IS NULL OR b.inputtime < DATE(enddate) + INTERVAL 1 DAY)
      AND (IFNULL(storeid, 0) = 0 OR b.storeid = storeid)
    GROUP BY b.guid, b.osbcode, b.inputtime, c.companyname, s.storename, b.osbstate
    ORDER BY b.inputtime DESC;

    SELECT x.osbcode AS `出库单号`,
           CAST('' AS CHAR(10)) AS `序号`,
           x.productnum AS `产品编号`,
           IFNULL(p.productname, '')     AS `产品名称`,
           IFNULL(p.productstandard, '') AS `产品规格`,
           IFNULL(fn_Store_ItemValue('产品单位', p.unitid), '') AS `单位`,
           x.price  AS `价格`,
           x.outnum AS `调拨数量`,
           x.pcode, x.premark, x.osbstate, x.isaction
    FROM Store_DBOSD x
    JOIN Store_OSB b ON b.osbcode = x.osbcode
    LEFT JOIN Store_Product p ON p.productnum = x.productnum
    WHERE x.isaction = 0 AND b.isaction = 0 AND b.isIsbtui = 1
      AND b.osbcode LIKE CONCAT('%', IFNULL(osbcode, ''), '%')
      AND (startdate IS NULL OR b.inputtime >= DATE(startdate))
      AND (enddate IS NULL OR b.inputtime < DATE(enddate) + INTERVAL 1 DAY)
      AND (IFNULL(storeid, 0) = 0 OR b.storeid = storeid)
    ORDER BY x.osbcode, x.productnum;
END$$

-- Writes off one pending transfer line (Store_DBOSD_DEL_Par.getAllPara): the line of bill osbcode
-- and product productnum is moved to Store_DBOSD_DEL with the values sent (guid is a new one).
-- Returns 2 rows (1 archived + 1 deleted), or 0 when the line is no longer pending.
CREATE PROCEDURE Store_Col_OSD_DEL(IN guid varchar(50), IN osbcode varchar(255), IN productnum varchar(255),
                                   IN outnum double, IN price decimal(18,3), IN pcode varchar(255),
                                   IN premark varchar(1000), IN osbstate int, IN isaction int)
BEGIN
    INSERT INTO Store_DBOSD_DEL (guid, osbcode, productnum, outnum, price, pcode, premark, osbstate, isaction)
    SELECT guid, osbcode, productnum, outnum, price, pcode, premark, osbstate, isaction FROM DUAL
    WHERE EXISTS (SELECT 1 FROM Store_DBOSD x
                  WHERE x.osbcode = osbcode AND x.productnum = productnum AND x.isaction = 0);

    DELETE x FROM Store_DBOSD x
    WHERE x.osbcode = osbcode AND x.productnum = productnum AND x.isaction = 0;
END$$

-- ===== 030 库存统计 ============================================================================
-- The filters the three share: product code, name and pinyin code (parts, '' = any), type (0 =
-- any) and store (0 = any); live products only. inputtime: 入库数量 / 出库数量 count the lines
-- entered from that day on (NULL = all); 当前库存 is the stock on hand now, from the per-store stock
-- views.

-- Per store and product (the pairs that have stock movements).
CREATE PROCEDURE up_CommonProductStatNum(IN productnum varchar(255), IN productname varchar(255),
                                         IN productpy varchar(255), IN storeid int, IN producttype int,
                                         IN inputtime datetime)
BEGIN
    SELECT CAST('' AS CHAR(10)) AS `序号`,
           s.storename       AS `仓库`,
           p.productnum      AS `产品编号`,
           p.productname     AS `产品名称`,
           p.productpy       AS `产品拼音码`,
           p.productstandard AS `产品规格`,
           IFNULL(fn_Store_ItemValue('产品类型', p.producttype), '') AS `产品类型`,
           IFNULL(fn_Store_ItemValue('产品单位', p.unitid), '')      AS `单位`,
           CAST(IFNULL((SELECT SUM(l.innum) FROM vw_Store_ProductInOut_bystore l
                        WHERE l.productnum = k.productnum AND l.storeid = k.storeid
                          AND (inputtime IS NULL OR l.inputtime >= DATE(inputtime))), 0) AS SIGNED) AS `入库数量`,
           CAST(IFNULL((SELECT SUM(l.outnum) FROM vw_Store_ProductInOut_bystore l
                        WHERE l.productnum = k.productnum AND l.storeid = k.storeid
                          AND (inputtime IS NULL OR l.inputtime >= DATE(inputtime))), 0) AS SIGNED) AS `出库数量`,
           CAST(IFNULL(i.innum, 0) - IFNULL(o.outnum, 0) AS SIGNED) AS `当前库存`
    FROM (SELECT gi.productnum, gi.storeid FROM vw_Store_Innum_groupbystore gi
          UNION
          SELECT go.productnum, go.storeid FROM vw_Store_Outnum_groupbystore go) k
    JOIN Store_Product p ON p.productnum = k.productnum
    JOIN Store_Stores s ON s.id = k.storeid
    LEFT JOIN vw_Store_Innum_groupbystore i ON i.productnum = k.productnum AND i.storeid = k.storeid
    LEFT JOIN vw_Store_Outnum_groupbystore o ON o.productnum = k.productnum AND o.storeid = k.storeid
    WHERE p.isaction = 0
      AND (IFNULL(storeid, 0) = 0 OR k.storeid = storeid)
      AND p.productnum LIKE CONCAT('%', IFNULL(productnum, ''), '%')
      AND p.productname LIKE CONCAT('%', IFNULL(productname, ''), '%')
      AND IFNULL(p.productpy, '') LIKE CONCAT('%', IFNULL(productpy, ''), '%')
      AND (IFNULL(producttype, 0) = 0 OR p.producttype = producttype)
    ORDER BY s.id, p.productnum;
END$$

-- Per product, over store storeid or (0) all stores; over all stores 当前库存 includes the product's
-- initial stock (initnum), as 014's 当前库存 (vw_Store_Productnum_all) does.
CREATE PROCEDURE up_ProductStatNum(IN productnum varchar(255), IN productname varchar(255),
                                   IN productpy varchar(255), IN storeid int, IN producttype int,
                                   IN inputtime datetime)
BEGIN
    SELECT CAST('' AS CHAR(10)) AS `序号`,
           p.productnum      AS `产品编号`,
           p.productname     AS `产品名称`,
           p.productpy       AS `产品拼音码`,
           p.productstandard AS `产品规格`,
           IFNULL(fn_Store_ItemValue('产品类型', p.producttype), '') AS `产品类型`,
           IFNULL(fn_Store_ItemValue('产品单位', p.unitid), '')      AS `单位`,
           CAST(IFNULL((SELECT SUM(l.innum) FROM vw_Store_ProductInOut_bystore l
                        WHERE l.productnum = p.productnum
                          AND (IFNULL(storeid, 0) = 0 OR l.storeid = storeid)
                          AND (inputtime IS NULL OR l.inputtime >= DATE(inputtime))), 0) AS SIGNED) AS `入库数量`,
           CAST(IFNULL((SELECT SUM(l.outnum) FROM vw_Store_ProductInOut_bystore l
                        WHERE l.productnum = p.productnum
                          AND (IFNULL(storeid, 0) = 0 OR l.storeid = storeid)
                          AND (inputtime IS NULL OR l.inputtime >= DATE(inputtime))), 0) AS SIGNED) AS `出库数量`,
           CAST(CASE WHEN IFNULL(storeid, 0) = 0 THEN IFNULL(p.initnum, 0) ELSE 0 END
                + IFNULL((SELECT SUM(i.innum) FROM vw_Store_Innum_groupbystore i
                          WHERE i.productnum = p.productnum AND (IFNULL(storeid, 0) = 0 OR i.storeid = storeid)), 0)
                - IFNULL((SELECT SUM(o.outnum) FROM vw_Store_Outnum_groupbystore o
                          WHERE o.productnum = p.productnum AND (IFNULL(storeid, 0) = 0 OR o.storeid = storeid)), 0)
                AS SIGNED) AS `当前库存`
    FROM Store_Product p
    WHERE p.isaction = 0
      AND p.productnum LIKE CONCAT('%', IFNULL(productnum, ''), '%')
      AND p.productname LIKE CONCAT('%', IFNULL(productname, ''), '%')
      AND IFNULL(p.productpy, '') LIKE CONCAT('%', IFNULL(productpy, ''), '%')
      AND (IFNULL(producttype, 0) = 0 OR p.producttype = producttype)
    ORDER BY p.productnum;
END$$

-- Per month of year (0 or NULL = this year) and product: what came in and went out that month,
-- months without movement left out.
CREATE PROCEDURE up_ProductMonthStat(IN productnum varchar(255), IN productname varchar(255),
                                     IN productpy varchar(255), IN storeid int, IN producttype int,
                                     IN year int)
BEGIN
    SELECT CAST('' AS CHAR(10)) AS `序号`,
           CAST(MONTH(l.inputtime) AS SIGNED) AS `月份`,
           p.productnum      AS `产品编号`,
           p.productname     AS `产品名称`,
           p.productpy       AS `产品拼音码`,
           p.productstandard AS `产品规格`,
           IFNULL(fn_Store_ItemValue('产品单位', p.unitid), '') AS `单位`,
           CAST(SUM(l.innum) AS SIGNED)  AS `入库数量`,
           CAST(SUM(l.outnum) AS SIGNED) AS `出库数量`
    FROM vw_Store_ProductInOut_bystore l
    JOIN Store_Product p ON p.productnum = l.productnum
    WHERE p.isaction = 0
      AND YEAR(l.inputtime) = IFNULL(NULLIF(year, 0), YEAR(NOW()))
      AND (IFNULL(storeid, 0) = 0 OR l.storeid = storeid)
      AND p.productnum LIKE CONCAT('%', IFNULL(productnum, ''), '%')
      AND p.productname LIKE CONCAT('%', IFNULL(productname, ''), '%')
      AND IFNULL(p.productpy, '') LIKE CONCAT('%', IFNULL(productpy, ''), '%')
      AND (IFNULL(producttype, 0) = 0 OR p.producttype = producttype)
    GROUP BY MONTH(l.inputtime), p.productnum, p.productname, p.productpy, p.productstandard, p.unitid
    ORDER BY MONTH(l.inputtime), p.productnum;
END$$

DELIMITER ;
