-- Sample rows for client B's local database (test data): the same company and year, an item and
-- a sale that came from A in an earlier import and have since been deleted at A.
INSERT INTO CompanyMaster(Company_Name) VALUES('Shop B');
SET IDENTITY_INSERT FaYearMaster ON;
INSERT INTO FaYearMaster(RowId, From_Date, To_Date) VALUES(2, '2026-04-01', '2027-03-31');
SET IDENTITY_INSERT FaYearMaster OFF;
SET IDENTITY_INSERT ItemMaster ON;
INSERT INTO ItemMaster(RowId, Item_Id, Item_Name, Comp_Id, Year_Id, InsertTime) VALUES(50, 'I-50', 'Old item', 1, 2, '2026-11-01 09:00');
SET IDENTITY_INSERT ItemMaster OFF;
INSERT INTO SalesMaster(Bill_No, Bill_Date, Account_Id, NetAmount, Comp_Id, Year_Id, transfer_rowid, InsertTime) VALUES(7, '2026-11-01', 3, 10, 1, 2, 99, '2026-11-01 10:00');
