-- DBDestination of the DatabaseChecker runs (test data): behind the source by a table (Invoice),
-- a column (Customer.Phone), the view's text, the trigger, a SysMst and a SysHead row, and with
-- Item.Rate of another type; OldNotes is its own table. Batches split at GO.
CREATE TABLE Customer (RowId int IDENTITY(1,1) NOT NULL, Name varchar(100) NULL, City varchar(50) NULL,
  Balance numeric(18,2) NULL CONSTRAINT DF_Customer_Balance DEFAULT ((0)), CONSTRAINT PK_Customer PRIMARY KEY CLUSTERED (RowId ASC));
CREATE TABLE Item (RowId int IDENTITY(1,1) NOT NULL, Code varchar(20) NULL, Rate int NULL, CONSTRAINT PK_Item PRIMARY KEY (RowId));
CREATE TABLE OldNotes (RowId int IDENTITY(1,1) NOT NULL PRIMARY KEY, Note varchar(200) NULL);
GO
CREATE VIEW CustomerList AS SELECT Name FROM Customer
