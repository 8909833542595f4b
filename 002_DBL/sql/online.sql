-- Online (server) database that MintSync reaches through the connection string in the
-- downloaded settings: customers, their FTP space, who may import whose files, and the log of
-- exported and imported files. SolreLia's cloud backup tables are in 004_SolreLia/sql/online.sql
-- (same database). T-SQL, run as one batch.
CREATE TABLE CustomerMaster (
  RowId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
  ClientCode varchar(50) NOT NULL,
  CustomerName varchar(250) NULL
);
CREATE TABLE FTPDetailMaster (
  RowId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
  CustomerID int NOT NULL,
  FTPHost varchar(250) NULL,
  FTPUserName varchar(100) NULL,
  FTPPwd varchar(100) NULL,
  FTPFolderName varchar(100) NULL,
  AllocatedSize float NULL DEFAULT (0),
  SizeUsedInMB float NULL DEFAULT (0)
);
CREATE TABLE ImportCustomerListMaster (
  RowId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
  ExportCustomerID int NOT NULL,
  ImportCustomerID int NOT NULL
);
CREATE TABLE ExportFileMaster (
  RowId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
  CustomerID int NULL,
  FromDate datetime NULL,
  ToDate datetime NULL,
  FileName varchar(250) NULL,
  InserTime datetime NULL,
  InsertComputerName varchar(100) NULL,
  IPAddress varchar(50) NULL,
  FileSize varchar(50) NULL,
  Comp_id int NULL,
  Year_id int NULL,
  User_id int NULL
);
CREATE TABLE ImportFileMaster (
  RowId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
  CustomerID int NULL,
  ExportCustomerID int NULL,
  FromDate datetime NULL,
  ToDate datetime NULL,
  FileName varchar(250) NULL,
  InserTime datetime NULL,
  InsertComputerName varchar(100) NULL,
  IPAddress varchar(50) NULL,
  FileSize varchar(50) NULL,
  Comp_id int NULL,
  Year_id int NULL,
  User_id int NULL
);
