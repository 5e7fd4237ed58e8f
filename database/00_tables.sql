-- 00_tables.sql: the program's tables and the two T-SQL functions its SQL calls, in MariaDB's dialect.
--
-- Applied by scripts/services.sh on EVERY start, in name order with the other database/*.sql files,
-- so everything here is idempotent: CREATE TABLE IF NOT EXISTS, CREATE OR REPLACE FUNCTION/TRIGGER.
-- A column added to a table later must come as an idempotent ALTER TABLE ... ADD COLUMN IF NOT EXISTS
-- (in a later file), because CREATE TABLE IF NOT EXISTS does not change an existing table.
--
-- Sources (see /work/shared/reference/019-data-layer.md section 4 and the callers' inline SQL):
--   * Store_* tables: the SqlParameter fields of the 019 *_Par classes (column names and SqlDbType),
--     the 019 model classes, and the inline INSERT/UPDATE/DELETE text in 013, 014, 017, 023 and 024.
--   * Category / Categoryvalue: result columns of up_CategoryAll_query / up_CategoryvalueAll_query
--     (002, 004, 007) and 002's Dictionaryvalue_Par.
--   * Store_Log: the inline inserts "insert into Store_Log(id,empid,op,ip,odate,isaction)
--     values(newid(),...,getdate(),0)" (014, 017, 023, 024): id is a GUID string, not a number.
--   * Store_CanUse_Info: 013 Form1 (field1 = hashed machine id, field2 = host name).
--
-- Type mapping: Int -> int, VarChar -> varchar(255) (varchar(1000) for remarks and descriptions,
-- text for the "key,value|key,value" payloads xinfo/xsetinfo, mediumtext for the logged SQL),
-- Decimal -> decimal(18,3), DateTime -> datetime (datetime(3) for the audit and log times, so that
-- "order by inputtime desc" keeps the insertion order within a second), Char -> char(10),
-- Float -> double.
--
-- T-SQL identifiers are case-insensitive: the server runs with lower_case_table_names=1 (see
-- scripts/services.sh), so Store_ISB, store_isb and STORE_ISB name one table. Column names are
-- case-insensitive in MariaDB anyway.
--
-- Audit columns (the "A7" set of the reference): id (identity; never inserted by the code), guid,
-- inputempid, inputtime, modifyempid, modifytime, isaction. isaction = 0 means active.
-- Tables whose 019 model/_Par has no id (the slips Store_ISB/ISD/OSB/OSD/DBOSD and their *DEL
-- archives) get none here either.
--
-- Defaults for lax callers: a BEFORE INSERT trigger per table fills guid (newid()) when it is NULL
-- or '', isaction (0) and inputtime/modifytime (now) when they are NULL, because an explicit NULL
-- (an omitted procedure parameter arrives as NULL) does not take a column DEFAULT. The triggers only
-- SET values, so they change no row counts.

SET NAMES utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Functions the program's T-SQL calls: getdate(), newid().
-- ---------------------------------------------------------------------------------------------
DELIMITER $$

CREATE OR REPLACE FUNCTION getdate() RETURNS datetime(3)
    NOT DETERMINISTIC NO SQL
    RETURN NOW(3)$$

-- A string, as the guid columns are varchar; upper case like SQL Server's NEWID().
CREATE OR REPLACE FUNCTION newid() RETURNS varchar(36) CHARSET utf8mb4 COLLATE utf8mb4_general_ci
    NOT DETERMINISTIC NO SQL
    RETURN UPPER(UUID())$$

DELIMITER ;

-- ---------------------------------------------------------------------------------------------
-- Dictionary tables
-- ---------------------------------------------------------------------------------------------

-- Dictionaries ("产品类型", "客户类型", "入库单状态", ..., and the root "字典所处目录").
-- directorylists = serialnumber of the folder (a Categoryvalue row of 字典所处目录) it sits in.
CREATE TABLE IF NOT EXISTS Category (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    chinaname       varchar(255) DEFAULT NULL,
    spellcode       varchar(255) DEFAULT NULL,
    directorylists  int DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_category_guid (guid),
    KEY ix_category_chinaname (chinaname)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Dictionary entries: serialnumber is the code (mostly digits, but e.g. "天数" in 报废限时),
-- itemvalue the text. Column GUID is spelled as the callers read it.
CREATE TABLE IF NOT EXISTS Categoryvalue (
    id              int NOT NULL AUTO_INCREMENT,
    GUID            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    categoryGUID    varchar(50) DEFAULT NULL,
    serialnumber    varchar(50) DEFAULT NULL,
    itemvalue       varchar(255) DEFAULT NULL,
    sortorder       varchar(50) DEFAULT NULL,
    remark          varchar(1000) DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_categoryvalue_guid (GUID),
    KEY ix_categoryvalue_category (categoryGUID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Users, employees
-- ---------------------------------------------------------------------------------------------

-- Program users (login: up_Store_CommonUsers_query). isaction is VarChar here (Store_CommonUsers_Par).
-- userpwd = upper-case hex MD5 of the UTF-8 password.
CREATE TABLE IF NOT EXISTS Store_CommonUsers (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        varchar(10) DEFAULT '0',
    empcode         varchar(255) DEFAULT NULL,
    postname        varchar(255) DEFAULT NULL,
    userpwd         varchar(255) DEFAULT NULL,
    empname         varchar(255) DEFAULT NULL,
    empgender       int DEFAULT NULL,
    empbirthday     datetime DEFAULT NULL,
    emppid          varchar(255) DEFAULT NULL,
    empdiploma      varchar(255) DEFAULT NULL,
    empschool       varchar(255) DEFAULT NULL,
    empspeciality   varchar(255) DEFAULT NULL,
    emptel          varchar(255) DEFAULT NULL,
    empemail        varchar(255) DEFAULT NULL,
    empadr          varchar(255) DEFAULT NULL,
    empremark       varchar(1000) DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_commonusers_guid (guid),
    KEY ix_commonusers_postname (postname),
    KEY ix_commonusers_empcode (empcode)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Store_Users (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    empid           int DEFAULT NULL,
    empcode         varchar(255) DEFAULT NULL,
    postname        varchar(255) DEFAULT NULL,
    userpwd         varchar(255) DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_users_guid (guid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Employees. The Int columns empdpt, empduty, emphealth, empmarriage, empnation, empgovernment,
-- empdutyname, emporigin, empygxs, empstate, empgender hold dictionary codes.
CREATE TABLE IF NOT EXISTS Store_Emp (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    empcode         varchar(255) DEFAULT NULL,
    empname         varchar(255) DEFAULT NULL,
    empgender       int DEFAULT NULL,
    empbirthday     datetime DEFAULT NULL,
    emppid          varchar(255) DEFAULT NULL,
    empdiploma      varchar(255) DEFAULT NULL,
    empschool       varchar(255) DEFAULT NULL,
    empspeciality   varchar(255) DEFAULT NULL,
    empdpt          int DEFAULT NULL,
    empduty         int DEFAULT NULL,
    emptel          varchar(255) DEFAULT NULL,
    empemail        varchar(255) DEFAULT NULL,
    empadr          varchar(255) DEFAULT NULL,
    emppic          varchar(500) DEFAULT NULL,
    empstate        int DEFAULT NULL,
    empin           datetime DEFAULT NULL,
    empout          datetime DEFAULT NULL,
    empbirthplace   varchar(255) DEFAULT NULL,
    empcoding       varchar(255) DEFAULT NULL,
    emphealth       int DEFAULT NULL,
    empmarriage     int DEFAULT NULL,
    empnation       int DEFAULT NULL,
    empgovernment   int DEFAULT NULL,
    empdutyname     int DEFAULT NULL,
    empunits        varchar(255) DEFAULT NULL,
    emporigin       int DEFAULT NULL,
    empygxs         int DEFAULT NULL,
    empbargainbegin datetime DEFAULT NULL,
    empbargainover  datetime DEFAULT NULL,
    empremark       varchar(1000) DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_emp_guid (guid),
    KEY ix_emp_empcode (empcode)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Employee awards / certificates.
CREATE TABLE IF NOT EXISTS Store_Empcredit (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    empid           int DEFAULT NULL,
    empcode         varchar(255) DEFAULT NULL,
    empgettime      datetime DEFAULT NULL,
    empgettitle     varchar(255) DEFAULT NULL,
    awardunits      varchar(255) DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_empcredit_guid (guid),
    KEY ix_empcredit_empid (empid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Employee family members (familyconnection = dictionary code of 关系).
CREATE TABLE IF NOT EXISTS Store_Empfamily (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    empid           int DEFAULT NULL,
    empcode         varchar(255) DEFAULT NULL,
    familyname      varchar(255) DEFAULT NULL,
    familyconnection int DEFAULT NULL,
    familyunits     varchar(255) DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_empfamily_guid (guid),
    KEY ix_empfamily_empid (empid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Employee work history. isaction is VarChar here (Store_Empresume_Par).
CREATE TABLE IF NOT EXISTS Store_Empresume (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        varchar(10) DEFAULT '0',
    empid           int DEFAULT NULL,
    empcode         varchar(255) DEFAULT NULL,
    empstarttime    datetime DEFAULT NULL,
    empfinishedtime datetime DEFAULT NULL,
    empargueman     varchar(255) DEFAULT NULL,
    unitsaddress    varchar(255) DEFAULT NULL,
    oldduty         int DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_empresume_guid (guid),
    KEY ix_empresume_empid (empid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Company, stores, customers
-- ---------------------------------------------------------------------------------------------

CREATE TABLE IF NOT EXISTS Store_CompanyMsg (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    CompanyName     varchar(255) DEFAULT NULL,
    CompanyMsgAdr   varchar(255) DEFAULT NULL,
    CompanyMsgTel   varchar(255) DEFAULT NULL,
    CompanyMsgFax   varchar(255) DEFAULT NULL,
    CompanyMsgMobile varchar(255) DEFAULT NULL,
    CompanyMsgUrl   varchar(255) DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_companymsg_guid (guid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Warehouses.
CREATE TABLE IF NOT EXISTS Store_Stores (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    storename       varchar(255) DEFAULT NULL,
    remark          varchar(1000) DEFAULT NULL,
    mktime          datetime DEFAULT NULL,
    closetime       datetime DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_stores_guid (guid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Customers and suppliers (customertype = 客户类型 code: 1 supplier, 2 customer, 3 both).
CREATE TABLE IF NOT EXISTS Store_Customer (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    companyname     varchar(255) DEFAULT NULL,
    address         varchar(255) DEFAULT NULL,
    postcode        char(10) DEFAULT NULL,
    phone           varchar(255) DEFAULT NULL,
    fax             varchar(255) DEFAULT NULL,
    httpurl         varchar(255) DEFAULT NULL,
    linkman         varchar(255) DEFAULT NULL,
    linkphone       varchar(255) DEFAULT NULL,
    linkmob         varchar(255) DEFAULT NULL,
    linkqq          varchar(255) DEFAULT NULL,
    linkmsn         varchar(255) DEFAULT NULL,
    email           varchar(255) DEFAULT NULL,
    customertype    int DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_customer_guid (guid),
    KEY ix_customer_companyname (companyname)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Extra customer fields: xinfo = "keyid,value|keyid,value|...".
CREATE TABLE IF NOT EXISTS Store_CustomerX (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    customerid      int DEFAULT NULL,
    xinfo           text DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_customerx_guid (guid),
    KEY ix_customerx_customerid (customerid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Which extra fields a customer type has.
CREATE TABLE IF NOT EXISTS Store_CustomerXSet (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    customertype    int DEFAULT NULL,
    xsetinfo        text DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_customerxset_guid (guid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Customer account balance. customerid is VarChar here (Store_Balance_Par) and is compared as a
-- quoted string by the inline SQL ("where isaction=0 and customerid='<id>'").
CREATE TABLE IF NOT EXISTS Store_Balance (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    customerid      varchar(50) DEFAULT NULL,
    balance         decimal(18,3) DEFAULT 0,
    PRIMARY KEY (id),
    KEY ix_balance_guid (guid),
    KEY ix_balance_customerid (customerid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Products
-- ---------------------------------------------------------------------------------------------

-- producttype / unitid = dictionary codes (产品类型 / 产品单位); customerid = supplier.
CREATE TABLE IF NOT EXISTS Store_Product (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    productname     varchar(255) DEFAULT NULL,
    productpy       varchar(255) DEFAULT NULL,
    productnum      varchar(255) DEFAULT NULL,
    probarcode39    varchar(255) DEFAULT NULL,
    probarcodeena   varchar(255) DEFAULT NULL,
    producttype     int DEFAULT NULL,
    productstandard varchar(255) DEFAULT NULL,
    description     varchar(1000) DEFAULT NULL,
    customerid      int DEFAULT NULL,
    unitid          int DEFAULT NULL,
    productprice    decimal(18,3) DEFAULT 0,
    imgpath         varchar(500) DEFAULT NULL,
    initnum         int DEFAULT 0,
    curnum          int DEFAULT 0,
    upbounds        int DEFAULT 0,
    downbounds      int DEFAULT 0,
    pothera         varchar(255) DEFAULT NULL,
    potherb         varchar(255) DEFAULT NULL,
    potherc         varchar(255) DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_product_guid (guid),
    KEY ix_product_productnum (productnum),
    KEY ix_product_productname (productname)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Extra product fields. Not in 019 (no model or _Par); implied by the procedures
-- up_Store_CommonProduct_info_insert (@xinfo) and up_Store_CommonProductAndProductX_LogicDel_update.
-- Shaped like Store_CustomerX.
CREATE TABLE IF NOT EXISTS Store_ProductX (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    productid       int DEFAULT NULL,
    xinfo           text DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_productx_guid (guid),
    KEY ix_productx_productid (productid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Which extra fields a product type has.
CREATE TABLE IF NOT EXISTS Store_ProductXSet (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    producttype     int DEFAULT NULL,
    xsetinfo        text DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_productxset_guid (guid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Product sub-types; producttypeid = the 产品类型 code (VarChar), rows addressed by guid.
CREATE TABLE IF NOT EXISTS Store_CommonSubProducttype (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    producttypeid   varchar(255) DEFAULT NULL,
    subproductname  varchar(255) DEFAULT NULL,
    productnum      varchar(255) DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_commonsubproducttype_guid (guid),
    KEY ix_commonsubproducttype_type (producttypeid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Goods in (ISB = bill, ISD = bill lines) and their archives (*DEL). No id: none in 019.
-- ---------------------------------------------------------------------------------------------

CREATE TABLE IF NOT EXISTS Store_ISB (
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    isbcode         varchar(255) DEFAULT NULL,
    customerid      int DEFAULT NULL,
    storeid         int DEFAULT NULL,
    isbstate        int DEFAULT NULL,
    remarke         varchar(1000) DEFAULT NULL,
    isOsbtui        int DEFAULT 0,
    osbcodetui      varchar(255) DEFAULT NULL,
    shallrefund     decimal(18,3) DEFAULT 0,
    actualrefund    decimal(18,3) DEFAULT 0,
    moneytype       varchar(255) DEFAULT NULL,
    KEY ix_isb_guid (guid),
    KEY ix_isb_isbcode (isbcode),
    KEY ix_isb_customerid (customerid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Store_ISBDEL (
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    isbcode         varchar(255) DEFAULT NULL,
    customerid      int DEFAULT NULL,
    storeid         int DEFAULT NULL,
    isbstate        int DEFAULT NULL,
    remarke         varchar(1000) DEFAULT NULL,
    isOsbtui        int DEFAULT 0,
    osbcodetui      varchar(255) DEFAULT NULL,
    shallrefund     decimal(18,3) DEFAULT 0,
    actualrefund    decimal(18,3) DEFAULT 0,
    moneytype       varchar(255) DEFAULT NULL,
    KEY ix_isbdel_guid (guid),
    KEY ix_isbdel_isbcode (isbcode)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Store_ISD (
    guid            varchar(50) DEFAULT NULL,
    isbcode         varchar(255) DEFAULT NULL,
    productnum      varchar(255) DEFAULT NULL,
    innum           int DEFAULT 0,
    price           decimal(18,3) DEFAULT 0,
    pcode           varchar(255) DEFAULT NULL,
    premark         varchar(1000) DEFAULT NULL,
    isbstate        int DEFAULT NULL,
    KEY ix_isd_guid (guid),
    KEY ix_isd_isbcode (isbcode),
    KEY ix_isd_productnum (productnum)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Store_ISDDEL (
    guid            varchar(50) DEFAULT NULL,
    isbcode         varchar(255) DEFAULT NULL,
    productnum      varchar(255) DEFAULT NULL,
    innum           int DEFAULT 0,
    price           decimal(18,3) DEFAULT 0,
    pcode           varchar(255) DEFAULT NULL,
    premark         varchar(1000) DEFAULT NULL,
    isbstate        int DEFAULT NULL,
    KEY ix_isddel_guid (guid),
    KEY ix_isddel_isbcode (isbcode)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Refunds against goods-in bills.
CREATE TABLE IF NOT EXISTS Store_RefundTable (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    isbcode         varchar(255) DEFAULT NULL,
    actualrefund    decimal(18,3) DEFAULT 0,
    PRIMARY KEY (id),
    KEY ix_refundtable_guid (guid),
    KEY ix_refundtable_isbcode (isbcode)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Goods out (OSB = bill, OSD = bill lines, DBOSD = transfer lines) and their archives.
-- No id: none in 019.
-- ---------------------------------------------------------------------------------------------

CREATE TABLE IF NOT EXISTS Store_OSB (
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    osbcode         varchar(255) DEFAULT NULL,
    customerid      int DEFAULT NULL,
    storeid         int DEFAULT NULL,
    osbstate        int DEFAULT NULL,
    remarke         varchar(1000) DEFAULT NULL,
    isIsbtui        int DEFAULT 0,
    isbcodetui      varchar(255) DEFAULT NULL,
    amountspayable  decimal(18,3) DEFAULT 0,
    amountpaid      decimal(18,3) DEFAULT 0,
    moneytype       varchar(255) DEFAULT NULL,
    KEY ix_osb_guid (guid),
    KEY ix_osb_osbcode (osbcode),
    KEY ix_osb_customerid (customerid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Store_OSBDEL (
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    osbcode         varchar(255) DEFAULT NULL,
    customerid      int DEFAULT NULL,
    storeid         int DEFAULT NULL,
    osbstate        int DEFAULT NULL,
    remarke         varchar(1000) DEFAULT NULL,
    isIsbtui        int DEFAULT 0,
    isbcodetui      varchar(255) DEFAULT NULL,
    amountspayable  decimal(18,3) DEFAULT 0,
    amountpaid      decimal(18,3) DEFAULT 0,
    moneytype       varchar(255) DEFAULT NULL,
    KEY ix_osbdel_guid (guid),
    KEY ix_osbdel_osbcode (osbcode)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Store_OSD (
    guid            varchar(50) DEFAULT NULL,
    osbcode         varchar(255) DEFAULT NULL,
    productnum      varchar(255) DEFAULT NULL,
    outnum          int DEFAULT 0,
    price           decimal(18,3) DEFAULT 0,
    pcode           varchar(255) DEFAULT NULL,
    premark         varchar(1000) DEFAULT NULL,
    osbstate        int DEFAULT NULL,
    KEY ix_osd_guid (guid),
    KEY ix_osd_osbcode (osbcode),
    KEY ix_osd_productnum (productnum)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Store_OSDDEL (
    guid            varchar(50) DEFAULT NULL,
    osbcode         varchar(255) DEFAULT NULL,
    productnum      varchar(255) DEFAULT NULL,
    outnum          int DEFAULT 0,
    price           decimal(18,3) DEFAULT 0,
    pcode           varchar(255) DEFAULT NULL,
    premark         varchar(1000) DEFAULT NULL,
    osbstate        int DEFAULT NULL,
    KEY ix_osddel_guid (guid),
    KEY ix_osddel_osbcode (osbcode)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Transfer (调拨) lines written with a goods-out bill (017:1961).
CREATE TABLE IF NOT EXISTS Store_DBOSD (
    guid            varchar(50) DEFAULT NULL,
    osbcode         varchar(255) DEFAULT NULL,
    productnum      varchar(255) DEFAULT NULL,
    outnum          int DEFAULT 0,
    price           decimal(18,3) DEFAULT 0,
    pcode           varchar(255) DEFAULT NULL,
    premark         varchar(1000) DEFAULT NULL,
    osbstate        int DEFAULT NULL,
    isaction        int DEFAULT 0,
    KEY ix_dbosd_guid (guid),
    KEY ix_dbosd_osbcode (osbcode)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Archive of Store_DBOSD (024:926). outnum is Float in Store_DBOSD_DEL_Par, Int in Store_DBOSD.
CREATE TABLE IF NOT EXISTS Store_DBOSD_DEL (
    guid            varchar(50) DEFAULT NULL,
    osbcode         varchar(255) DEFAULT NULL,
    productnum      varchar(255) DEFAULT NULL,
    outnum          double DEFAULT 0,
    price           decimal(18,3) DEFAULT 0,
    pcode           varchar(255) DEFAULT NULL,
    premark         varchar(1000) DEFAULT NULL,
    osbstate        int DEFAULT NULL,
    isaction        int DEFAULT 0,
    KEY ix_dbosd_del_guid (guid),
    KEY ix_dbosd_del_osbcode (osbcode)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Extra goods-out fields (osbguid = Store_OSB.guid).
CREATE TABLE IF NOT EXISTS Store_OSBX (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    osbguid         varchar(50) DEFAULT NULL,
    xinfo           text DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_osbx_guid (guid),
    KEY ix_osbx_osbguid (osbguid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS Store_OSBXSet (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    xsetinfo        text DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_osbxset_guid (guid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Payments
-- ---------------------------------------------------------------------------------------------

-- Payments against a goods-out bill (017:2007..., 024:1929...; "set isaction = 1 where osbcode=").
CREATE TABLE IF NOT EXISTS Store_SettleAccounts (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    osbcode         varchar(255) DEFAULT NULL,
    amountpaid      decimal(18,3) DEFAULT 0,
    PRIMARY KEY (id),
    KEY ix_settleaccounts_guid (guid),
    KEY ix_settleaccounts_osbcode (osbcode)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Payments by money type (017:1982; 003 up_Store_SettleAccountsTypes_info_insert).
CREATE TABLE IF NOT EXISTS Store_SettleAccountsTypes (
    id              int NOT NULL AUTO_INCREMENT,
    guid            varchar(50) DEFAULT NULL,
    inputempid      int DEFAULT NULL,
    inputtime       datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    modifyempid     int DEFAULT NULL,
    modifytime      datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    billcode        varchar(255) DEFAULT NULL,
    realpayables    decimal(18,3) DEFAULT 0,
    customerid      int DEFAULT NULL,
    moneytype       varchar(255) DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_settleaccountstypes_guid (guid),
    KEY ix_settleaccountstypes_billcode (billcode),
    KEY ix_settleaccountstypes_customerid (customerid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Operation log and licence registrations
-- ---------------------------------------------------------------------------------------------

-- id = newid() (a GUID string); op = the SQL text that was run; ip = the MAC address.
CREATE TABLE IF NOT EXISTS Store_Log (
    id              varchar(50) NOT NULL,
    empid           int DEFAULT NULL,
    op              mediumtext DEFAULT NULL,
    ip              varchar(255) DEFAULT NULL,
    odate           datetime(3) DEFAULT CURRENT_TIMESTAMP(3),
    isaction        int DEFAULT 0,
    PRIMARY KEY (id),
    KEY ix_log_odate (odate)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Registered client machines (013): field1 = MD5 of the machine id, field2 = host name.
CREATE TABLE IF NOT EXISTS Store_CanUse_Info (
    id              int NOT NULL AUTO_INCREMENT,
    field1          varchar(255) DEFAULT NULL,
    field2          varchar(255) DEFAULT NULL,
    PRIMARY KEY (id),
    KEY ix_canuse_info_field1 (field1)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- BEFORE INSERT triggers: defaults for explicit NULLs (see the head of this file).
-- ---------------------------------------------------------------------------------------------
DELIMITER $$

-- Tables with the full audit set and an int isaction.
CREATE OR REPLACE TRIGGER Category_bi BEFORE INSERT ON Category FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Categoryvalue_bi BEFORE INSERT ON Categoryvalue FOR EACH ROW BEGIN
    IF NEW.GUID IS NULL OR NEW.GUID = '' THEN SET NEW.GUID = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_CommonUsers_bi BEFORE INSERT ON Store_CommonUsers FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL OR NEW.isaction = '' THEN SET NEW.isaction = '0'; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_Users_bi BEFORE INSERT ON Store_Users FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_Emp_bi BEFORE INSERT ON Store_Emp FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_Empcredit_bi BEFORE INSERT ON Store_Empcredit FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_Empfamily_bi BEFORE INSERT ON Store_Empfamily FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_Empresume_bi BEFORE INSERT ON Store_Empresume FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL OR NEW.isaction = '' THEN SET NEW.isaction = '0'; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_CompanyMsg_bi BEFORE INSERT ON Store_CompanyMsg FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_Stores_bi BEFORE INSERT ON Store_Stores FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_Customer_bi BEFORE INSERT ON Store_Customer FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_CustomerX_bi BEFORE INSERT ON Store_CustomerX FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_CustomerXSet_bi BEFORE INSERT ON Store_CustomerXSet FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_Balance_bi BEFORE INSERT ON Store_Balance FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_Product_bi BEFORE INSERT ON Store_Product FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_ProductX_bi BEFORE INSERT ON Store_ProductX FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_ProductXSet_bi BEFORE INSERT ON Store_ProductXSet FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_CommonSubProducttype_bi BEFORE INSERT ON Store_CommonSubProducttype FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_ISB_bi BEFORE INSERT ON Store_ISB FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_ISBDEL_bi BEFORE INSERT ON Store_ISBDEL FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_RefundTable_bi BEFORE INSERT ON Store_RefundTable FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_OSB_bi BEFORE INSERT ON Store_OSB FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_OSBDEL_bi BEFORE INSERT ON Store_OSBDEL FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_OSBX_bi BEFORE INSERT ON Store_OSBX FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_OSBXSet_bi BEFORE INSERT ON Store_OSBXSet FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_SettleAccounts_bi BEFORE INSERT ON Store_SettleAccounts FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_SettleAccountsTypes_bi BEFORE INSERT ON Store_SettleAccountsTypes FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.inputtime IS NULL THEN SET NEW.inputtime = NOW(3); END IF;
    IF NEW.modifytime IS NULL THEN SET NEW.modifytime = NEW.inputtime; END IF;
END$$

-- Bill lines: guid only (plus isaction where the table has one).
CREATE OR REPLACE TRIGGER Store_ISD_bi BEFORE INSERT ON Store_ISD FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
END$$

CREATE OR REPLACE TRIGGER Store_ISDDEL_bi BEFORE INSERT ON Store_ISDDEL FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
END$$

CREATE OR REPLACE TRIGGER Store_OSD_bi BEFORE INSERT ON Store_OSD FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
END$$

CREATE OR REPLACE TRIGGER Store_OSDDEL_bi BEFORE INSERT ON Store_OSDDEL FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
END$$

CREATE OR REPLACE TRIGGER Store_DBOSD_bi BEFORE INSERT ON Store_DBOSD FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
END$$

CREATE OR REPLACE TRIGGER Store_DBOSD_DEL_bi BEFORE INSERT ON Store_DBOSD_DEL FOR EACH ROW BEGIN
    IF NEW.guid IS NULL OR NEW.guid = '' THEN SET NEW.guid = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
END$$

-- Log: id is the GUID key.
CREATE OR REPLACE TRIGGER Store_Log_bi BEFORE INSERT ON Store_Log FOR EACH ROW BEGIN
    IF NEW.id IS NULL OR NEW.id = '' THEN SET NEW.id = newid(); END IF;
    IF NEW.isaction IS NULL THEN SET NEW.isaction = 0; END IF;
    IF NEW.odate IS NULL THEN SET NEW.odate = NOW(3); END IF;
END$$

DELIMITER ;
