-- Sample rows for client A's local database (test data): masters, a purchase, a sale, a
-- purchase return, a sales return and a receipt, all entered on 10 Dec 2026.
INSERT INTO CompanyMaster(Company_Name) VALUES('Shop A');
SET IDENTITY_INSERT FaYearMaster ON;
INSERT INTO FaYearMaster(RowId, From_Date, To_Date) VALUES(2, '2026-04-01', '2027-03-31');
SET IDENTITY_INSERT FaYearMaster OFF;
INSERT INTO CodeMaster(Head_Code, Code_Desc, User_Id, Year_Id, Comp_Id, InsertTime, InsertComputerName) VALUES('UNIT', 'Box', 1, 2, 1, '2026-12-10 09:00', 'PC-A');
INSERT INTO ItemMaster(Item_Id, Item_Name, Item_Desc, Comp_Id, Year_Id, User_Id, Rate, Purchase_Rate, Sales_Rate, isCompound, DefaultPackingQty, CessTAXPerc, InsertTime, InsertComputerName) VALUES('I-1', 'Tea 1kg', 'Tea', 1, 2, 1, 50, 45, 55, 1, 12, 1, '2026-12-10 09:05', 'PC-A');
INSERT INTO AccountMaster(Account_Id, Account_Name, Ledger_Group_Id, Comp_Id, Year_Id, User_Id, Address1, City1, Mobile, LimitAmt, AccountOpenDate, Executive_Id, Referance_Id, tdslimit, tdsperc, BillToBill, IsSendSMS, IsSendMail, InsertTime, InsertComputerName)
  VALUES(2, 'Supplier One', 10, 1, 2, 1, 'Main road', 'Pune', '9000000001', 5000, '2026-04-01', 0, 0, 0, 0, 1, 0, 0, '2026-12-10 09:10', 'PC-A'),
        (3, 'Customer One', 11, 1, 2, 1, 'Market', 'Pune', '9000000002', 2000, '2026-04-01', 0, 0, 0, 0, 0, 1, 1, '2026-12-10 09:11', 'PC-A');
INSERT INTO PurchaseMaster(Bill_No, Bill_Date, Account_Id, Total_Amount, NetAmount, Account_Transaction_Id, User_Id, Year_Id, Comp_Id, Remarks, InsertTime, InsertComputerName)
  VALUES('P-1', '2026-12-10', 2, 100, 100, 5, 1, 2, 1, 'first purchase', '2026-12-10 10:00', 'PC-A');
INSERT INTO PurchaseMasterTrans(Purchase_Id, Item_Id, Qty, Rate, Amount, InsertTime) VALUES(1, 1, 2, 50, 100, '2026-12-10 10:00');
INSERT INTO PurchaseBillMaster(Account_Id, Purchase_RowId, Bill_No, Bill_Date, Net_Amount, User_Id, Year_Id, Comp_Id, InsertTime) VALUES(2, 1, 'P-1', '2026-12-10', 100, 1, 2, 1, '2026-12-10 10:00');
INSERT INTO SalesMaster(Bill_No, Bill_Date, Account_Id, Total_Amount, NetAmount, Account_Transaction_Id, User_Id, Year_Id, Comp_Id, InsertTime, InsertComputerName)
  VALUES(1, '2026-12-10', 3, 55, 55, 6, 1, 2, 1, '2026-12-10 11:00', 'PC-A');
INSERT INTO SalesMasterTrans(Sales_Id, Item_Id, Qty, Rate, Amount, InsertTime) VALUES(1, 1, 1, 55, 55, '2026-12-10 11:00');
INSERT INTO SalesBillMaster(Account_Id, Sales_RowId, Bill_No, Bill_Date, Net_Amount, User_Id, Year_Id, Comp_Id, InsertTime) VALUES(3, 1, 1, '2026-12-10', 55, 1, 2, 1, '2026-12-10 11:00');
INSERT INTO PurchaseReturnMst(Bill_No, Bill_Date, Account_Id, NetAmount, Account_Transaction_Id, User_Id, Year_Id, Comp_Id, InsertTime) VALUES(1, '2026-12-10', 2, 50, 8, 1, 2, 1, '2026-12-10 12:00');
INSERT INTO PurchaseReturnMstTrans(Sales_Id, Item_Id, Qty, Rate, Amount, InsertTime) VALUES(1, 1, 1, 50, 50, '2026-12-10 12:00');
INSERT INTO PurchaseReturnBillMaster(Account_Id, PurchaseReturn_RowId, Bill_No, Bill_Date, Net_Amount, User_Id, Year_Id, Comp_Id, InsertTime) VALUES(2, 1, 1, '2026-12-10', 50, 1, 2, 1, '2026-12-10 12:00');
INSERT INTO SalesReturnMst(Bill_No, Bill_Date, Account_Id, NetAmount, Account_Transaction_Id, User_Id, Year_Id, Comp_Id, InsertTime) VALUES('SR-1', '2026-12-10', 3, 55, 9, 1, 2, 1, '2026-12-10 12:30');
INSERT INTO SalesReturnMstTrans(Purchase_Id, Item_Id, Qty, Rate, Amount, InsertTime) VALUES(1, 1, 1, 55, 55, '2026-12-10 12:30');
INSERT INTO SalesReturnBillMaster(Account_Id, SalesReturn_RowId, Bill_No, Bill_Date, Net_Amount, User_Id, Year_Id, Comp_Id, InsertTime) VALUES(3, 1, 'SR-1', '2026-12-10', 55, 1, 2, 1, '2026-12-10 12:30');
INSERT INTO AccountTransaction(Transaction_Date, Transaction_Id, SubTransaction_Id, Transaction_Type, Account_Id, Trans_Account_ID, Dr_Amt, Cr_Amt, User_Id, Year_Id, Comp_Id, IsVarify, InsertTime, InsertComputerName) VALUES
  ('2026-12-10', 5, 1, 'pu', 2, 4, 0, 100, 1, 2, 1, 0, '2026-12-10 10:00', 'PC-A'),
  ('2026-12-10', 5, 2, 'pu', 4, 2, 100, 0, 1, 2, 1, 0, '2026-12-10 10:00', 'PC-A'),
  ('2026-12-10', 6, 1, 'sa', 3, 5, 55, 0, 1, 2, 1, 0, '2026-12-10 11:00', 'PC-A'),
  ('2026-12-10', 8, 1, 'pr', 2, 4, 50, 0, 1, 2, 1, 0, '2026-12-10 12:00', 'PC-A'),
  ('2026-12-10', 9, 1, 'sr', 3, 5, 0, 55, 1, 2, 1, 0, '2026-12-10 12:30', 'PC-A'),
  ('2026-12-10', 7, 1, 'cr', 3, 1, 0, 40, 1, 2, 1, 1, '2026-12-10 13:00', 'PC-A');
