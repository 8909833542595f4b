-- DBSource of the DatabaseChecker runs (test data): the model schema. Batches split at GO.
CREATE TABLE Customer (RowId int IDENTITY(1,1) NOT NULL, Name varchar(100) NULL, City varchar(50) NULL, Phone varchar(20) NULL,
  Balance numeric(18,2) NULL CONSTRAINT DF_Customer_Balance DEFAULT ((0)), CONSTRAINT PK_Customer PRIMARY KEY CLUSTERED (RowId ASC));
CREATE TABLE Item (RowId int IDENTITY(1,1) NOT NULL, Code varchar(20) NULL, Rate numeric(18,2) NULL, CONSTRAINT PK_Item PRIMARY KEY (RowId));
CREATE TABLE Invoice (RowId int IDENTITY(1,1) NOT NULL, CustomerId int NOT NULL, Amount numeric(18,2) NULL,
  InvoiceDate datetime NULL CONSTRAINT DF_Invoice_InvoiceDate DEFAULT (getdate()), CONSTRAINT PK_Invoice PRIMARY KEY CLUSTERED (RowId ASC));
INSERT INTO SysMst(SysMst_vFormName, SysMst_vTvwView, SysMst_vViewName, SysMst_vTvwField, SysMst_vTvwValue, SysMst_vFieldName, SysMst_vHeadNode, sysMst_nTvwWidth, SysMst_vFormCaption)
  VALUES('frmInvoice', 'InvoiceList', 'Invoice', 'InvoiceDate', 'RowId', 'InvoiceDate', 'Invoices', 150, 'Invoice');
INSERT INTO SysHead(SysHead_vFormName, SysHead_vTag, SysHead_nwidth, SysHead_vKey, SysHead_vAlign, SysHead_nOrder, SysHead_nIndex, SysHead_vText) VALUES('frmInvoice', 'RowId', 0, 'RowId', '0', 1, 1, 'RowId');
GO
CREATE VIEW CustomerList AS SELECT Name, City FROM Customer
GO
CREATE TRIGGER trgCustomerCity ON Customer AFTER INSERT AS BEGIN UPDATE Customer SET City = ISNULL(City, '') WHERE RowId IN (SELECT RowId FROM inserted) END
