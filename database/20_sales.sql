-- 20_sales.sql: sales rankings and customer accounts (001 年度销售排行, 016 月销售排行, 009 日销售排行,
-- 007 客户账户明细, 003 补缴账单金额 / 账单退款): the ranking dictionaries, the ranking procedures, the
-- account views and the balance, consume, make-up, settle and return-bill procedures.
--
-- Applied by scripts/services.sh on every start, in name order after 00_tables.sql, 05_dictionary.sql
-- and 10_goods.sql (fn_Store_ItemValue), so it is idempotent: dictionary entries only when absent,
-- DROP PROCEDURE IF EXISTS + CREATE, CREATE OR REPLACE VIEW.
--
-- Parameters carry the callers' SqlParameter names without the @ (the stand-in binds by name); since a
-- parameter shadows a column of the same name, columns are always written with their table alias.
-- Writes report their row counts (callers test ExecuteNonQuery() > 0).
--
-- The account, as the goods-out screens (017, 024) keep it:
--   * a sale is a Store_OSB bill with isIsbtui = 1 (amountspayable = 应付); a goods-out return is a
--     Store_ISB bill with isOsbtui = 2 and osbcodetui = the sale (shallrefund = 应退);
--   * Store_SettleAccounts(osbcode, amountpaid) holds what was settled on a bill: payments on a sale
--     (positive; in cash or from the balance), refunds on a return bill (negative);
--   * Store_SettleAccountsTypes holds the money the customer paid in, by 货币类型;
--   * Store_Balance holds the customer's account balance (customerid as text).
-- So a sale's 未付 = amountspayable - its settlements, a return bill's 未退 = shallrefund + its
-- (negative) settlements, and the customer's 实际支付总额 (CurMoney) = the sum of the settlements on
-- all the customer's live bills.

SET NAMES utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Dictionaries of the ranking screens (001, 009, 016). The procedures read the codes:
--   排名方向: 1 from high to low, 2 from low to high;  排名方式: 1 by quantity, 2 by amount;
--   排名等级: the text is the number of products listed (the screens parse the text).
-- 产品类型 (05_dictionary.sql) and 客户类型 (35_customers.sql) are filled elsewhere.
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS tmp_sales_dictionary_add;

DELIMITER $$

-- Used while this file runs: adds dictionary p_chinaname in folder p_folder (when absent) and its
-- entry p_serial/p_item (when the code is absent).
CREATE PROCEDURE tmp_sales_dictionary_add(IN p_chinaname varchar(255), IN p_folder int,
                                          IN p_serial varchar(50), IN p_item varchar(255))
BEGIN
    INSERT INTO Category (guid, inputempid, modifyempid, isaction, chinaname, spellcode, directorylists)
    SELECT newid(), 1, 1, 0, p_chinaname, '', p_folder FROM DUAL
    WHERE NOT EXISTS (SELECT 1 FROM Category WHERE chinaname = p_chinaname);

    INSERT INTO Categoryvalue (GUID, inputempid, modifyempid, isaction, categoryGUID, serialnumber,
                               itemvalue, sortorder, remark)
    SELECT newid(), 1, 1, 0, c.guid, p_serial, p_item, p_serial, ''
    FROM Category c
    WHERE c.chinaname = p_chinaname
      AND NOT EXISTS (SELECT 1 FROM Categoryvalue v WHERE v.categoryGUID = c.guid AND v.serialnumber = p_serial)
    LIMIT 1;
END$$

DELIMITER ;

CALL tmp_sales_dictionary_add('排名方向', 1, '1', '从高到低');
CALL tmp_sales_dictionary_add('排名方向', 1, '2', '从低到高');
CALL tmp_sales_dictionary_add('排名方式', 1, '1', '按出库数量');
CALL tmp_sales_dictionary_add('排名方式', 1, '2', '按出库总额');
CALL tmp_sales_dictionary_add('排名等级', 2, '1', '10');
CALL tmp_sales_dictionary_add('排名等级', 2, '2', '20');
CALL tmp_sales_dictionary_add('排名等级', 2, '3', '50');
CALL tmp_sales_dictionary_add('排名等级', 2, '4', '100');

DROP PROCEDURE IF EXISTS tmp_sales_dictionary_add;

-- ---------------------------------------------------------------------------------------------
-- Views
-- ---------------------------------------------------------------------------------------------

-- Dictionary codes and texts (007's customer list: 客户类型 = itemname where itemvalue = the code).
CREATE OR REPLACE VIEW vw_Store_KeyandValue AS
SELECT cv.itemvalue    AS itemname,
       cv.serialnumber AS itemvalue,
       c.chinaname     AS chinaname
FROM Category c
JOIN Categoryvalue cv ON cv.categoryGUID = c.guid
WHERE c.isaction = 0 AND cv.isaction = 0;

-- 007 客户消费信息: every settlement on a customer's sale (销售) or return bill (退货). The screen hides
-- id, isaction, 客户id and 客户名称 and sizes Columns[6] (类型) by position.
-- Where: "isaction = 0 and 客户id = N and 日期 >= 'd1' and 日期 < 'd2'"; Order: "日期 desc".
CREATE OR REPLACE VIEW vw_Store_CustomerBookOfAccount_Query AS
SELECT a.id,
       a.isaction,
       o.customerid      AS `客户id`,
       c.companyname     AS `客户名称`,
       o.osbcode         AS `单号`,
       o.amountspayable  AS `金额`,
       '销售'            AS `类型`,
       a.amountpaid      AS `现金流水帐`,
       a.inputtime       AS `日期`
FROM Store_SettleAccounts a
JOIN Store_OSB o ON o.osbcode = a.osbcode AND o.isIsbtui = 1
LEFT JOIN Store_Customer c ON c.id = o.customerid
UNION ALL
SELECT a.id,
       a.isaction,
       b.customerid,
       c.companyname,
       b.isbcode,
       b.shallrefund,
       '退货',
       a.amountpaid,
       a.inputtime
FROM Store_SettleAccounts a
JOIN Store_ISB b ON b.isbcode = a.osbcode AND b.isOsbtui = 2
LEFT JOIN Store_Customer c ON c.id = b.customerid;

-- 007 客户支付明细: the money a customer paid in, by 货币类型 (hidden: id, isaction, 客户id, 单号).
CREATE OR REPLACE VIEW vw_Store_SettleAccountsTypes_mx_query AS
SELECT t.id,
       t.isaction,
       t.customerid      AS `客户id`,
       t.billcode        AS `单号`,
       t.realpayables    AS `实付金额`,
       IFNULL(fn_Store_ItemValue('货币类型', t.moneytype), t.moneytype) AS `支付类型`,
       t.inputtime       AS `日期`
FROM Store_SettleAccountsTypes t;

-- ---------------------------------------------------------------------------------------------
-- Procedures
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS up_Store_SalesRankings_period;
DROP PROCEDURE IF EXISTS up_Store_AnnualSalesCharts;
DROP PROCEDURE IF EXISTS up_Store_MonthlySalesRankings;
DROP PROCEDURE IF EXISTS up_Store_DaySalesRankings;
DROP PROCEDURE IF EXISTS up_Store_CustomerConsumeValue_Query;
DROP PROCEDURE IF EXISTS up_Store_CustomerConsumeAndBalanceValue_Query;
DROP PROCEDURE IF EXISTS up_Store_Saleslist_Query;
DROP PROCEDURE IF EXISTS up_Store_CustomerMakeUpBill_Query;
DROP PROCEDURE IF EXISTS up_Store_CustomerMakeUp_NEW_insert;
DROP PROCEDURE IF EXISTS up_Store_SettleAccountsTypes_info_insert;
DROP PROCEDURE IF EXISTS up_Store_CustomerReturnBill_Query;
DROP PROCEDURE IF EXISTS up_Store_CustomerReturnBill_insert;

DELIMITER $$

-- The ranking the three screens share: the products sold (goods out, isIsbtui = 1, not 预出库) from
-- store storeid in [startdate, enddate), filtered by number, name and pinyin code (parts, '' = any)
-- and type (0 = any), ranked by quantity (mode 1) or amount (mode 2), high to low (azimuth 1) or low
-- to high (azimuth 2), the first top products. Columns: 序号 (rank), 产品编号, 产品名称, 产品拼音码,
-- 出库数量, 出库总额.
CREATE PROCEDURE up_Store_SalesRankings_period(
    IN productnum varchar(255), IN productname varchar(255), IN productpy varchar(255),
    IN storeid int, IN producttype int, IN startdate datetime, IN enddate datetime,
    IN top int, IN azimuth int, IN mode int)
BEGIN
    SELECT ROW_NUMBER() OVER (ORDER BY
               CASE WHEN azimuth = 2 THEN CASE WHEN mode = 2 THEN r.amount ELSE r.num END END ASC,
               CASE WHEN azimuth <> 2 THEN CASE WHEN mode = 2 THEN r.amount ELSE r.num END END DESC,
               r.productnum) AS `序号`,
           r.productnum  AS `产品编号`,
           r.productname AS `产品名称`,
           r.productpy   AS `产品拼音码`,
           r.num         AS `出库数量`,
           r.amount      AS `出库总额`
    FROM (SELECT p.productnum, p.productname, p.productpy,
                 CAST(SUM(d.outnum) AS SIGNED) AS num,
                 CAST(SUM(d.outnum * d.price) AS DECIMAL(18,3)) AS amount
          FROM Store_OSD d
          JOIN Store_OSB o ON o.osbcode = d.osbcode
          JOIN Store_Product p ON p.productnum = d.productnum
          WHERE o.isaction = 0 AND o.isIsbtui = 1 AND o.osbstate <> 1
            AND o.storeid = storeid
            AND o.inputtime >= startdate AND o.inputtime < enddate
            AND p.productnum LIKE CONCAT('%', IFNULL(productnum, ''), '%')
            AND p.productname LIKE CONCAT('%', IFNULL(productname, ''), '%')
            AND IFNULL(p.productpy, '') LIKE CONCAT('%', IFNULL(productpy, ''), '%')
            AND (IFNULL(producttype, 0) = 0 OR p.producttype = producttype)
          GROUP BY p.productnum, p.productname, p.productpy) r
    ORDER BY 1
    LIMIT top;
END$$

-- 001: the year that starts at inputtime (Y-01-01).
CREATE PROCEDURE up_Store_AnnualSalesCharts(
    IN productnum varchar(255), IN productname varchar(255), IN productpy varchar(255),
    IN storeid int, IN producttype int, IN inputtime datetime, IN top int, IN azimuth int, IN mode int)
BEGIN
    CALL up_Store_SalesRankings_period(productnum, productname, productpy, storeid, producttype,
                                       inputtime, DATE_ADD(inputtime, INTERVAL 1 YEAR), top, azimuth, mode);
END$$

-- 016: the month that starts at inputtime (Y-M-01).
CREATE PROCEDURE up_Store_MonthlySalesRankings(
    IN productnum varchar(255), IN productname varchar(255), IN productpy varchar(255),
    IN storeid int, IN producttype int, IN inputtime datetime, IN top int, IN azimuth int, IN mode int)
BEGIN
    CALL up_Store_SalesRankings_period(productnum, productname, productpy, storeid, producttype,
                                       inputtime, DATE_ADD(inputtime, INTERVAL 1 MONTH), top, azimuth, mode);
END$$

-- 009: the day that starts at inputtime (midnight).
CREATE PROCEDURE up_Store_DaySalesRankings(
    IN productnum varchar(255), IN productname varchar(255), IN productpy varchar(255),
    IN storeid int, IN producttype int, IN inputtime datetime, IN top int, IN azimuth int, IN mode int)
BEGIN
    CALL up_Store_SalesRankings_period(productnum, productname, productpy, storeid, producttype,
                                       inputtime, DATE_ADD(inputtime, INTERVAL 1 DAY), top, azimuth, mode);
END$$

-- 实际支付总额 (CurMoney): the settlements on the customer's live sale and return bills; one row.
CREATE PROCEDURE up_Store_CustomerConsumeValue_Query(IN customerid varchar(50))
BEGIN
    SELECT CAST(IFNULL((SELECT SUM(a.amountpaid) FROM Store_SettleAccounts a
                        JOIN Store_OSB o ON o.osbcode = a.osbcode
                        WHERE a.isaction = 0 AND o.isaction = 0 AND o.isIsbtui = 1
                          AND o.customerid = customerid), 0)
              + IFNULL((SELECT SUM(a.amountpaid) FROM Store_SettleAccounts a
                        JOIN Store_ISB b ON b.isbcode = a.osbcode
                        WHERE a.isaction = 0 AND b.isaction = 0 AND b.isOsbtui = 2
                          AND b.customerid = customerid), 0) AS DECIMAL(18,3)) AS CurMoney;
END$$

-- 007 and 024: two result sets, CurMoney (as above) and balance (as up_Store_CustomerBalance_query).
CREATE PROCEDURE up_Store_CustomerConsumeAndBalanceValue_Query(IN customerid varchar(50))
BEGIN
    CALL up_Store_CustomerConsumeValue_Query(customerid);
    SELECT IFNULL((SELECT SUM(b.balance) FROM Store_Balance b
                   WHERE b.customerid = customerid AND b.isaction = 0), 0) AS balance;
END$$

-- 007 销售单核算明细: every sale with what was paid and refunded on it (007 filters by 客户id, isaction
-- and 日期 in memory and sums the five amounts, so none is NULL).
CREATE PROCEDURE up_Store_Saleslist_Query()
BEGIN
    SELECT s.customerid AS `客户id`,
           s.isaction,
           ''           AS `序号`,
           s.osbcode    AS `单号`,
           s.amount     AS `金额`,
           s.paid       AS `已付金额`,
           s.amount - s.paid AS `未付金额`,
           s.refunded   AS `已退金额`,
           s.shall - s.refunded AS `未退金额`,
           s.inputtime  AS `日期`
    FROM (SELECT o.customerid, o.isaction, o.osbcode, o.inputtime,
                 IFNULL(o.amountspayable, 0) AS amount,
                 IFNULL((SELECT SUM(a.amountpaid) FROM Store_SettleAccounts a
                         WHERE a.osbcode = o.osbcode AND a.isaction = 0), 0) AS paid,
                 IFNULL((SELECT SUM(b.shallrefund) FROM Store_ISB b
                         WHERE b.osbcodetui = o.osbcode AND b.isOsbtui = 2 AND b.isaction = 0), 0) AS shall,
                 IFNULL((SELECT -SUM(a.amountpaid) FROM Store_SettleAccounts a
                         JOIN Store_ISB b ON b.isbcode = a.osbcode
                         WHERE b.osbcodetui = o.osbcode AND b.isOsbtui = 2 AND b.isaction = 0
                           AND a.isaction = 0), 0) AS refunded
          FROM Store_OSB o
          WHERE o.isIsbtui = 1) s
    ORDER BY s.inputtime DESC;
END$$

-- 003 补缴: the customer's live sales still owing (未付金额 > 0) whose number contains osbcode, oldest
-- first (the dialog settles the ticked bills in this order).
CREATE PROCEDURE up_Store_CustomerMakeUpBill_Query(IN customerid varchar(50), IN osbcode varchar(255))
BEGIN
    SELECT '' AS `序号`,
           s.osbcode AS `出库单号`,
           s.amount AS `应付金额`,
           s.paid AS `实付金额`,
           s.amount - s.paid AS `未付金额`
    FROM (SELECT o.osbcode, o.inputtime,
                 IFNULL(o.amountspayable, 0) AS amount,
                 IFNULL((SELECT SUM(a.amountpaid) FROM Store_SettleAccounts a
                         WHERE a.osbcode = o.osbcode AND a.isaction = 0), 0) AS paid
          FROM Store_OSB o
          WHERE o.isaction = 0 AND o.isIsbtui = 1 AND o.customerid = customerid
            AND o.osbcode LIKE CONCAT('%', IFNULL(osbcode, ''), '%')) s
    WHERE s.amount - s.paid > 0
    ORDER BY s.inputtime, s.osbcode;
END$$

-- 003 补缴 one bill from the balance: pays what the balance allows of amountpaid (all of it, or the
-- whole balance when that is less: a partial payment), and lowers the balance by as much. Returns the
-- rows written (2), or 0 when the balance is empty.
CREATE PROCEDURE up_Store_CustomerMakeUp_NEW_insert(
    IN inputempid int, IN modifyempid int, IN customerid varchar(50), IN osbcode varchar(255),
    IN amountpaid decimal(18,3), IN ip varchar(255))
BEGIN
    DECLARE pay decimal(18,3);
    SET pay = LEAST(IFNULL(amountpaid, 0),
                    IFNULL((SELECT SUM(b.balance) FROM Store_Balance b
                            WHERE b.customerid = customerid AND b.isaction = 0), 0));
    IF pay > 0 THEN
        INSERT INTO Store_SettleAccounts (inputempid, inputtime, modifyempid, modifytime, isaction, osbcode, amountpaid)
        VALUES (inputempid, NOW(3), modifyempid, NOW(3), 0, osbcode, pay);
        UPDATE Store_Balance b
        SET b.balance = b.balance - pay, b.modifyempid = modifyempid, b.modifytime = NOW(3)
        WHERE b.customerid = customerid AND b.isaction = 0
        ORDER BY b.id
        LIMIT 1;
    END IF;
END$$

-- 003 补缴金额: money paid in by the customer (realpayables, of 货币类型 moneytype) goes to the account:
-- one Store_SettleAccountsTypes row, and the balance rises by as much (the account row is added when
-- the customer has none). Returns the rows written (2).
CREATE PROCEDURE up_Store_SettleAccountsTypes_info_insert(
    IN inputempid int, IN modifyempid int, IN billcode varchar(255), IN realpayables decimal(18,3),
    IN customerid int, IN moneytype varchar(255), IN ip varchar(255))
BEGIN
    INSERT INTO Store_SettleAccountsTypes (inputempid, inputtime, modifyempid, modifytime, isaction,
                                           billcode, realpayables, customerid, moneytype)
    VALUES (inputempid, NOW(3), modifyempid, NOW(3), 0, IFNULL(billcode, ''), realpayables, customerid, moneytype);
    IF EXISTS (SELECT 1 FROM Store_Balance b WHERE b.customerid = CAST(customerid AS CHAR) AND b.isaction = 0) THEN
        UPDATE Store_Balance b
        SET b.balance = b.balance + realpayables, b.modifyempid = modifyempid, b.modifytime = NOW(3)
        WHERE b.customerid = CAST(customerid AS CHAR) AND b.isaction = 0
        ORDER BY b.id
        LIMIT 1;
    ELSE
        INSERT INTO Store_Balance (inputempid, inputtime, modifyempid, modifytime, isaction, customerid, balance)
        VALUES (inputempid, NOW(3), modifyempid, NOW(3), 0, CAST(customerid AS CHAR), realpayables);
    END IF;
END$$

-- 003 退款: the customer's live return bills (goods-out returns) not yet fully refunded (未退金额 > 0)
-- whose number contains Tosbcode, oldest first.
CREATE PROCEDURE up_Store_CustomerReturnBill_Query(IN customerid varchar(50), IN Tosbcode varchar(255))
BEGIN
    SELECT '' AS `序号`,
           s.isbcode AS `出库退货单号`,
           s.shall AS `应退金额`,
           s.refunded AS `实退金额`,
           s.shall - s.refunded AS `未退金额`
    FROM (SELECT b.isbcode, b.inputtime,
                 IFNULL(b.shallrefund, 0) AS shall,
                 IFNULL((SELECT -SUM(a.amountpaid) FROM Store_SettleAccounts a
                         WHERE a.osbcode = b.isbcode AND a.isaction = 0), 0) AS refunded
          FROM Store_ISB b
          WHERE b.isaction = 0 AND b.isOsbtui = 2 AND b.customerid = customerid
            AND b.isbcode LIKE CONCAT('%', IFNULL(Tosbcode, ''), '%')) s
    WHERE s.shall - s.refunded > 0
    ORDER BY s.inputtime, s.isbcode;
END$$

-- 003 退款 on one return bill: refunds what is left to refund (payamount), up to the bill's open
-- amount (shallrefund), as a negative settlement on the bill. On the last bill (islast = 2) the part
-- of payamount above shallrefund is paid out of the account balance (at most the balance). Returns
-- the rows written (1 or 2), or 0 when there is nothing to refund.
CREATE PROCEDURE up_Store_CustomerReturnBill_insert(
    IN inputempid int, IN modifyempid int, IN customerid varchar(50), IN Tosbcode varchar(255),
    IN islast int, IN balance decimal(18,3), IN payamount decimal(18,3), IN shallrefund decimal(18,3),
    IN ip varchar(255))
BEGIN
    DECLARE refund decimal(18,3);
    DECLARE frombalance decimal(18,3) DEFAULT 0;
    SET refund = GREATEST(LEAST(IFNULL(payamount, 0), IFNULL(shallrefund, 0)), 0);
    IF islast = 2 THEN
        SET frombalance = GREATEST(LEAST(IFNULL(payamount, 0) - refund,
                                         IFNULL((SELECT SUM(b.balance) FROM Store_Balance b
                                                 WHERE b.customerid = customerid AND b.isaction = 0), 0)), 0);
    END IF;
    IF refund > 0 THEN
        INSERT INTO Store_SettleAccounts (inputempid, inputtime, modifyempid, modifytime, isaction, osbcode, amountpaid)
        VALUES (inputempid, NOW(3), modifyempid, NOW(3), 0, Tosbcode, -refund);
    END IF;
    IF frombalance > 0 THEN
        UPDATE Store_Balance b
        SET b.balance = b.balance - frombalance, b.modifyempid = modifyempid, b.modifytime = NOW(3)
        WHERE b.customerid = customerid AND b.isaction = 0
        ORDER BY b.id
        LIMIT 1;
    END IF;
END$$

DELIMITER ;
