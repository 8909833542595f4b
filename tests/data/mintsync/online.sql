-- Sample rows for the online database (test data). @FTPHOST@ is replaced by the FTP server's
-- host:port when the stand-ins start.
INSERT INTO CustomerMaster(ClientCode, CustomerName) VALUES('CLIENTA', 'Shop A'), ('CLIENTB', 'Shop B'), ('CLIENTC', 'Shop C, no FTP space');
INSERT INTO FTPDetailMaster(CustomerID, FTPHost, FTPUserName, FTPPwd) VALUES(1, '@FTPHOST@', 'clienta', 'secretA'), (2, '@FTPHOST@', 'clientb', 'secretB');
INSERT INTO ImportCustomerListMaster(ExportCustomerID, ImportCustomerID) VALUES(1, 2);
