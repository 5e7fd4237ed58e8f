-- 01_login.sql: the first user and the login procedure.
--
-- Applied by scripts/services.sh on every start after 00_tables.sql, so it is idempotent.
--
-- Login (021 LandaNix_FormLogin / Refo_FormLogin) runs up_Store_CommonUsers_query without
-- parameters, filters the rows with " 是否启用 = 0 and 用户帐号 like '%<name>%'", compares
-- 用户帐号 with the name and 用户密码 with Common.MD5(password) (upper-case hex MD5 of the UTF-8
-- bytes), then keeps id (-> Common.PostID), 工号 and 用户姓名.

SET NAMES utf8mb4;

-- First user: admin / admin. Inserted with the fixed id 1 (PostID "1") only while no user is
-- called admin; INSERT IGNORE keeps it from failing when id 1 is taken by a renamed admin.
INSERT IGNORE INTO Store_CommonUsers
    (id, guid, inputempid, inputtime, modifyempid, modifytime, isaction,
     empcode, postname, userpwd, empname)
SELECT 1, newid(), 1, NOW(3), 1, NOW(3), '0',
       '0001', 'admin', '21232F297A57A5A743894A0E4A801FC3', '管理员'
FROM DUAL
WHERE NOT EXISTS (SELECT 1 FROM Store_CommonUsers WHERE postname = 'admin');

DROP PROCEDURE IF EXISTS up_Store_CommonUsers_query;

DELIMITER $$

-- Every user row, active or not (the caller filters on 是否启用 itself).
CREATE PROCEDURE up_Store_CommonUsers_query()
BEGIN
    SELECT u.id,
           u.postname AS `用户帐号`,
           u.userpwd  AS `用户密码`,
           u.empcode  AS `工号`,
           u.empname  AS `用户姓名`,
           u.isaction AS `是否启用`
    FROM Store_CommonUsers u
    ORDER BY u.id;
END$$

DELIMITER ;
