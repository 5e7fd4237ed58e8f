-- 05_dictionary.sql: the dictionary folders and the dictionary entries that several screens bind
-- (入库单状态, 出库单状态, 退货单状态, 货币类型, 产品类型, 产品单位). The reader,
-- up_CategoryByCategoryvalue_query, is in 35_customers.sql; 客户类型 is filled there too.
--
-- Applied by scripts/services.sh on every start, so it is idempotent: a dictionary or an entry is
-- inserted only when absent (matched on Category.chinaname, and on serialnumber within it), so
-- entries renamed or added through the dictionary screen (002) are kept. Other files add their own
-- categories the same way (INSERT ... WHERE NOT EXISTS).
--
-- Shape (see 002's tree, reference screens-A.md): a Category row per dictionary; its Categoryvalue
-- rows are the entries (serialnumber = code, itemvalue = text). Category '字典所处目录' lists the
-- folders; each dictionary's directorylists is its folder's serialnumber. Folder 1 '系统字典库'
-- holds the states the code tests by number; folder 2 '用户字典库' the lists users may extend.
--
-- Codes the code relies on:
--   入库单状态 / 出库单状态: 2 is the state a new bill starts in (014 and 017 reset to "2");
--     1 is the 预入库 / 预出库 state (text starting 预入库/预出库: 023/024 refuse such bills, and
--     预出库 quantities are the reserved stock of vw_Store_beforehand_Outnum_groupbystore).
--   退货单状态: 2 opens the repair confirmation (024 RepairConfirm).
--   货币类型 / 产品类型 / 产品单位: any codes above 0 ("0" is the "请选择..."/"任意" entry).

SET NAMES utf8mb4;

DROP PROCEDURE IF EXISTS tmp_dictionary_add;

DELIMITER $$

-- Used while this file runs: adds dictionary p_chinaname in folder p_folder (when absent) and its
-- entry p_serial/p_item (when the code is absent).
CREATE PROCEDURE tmp_dictionary_add(IN p_chinaname varchar(255), IN p_folder int,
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

-- The folders.
CALL tmp_dictionary_add('字典所处目录', 0, '1', '系统字典库');
CALL tmp_dictionary_add('字典所处目录', 0, '2', '用户字典库');

-- Bill states.
CALL tmp_dictionary_add('入库单状态', 1, '1', '预入库');
CALL tmp_dictionary_add('入库单状态', 1, '2', '正常入库');
CALL tmp_dictionary_add('出库单状态', 1, '1', '预出库');
CALL tmp_dictionary_add('出库单状态', 1, '2', '正常出库');
CALL tmp_dictionary_add('退货单状态', 1, '1', '退货');
CALL tmp_dictionary_add('退货单状态', 1, '2', '返修');

-- Lists users extend.
CALL tmp_dictionary_add('货币类型', 2, '1', '现金');
CALL tmp_dictionary_add('货币类型', 2, '2', '银行转账');
CALL tmp_dictionary_add('货币类型', 2, '3', '支票');
CALL tmp_dictionary_add('产品类型', 2, '1', '办公用品');
CALL tmp_dictionary_add('产品类型', 2, '2', '电子产品');
CALL tmp_dictionary_add('产品单位', 2, '1', '个');
CALL tmp_dictionary_add('产品单位', 2, '2', '件');
CALL tmp_dictionary_add('产品单位', 2, '3', '箱');

DROP PROCEDURE IF EXISTS tmp_dictionary_add;
