-- Customers and custom fields: what CFService/NewService need beyond db/01-schema.sql.

-- User-defined tables of NewService: Dtable is the name its rows carry in t_new.Vtable (and its
-- column settings in t_column.Dtable), Tablename its title, Maintable the table it is a tab of.
CREATE TABLE IF NOT EXISTS t_newtable (
  Tid INT AUTO_INCREMENT PRIMARY KEY, Dtable VARCHAR(50) NOT NULL UNIQUE, Tablename VARCHAR(100),
  Maintable VARCHAR(50) DEFAULT '', Sortid INT DEFAULT 0
);

-- Import rows wait in t_customer_tmp (made LIKE t_customer); repeats are flagged there.
ALTER TABLE t_customer_tmp ADD COLUMN IF NOT EXISTS Isrepeat INT DEFAULT 0;
