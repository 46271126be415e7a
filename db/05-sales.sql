-- Sales and stock: SalerecordService, UCSalerecord, UCStaticKC and their dialogs.
-- Sale records keep the customer's t_customer.Tid in Memberid and its Seeid (Custquery's Stid) in Seeid/Stid.

-- Columns the sale screens read beyond the base tables.
ALTER TABLE t_product ADD COLUMN IF NOT EXISTS productCode VARCHAR(50);
ALTER TABLE t_product ADD COLUMN IF NOT EXISTS productBarCode VARCHAR(50);
ALTER TABLE t_product ADD COLUMN IF NOT EXISTS Bigclass VARCHAR(50);
-- Saletype: 批发 (wholesale) or 零售 (retail); Ischange 1 once a record was changed.
ALTER TABLE t_salerecord ADD COLUMN IF NOT EXISTS Saletype VARCHAR(20) DEFAULT '零售';
ALTER TABLE t_salerecord ADD COLUMN IF NOT EXISTS Ischange INT DEFAULT 0;
ALTER TABLE t_returnrecord ADD COLUMN IF NOT EXISTS Saletype VARCHAR(20) DEFAULT '零售';
ALTER TABLE t_returnrecord ADD COLUMN IF NOT EXISTS Ischange INT DEFAULT 0;

-- Product kinds (EntityKind), big kinds (EntityBigkind), classes (EntityBigclass).
CREATE TABLE IF NOT EXISTS t_kind (Tid INT AUTO_INCREMENT PRIMARY KEY, Kindname VARCHAR(50) NOT NULL, Remark VARCHAR(255));
CREATE TABLE IF NOT EXISTS t_bigkind (Tid INT AUTO_INCREMENT PRIMARY KEY, Bigkindname VARCHAR(50) NOT NULL, Remark VARCHAR(255));
CREATE TABLE IF NOT EXISTS t_bigclass (Tid INT AUTO_INCREMENT PRIMARY KEY, Bigclassname VARCHAR(50) NOT NULL, Remark VARCHAR(255));

-- Stock movements: Optype 1 opening stock (期初数), 2 brought in by customers (带进客户),
-- 3 taken out by customers (带出客户); Isgift 1 for gifts (FormDetail).
CREATE TABLE IF NOT EXISTS t_stock (
  Tid INT AUTO_INCREMENT PRIMARY KEY, Productid VARCHAR(50), Productname VARCHAR(100), Optype INT NOT NULL,
  sl DECIMAL(18,6) DEFAULT 0, Memberid VARCHAR(50), Username VARCHAR(50), Isgift INT DEFAULT 0,
  Remark VARCHAR(255), Regdate DATETIME DEFAULT CURRENT_TIMESTAMP, KEY (Productid)
);

-- Member details of a customer (t_customer.Tid), as read by querytype 100 and FormEditPregnancy.
-- lvljrmGc88 is the member's table number; empty means the customer has no member record yet.
CREATE TABLE IF NOT EXISTS t_member (
  Tid INT PRIMARY KEY, lvljrmGc88 VARCHAR(50) DEFAULT '', Mobilephone VARCHAR(50) DEFAULT '', Fax VARCHAR(50) DEFAULT '',
  Address VARCHAR(255) DEFAULT '', Telephone VARCHAR(50) DEFAULT '', rmEMaJ8xXY VARCHAR(100) DEFAULT '',
  Lsyg2b7mK VARCHAR(100) DEFAULT '', PGH1G2tivX VARCHAR(100) DEFAULT '', CNos5jl7 VARCHAR(100) DEFAULT '',
  exq8nAVn2 VARCHAR(100) DEFAULT '', IDNumber VARCHAR(50) DEFAULT '', Birthday VARCHAR(50) DEFAULT '',
  UYkHWFulWO VARCHAR(100) DEFAULT '', Carecode VARCHAR(50) DEFAULT '', Recordid VARCHAR(50) DEFAULT '',
  Recordname VARCHAR(100) DEFAULT '', Remark VARCHAR(255) DEFAULT '', Marriageday VARCHAR(50) DEFAULT '',
  Marriage VARCHAR(20) DEFAULT '', Jobcategory VARCHAR(50) DEFAULT '', QoOXXWAsOO INT DEFAULT 0,
  Memberclass VARCHAR(50) DEFAULT '', Memberclassname VARCHAR(50) DEFAULT '', Pregnancy VARCHAR(50) DEFAULT '',
  qyQ1pPPYjm VARCHAR(100) DEFAULT '', NNYi5O2h VARCHAR(100) DEFAULT '', IkGOmwPppf VARCHAR(100) DEFAULT '',
  Xs1iu5ZP VARCHAR(100) DEFAULT '', TKo1ZUJnQR VARCHAR(100) DEFAULT '', Sc2zRABIw VARCHAR(100) DEFAULT '',
  GfxCkD8E7 INT DEFAULT 0, Care VARCHAR(100) DEFAULT ''
);

DROP PROCEDURE IF EXISTS sale_record_proc;
DELIMITER //
-- querytype 108: the user's (@p1) sale records, filtered by @p2..@p15, dates from @p17 ('start;end;') or
-- @p11/@p12, page @p19 (offset) / @p20 (size); first column the total count. 113: the same rows, all of them.
-- querytype 100: one customer by Tid (@p2) with its member details.
CREATE PROCEDURE sale_record_proc(IN querytype INT, IN p1 VARCHAR(100), IN p2 VARCHAR(255), IN p3 VARCHAR(100),
  IN p4 VARCHAR(100), IN p5 VARCHAR(100), IN p6 VARCHAR(100), IN p7 VARCHAR(100), IN p8 VARCHAR(255),
  IN p9 VARCHAR(100), IN p10 VARCHAR(255), IN p11 VARCHAR(50), IN p12 VARCHAR(50), IN p13 VARCHAR(100),
  IN p14 VARCHAR(50), IN p15 VARCHAR(10), IN p16 VARCHAR(10), IN p17 VARCHAR(100), IN p18 VARCHAR(10),
  IN p19 VARCHAR(20), IN p20 VARCHAR(20), IN p21 VARCHAR(10))
BEGIN
  DECLARE d1 VARCHAR(50) DEFAULT NULLIF(p11, '');
  DECLARE d2 VARCHAR(50) DEFAULT NULLIF(p12, '');
  DECLARE vskip INT DEFAULT IFNULL(CAST(NULLIF(p19, '') AS SIGNED), 0);
  DECLARE vsize INT DEFAULT IFNULL(CAST(NULLIF(p20, '') AS SIGNED), 1000000000);
  IF querytype = 100 THEN
    SELECT c.Tid, c.Tid AS Memberid2, c.Memberid, c.Seeid AS Stid, c.Cf01 AS Membername, c.Cf02 AS Cellphone,
      IFNULL(m.lvljrmGc88, '') AS lvljrmGc88, IFNULL(m.Mobilephone, '') AS Mobilephone, IFNULL(m.Fax, '') AS Fax,
      IFNULL(m.Address, '') AS Address, IFNULL(m.Telephone, '') AS Telephone, m.rmEMaJ8xXY, m.Lsyg2b7mK,
      m.PGH1G2tivX, m.CNos5jl7, m.exq8nAVn2, m.IDNumber, m.Birthday, m.UYkHWFulWO, m.Carecode, m.Recordid,
      m.Recordname, m.Remark, m.Marriageday, m.Marriage, m.Jobcategory, m.QoOXXWAsOO, m.Memberclass,
      m.Memberclassname, m.Pregnancy, m.qyQ1pPPYjm, m.NNYi5O2h, m.IkGOmwPppf, m.Xs1iu5ZP, m.TKo1ZUJnQR,
      m.Sc2zRABIw, m.GfxCkD8E7, m.Care
    FROM t_customer c LEFT JOIN t_member m ON m.Tid = c.Tid
    WHERE CAST(c.Tid AS CHAR) = p2 LIMIT 1;
  ELSE
    IF IFNULL(p17, '') <> '' THEN
      SET d1 = NULLIF(SUBSTRING_INDEX(p17, ';', 1), '');
      SET d2 = NULLIF(SUBSTRING_INDEX(SUBSTRING_INDEX(p17, ';', 2), ';', -1), '');
    END IF;
    IF querytype = 113 THEN SET vskip = 0, vsize = 1000000000; END IF;
    SELECT COUNT(*) OVER () AS Total, s.Tid, s.Memberid, s.Stid, IFNULL(c.Cf01, s.Custname) AS Custname,
      IFNULL(c.Cf02, s.Mobilephone) AS Cellphone, s.Productid, s.Productname, s.Saletype, s.Receivable,
      s.Collections, s.Arrears, s.Saledate, s.Backdate, s.Remark, s.Username, s.Ischange
    FROM t_salerecord s LEFT JOIN t_customer c ON CAST(c.Tid AS CHAR) = s.Memberid LEFT JOIN t_member m ON m.Tid = c.Tid
    WHERE s.Username = p1
      AND (IFNULL(p2, '') = '' OR m.lvljrmGc88 = p2 OR s.Stid = p2)
      AND (IFNULL(p3, '') = '' OR CAST(c.Tid AS CHAR) = p3)
      AND (IFNULL(p4, '') = '' OR s.Memberid = p4)
      AND (IFNULL(p5, '') = '' OR IFNULL(c.Cf01, s.Custname) = p5)
      AND (IFNULL(p6, '') = '' OR c.Cf02 = p6)
      AND (IFNULL(p7, '') = '' OR m.Fax = p7)
      AND (IFNULL(p8, '') = '' OR m.Address = p8)
      AND (IFNULL(p9, '') = '' OR m.Telephone = p9)
      AND (IFNULL(p10, '') = '' OR CONCAT_WS(' ', s.Productname, s.Remark, s.Custname) LIKE CONCAT('%', p10, '%'))
      AND (d1 IS NULL OR s.Saledate >= d1)
      AND (d2 IS NULL OR s.Saledate < DATE_ADD(d2, INTERVAL 1 DAY))
      AND (IFNULL(p13, '') = '' OR s.Productname = p13)
      AND (IFNULL(p14, '') = '' OR s.Saletype = p14)
      AND (IFNULL(p15, '') <> '1' OR s.Ischange = 0)
    ORDER BY s.Saledate DESC, s.Tid DESC
    LIMIT vskip, vsize;
  END IF;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS one_fee_proc;
DELIMITER //
-- The user's unpaid sale records (pay all): Fact is what is still owed.
CREATE PROCEDURE one_fee_proc(IN p1 VARCHAR(100))
BEGIN
  SELECT Arrears AS Fact, Tid, Memberid, Username, IFNULL(Smscontent, '') AS Smscontent
  FROM t_salerecord WHERE Username = p1 AND Arrears > 0 ORDER BY Tid;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS cusfile_proc;
DELIMITER //
-- querytype 101: the user's stock by kind and product. optype 0: stock now (opening + brought in - taken out),
-- @p2 a product name; 1, 2, 3: the quantities of that movement.
CREATE PROCEDURE cusfile_proc(IN querytype INT, IN optype VARCHAR(10), IN p1 VARCHAR(100), IN p2 VARCHAR(100))
BEGIN
  IF querytype = 101 THEN
    SELECT IFNULL(p.Kind, '') AS Kind, IFNULL(s.Productid, '') AS Productid, IFNULL(s.Productname, '') AS Productname,
      SUM(CASE WHEN optype = '0' THEN IF(s.Optype = 3, -s.sl, s.sl) ELSE s.sl END) AS sl
    FROM t_stock s LEFT JOIN t_product p ON p.Productid = s.Productid
    WHERE s.Username = p1 AND (optype = '0' OR s.Optype = CAST(optype AS SIGNED))
      AND (IFNULL(p2, '') = '' OR s.Productname = p2)
    GROUP BY p.Kind, s.Productid, s.Productname
    ORDER BY p.Kind, s.Productname;
  END IF;
END //
DELIMITER ;

-- Pay modes (FormPayModo, Pay), comma-separated.
INSERT IGNORE INTO t_sysparam (PARAMGROUP, PARAMNAME, PARAMVALUE, REMARK) VALUES ('付款方式', '付款方式', '现金,刷卡,转账', 'pay modes');
