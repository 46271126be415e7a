-- Users, rights and settings: the modules of the rights tree, the first user's rights,
-- departments, label templates.

-- Modules of platform 1 (FormUser's tree, RightService): the menu groups and their screens.
INSERT IGNORE INTO JW_SysModuleType (ModuleID, ModuleParentID, ModuleName, ModuleFromPlat) VALUES
  ('01', '0', '客户', '1'), ('0101', '01', '客户查询', '1'), ('0102', '01', '回访', '1'),
  ('02', '0', '销售', '1'), ('0201', '02', '销售记录', '1'), ('0202', '02', '库存统计', '1'),
  ('03', '0', '通知', '1'), ('0301', '03', '通知', '1'), ('0302', '03', '留言', '1'),
  ('04', '0', '系统', '1'), ('0401', '04', '用户', '1'), ('0402', '04', '部门', '1'),
  ('0403', '04', '数据库设置', '1');

-- The manager role (UserRole 3, the first user) may use every module.
INSERT IGNORE INTO JW_RoleButtonList (RoleId, MoudleId, RoleOperatorFlag)
  SELECT '3', ModuleID, 1 FROM JW_SysModuleType;

-- Departments below the head office (FormGroup's tree).
INSERT IGNORE INTO t_depart (DepartID, DepartName, ParentID) VALUES (2, '销售部', 1), (3, '客服部', 1);

-- Label templates (FormPrintTemplete, the ZCommons.QCommon.Print stand-in).
CREATE TABLE IF NOT EXISTS t_label (
  Tid INT AUTO_INCREMENT PRIMARY KEY, LabelType INT DEFAULT 0, LabelName VARCHAR(100),
  Content TEXT, Color1 VARCHAR(20) DEFAULT '', Color2 VARCHAR(20) DEFAULT '', Productid VARCHAR(50)
);
INSERT INTO t_label (LabelName, LabelType, Content)
  SELECT '商品标签', 0, '品名:\n价格:' FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM t_label);

-- Base data (FormBase): the groups its two switches pick, returns (退) and retail (零售).
INSERT IGNORE INTO t_sysparam (PARAMGROUP, PARAMNAME, PARAMVALUE, REMARK) VALUES
  ('退货设置', '退货天数', '7', 'days a sale may be returned'),
  ('零售设置', '零售折扣', '1', 'retail discount');
