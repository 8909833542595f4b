-- The setup tables that Compare copies missing rows of (test data, both databases).
CREATE TABLE SysMst (RowId int IDENTITY(1,1) NOT NULL PRIMARY KEY, SysMst_vFormName varchar(100) NULL, SysMst_vTvwView varchar(100) NULL, SysMst_vViewName varchar(100) NULL,
  SysMst_vTvwField varchar(100) NULL, SysMst_vTvwValue varchar(100) NULL, SysMst_vFieldName varchar(100) NULL, SysMst_vHeadNode varchar(100) NULL, sysMst_nTvwWidth numeric(18,0) NULL, SysMst_vFormCaption varchar(100) NULL);
CREATE TABLE SysHead (RowId int IDENTITY(1,1) NOT NULL PRIMARY KEY, SysHead_vFormName varchar(100) NULL, SysHead_vTag varchar(100) NULL, SysHead_nwidth numeric(18,0) NULL, SysHead_vKey varchar(100) NULL,
  SysHead_vAlign varchar(10) NULL, SysHead_nOrder int NULL, SysHead_nIndex int NULL, SysHead_vText varchar(100) NULL);
CREATE TABLE SysDelMst (RowId int IDENTITY(1,1) NOT NULL PRIMARY KEY, SysDelMst_vFormName varchar(100) NULL, SysDelMst_vTableName varchar(100) NULL, SysDelMst_vFieldName varchar(100) NULL, SysDelMst_nDeleteIndex int NULL);
CREATE TABLE ConstraintTable (MasterTable varchar(100) NULL, PrimaryField varchar(100) NULL, ForeignTable varchar(100) NULL, ForeignField varchar(100) NULL);
CREATE TABLE SecurityFormMaster (RowId int IDENTITY(1,1) NOT NULL PRIMARY KEY, FormName varchar(100) NULL, DisplayName varchar(100) NULL, MenuName varchar(100) NULL, IsActive bit NULL, FormReportFlag int NULL, MasterModuleID int NULL);
INSERT INTO SysMst(SysMst_vFormName, SysMst_vTvwView, SysMst_vViewName, SysMst_vTvwField, SysMst_vTvwValue, SysMst_vFieldName, SysMst_vHeadNode, sysMst_nTvwWidth, SysMst_vFormCaption)
  VALUES('frmCustomer', 'CustomerList', 'CustomerList', 'Name', 'RowId', 'Name', 'Customers', 200, 'Customer');
INSERT INTO SysHead(SysHead_vFormName, SysHead_vTag, SysHead_nwidth, SysHead_vKey, SysHead_vAlign, SysHead_nOrder, SysHead_nIndex, SysHead_vText) VALUES('frmCustomer', 'Name', 100, 'Name', '0', 1, 1, 'Name');
INSERT INTO SysDelMst(SysDelMst_vFormName, SysDelMst_vTableName, SysDelMst_vFieldName, SysDelMst_nDeleteIndex) VALUES('frmCustomer', 'Invoice', 'CustomerId', 1);
INSERT INTO ConstraintTable VALUES('Customer', 'RowId', 'Invoice', 'CustomerId');
INSERT INTO SecurityFormMaster(FormName, DisplayName, MenuName, IsActive, FormReportFlag, MasterModuleID) VALUES('frmCustomer', 'Customer', 'Masters', 1, 0, 1);
