-- 15_returns.sql: returns (退货管理): 023 入库退货, 024 出库退货, 025 出库退货明细 and 031 入库退货明细:
-- the views and procedures these screens call.
--
-- Applied by scripts/services.sh on every start after 10_goods.sql, so it is idempotent:
-- CREATE OR REPLACE VIEW, DROP PROCEDURE IF EXISTS + CREATE.
--
-- Parameters carry the callers' names (the stand-in binds @x to parameter x), so every column is
-- qualified by a table alias: a parameter shadows a column of the same name.
--
-- Where returns are stored (023/024 inline SQL, reference screens-C.md):
--   goods-in return  (入库退货, code TRK...) = a Store_OSB row with isIsbtui = 2, isbcodetui = the
--                     goods-in bill (RK...) it returns from, lines in Store_OSD, no money;
--   goods-out return (出库退货, code TCK...) = a Store_ISB row with isOsbtui = 2, osbcodetui = the
--                     goods-out bill (CK...), lines in Store_ISD, shallrefund (应退金额) and
--                     actualrefund; the refund paid is a Store_SettleAccounts row on the TCK code
--                     with a negative amountpaid (024 tuistore, 003's refund dialog).
-- A line is returned against a bill line with the same product and price. The state of a return
-- (osbstate / isbstate) is a 退货单状态 code. A voided bill (报废) is moved to the *DEL tables.
-- 024 also reads up_Store_CustomerBalance_query (10_goods.sql) and
-- up_Store_CustomerConsumeAndBalanceValue_Query (20_sales.sql).

SET NAMES utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Views
-- ---------------------------------------------------------------------------------------------

-- Goods-in bill lines (per product and price) with what has been returned of them and the stock
-- of the product in the bill's store. 可退 (returnable) = received - returned, at most the stock.
CREATE OR REPLACE VIEW vw_Store_ISD_tui AS
SELECT d.isbcode,
       b.storeid,
       d.productnum,
       d.price,
       MIN(CAST(d.pcode AS UNSIGNED)) AS pcode,
       CAST(SUM(d.innum) AS SIGNED) AS innum,
       CAST(IFNULL((SELECT SUM(od.outnum)
                    FROM Store_OSD od
                    JOIN Store_OSB ob ON ob.osbcode = od.osbcode
                    WHERE ob.isaction = 0 AND ob.isIsbtui = 2 AND ob.isbcodetui = d.isbcode
                      AND od.productnum = d.productnum AND od.price = d.price), 0) AS SIGNED) AS tuinum,
       CAST(IFNULL((SELECT i.innum FROM vw_Store_Innum_groupbystore i
                    WHERE i.productnum = d.productnum AND i.storeid = b.storeid), 0)
            - IFNULL((SELECT o.outnum FROM vw_Store_Outnum_groupbystore o
                      WHERE o.productnum = d.productnum AND o.storeid = b.storeid), 0) AS SIGNED) AS curnum
FROM Store_ISD d
JOIN Store_ISB b ON b.isbcode = d.isbcode
WHERE b.isaction = 0 AND b.isOsbtui = 1
GROUP BY d.isbcode, b.storeid, d.productnum, d.price;

-- Goods-out bill lines (per product and price): what the customer received (the line's quantity
-- and its transfer (调拨) quantity from another store, pending or written off, as the bill's amount
-- counts them) and what has been returned of it.
CREATE OR REPLACE VIEW vw_Store_OSD_tui AS
SELECT d.osbcode,
       b.storeid,
       d.productnum,
       d.price,
       MIN(CAST(d.pcode AS UNSIGNED)) AS pcode,
       CAST(SUM(d.outnum)
            + IFNULL((SELECT SUM(x.outnum) FROM Store_DBOSD x
                      WHERE x.osbcode = d.osbcode AND x.productnum = d.productnum AND x.price = d.price), 0)
            + IFNULL((SELECT SUM(x.outnum) FROM Store_DBOSD_DEL x
                      WHERE x.osbcode = d.osbcode AND x.productnum = d.productnum AND x.price = d.price), 0) AS SIGNED) AS outnum,
       CAST(IFNULL((SELECT SUM(id.innum)
                    FROM Store_ISD id
                    JOIN Store_ISB ib ON ib.isbcode = id.isbcode
                    WHERE ib.isaction = 0 AND ib.isOsbtui = 2 AND ib.osbcodetui = d.osbcode
                      AND id.productnum = d.productnum AND id.price = d.price), 0) AS SIGNED) AS tuinum
FROM Store_OSD d
JOIN Store_OSB b ON b.osbcode = d.osbcode
WHERE b.isaction = 0 AND b.isIsbtui = 1
GROUP BY d.osbcode, b.storeid, d.productnum, d.price;

-- ---------------------------------------------------------------------------------------------
-- Procedures
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS up_Store_ISBForTui_query;
DROP PROCEDURE IF EXISTS up_Store_ISBAndISDForTui_qurey;
DROP PROCEDURE IF EXISTS up_Store_ISBAndISDForTui_CHECK_qurey;
DROP PROCEDURE IF EXISTS up_Store_ISDRKTH_BaoFei_query;
DROP PROCEDURE IF EXISTS up_Store_IsTui;
DROP PROCEDURE IF EXISTS up_Store_TISBInfo_print_Query;
DROP PROCEDURE IF EXISTS up_Store_OSBForTui_query;
DROP PROCEDURE IF EXISTS up_Store_OSBAndOSDForTui_qurey;
DROP PROCEDURE IF EXISTS up_Store_OSBAndOSDForTui_CHECK_qurey;
DROP PROCEDURE IF EXISTS up_Store_IsDBOSD_query;
DROP PROCEDURE IF EXISTS up_Store_IsDBOSD_DiaoBo_query;
DROP PROCEDURE IF EXISTS up_Store_IsOSBTui_query;
DROP PROCEDURE IF EXISTS up_Store_TOSD_print_Query;
DROP PROCEDURE IF EXISTS up_Store_BaofeiToBalance_update;
DROP PROCEDURE IF EXISTS up_Store_TOSBCode_list_query;
DROP PROCEDURE IF EXISTS up_Store_ISBForTuiConfirm_query;
DROP PROCEDURE IF EXISTS up_Store_ISBForTuiConfirm_CHECK_query;

DELIMITER $$

-- ===== 023 入库退货 ============================================================================

-- Goods-in bills a return can be made from: live goods-in bills (isOsbtui = 1) whose code contains
-- isbcode, entered from the day of startdate through the whole day of enddate, in store storeid
-- and state isbstate (0 = any) and, when productname is given, with a product of that name.
-- Column 0 is hidden by the screen; 序号 is written by it.
CREATE PROCEDURE up_Store_ISBForTui_query(IN isbcode varchar(255), IN startdate datetime, IN enddate datetime,
                                          IN storeid int, IN isbstate int, IN productname varchar(255))
BEGIN
    SELECT b.guid,
           CAST('' AS CHAR(10)) AS `序号`,
           b.isbcode   AS `入库单号`,
           IFNULL(fn_Store_ItemValue('入库单状态', b.isbstate), '') AS `入库单状态`,
           b.inputtime AS `入库时间`,
           IFNULL(b.remarke, '') AS `备注`
    FROM Store_ISB b
    WHERE b.isaction = 0 AND b.isOsbtui = 1
      AND b.isbcode LIKE CONCAT('%', IFNULL(isbcode, ''), '%')
      AND (startdate IS NULL OR b.inputtime >= DATE(startdate))
      AND (enddate IS NULL OR b.inputtime < DATE(enddate) + INTERVAL 1 DAY)
      AND (IFNULL(storeid, 0) = 0 OR b.storeid = storeid)
      AND (IFNULL(isbstate, 0) = 0 OR b.isbstate = isbstate)
      AND (IFNULL(productname, '') = ''
           OR EXISTS (SELECT 1 FROM Store_ISD d JOIN Store_Product p ON p.productnum = d.productnum
                      WHERE d.isbcode = b.isbcode AND p.productname LIKE CONCAT('%', productname, '%')))
    ORDER BY b.inputtime DESC;
END$$

-- One goods-in bill for a return. T0 its header. T1 its lines; the screen reads them by position:
-- [1] 产品编号, [3] 价格, [6] 可退数量 (what a void archives), and inserts its own column at 7, so
-- the order is fixed. 入库数量 (the bill's quantity, for its totals) comes last.
CREATE PROCEDURE up_Store_ISBAndISDForTui_qurey(IN isbcode varchar(255))
BEGIN
    SELECT b.isbcode    AS `入库单编号`,
           IFNULL(c.companyname, '') AS `客户名称`,
           IFNULL(s.storename, '')   AS `仓库`,
           IFNULL(b.remarke, '')     AS `备注`,
           IFNULL(u.empname, '')     AS `录入人员`,
           b.storeid    AS `仓库id`,
           b.customerid AS `客户id`
    FROM Store_ISB b
    LEFT JOIN Store_Customer c ON c.id = b.customerid
    LEFT JOIN Store_Stores s ON s.id = b.storeid
    LEFT JOIN Store_CommonUsers u ON u.id = b.inputempid
    WHERE b.isbcode = isbcode AND b.isaction = 0 AND b.isOsbtui = 1;

    SELECT CAST('' AS CHAR(10)) AS `序号`,
           v.productnum      AS `产品编号`,
           IFNULL(p.productstandard, '') AS `产品规格`,
           v.price           AS `价格`,
           v.curnum          AS `仓库库存`,
           v.tuinum          AS `已退数量`,
           CAST(GREATEST(0, LEAST(v.innum - v.tuinum, v.curnum)) AS SIGNED) AS `可退数量`,
           IFNULL(fn_Store_ItemValue('产品单位', p.unitid), '') AS `单位`,
           v.innum           AS `入库数量`
    FROM vw_Store_ISD_tui v
    LEFT JOIN Store_Product p ON p.productnum = v.productnum
    WHERE v.isbcode = isbcode
    ORDER BY v.pcode, v.productnum;
END$$

-- The re-check before a goods-in return is saved: what can be returned now, per product and
-- price, of the bill in store storeid (no rows when the bill is gone or in another store).
CREATE PROCEDURE up_Store_ISBAndISDForTui_CHECK_qurey(IN isbcode varchar(255), IN storeid int)
BEGIN
    SELECT v.productnum AS `产品编号`,
           v.price      AS `价格`,
           CAST(GREATEST(0, LEAST(v.innum - v.tuinum, v.curnum)) AS SIGNED) AS `可退数量`
    FROM vw_Store_ISD_tui v
    WHERE v.isbcode = isbcode AND v.storeid = storeid;
END$$

-- The void of a goods-in bill takes all it received out of the store: per line, the quantity
-- received (innum) and the product's stock in the bill's store (curnum).
CREATE PROCEDURE up_Store_ISDRKTH_BaoFei_query(IN isbcode varchar(255))
BEGIN
    SELECT v.productnum, v.price, v.innum, v.curnum
    FROM vw_Store_ISD_tui v
    WHERE v.isbcode = isbcode;
END$$

-- The goods-in returns made from a goods-in bill (none: the bill may be voided).
CREATE PROCEDURE up_Store_IsTui(IN isbcode varchar(255))
BEGIN
    SELECT ob.osbcode
    FROM Store_OSB ob
    WHERE ob.isaction = 0 AND ob.isIsbtui = 2 AND ob.isbcodetui = isbcode;
END$$

-- Goods-in return print (osbcode = the TRK code): T0 the supplier (one row, blank when there is
-- none), T1 the lines (序号 and 组号 are filled by the caller, which adds blank padding rows),
-- T2 the company.
CREATE PROCEDURE up_Store_TISBInfo_print_Query(IN osbcode varchar(255), IN customerid int)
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
           d.outnum              AS `数量`,
           d.price * d.outnum    AS `金额`
    FROM Store_OSD d
    LEFT JOIN Store_Product p ON p.productnum = d.productnum
    WHERE d.osbcode = osbcode
    ORDER BY d.productnum;

    SELECT IFNULL(m.CompanyName, '')      AS `公司名称`,
           IFNULL(m.CompanyMsgAdr, '')    AS `联系地址`,
           IFNULL(m.CompanyMsgTel, '')    AS `联系电话`,
           IFNULL(m.CompanyMsgFax, '')    AS `传真`,
           IFNULL(m.CompanyMsgMobile, '') AS `手机`,
           IFNULL(m.CompanyMsgUrl, '')    AS `网址`
    FROM (SELECT 1 AS k) d0
    LEFT JOIN (SELECT * FROM Store_CompanyMsg WHERE isaction = 0 ORDER BY id LIMIT 1) m ON 1 = 1;
END$$

-- ===== 024 出库退货 ============================================================================

-- Goods-out bills a return can be made from (isIsbtui = 1), filtered as up_Store_ISBForTui_query.
-- The screen sends the dates without a time: enddate counts to the end of its day.
CREATE PROCEDURE up_Store_OSBForTui_query(IN osbcode varchar(255), IN startdate datetime, IN enddate datetime,
                                          IN storeid int, IN osbstate int, IN productname varchar(255))
BEGIN
    SELECT b.guid,
           CAST('' AS CHAR(10)) AS `序号`,
           b.osbcode   AS `出库单号`,
           IFNULL(fn_Store_ItemValue('出库单状态', b.osbstate), '') AS `出库单状态`,
           b.inputtime AS `出库时间`,
           IFNULL(b.remarke, '') AS `备注`
    FROM Store_OSB b
    WHERE b.isaction = 0 AND b.isIsbtui = 1
      AND b.osbcode LIKE CONCAT('%', IFNULL(osbcode, ''), '%')
      AND (startdate IS NULL OR b.inputtime >= DATE(startdate))
      AND (enddate IS NULL OR b.inputtime < DATE(enddate) + INTERVAL 1 DAY)
      AND (IFNULL(storeid, 0) = 0 OR b.storeid = storeid)
      AND (IFNULL(osbstate, 0) = 0 OR b.osbstate = osbstate)
      AND (IFNULL(productname, '') = ''
           OR EXISTS (SELECT 1 FROM Store_OSD d JOIN Store_Product p ON p.productnum = d.productnum
                      WHERE d.osbcode = b.osbcode AND p.productname LIKE CONCAT('%', productname, '%')))
    ORDER BY b.inputtime DESC;
END$$

-- One goods-out bill for a return. T0 its header. T1 its lines, in the fixed order the screen reads
-- by position ([1] 产品编号, [3] 价格, [6] 可退数量, its own column at 7). T2 one row: what has been
-- refunded on the bill so far (应退金额 of its live returns).
CREATE PROCEDURE up_Store_OSBAndOSDForTui_qurey(IN osbcode varchar(255))
BEGIN
    SELECT b.osbcode    AS `出库单编号`,
           IFNULL(c.companyname, '') AS `客户名称`,
           IFNULL(s.storename, '')   AS `仓库`,
           IFNULL(b.remarke, '')     AS `备注`,
           IFNULL(u.empname, '')     AS `录入人员`,
           b.storeid    AS `仓库id`,
           b.customerid AS `客户id`,
           IFNULL(b.amountspayable, 0) AS `应付金额`
    FROM Store_OSB b
    LEFT JOIN Store_Customer c ON c.id = b.customerid
    LEFT JOIN Store_Stores s ON s.id = b.storeid
    LEFT JOIN Store_CommonUsers u ON u.id = b.inputempid
    WHERE b.osbcode = osbcode AND b.isaction = 0 AND b.isIsbtui = 1;

    SELECT CAST('' AS CHAR(10)) AS `序号`,
           v.productnum      AS `产品编号`,
           IFNULL(p.productstandard, '') AS `产品规格`,
           v.price           AS `价格`,
           v.outnum          AS `出库数量`,
           v.tuinum          AS `已退数量`,
           CAST(GREATEST(0, v.outnum - v.tuinum) AS SIGNED) AS `可退数量`,
           IFNULL(fn_Store_ItemValue('产品单位', p.unitid), '') AS `单位`
    FROM vw_Store_OSD_tui v
    LEFT JOIN Store_Product p ON p.productnum = v.productnum
    WHERE v.osbcode = osbcode
    ORDER BY v.pcode, v.productnum;

    SELECT IFNULL((SELECT SUM(IFNULL(r.shallrefund, 0)) FROM Store_ISB r
                   WHERE r.isaction = 0 AND r.isOsbtui = 2 AND r.osbcodetui = osbcode), 0) AS `已退金额`;
END$$

-- The re-check before a goods-out return is saved: what can be returned now per product and price.
CREATE PROCEDURE up_Store_OSBAndOSDForTui_CHECK_qurey(IN osbcode varchar(255))
BEGIN
    SELECT v.productnum AS `产品编号`,
           v.price      AS `价格`,
           CAST(GREATEST(0, v.outnum - v.tuinum) AS SIGNED) AS `可退数量`
    FROM vw_Store_OSD_tui v
    WHERE v.osbcode = osbcode;
END$$

-- A goods-out bill's transfer (调拨) lines: T0 those not yet written off (isaction = 0; empty =
-- all written off), T1 all of them (empty = the bill has none).
CREATE PROCEDURE up_Store_IsDBOSD_query(IN osbcode varchar(255))
BEGIN
    SELECT x.osbcode, x.productnum, x.outnum, x.price
    FROM Store_DBOSD x
    WHERE x.osbcode = osbcode AND x.isaction = 0;

    SELECT x.osbcode, x.productnum, x.outnum, x.price, x.isaction
    FROM Store_DBOSD x
    WHERE x.osbcode = osbcode;
END$$

-- The transfer lines not yet written off, as stored (the new void archives and deletes them);
-- none left = the bill's transfers have been written off.
CREATE PROCEDURE up_Store_IsDBOSD_DiaoBo_query(IN osbcode varchar(255))
BEGIN
    SELECT x.osbcode, x.productnum, x.outnum, x.price, x.pcode, x.premark, x.osbstate, x.isaction
    FROM Store_DBOSD x
    WHERE x.osbcode = osbcode AND x.isaction = 0;
END$$

-- The goods-out returns made from a goods-out bill (none: the bill may be voided).
CREATE PROCEDURE up_Store_IsOSBTui_query(IN osbcode varchar(255))
BEGIN
    SELECT r.isbcode
    FROM Store_ISB r
    WHERE r.isaction = 0 AND r.isOsbtui = 2 AND r.osbcodetui = osbcode;
END$$

-- Goods-out return print (Tosbcode = the TCK code): the three tables of the other bill prints.
CREATE PROCEDURE up_Store_TOSD_print_Query(IN Tosbcode varchar(255), IN customerid int)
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
    WHERE d.isbcode = Tosbcode
    ORDER BY d.productnum;

    SELECT IFNULL(m.CompanyName, '')      AS `公司名称`,
           IFNULL(m.CompanyMsgAdr, '')    AS `联系地址`,
           IFNULL(m.CompanyMsgTel, '')    AS `联系电话`,
           IFNULL(m.CompanyMsgFax, '')    AS `传真`,
           IFNULL(m.CompanyMsgMobile, '') AS `手机`,
           IFNULL(m.CompanyMsgUrl, '')    AS `网址`
    FROM (SELECT 1 AS k) d0
    LEFT JOIN (SELECT * FROM Store_CompanyMsg WHERE isaction = 0 ORDER BY id LIMIT 1) m ON 1 = 1;
END$$

-- After a goods-out bill is voided (its payments set to isaction = 1 in the same transaction), what
-- the customer paid on it goes to the customer's balance (a balance row is made when there is
-- none), with the operation logged. Returns the rows written (the caller tests > 0).
CREATE PROCEDURE up_Store_BaofeiToBalance_update(IN modifyempid int, IN customerid varchar(50),
                                                 IN osbcode varchar(255), IN ip varchar(255))
BEGIN
    DECLARE paid decimal(18,3);
    SET paid = IFNULL((SELECT SUM(a.amountpaid) FROM Store_SettleAccounts a
                       WHERE a.osbcode = osbcode AND a.isaction = 1), 0);

    UPDATE Store_Balance b
    SET b.balance = b.balance + paid, b.modifyempid = modifyempid, b.modifytime = NOW(3)
    WHERE b.customerid = customerid AND b.isaction = 0;

    INSERT INTO Store_Balance (guid, inputempid, modifyempid, isaction, customerid, balance)
    SELECT newid(), modifyempid, modifyempid, 0, customerid, paid FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM Store_Balance b WHERE b.customerid = customerid AND b.isaction = 0);

    INSERT INTO Store_Log (id, empid, op, ip, odate, isaction)
    VALUES (newid(), modifyempid,
            CONCAT('update Store_Balance set balance=balance+', paid, ' where customerid=''', customerid,
                   ''' (报废出库单 ', osbcode, ')'),
            ip, NOW(3), 0);
END$$

-- ===== 025 出库退货明细 ========================================================================

-- Every Store_ISB row (the screen keeps isaction = 0 AND isOsbtui = 2, and filters code, customer,
-- store, state and dates itself); the first six columns are hidden, 序号 is written by the screen.
-- The last column is the refund still owed on the return (应退金额 less the refunds paid, which are
-- negative payments on the TCK code); the screen reads it left of its 退款 link.
CREATE PROCEDURE up_Store_TOSBCode_list_query()
BEGIN
    SELECT r.guid,
           r.isaction,
           r.storeid    AS `仓库id`,
           r.customerid AS `客户id`,
           r.isbstate   AS `出库退货单状态`,
           r.isOsbtui,
           CAST('' AS CHAR(10)) AS `序号`,
           r.isbcode    AS `退货单号`,
           r.inputtime  AS `退货时间`,
           IFNULL(c.companyname, '') AS `客户`,
           IFNULL(s.storename, '')   AS `仓库`,
           IFNULL(fn_Store_ItemValue('退货单状态', r.isbstate), '') AS `退货类型`,
           IFNULL(r.osbcodetui, '')  AS `出库单号`,
           IFNULL(r.shallrefund, 0)  AS `应退金额`,
           IFNULL(r.shallrefund, 0)
             + IFNULL((SELECT SUM(a.amountpaid) FROM Store_SettleAccounts a
                       WHERE a.osbcode = r.isbcode AND a.isaction = 0), 0) AS `未退金额`
    FROM Store_ISB r
    LEFT JOIN Store_Customer c ON c.id = r.customerid
    LEFT JOIN Store_Stores s ON s.id = r.storeid
    ORDER BY r.inputtime DESC;
END$$

-- ===== 031 入库退货明细 ========================================================================

-- The goods-in returns (Store_OSB rows with isIsbtui = 2) whose code contains isbcode, made from the
-- day of startdate through the whole day of enddate, in store storeid (0 = any). The first six
-- columns are hidden (the screen filters customer and state on them); 序号 is written by the screen.
CREATE PROCEDURE up_Store_ISBForTuiConfirm_query(IN isbcode varchar(255), IN startdate datetime,
                                                 IN enddate datetime, IN storeid int)
BEGIN
    SELECT o.guid,
           o.isaction,
           o.storeid    AS `仓库id`,
           o.customerid AS `客户id`,
           o.osbstate   AS `入库退货单状态`,
           o.isIsbtui,
           CAST('' AS CHAR(10)) AS `序号`,
           o.osbcode    AS `退货单号`,
           o.inputtime  AS `退货时间`,
           IFNULL(c.companyname, '') AS `客户`,
           IFNULL(s.storename, '')   AS `仓库`,
           IFNULL(fn_Store_ItemValue('退货单状态', o.osbstate), '') AS `退货类型`,
           IFNULL(o.isbcodetui, '')  AS `入库单号`
    FROM Store_OSB o
    LEFT JOIN Store_Customer c ON c.id = o.customerid
    LEFT JOIN Store_Stores s ON s.id = o.storeid
    WHERE o.isaction = 0 AND o.isIsbtui = 2
      AND o.osbcode LIKE CONCAT('%', IFNULL(isbcode, ''), '%')
      AND (startdate IS NULL OR o.inputtime >= DATE(startdate))
      AND (enddate IS NULL OR o.inputtime < DATE(enddate) + INTERVAL 1 DAY)
      AND (IFNULL(storeid, 0) = 0 OR o.storeid = storeid)
    ORDER BY o.inputtime DESC;
END$$

-- One goods-in return of store storeid (0 = any store): T0 its header (no row when it is gone),
-- T1 its lines (column 0 hidden).
CREATE PROCEDURE up_Store_ISBForTuiConfirm_CHECK_query(IN isbcode varchar(255), IN storeid int)
BEGIN
    SELECT o.osbcode    AS `退货单号`,
           IFNULL(c.companyname, '') AS `客户名称`,
           IFNULL(u.empname, '')     AS `录入人员`,
           IFNULL(s.storename, '')   AS `仓库`,
           IFNULL(fn_Store_ItemValue('退货单状态', o.osbstate), '') AS `退货单状态`,
           IFNULL(o.remarke, '')     AS `备注`,
           o.inputtime  AS `录入时间`,
           o.customerid AS `客户id`,
           IFNULL(o.isbcodetui, '')  AS `入库单号`
    FROM Store_OSB o
    LEFT JOIN Store_Customer c ON c.id = o.customerid
    LEFT JOIN Store_Stores s ON s.id = o.storeid
    LEFT JOIN Store_CommonUsers u ON u.id = o.inputempid
    WHERE o.osbcode = isbcode AND o.isaction = 0 AND o.isIsbtui = 2
      AND (IFNULL(storeid, 0) = 0 OR o.storeid = storeid);

    SELECT d.guid,
           CAST('' AS CHAR(10)) AS `序号`,
           d.productnum      AS `产品编号`,
           p.productname     AS `产品名称`,
           p.productstandard AS `产品规格`,
           d.price           AS `价格`,
           d.outnum          AS `数量`,
           fn_Store_ItemValue('产品单位', p.unitid) AS `单位`
    FROM Store_OSD d
    JOIN Store_OSB o ON o.osbcode = d.osbcode
    LEFT JOIN Store_Product p ON p.productnum = d.productnum
    WHERE d.osbcode = isbcode AND o.isaction = 0 AND o.isIsbtui = 2
      AND (IFNULL(storeid, 0) = 0 OR o.storeid = storeid)
    ORDER BY d.productnum;
END$$

DELIMITER ;
