-- Schema of database `dbo` (MariaDB, utf8mb4, run with lower_case_table_names=1).
-- One table per thing; where the program's SQL names a table or column, that exact name is used;
-- where an entity class of src/AppCode names a thing, its property names are the columns.
-- Stored procedures (sale_record_proc, cusfile_proc, one_fee_proc) live in later db/NN-*.sql files.

-- Users: UserEntity and the given SQL of t_user (username, tid, userrole, userscope).
CREATE OR REPLACE TABLE t_user (
  Tid INT AUTO_INCREMENT PRIMARY KEY,
  Memberid VARCHAR(50), UserName VARCHAR(50) NOT NULL UNIQUE, Nick VARCHAR(50), Email VARCHAR(100),
  Job VARCHAR(50), UserPass VARCHAR(100) DEFAULT '', UserRole INT DEFAULT 0, UserGroup VARCHAR(50),
  Rightscope VARCHAR(255), Righttype VARCHAR(50), UserRoleText VARCHAR(50), UserRoleValue VARCHAR(50),
  Days VARCHAR(20), UserScope INT DEFAULT 0
);

-- Departments (FormGroup tree).
CREATE OR REPLACE TABLE t_depart (
  DepartID INT AUTO_INCREMENT PRIMARY KEY, DepartName VARCHAR(100) NOT NULL, ParentID INT DEFAULT 0
);

-- Customers: CFEntity (CFService) and the given SQL of t_customer (FormSeeCustomer).
CREATE OR REPLACE TABLE t_customer (
  Tid INT AUTO_INCREMENT PRIMARY KEY,
  Mainkey VARCHAR(50), Seeid VARCHAR(50), Memberid VARCHAR(50), Datasys VARCHAR(50),
  Movedate DATETIME, InputUser VARCHAR(50), Regdate DATETIME DEFAULT CURRENT_TIMESTAMP,
  Usergroup VARCHAR(50), Username VARCHAR(50), Remark TEXT, Otherthing TEXT, Qqstat VARCHAR(20),
  Isrepeat INT DEFAULT 0,
  Cf01 TEXT, Cf02 TEXT, Cf03 TEXT, Cf04 TEXT, Cf05 TEXT, Cf06 TEXT, Cf07 TEXT, Cf08 TEXT, Cf09 TEXT, Cf10 TEXT,
  Cf11 TEXT, Cf12 TEXT, Cf13 TEXT, Cf14 TEXT, Cf15 TEXT, Cf16 TEXT, Cf17 TEXT, Cf18 TEXT, Cf19 TEXT, Cf20 TEXT,
  Cf21 TEXT, Cf22 TEXT, Cf23 TEXT, Cf24 TEXT, Cf25 TEXT, Cf26 TEXT, Cf27 TEXT, Cf28 TEXT, Cf29 TEXT, Cf30 TEXT,
  Cf31 TEXT, Cf32 TEXT, Cf33 TEXT, Cf34 TEXT, Cf35 TEXT, Cf36 TEXT, Cf37 TEXT, Cf38 TEXT, Cf39 TEXT, Cf40 TEXT,
  Cf41 TEXT, Cf42 TEXT, Cf43 TEXT, Cf44 TEXT, Cf45 TEXT, Cf46 TEXT, Cf47 TEXT, Cf48 TEXT, Cf49 TEXT, Cf50 TEXT,
  recordtime DATETIME DEFAULT CURRENT_TIMESTAMP, nextcollectiontime DATETIME, state VARCHAR(50),
  customerlevel INT DEFAULT 1, isallot INT DEFAULT 0, ResultCustomersWeightValue INT DEFAULT 0,
  CustomerLevelValue VARCHAR(50), custtype VARCHAR(50), usertid INT, belongid INT,
  KEY (Seeid), KEY (usertid)
);

-- Import rows of CFService wait here before they go into t_customer.
CREATE OR REPLACE TABLE t_customer_tmp LIKE t_customer;

-- Customer picker (FormSelect): the customer fields Cf01/Cf02/Cf03 carry name, mobile and feature
-- (their titles are set in t_column), Seeid is the customer number.
CREATE OR REPLACE VIEW Custquery AS
  SELECT Tid, Seeid AS Stid, Memberid, Cf01 AS Membername, Cf02 AS Cellphone, Cf03 AS Feature, Username
  FROM t_customer;

-- Customer tracks (CFService AddCustTrack*/GetCustTrackList).
CREATE OR REPLACE TABLE t_custtrack (
  Tid INT AUTO_INCREMENT PRIMARY KEY, Seeid VARCHAR(50), Sta VARCHAR(50), Username VARCHAR(50),
  Nick VARCHAR(50), Remark TEXT, Trackdate DATETIME DEFAULT CURRENT_TIMESTAMP
);

-- Column settings per table (ColumnService): Mapfield is a column of Dtable (e.g. Cf01 of t_customer).
CREATE OR REPLACE TABLE t_column (
  Tid INT AUTO_INCREMENT PRIMARY KEY, Dtable VARCHAR(50) NOT NULL, Mapfield VARCHAR(50) NOT NULL,
  Columnname VARCHAR(100), Columnvalue TEXT, Columntype VARCHAR(20) DEFAULT 'text',
  Alignment VARCHAR(20) DEFAULT 'left', Columnwidth INT DEFAULT 100, Isshow INT DEFAULT 1,
  Isneed INT DEFAULT 0, Isrepeat INT DEFAULT 0, Sortid INT DEFAULT 0,
  UNIQUE KEY (Dtable, Mapfield)
);

-- Parameters by group (ParamService, SysParamEntity).
CREATE OR REPLACE TABLE t_sysparam (
  TID INT AUTO_INCREMENT PRIMARY KEY, PARAMGROUP VARCHAR(50) NOT NULL, MEMBERID VARCHAR(50),
  PARAMNAME VARCHAR(100) NOT NULL, PARAMVALUE TEXT, REMARK VARCHAR(255),
  UNIQUE KEY (PARAMGROUP, PARAMNAME)
);

-- User-defined tables (NewService, NewEntity): Vtable names the table a row belongs to.
CREATE OR REPLACE TABLE t_new (
  Tid INT AUTO_INCREMENT PRIMARY KEY, Vtable VARCHAR(50) NOT NULL, Mainkey VARCHAR(50), Seeid VARCHAR(50),
  Memberid VARCHAR(50), Usergroup VARCHAR(50), Username VARCHAR(50), Remark TEXT,
  Regdate DATETIME DEFAULT CURRENT_TIMESTAMP, Datasys VARCHAR(50),
  Cf01 TEXT, Cf02 TEXT, Cf03 TEXT, Cf04 TEXT, Cf05 TEXT, Cf06 TEXT, Cf07 TEXT, Cf08 TEXT, Cf09 TEXT, Cf10 TEXT,
  Cf11 TEXT, Cf12 TEXT, Cf13 TEXT, Cf14 TEXT, Cf15 TEXT, Cf16 TEXT, Cf17 TEXT, Cf18 TEXT, Cf19 TEXT, Cf20 TEXT,
  Cf21 TEXT, Cf22 TEXT, Cf23 TEXT, Cf24 TEXT, Cf25 TEXT, Cf26 TEXT, Cf27 TEXT, Cf28 TEXT, Cf29 TEXT, Cf30 TEXT,
  Cf31 TEXT, Cf32 TEXT, Cf33 TEXT, Cf34 TEXT, Cf35 TEXT, Cf36 TEXT, Cf37 TEXT, Cf38 TEXT, Cf39 TEXT, Cf40 TEXT,
  Cf41 TEXT, Cf42 TEXT, Cf43 TEXT, Cf44 TEXT, Cf45 TEXT, Cf46 TEXT, Cf47 TEXT, Cf48 TEXT, Cf49 TEXT, Cf50 TEXT,
  KEY (Vtable)
);

-- Tree relations (relationEntity).
CREATE OR REPLACE TABLE t_relation (
  Tid INT AUTO_INCREMENT PRIMARY KEY, Faid VARCHAR(50), Faidtext VARCHAR(100), Childid VARCHAR(50),
  Childtext VARCHAR(100)
);

-- Announcements (GGEntity).
CREATE OR REPLACE TABLE t_gg (
  Tid INT AUTO_INCREMENT PRIMARY KEY, GgText TEXT, GgUrl VARCHAR(255)
);

-- Visits (SeeService, Review, SeeEntity).
CREATE OR REPLACE TABLE t_see (
  Tid INT AUTO_INCREMENT PRIMARY KEY, Mainkey VARCHAR(50), Seeid VARCHAR(50), Seetype VARCHAR(50),
  Username VARCHAR(50), Realname VARCHAR(50), Thing TEXT, Seedate DATETIME DEFAULT CURRENT_TIMESTAMP,
  KEY (Seeid)
);

-- Attachments of a customer (AdditionalService).
CREATE OR REPLACE TABLE t_additional (
  Tid INT AUTO_INCREMENT PRIMARY KEY, Seeid VARCHAR(50), Mainkey VARCHAR(50), Filename VARCHAR(255),
  Filepath VARCHAR(500), Username VARCHAR(50), Regdate DATETIME DEFAULT CURRENT_TIMESTAMP
);

-- Notices (NoticeService, UCNotice, NoticeEntity); Mainkey/recordtype name the record a notice is about.
CREATE OR REPLACE TABLE t_notice (
  Tid INT AUTO_INCREMENT PRIMARY KEY, uuid VARCHAR(36) NOT NULL DEFAULT (UUID()), Mainkey VARCHAR(50),
  recordtype INT DEFAULT 0, Title VARCHAR(100), Noticetype VARCHAR(100), Noticelevel INT DEFAULT 0,
  Username VARCHAR(50), Memberid VARCHAR(50), Seeid VARCHAR(50), Noticecontent TEXT, Noticeocontent TEXT,
  Begdate DATETIME, Enddate DATETIME, Publicdate DATETIME DEFAULT CURRENT_TIMESTAMP, Bymodo VARCHAR(50),
  Noticeobject VARCHAR(255), Noticeobjecttext VARCHAR(255), statetext VARCHAR(50), ReadState INT DEFAULT 0,
  UNIQUE KEY (uuid)
);

-- Receipts named by the given SQL of UCNotice.
CREATE OR REPLACE TABLE t_receipt (
  tid INT AUTO_INCREMENT PRIMARY KEY, houseid VARCHAR(50), customertid VARCHAR(50) DEFAULT '',
  state VARCHAR(50), remindlevel INT DEFAULT 0, Regdate DATETIME DEFAULT CURRENT_TIMESTAMP
);

-- Messages (MessageService, FormLY).
CREATE OR REPLACE TABLE t_message (
  Tid INT AUTO_INCREMENT PRIMARY KEY, Username VARCHAR(50), Title VARCHAR(100), Content TEXT,
  ReadState INT DEFAULT 0, Regdate DATETIME DEFAULT CURRENT_TIMESTAMP
);

-- SMS (SmsServer, SmsEntity).
CREATE OR REPLACE TABLE t_sms (
  TID INT AUTO_INCREMENT PRIMARY KEY, MEMBERID VARCHAR(50), SMSCONTENT TEXT, USERNAME VARCHAR(50),
  SMSFROM VARCHAR(50), SENDMOBILE VARCHAR(50), RECEIVEMOBILE VARCHAR(50), RECEIVELIST TEXT,
  SENDDATE DATETIME DEFAULT CURRENT_TIMESTAMP, SENDSTATIC VARCHAR(20) DEFAULT '0', RESULT VARCHAR(255)
);

-- SMS templates (FormSmsMode: dbo.sms_mode_list joined to dbo.sms_mode_type).
CREATE OR REPLACE TABLE sms_mode_type (
  id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(100), parentid INT NOT NULL DEFAULT 0, rule VARCHAR(2) DEFAULT '00'
);
CREATE OR REPLACE TABLE sms_mode_list (
  id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(100), typeid INT NOT NULL, smstext TEXT,
  starttime DATETIME, endtime DATETIME, KEY (typeid)
);

-- Mail settings (EmailService) and mails (EmailSendService, UCEmail).
CREATE OR REPLACE TABLE t_email (
  Tid INT AUTO_INCREMENT PRIMARY KEY, Username VARCHAR(50), Smtpserver VARCHAR(100), Smtpport INT DEFAULT 25,
  Emailaddress VARCHAR(100), Emailuser VARCHAR(100), Emailpass VARCHAR(100), Enablessl INT DEFAULT 0
);
CREATE OR REPLACE TABLE t_emailsend (
  Tid INT AUTO_INCREMENT PRIMARY KEY, Username VARCHAR(50), Mailfrom VARCHAR(100), Mailto TEXT,
  Title VARCHAR(255), Content TEXT, Senddate DATETIME DEFAULT CURRENT_TIMESTAMP, Sendstatic VARCHAR(20) DEFAULT '0',
  ReadState INT DEFAULT 0
);

-- Products and stock (GetProductList, FormSelectProduct).
CREATE OR REPLACE TABLE t_product (
  Productid VARCHAR(50) PRIMARY KEY, productName VARCHAR(100) NOT NULL, Kind VARCHAR(50), Bigkind VARCHAR(50),
  Price DECIMAL(18,4) DEFAULT 0, Stock DECIMAL(18,6) DEFAULT 0
);

-- Sale records (SalerecordService, SalerecordEntity); returns are rows of the same shape.
CREATE OR REPLACE TABLE t_salerecord (
  Tid INT AUTO_INCREMENT PRIMARY KEY, Mainkey VARCHAR(50), Seeid VARCHAR(50), Stid VARCHAR(50),
  Memberid VARCHAR(50), Username VARCHAR(50), Custname VARCHAR(100), Levelname VARCHAR(50),
  Mobilephone VARCHAR(50), Productid VARCHAR(50), Productname VARCHAR(100),
  Receivable DECIMAL(18,4) DEFAULT 0, Collections DECIMAL(18,4) DEFAULT 0, Arrears DECIMAL(18,4) DEFAULT 0,
  Saledate DATETIME DEFAULT CURRENT_TIMESTAMP, Backdate DATETIME, Remark TEXT,
  Smscontent TEXT, Smsfrom VARCHAR(50), Sendstatic VARCHAR(20), SendDate DATETIME, Savedate DATETIME,
  Regdate DATETIME DEFAULT CURRENT_TIMESTAMP, KEY (Seeid)
);
CREATE OR REPLACE TABLE t_returnrecord LIKE t_salerecord;

-- Payments of sale records (AddMoney/SearchMoneyList/DelMoney, FormPayModo).
CREATE OR REPLACE TABLE t_money (
  Tid INT AUTO_INCREMENT PRIMARY KEY, Mainkey VARCHAR(50), Seeid VARCHAR(50), Memberid VARCHAR(50),
  Username VARCHAR(50), Money DECIMAL(18,4) DEFAULT 0, Paymodo VARCHAR(50), Paydate DATETIME DEFAULT CURRENT_TIMESTAMP,
  Remark TEXT
);

-- Rights: modules and the modules each role may use (FormUser's given SQL, RightService).
-- The given SQL reads a.ModuleID and joins on a.MoudleId: ModuleID mirrors MoudleId.
CREATE OR REPLACE TABLE JW_SysModuleType (
  ModuleID VARCHAR(50) PRIMARY KEY, ModuleParentID VARCHAR(50) DEFAULT '0', ModuleName VARCHAR(100),
  ModuleFromPlat VARCHAR(50)
);
CREATE OR REPLACE TABLE JW_RoleButtonList (
  Tid INT AUTO_INCREMENT PRIMARY KEY, RoleId VARCHAR(50) NOT NULL, MoudleId VARCHAR(50) NOT NULL,
  ModuleID VARCHAR(50) AS (MoudleId) VIRTUAL, RoleOperatorFlag INT DEFAULT 1,
  UNIQUE KEY (RoleId, MoudleId)
);

-- Operation and error log (Insert_Standard_ErrorLog through OperateLogBLL).
CREATE OR REPLACE TABLE t_operatelog (
  Tid INT AUTO_INCREMENT PRIMARY KEY, Logtime DATETIME DEFAULT CURRENT_TIMESTAMP, Logtype VARCHAR(50),
  Username VARCHAR(50), Logmodule VARCHAR(100), Logcontent TEXT
);
