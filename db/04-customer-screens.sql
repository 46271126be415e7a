-- Customer screens: the customer fields that UCTel searches (联系人, 渠道区域 with its choices)
-- and that FormCustomer's links use (电话, Email), beside Cf01-Cf03 of db/02-data.sql.
INSERT IGNORE INTO t_column (Dtable, Mapfield, Columnname, Columnvalue, Isneed, Isrepeat, Sortid) VALUES
  ('t_customer', 'Cf04', '联系人', NULL, 0, 0, 4),
  ('t_customer', 'Cf05', '渠道区域', '华东,华南,华北', 0, 0, 5),
  ('t_customer', 'Cf06', '电话', NULL, 0, 0, 6),
  ('t_customer', 'Cf07', 'Email', NULL, 0, 0, 7);

-- FormPic: the file name of the customer's head picture in the file store (folder Image/<Seeid>).
ALTER TABLE t_customer ADD COLUMN IF NOT EXISTS Headpic VARCHAR(255);
