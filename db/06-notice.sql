-- Notices, alarms and messages: authorisation rows, sign-in rows, the SMS gateway stand-in's
-- record and the parameters of the reminders.

-- 委托: the user (usertid) hands his work to another user (proxytid) (Datasql.Pub_Get_Authorize_Relationship).
CREATE TABLE IF NOT EXISTS t_authorize_relationship (
  tid INT AUTO_INCREMENT PRIMARY KEY, usertid VARCHAR(50) NOT NULL, proxytid VARCHAR(50),
  begdate DATETIME DEFAULT CURRENT_TIMESTAMP, enddate DATETIME, KEY (usertid)
);

-- Sign in and out (SignInOut, the fmarketing stand-in): one row a sign.
CREATE TABLE IF NOT EXISTS t_signinout (
  Tid INT AUTO_INCREMENT PRIMARY KEY, Username VARCHAR(50), Kind INT DEFAULT 0, Signtype VARCHAR(20),
  Signtime DATETIME DEFAULT CURRENT_TIMESTAMP, KEY (Username)
);

-- Every message handed to the SMS gateway stand-in (Com.App.Sms.SmsGateway) and its answer.
CREATE TABLE IF NOT EXISTS sms_gateway_log (
  id INT AUTO_INCREMENT PRIMARY KEY, account VARCHAR(50), mobile VARCHAR(50), content TEXT,
  msgid VARCHAR(36), answer VARCHAR(100), senddate DATETIME DEFAULT CURRENT_TIMESTAMP
);

-- Reminder settings: birthday SMS switch and text (AlarmService.sendSms), the day of the month the
-- receipt review period ends (SysService.GetUserSetupParam -> FormMain.ReceiptPeriod).
INSERT IGNORE INTO t_sysparam (PARAMGROUP, PARAMNAME, PARAMVALUE, REMARK) VALUES
  ('短信设置', '生日短信', '0', '1 = send the birthday SMS'),
  ('短信设置', '生日短信内容', '祝您生日快乐！', 'birthday SMS text'),
  ('系统设置', '承租审核日', '25', 'day of the month the receipt review period ends');
