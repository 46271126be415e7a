-- Rows a fresh install needs.
INSERT INTO t_depart (DepartID, DepartName, ParentID) VALUES (1, '总部', 0);

-- The first user: a manager with an empty password.
INSERT INTO t_user (UserName, Nick, UserPass, UserRole, UserGroup, UserRoleText, UserRoleValue, UserScope, Days)
VALUES ('admin', '管理员', '', 3, '总部', '经理', 'manager', 1, '0');

-- The customer fields that the customer picker (Custquery) shows.
INSERT INTO t_column (Dtable, Mapfield, Columnname, Isneed, Isrepeat, Sortid) VALUES
  ('t_customer', 'Cf01', '姓名', 1, 0, 1),
  ('t_customer', 'Cf02', '手机', 0, 1, 2),
  ('t_customer', 'Cf03', '特征', 0, 0, 3);

-- Parameter groups: SMS settings (its '软件代码'), and the demo switch.
INSERT INTO t_sysparam (PARAMGROUP, PARAMNAME, PARAMVALUE, REMARK) VALUES
  ('短信设置', '软件代码', '', 'SMS account code'),
  ('系统设置', '演示', '0', '1 = demo mode');

-- SMS template types: a root and two kinds the template screen lists (rule 00/01).
INSERT INTO sms_mode_type (id, name, parentid, rule) VALUES
  (1, '短信模板', 0, '00'), (2, '祝福短信', 1, '01'), (3, '通知短信', 1, '01');
