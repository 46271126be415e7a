-- SMS, mail and files: columns the mail services and the mailbox stand-in need,
-- and the telephone settings group FormTelSet lists.

-- Sent mails (EmailSendService) are also the mailbox rows of UCEmail (EmailManager stand-in).
ALTER TABLE t_emailsend ADD COLUMN IF NOT EXISTS Fromname VARCHAR(100);
ALTER TABLE t_emailsend ADD COLUMN IF NOT EXISTS Toname VARCHAR(100);
ALTER TABLE t_emailsend ADD COLUMN IF NOT EXISTS Sendtype VARCHAR(50);
ALTER TABLE t_emailsend ADD COLUMN IF NOT EXISTS Result VARCHAR(255);
ALTER TABLE t_emailsend ADD COLUMN IF NOT EXISTS State INT DEFAULT 1;
ALTER TABLE t_emailsend ADD COLUMN IF NOT EXISTS Usergroupno VARCHAR(50) DEFAULT '';
ALTER TABLE t_emailsend ADD COLUMN IF NOT EXISTS Customerno VARCHAR(50) DEFAULT '';

-- Telephone settings (FormTelSet): a parameter group.
INSERT IGNORE INTO t_sysparam (PARAMGROUP, PARAMNAME, PARAMVALUE, REMARK) VALUES
  ('电话设置', '区号', '', 'area code'),
  ('电话设置', '外线前缀', '', 'outside line prefix');
