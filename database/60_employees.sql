-- 60_employees.sql: employees, their family members, work history and awards.
--
-- Applied by scripts/services.sh on every start, after 00_tables.sql and 10_goods.sql (whose
-- fn_Store_ItemValue gives a dictionary code's text), so it is idempotent: dictionary entries only
-- when absent, CREATE OR REPLACE VIEW, DROP PROCEDURE IF EXISTS + CREATE.
--
-- Callers: 010 Emp_list.UI.Pridavex_FormEmp_list (vw_Store_emp_All_query, up_Store_Emp_del_update),
-- Pridavex_FormEmp_info (add), Pridavex_FormEmp_update (edit), Pridavex_FormEmp_show, through
-- welviRa.DA.Store_Emp_Par_Expand, Store_Empfamily_Par_Expand, Store_Empresume_Par_Expand and
-- Store_Empcredit_Par_Expand.
-- Parameters are named as the callers' SqlParameters without the @ (the stand-in binds by name). A
-- parameter shadows a column of the same name, so every column in these bodies is qualified.
-- No procedure hides its row count: the callers test ExecuteNonQuery() > 0 (or != -1, or >= 0).
-- The callers also send @ip (the machine's MAC address); the tables have no column for it.
-- The screens' combo boxes hold dictionary codes (Categoryvalue.serialnumber; "0" is the leading
-- "任意..." entry, meaning not chosen); the lists show the texts. Deletes are logical (isaction = 1).

SET NAMES utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- The dictionaries the employee screens bind (BindComboBox), in folder 2 '用户字典库'.
-- ---------------------------------------------------------------------------------------------
INSERT INTO Category (guid, inputempid, modifyempid, isaction, chinaname, spellcode, directorylists)
SELECT newid(), 1, 1, 0, d.chinaname, d.spellcode, 2
FROM (SELECT '职工类型' AS chinaname, 'ZGLX' AS spellcode
      UNION ALL SELECT '当前职务', 'DQZW'
      UNION ALL SELECT '当前部门', 'DQBM'
      UNION ALL SELECT '性别', 'XB'
      UNION ALL SELECT '婚否', 'HF'
      UNION ALL SELECT '学历', 'XL'
      UNION ALL SELECT '健康状态', 'JKZT'
      UNION ALL SELECT '民族', 'MZ'
      UNION ALL SELECT '政治面貌', 'ZZMM'
      UNION ALL SELECT '职称', 'ZC'
      UNION ALL SELECT '来源', 'LY'
      UNION ALL SELECT '用工形式', 'YGXS'
      UNION ALL SELECT '关系', 'GX') d
WHERE NOT EXISTS (SELECT 1 FROM Category c WHERE c.chinaname = d.chinaname);

INSERT INTO Categoryvalue (GUID, inputempid, modifyempid, isaction, categoryGUID, serialnumber, itemvalue, sortorder, remark)
SELECT newid(), 1, 1, 0, c.guid, v.serialnumber, v.itemvalue, v.serialnumber, ''
FROM Category c
JOIN (SELECT '职工类型' AS chinaname, '1' AS serialnumber, '正式工' AS itemvalue
      UNION ALL SELECT '职工类型', '2', '合同工'
      UNION ALL SELECT '职工类型', '3', '临时工'
      UNION ALL SELECT '当前职务', '1', '总经理'
      UNION ALL SELECT '当前职务', '2', '部门经理'
      UNION ALL SELECT '当前职务', '3', '主管'
      UNION ALL SELECT '当前职务', '4', '职员'
      UNION ALL SELECT '当前部门', '1', '行政部'
      UNION ALL SELECT '当前部门', '2', '财务部'
      UNION ALL SELECT '当前部门', '3', '销售部'
      UNION ALL SELECT '当前部门', '4', '仓储部'
      UNION ALL SELECT '性别', '1', '男'
      UNION ALL SELECT '性别', '2', '女'
      UNION ALL SELECT '婚否', '1', '未婚'
      UNION ALL SELECT '婚否', '2', '已婚'
      UNION ALL SELECT '学历', '1', '初中'
      UNION ALL SELECT '学历', '2', '高中'
      UNION ALL SELECT '学历', '3', '中专'
      UNION ALL SELECT '学历', '4', '大专'
      UNION ALL SELECT '学历', '5', '本科'
      UNION ALL SELECT '学历', '6', '硕士'
      UNION ALL SELECT '学历', '7', '博士'
      UNION ALL SELECT '健康状态', '1', '健康'
      UNION ALL SELECT '健康状态', '2', '一般'
      UNION ALL SELECT '健康状态', '3', '较差'
      UNION ALL SELECT '民族', '1', '汉族'
      UNION ALL SELECT '民族', '2', '回族'
      UNION ALL SELECT '民族', '3', '满族'
      UNION ALL SELECT '民族', '4', '蒙古族'
      UNION ALL SELECT '民族', '5', '壮族'
      UNION ALL SELECT '民族', '6', '其他'
      UNION ALL SELECT '政治面貌', '1', '群众'
      UNION ALL SELECT '政治面貌', '2', '共青团员'
      UNION ALL SELECT '政治面貌', '3', '中共党员'
      UNION ALL SELECT '政治面貌', '4', '民主党派'
      UNION ALL SELECT '职称', '1', '无'
      UNION ALL SELECT '职称', '2', '初级'
      UNION ALL SELECT '职称', '3', '中级'
      UNION ALL SELECT '职称', '4', '高级'
      UNION ALL SELECT '来源', '1', '社会招聘'
      UNION ALL SELECT '来源', '2', '校园招聘'
      UNION ALL SELECT '来源', '3', '内部推荐'
      UNION ALL SELECT '用工形式', '1', '全职'
      UNION ALL SELECT '用工形式', '2', '兼职'
      UNION ALL SELECT '用工形式', '3', '劳务派遣'
      UNION ALL SELECT '关系', '1', '父亲'
      UNION ALL SELECT '关系', '2', '母亲'
      UNION ALL SELECT '关系', '3', '配偶'
      UNION ALL SELECT '关系', '4', '子女'
      UNION ALL SELECT '关系', '5', '其他') v ON v.chinaname = c.chinaname
WHERE NOT EXISTS (SELECT 1 FROM Categoryvalue x WHERE x.categoryGUID = c.guid AND x.serialnumber = v.serialnumber);

-- ---------------------------------------------------------------------------------------------
-- The list (010 Pridavex_FormEmp_list pages this view): id first (DgvSelectedId reads Cells[0]);
-- id, isaction, 录入时间, 当前职务id and 职工类型id are hidden; the search filters on isaction,
-- 姓名, 职工类型id, 当前职务id and 工号, the order is 录入时间 desc.
-- ---------------------------------------------------------------------------------------------
CREATE OR REPLACE VIEW vw_Store_emp_All_query AS
SELECT e.id,
       e.isaction,
       e.inputtime AS `录入时间`,
       e.empcode   AS `工号`,
       e.empname   AS `姓名`,
       IFNULL(fn_Store_ItemValue('性别', e.empgender), '') AS `性别`,
       DATE_FORMAT(e.empbirthday, '%Y-%m-%d') AS `出生日期`,
       IFNULL(fn_Store_ItemValue('当前部门', e.empdpt), '') AS `当前部门`,
       e.empduty   AS `当前职务id`,
       IFNULL(fn_Store_ItemValue('当前职务', e.empduty), '') AS `当前职务`,
       e.empstate  AS `职工类型id`,
       IFNULL(fn_Store_ItemValue('职工类型', e.empstate), '') AS `职工类型`,
       e.emptel    AS `手机号码`
FROM Store_Emp e;

DROP PROCEDURE IF EXISTS up_Store_emppidIsSame_query;
DROP PROCEDURE IF EXISTS up_Store_Emp_insertX_info;
DROP PROCEDURE IF EXISTS up_Store_Emp_info_query;
DROP PROCEDURE IF EXISTS up_Store_Emp_query;
DROP PROCEDURE IF EXISTS up_Store_Emp_show_ALL_update;
DROP PROCEDURE IF EXISTS up_Store_Emp_update;
DROP PROCEDURE IF EXISTS up_Store_Emp_del_update;
DROP PROCEDURE IF EXISTS up_Store_Empfamily_FamilyNameAndFamilyconnectionIsSame_query;
DROP PROCEDURE IF EXISTS up_Store_Empfamily_query;
DROP PROCEDURE IF EXISTS up_Store_Empfamily_insert;
DROP PROCEDURE IF EXISTS up_Store_Empfamily_update;
DROP PROCEDURE IF EXISTS up_Store_Empfamily_deleteById;
DROP PROCEDURE IF EXISTS up_Store_Empresume_query;
DROP PROCEDURE IF EXISTS up_Store_Empresume_insertX;
DROP PROCEDURE IF EXISTS up_Store_Empresume_update;
DROP PROCEDURE IF EXISTS up_Store_Empresume_deleteById;
DROP PROCEDURE IF EXISTS up_Store_Empcredit_query;
DROP PROCEDURE IF EXISTS up_Store_Empcredit_insert;
DROP PROCEDURE IF EXISTS up_Store_Empcredit_update;
DROP PROCEDURE IF EXISTS up_Store_Empcredit_deleteById;

DELIMITER $$

-- ---------------------------------------------------------------------------------------------
-- Employees (Store_Emp)
-- ---------------------------------------------------------------------------------------------

-- The active employees with this ID-card number (any row = taken). The caller sends it lower-cased.
CREATE PROCEDURE up_Store_emppidIsSame_query(IN emppid varchar(255))
BEGIN
    SELECT e.id, e.empcode AS `工号`, e.empname AS `姓名`
    FROM Store_Emp e
    WHERE LOWER(e.emppid) = emppid AND e.isaction = 0;
END$$

-- Adds an employee (the info form's first tab); 工号 is the next free number (4 digits). Dates not
-- set arrive as 1900-01-01 and are kept so (the edit form reads that as not set).
CREATE PROCEDURE up_Store_Emp_insertX_info(
    IN inputempid int, IN modifyempid int,
    IN empname varchar(255), IN empgender int, IN empbirthday datetime, IN emppid varchar(255),
    IN empdiploma varchar(255), IN empschool varchar(255), IN empspeciality varchar(255),
    IN empdpt int, IN empduty int, IN emptel varchar(255), IN empemail varchar(255),
    IN empadr varchar(255), IN emppic varchar(500), IN empstate int, IN empin datetime,
    IN empout datetime, IN empbirthplace varchar(255), IN empcoding varchar(255), IN emphealth int,
    IN empmarriage int, IN empnation int, IN empgovernment int, IN empdutyname int,
    IN empunits varchar(255), IN emporigin int, IN empygxs int, IN empbargainbegin datetime,
    IN empbargainover datetime, IN empremark varchar(1000), IN ip varchar(255))
BEGIN
    INSERT INTO Store_Emp (guid, inputempid, inputtime, modifyempid, modifytime, isaction, empcode,
                           empname, empgender, empbirthday, emppid, empdiploma, empschool,
                           empspeciality, empdpt, empduty, emptel, empemail, empadr, emppic,
                           empstate, empin, empout, empbirthplace, empcoding, emphealth,
                           empmarriage, empnation, empgovernment, empdutyname, empunits, emporigin,
                           empygxs, empbargainbegin, empbargainover, empremark)
    SELECT newid(), inputempid, NOW(3), modifyempid, NOW(3), 0,
           LPAD(IFNULL(MAX(CAST(x.empcode AS UNSIGNED)), 0) + 1, 4, '0'),
           empname, empgender, empbirthday, emppid, empdiploma, empschool,
           empspeciality, empdpt, empduty, emptel, empemail, empadr, emppic,
           empstate, empin, empout, empbirthplace, empcoding, emphealth,
           empmarriage, empnation, empgovernment, empdutyname, empunits, emporigin,
           empygxs, empbargainbegin, empbargainover, empremark
    FROM (SELECT s.empcode FROM Store_Emp s WHERE s.empcode REGEXP '^[0-9]+$') x;
END$$

-- The employee grids of the family, resume and credit tabs (filtered there with a RowFilter on
-- isaction, 工号, 姓名 and 录入时间). 出生日期 must be a datetime that is never null (it is cast).
CREATE PROCEDURE up_Store_Emp_info_query()
BEGIN
    SELECT e.id,
           e.isaction,
           e.empcode AS `工号`,
           e.empname AS `姓名`,
           IFNULL(fn_Store_ItemValue('性别', e.empgender), '') AS `性别`,
           IFNULL(e.empbirthday, CAST('1900-01-01' AS datetime)) AS `出生日期`,
           IFNULL(e.emptel, '') AS `手机号码`,
           IFNULL(e.emppid, '') AS `身份证`,
           IFNULL(fn_Store_ItemValue('当前部门', e.empdpt), '') AS `当前部门`,
           IFNULL(fn_Store_ItemValue('当前职务', e.empduty), '') AS `当前职务`,
           IFNULL(fn_Store_ItemValue('职工类型', e.empstate), '') AS `职工类型`,
           e.inputtime AS `录入时间`
    FROM Store_Emp e
    ORDER BY e.inputtime DESC, e.id DESC;
END$$

-- Search by name and code (an empty value matches all), the same columns as up_Store_Emp_info_query.
CREATE PROCEDURE up_Store_Emp_query(IN empname varchar(255), IN empcode varchar(255))
BEGIN
    SELECT e.id,
           e.isaction,
           e.empcode AS `工号`,
           e.empname AS `姓名`,
           IFNULL(fn_Store_ItemValue('性别', e.empgender), '') AS `性别`,
           IFNULL(e.empbirthday, CAST('1900-01-01' AS datetime)) AS `出生日期`,
           IFNULL(e.emptel, '') AS `手机号码`,
           IFNULL(e.emppid, '') AS `身份证`,
           IFNULL(fn_Store_ItemValue('当前部门', e.empdpt), '') AS `当前部门`,
           IFNULL(fn_Store_ItemValue('当前职务', e.empduty), '') AS `当前职务`,
           IFNULL(fn_Store_ItemValue('职工类型', e.empstate), '') AS `职工类型`,
           e.inputtime AS `录入时间`
    FROM Store_Emp e
    WHERE e.isaction = 0
      AND e.empname LIKE CONCAT('%', IFNULL(empname, ''), '%')
      AND e.empcode LIKE CONCAT('%', IFNULL(empcode, ''), '%')
    ORDER BY e.inputtime DESC, e.id DESC;
END$$

-- Every employee with all fields (the edit and show forms narrow it with "isaction=0 AND [id]=<id>").
-- The combo fields are texts (the edit form sets them through .Text), except 政治面貌, which is the
-- code (set through SelectedValue).
CREATE PROCEDURE up_Store_Emp_show_ALL_update()
BEGIN
    SELECT e.empcode AS `工号`,
           e.empname AS `姓名`,
           IFNULL(fn_Store_ItemValue('民族', e.empnation), '') AS `民族`,
           IFNULL(e.empbirthplace, '') AS `籍贯`,
           IFNULL(fn_Store_ItemValue('性别', e.empgender), '') AS `性别`,
           e.empbirthday AS `出生日期`,
           IFNULL(e.emppid, '') AS `身份证`,
           IFNULL(fn_Store_ItemValue('健康状态', e.emphealth), '') AS `健康状态`,
           IFNULL(fn_Store_ItemValue('婚否', e.empmarriage), '') AS `婚否`,
           IFNULL(fn_Store_ItemValue('当前职务', e.empduty), '') AS `当前职务`,
           IFNULL(fn_Store_ItemValue('当前部门', e.empdpt), '') AS `当前部门`,
           IFNULL(fn_Store_ItemValue('学历', e.empdiploma), '') AS `学历`,
           IFNULL(e.empschool, '') AS `毕业学校`,
           IFNULL(e.empspeciality, '') AS `专业`,
           IFNULL(e.emptel, '') AS `手机号`,
           IFNULL(e.empemail, '') AS `邮箱`,
           IFNULL(e.empadr, '') AS `家庭住址`,
           IFNULL(e.emppic, '') AS `照片路径`,
           IFNULL(fn_Store_ItemValue('职工类型', e.empstate), '') AS `职工类型`,
           e.empin AS `入职时间`,
           e.empout AS `离职时间`,
           IFNULL(e.empcoding, '') AS `邮编`,
           IFNULL(e.empgovernment, 0) AS `政治面貌`,
           IFNULL(e.empunits, '') AS `单位`,
           IFNULL(fn_Store_ItemValue('职称', e.empdutyname), '') AS `职称`,
           IFNULL(fn_Store_ItemValue('来源', e.emporigin), '') AS `来源`,
           IFNULL(fn_Store_ItemValue('用工形式', e.empygxs), '') AS `用工形式`,
           e.empbargainbegin AS `合同开始时间`,
           e.empbargainover AS `合同结束时间`,
           IFNULL(e.empremark, '') AS `备注`,
           e.isaction,
           e.id
    FROM Store_Emp e
    ORDER BY e.id;
END$$

-- Saves the edit form's first tab (the row by id; 工号 and the creator stay).
CREATE PROCEDURE up_Store_Emp_update(
    IN inputempid int, IN modifyempid int, IN id int,
    IN empname varchar(255), IN empgender int, IN empbirthday datetime, IN emppid varchar(255),
    IN empdiploma varchar(255), IN empschool varchar(255), IN empspeciality varchar(255),
    IN empdpt int, IN empduty int, IN emptel varchar(255), IN empemail varchar(255),
    IN empadr varchar(255), IN emppic varchar(500), IN empstate int, IN empin datetime,
    IN empout datetime, IN empbirthplace varchar(255), IN empcoding varchar(255), IN emphealth int,
    IN empmarriage int, IN empnation int, IN empgovernment int, IN empdutyname int,
    IN empunits varchar(255), IN emporigin int, IN empygxs int, IN empbargainbegin datetime,
    IN empbargainover datetime, IN empremark varchar(1000), IN ip varchar(255))
BEGIN
    UPDATE Store_Emp e
    SET e.modifyempid = modifyempid, e.modifytime = NOW(3),
        e.empname = empname, e.empgender = empgender, e.empbirthday = empbirthday,
        e.emppid = emppid, e.empdiploma = empdiploma, e.empschool = empschool,
        e.empspeciality = empspeciality, e.empdpt = empdpt, e.empduty = empduty,
        e.emptel = emptel, e.empemail = empemail, e.empadr = empadr, e.emppic = emppic,
        e.empstate = empstate, e.empin = empin, e.empout = empout,
        e.empbirthplace = empbirthplace, e.empcoding = empcoding, e.emphealth = emphealth,
        e.empmarriage = empmarriage, e.empnation = empnation, e.empgovernment = empgovernment,
        e.empdutyname = empdutyname, e.empunits = empunits, e.emporigin = emporigin,
        e.empygxs = empygxs, e.empbargainbegin = empbargainbegin,
        e.empbargainover = empbargainover, e.empremark = empremark
    WHERE e.id = id;
END$$

-- The list's delete: the ids in idstring ("3,5,8") become isaction = 1.
CREATE PROCEDURE up_Store_Emp_del_update(IN idstring varchar(4000), IN empid int, IN ip varchar(255))
BEGIN
    UPDATE Store_Emp e
    SET e.isaction = 1, e.modifyempid = empid, e.modifytime = NOW(3)
    WHERE FIND_IN_SET(e.id, REPLACE(idstring, ' ', '')) > 0;
END$$

-- ---------------------------------------------------------------------------------------------
-- Family members (Store_Empfamily; familyconnection = code of 关系)
-- ---------------------------------------------------------------------------------------------

-- This employee's active family rows with this name and relation (any row = already there).
CREATE PROCEDURE up_Store_Empfamily_FamilyNameAndFamilyconnectionIsSame_query(
    IN empcode varchar(255), IN familyname varchar(255), IN familyconnection int)
BEGIN
    SELECT f.id, f.empcode AS `工号`, f.familyname AS `成员姓名`
    FROM Store_Empfamily f
    WHERE f.empcode = empcode AND f.familyname = familyname
      AND f.familyconnection = familyconnection AND f.isaction = 0;
END$$

-- One employee's family rows; id first (the edit form hides Columns[1], the first after its delete
-- column); 关系 is the text.
CREATE PROCEDURE up_Store_Empfamily_query(IN empid int)
BEGIN
    SELECT f.id,
           f.empcode AS `工号`,
           IFNULL(f.familyname, '') AS `成员姓名`,
           IFNULL(fn_Store_ItemValue('关系', f.familyconnection), '') AS `关系`,
           IFNULL(f.familyunits, '') AS `所在单位`
    FROM Store_Empfamily f
    WHERE f.empid = empid AND f.isaction = 0
    ORDER BY f.id;
END$$

CREATE PROCEDURE up_Store_Empfamily_insert(
    IN inputempid int, IN modifyempid int, IN empid int, IN empcode varchar(255),
    IN familyname varchar(255), IN familyconnection int, IN familyunits varchar(255), IN ip varchar(255))
BEGIN
    INSERT INTO Store_Empfamily (guid, inputempid, inputtime, modifyempid, modifytime, isaction,
                                 empid, empcode, familyname, familyconnection, familyunits)
    VALUES (newid(), inputempid, NOW(3), modifyempid, NOW(3), 0,
            empid, empcode, familyname, familyconnection, familyunits);
END$$

CREATE PROCEDURE up_Store_Empfamily_update(
    IN inputempid int, IN modifyempid int, IN id int, IN empid int, IN empcode varchar(255),
    IN familyname varchar(255), IN familyconnection int, IN familyunits varchar(255), IN ip varchar(255))
BEGIN
    UPDATE Store_Empfamily f
    SET f.modifyempid = modifyempid, f.modifytime = NOW(3), f.empid = empid, f.empcode = empcode,
        f.familyname = familyname, f.familyconnection = familyconnection, f.familyunits = familyunits
    WHERE f.id = id;
END$$

CREATE PROCEDURE up_Store_Empfamily_deleteById(IN id int, IN modifyempid int, IN ip varchar(255))
BEGIN
    UPDATE Store_Empfamily f
    SET f.isaction = 1, f.modifyempid = modifyempid, f.modifytime = NOW(3)
    WHERE f.id = id;
END$$

-- ---------------------------------------------------------------------------------------------
-- Work history (Store_Empresume; isaction is varchar; oldduty = code of 当前职务)
-- ---------------------------------------------------------------------------------------------

-- One employee's work history; 职务 is the text, 开始时间 and 结束时间 datetimes (they are cast).
CREATE PROCEDURE up_Store_Empresume_query(IN empid int)
BEGIN
    SELECT r.id,
           r.empcode AS `工号`,
           IFNULL(fn_Store_ItemValue('当前职务', r.oldduty), '') AS `职务`,
           IFNULL(r.empstarttime, CAST('1900-01-01' AS datetime)) AS `开始时间`,
           IFNULL(r.empfinishedtime, CAST('1900-01-01' AS datetime)) AS `结束时间`,
           IFNULL(r.empargueman, '') AS `证明人`,
           IFNULL(r.unitsaddress, '') AS `所在单位`
    FROM Store_Empresume r
    WHERE r.empid = empid AND r.isaction = '0'
    ORDER BY r.empstarttime, r.id;
END$$

CREATE PROCEDURE up_Store_Empresume_insertX(
    IN inputempid int, IN modifyempid int, IN empid int, IN empcode varchar(255),
    IN empstarttime datetime, IN empfinishedtime datetime, IN empargueman varchar(255),
    IN unitsaddress varchar(255), IN oldduty int, IN ip varchar(255))
BEGIN
    INSERT INTO Store_Empresume (guid, inputempid, inputtime, modifyempid, modifytime, isaction,
                                 empid, empcode, empstarttime, empfinishedtime, empargueman,
                                 unitsaddress, oldduty)
    VALUES (newid(), inputempid, NOW(3), modifyempid, NOW(3), '0',
            empid, empcode, empstarttime, empfinishedtime, empargueman, unitsaddress, oldduty);
END$$

CREATE PROCEDURE up_Store_Empresume_update(
    IN modifyempid int, IN id int, IN empid int, IN empcode varchar(255),
    IN empstarttime datetime, IN empfinishedtime datetime, IN empargueman varchar(255),
    IN unitsaddress varchar(255), IN oldduty int, IN ip varchar(255))
BEGIN
    UPDATE Store_Empresume r
    SET r.modifyempid = modifyempid, r.modifytime = NOW(3), r.empid = empid, r.empcode = empcode,
        r.empstarttime = empstarttime, r.empfinishedtime = empfinishedtime,
        r.empargueman = empargueman, r.unitsaddress = unitsaddress, r.oldduty = oldduty
    WHERE r.id = id;
END$$

CREATE PROCEDURE up_Store_Empresume_deleteById(IN id int, IN modifyempid int, IN ip varchar(255))
BEGIN
    UPDATE Store_Empresume r
    SET r.isaction = '1', r.modifyempid = modifyempid, r.modifytime = NOW(3)
    WHERE r.id = id;
END$$

-- ---------------------------------------------------------------------------------------------
-- Awards (Store_Empcredit)
-- ---------------------------------------------------------------------------------------------

-- One employee's awards; 获得时间 is a datetime (it is cast).
CREATE PROCEDURE up_Store_Empcredit_query(IN empid int)
BEGIN
    SELECT c.id,
           c.empcode AS `工号`,
           IFNULL(c.empgettitle, '') AS `所获称号`,
           IFNULL(c.empgettime, CAST('1900-01-01' AS datetime)) AS `获得时间`,
           IFNULL(c.awardunits, '') AS `颁发单位`
    FROM Store_Empcredit c
    WHERE c.empid = empid AND c.isaction = 0
    ORDER BY c.empgettime, c.id;
END$$

CREATE PROCEDURE up_Store_Empcredit_insert(
    IN inputempid int, IN modifyempid int, IN empid int, IN empcode varchar(255),
    IN empgettime datetime, IN empgettitle varchar(255), IN awardunits varchar(255), IN ip varchar(255))
BEGIN
    INSERT INTO Store_Empcredit (guid, inputempid, inputtime, modifyempid, modifytime, isaction,
                                 empid, empcode, empgettime, empgettitle, awardunits)
    VALUES (newid(), inputempid, NOW(3), modifyempid, NOW(3), 0,
            empid, empcode, empgettime, empgettitle, awardunits);
END$$

CREATE PROCEDURE up_Store_Empcredit_update(
    IN modifyempid int, IN id int, IN empid int, IN empcode varchar(255),
    IN empgettitle varchar(255), IN empgettime datetime, IN awardunits varchar(255), IN ip varchar(255))
BEGIN
    UPDATE Store_Empcredit c
    SET c.modifyempid = modifyempid, c.modifytime = NOW(3), c.empid = empid, c.empcode = empcode,
        c.empgettitle = empgettitle, c.empgettime = empgettime, c.awardunits = awardunits
    WHERE c.id = id;
END$$

DELIMITER ;
