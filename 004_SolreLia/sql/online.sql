-- SolreLia's part of the online database (the same database as 002_DBL/sql/online.sql, which
-- holds CustomerMaster and FTPDetailMaster with each customer's folder and allocated space):
-- subscriptions, the cloud backup FTP server, the uploaded backups and those deleted. Batches are
-- separated by GO lines.
CREATE TABLE CustomerSubscription (
  RowId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
  CustomerID int NOT NULL,
  Subscription_Name varchar(100) NOT NULL,
  SubStatus varchar(20) NOT NULL,
  Start_Date datetime NULL,
  End_Date datetime NULL,
  IsBlock bit NOT NULL DEFAULT (0)
);
CREATE TABLE CloudBackupFTPDetail (
  RowId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
  FTPHost varchar(250) NULL,
  FTPUserName varchar(100) NULL,
  FTPPwd varchar(100) NULL,
  FTPPort int NULL
);
CREATE TABLE CloudDBFileUploadMaster (
  RowID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
  FileName varchar(250) NULL,
  FileSizeInMB float NULL,
  UploadDateTime datetime NULL,
  MachineName varchar(100) NULL,
  FilePath varchar(500) NULL,
  CustomerID int NULL,
  FTPID int NULL,
  UserName varchar(100) NULL,
  Remark varchar(250) NULL,
  InsertTime datetime NULL,
  UpdateTime datetime NULL,
  InsertComputerName varchar(100) NULL,
  UpdateComputerName varchar(100) NULL
);
CREATE TABLE CloudDBFileUploadMaster_Deleted (
  RowID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
  FileUploadID int NULL,
  FileName varchar(250) NULL,
  FileSizeInMB float NULL,
  UploadDateTime datetime NULL,
  MachineName varchar(100) NULL,
  FilePath varchar(500) NULL,
  CustomerID int NULL,
  FTPID int NULL,
  UserName varchar(100) NULL,
  Remark varchar(250) NULL,
  InsertTime datetime NULL,
  UpdateTime datetime NULL,
  InsertComputerName varchar(100) NULL,
  UpdateComputerName varchar(100) NULL,
  DeleteDateTime datetime NULL,
  DeleteMachineName varchar(100) NULL,
  DeleteUserName varchar(100) NULL,
  DeleteRemarks varchar(250) NULL
);
GO
CREATE VIEW ViewCustomerFTPWithSize AS
SELECT CustomerID, AllocatedSize, AllocatedSize - ISNULL(SizeUsedInMB, 0) AS AvailableSize, ISNULL(SizeUsedInMB, 0) AS SizeUsedInMB
FROM FTPDetailMaster
GO
CREATE VIEW ViewCustomerSubscriptionDetail AS
SELECT s.CustomerID, s.Subscription_Name, s.SubStatus,
  CASE WHEN s.End_Date < GETDATE() THEN 'Yes' ELSE 'No' END AS SubscriptionExpired,
  CONVERT(varchar, s.End_Date, 103) AS End_Date103,
  CASE WHEN s.IsBlock = 1 THEN 'Yes' ELSE 'No' END AS IsBlockSUB,
  f.AllocatedSize, f.AllocatedSize - ISNULL(f.SizeUsedInMB, 0) AS AvailableSize, ISNULL(f.SizeUsedInMB, 0) AS SizeUsedInMB,
  f.RowId AS FTPRowID, f.FTPUserName, f.FTPPwd, f.FTPHost, f.FTPFolderName
FROM CustomerSubscription s
LEFT JOIN FTPDetailMaster f ON f.CustomerID = s.CustomerID
GO
CREATE VIEW ViewCloudBackupFTPDetail AS
SELECT FTPHost AS CloudBackupFTPHost, FTPUserName AS CloudBackupFTPUserName, FTPPwd AS CloudBackupFTPPwd, FTPPort AS CloudBackupFTPPort
FROM CloudBackupFTPDetail
