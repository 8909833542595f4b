-- Sample cloud backup rows for the online database (test data, after tests/data/mintsync/online.sql):
-- CLIENTA and CLIENTB have "Shop Cloud" subscriptions (B's has ended), CLIENTD's is blocked;
-- @FTPHOST@ is the FTP server's host:port.
UPDATE FTPDetailMaster SET FTPFolderName = 'ClientA', AllocatedSize = 10 WHERE CustomerID = 1;
UPDATE FTPDetailMaster SET FTPFolderName = 'ClientB', AllocatedSize = 10 WHERE CustomerID = 2;
INSERT INTO CustomerMaster(ClientCode, CustomerName) VALUES('CLIENTD', 'Shop D');
INSERT INTO FTPDetailMaster(CustomerID, FTPHost, FTPUserName, FTPPwd, FTPFolderName, AllocatedSize) VALUES(4, '@FTPHOST@', 'clientd', 'secretD', 'ClientD', 10);
INSERT INTO CustomerSubscription(CustomerID, Subscription_Name, SubStatus, Start_Date, End_Date, IsBlock) VALUES
  (1, 'Shop Cloud', 'Active', '2026-01-01', '2099-12-31', 0),
  (2, 'Shop Cloud', 'Active', '2025-01-01', '2025-12-31', 0),
  (4, 'Shop Cloud', 'Active', '2026-01-01', '2099-12-31', 1);
INSERT INTO CloudBackupFTPDetail(FTPHost, FTPUserName, FTPPwd, FTPPort) VALUES('@FTPHOST@', 'cloudbackup', 'secretCloud', 21);
