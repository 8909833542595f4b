/*
 * Brings the schema and some fixed rows of a target SQL Server database in line with a source
 * database on the same server, then lists what it changed in a grid. A Compare click resets the
 * shared state and starts a one-shot timer. Its tick runs the steps in a fixed order: column
 * differences on tables both databases have, then tables the target lacks, then triggers, views
 * and procedures whose text differs, then rows missing from five fixed tables. Every step reads
 * through objDBL, using EXCEPT queries between the two databases, and writes through
 * objGlobalClass or SMO. Changes add rows to dtModify, caught failures append numbered lines to
 * strError, and the tick shows both at the end.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace DatabaseChecker
{
	/// <summary>
	/// Everything runs on the UI thread, so the form does not respond while a tick works through
	/// the steps.
	/// </summary>
	public class frmCheck_DataBase : System.Windows.Forms.Form
	{
		#region Controls
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnCompare;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblFromServerName;
		private System.Windows.Forms.Label lblFromDataBaseName;
		private System.Windows.Forms.Label lblToServerName;
		private System.Windows.Forms.Label lblToDataBaseName;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.DataGridView dgvModified;
		private System.Windows.Forms.Label lblMessage;
		/// <summary>
		/// Fires once per Compare click, with a 1000 ms interval, and is stopped at the start of
		/// its own tick.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// Keeps the default range of 0 to 100; the five schema steps move it in parts of 20.
		/// </summary>
		private System.Windows.Forms.ProgressBar pbMethods;
		private System.Data.SqlClient.SqlConnection conn;
		private System.ComponentModel.IContainer components = null;
		#endregion
		#region Variable
		/// <summary>
		/// Runs every read query of the form and returns the rows as a DataTable; writes go through
		/// objGlobalClass instead.
		/// </summary>
		private DBL.DBL objDBL = new DBL.DBL();
		/// <summary>
		/// Source database name from the DBSource setting. It is spliced unquoted into three-part
		/// names such as Name.sys.objects, so it must be a bare database name that parses in that
		/// position.
		/// </summary>
		private string strDBOriginal = "";
		/// <summary>
		/// Target database name from DBDestination. It is the right-hand side of every EXCEPT, and
		/// the ALTER and DROP statements and the scripted tables name it.
		/// </summary>
		private string strDBOld = "";
		/// <summary>
		/// Executes each write statement. Its static strError field is shown through frmtxt at the
		/// end of a run.
		/// </summary>
		private GlobalClass objGlobalClass = new GlobalClass();
		/// <summary>
		/// Numbered error lines of one run. They are cleared at each Compare click and appended to
		/// GlobalClass.strError at the end of the tick.
		/// </summary>
		private string strError = "";
		/// <summary>
		/// Numbers the lines of strError; the first failure of a run is numbered 1.
		/// </summary>
		private int iError = 0;
		/// <summary>
		/// SMO view of the same server, used to script tables and to find and drop triggers, views
		/// and procedures by name.
		/// </summary>
		private Microsoft.SqlServer.Management.Smo.Server server = new Microsoft.SqlServer.Management.Smo.Server();
		/// <summary>
		/// Result table bound to dgvModified. Its four columns are added once at load, and every
		/// Rows.Add passes values in that order: kind, name, column, remark.
		/// </summary>
		private System.Data.DataTable dtModify = new DataTable();
		private Microsoft.SqlServer.Management.Smo.Restore DBRestore = new Microsoft.SqlServer.Management.Smo.Restore();
		#endregion
		#region Constructor

		/// <summary>
		/// Reads both database names before InitializeComponent. If the DBSource or DBDestination
		/// key is missing, AppSettings returns null and the ToString call throws inside the
		/// constructor.
		/// </summary>
		public frmCheck_DataBase()
		{
			strDBOriginal = System.Configuration.ConfigurationSettings.AppSettings["DBSource"].ToString();
			strDBOld = System.Configuration.ConfigurationSettings.AppSettings["DBDestination"].ToString();
			conn = new System.Data.SqlClient.SqlConnection(GlobalClass.ConnectionString);
			// Points SMO at the same connection string the SQL helpers use, so both databases are
			// reached through one server.
			server.ConnectionContext.ConnectionString=GlobalClass.ConnectionString;
			InitializeComponent();			
		}

		/// <summary>
		/// Disposes the designer components, which include timer1.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblFromServerName = new System.Windows.Forms.Label();
			this.lblFromDataBaseName = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblToServerName = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblToDataBaseName = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.btnCompare = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.dgvModified = new System.Windows.Forms.DataGridView();
			this.lblMessage = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.pbMethods = new System.Windows.Forms.ProgressBar();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvModified)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.lblFromServerName);
			this.groupBox1.Controls.Add(this.lblFromDataBaseName);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(392, 85);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "FROM DATABASE";
			// 
			// lblFromServerName
			// 
			this.lblFromServerName.AutoSize = true;
			this.lblFromServerName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFromServerName.Location = new System.Drawing.Point(147, 58);
			this.lblFromServerName.Name = "lblFromServerName";
			this.lblFromServerName.Size = new System.Drawing.Size(52, 14);
			this.lblFromServerName.TabIndex = 3;
			this.lblFromServerName.Text = "Server";
			// 
			// lblFromDataBaseName
			// 
			this.lblFromDataBaseName.AutoSize = true;
			this.lblFromDataBaseName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFromDataBaseName.Location = new System.Drawing.Point(147, 27);
			this.lblFromDataBaseName.Name = "lblFromDataBaseName";
			this.lblFromDataBaseName.Size = new System.Drawing.Size(69, 14);
			this.lblFromDataBaseName.TabIndex = 2;
			this.lblFromDataBaseName.Text = "Database";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(6, 58);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(117, 14);
			this.label2.TabIndex = 1;
			this.label2.Text = "Server Name : - ";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(6, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(135, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "DataBase Name : - ";
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.lblToServerName);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.lblToDataBaseName);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(410, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(392, 85);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "TO DATABASE";
			// 
			// lblToServerName
			// 
			this.lblToServerName.AutoSize = true;
			this.lblToServerName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblToServerName.Location = new System.Drawing.Point(147, 58);
			this.lblToServerName.Name = "lblToServerName";
			this.lblToServerName.Size = new System.Drawing.Size(52, 14);
			this.lblToServerName.TabIndex = 5;
			this.lblToServerName.Text = "Server";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(6, 58);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(117, 14);
			this.label3.TabIndex = 1;
			this.label3.Text = "Server Name : - ";
			// 
			// lblToDataBaseName
			// 
			this.lblToDataBaseName.AutoSize = true;
			this.lblToDataBaseName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblToDataBaseName.Location = new System.Drawing.Point(147, 27);
			this.lblToDataBaseName.Name = "lblToDataBaseName";
			this.lblToDataBaseName.Size = new System.Drawing.Size(69, 14);
			this.lblToDataBaseName.TabIndex = 4;
			this.lblToDataBaseName.Text = "Database";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(6, 27);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(135, 14);
			this.label4.TabIndex = 0;
			this.label4.Text = "DataBase Name : - ";
			// 
			// btnCompare
			// 
			this.btnCompare.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCompare.Location = new System.Drawing.Point(313, 147);
			this.btnCompare.Name = "btnCompare";
			this.btnCompare.Size = new System.Drawing.Size(97, 26);
			this.btnCompare.TabIndex = 3;
			this.btnCompare.Text = "Compare";
			this.btnCompare.UseVisualStyleBackColor = true;
			this.btnCompare.Click += new System.EventHandler(this.btnCompare_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Location = new System.Drawing.Point(416, 147);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(97, 26);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Exit";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.Color.Transparent;
			this.groupBox3.Controls.Add(this.dgvModified);
			this.groupBox3.Location = new System.Drawing.Point(12, 173);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(790, 298);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			// 
			// dgvModified
			// 
			this.dgvModified.AllowUserToAddRows = false;
			this.dgvModified.AllowUserToDeleteRows = false;
			this.dgvModified.AllowUserToResizeColumns = false;
			this.dgvModified.AllowUserToResizeRows = false;
			this.dgvModified.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvModified.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvModified.Location = new System.Drawing.Point(3, 16);
			this.dgvModified.Name = "dgvModified";
			this.dgvModified.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvModified.Size = new System.Drawing.Size(784, 279);
			this.dgvModified.TabIndex = 0;
			// 
			// lblMessage
			// 
			this.lblMessage.AutoSize = true;
			this.lblMessage.BackColor = System.Drawing.Color.Transparent;
			this.lblMessage.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(244, 110);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(0, 14);
			this.lblMessage.TabIndex = 7;
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// pbMethods
			// 
			this.pbMethods.Location = new System.Drawing.Point(238, 128);
			this.pbMethods.Name = "pbMethods";
			this.pbMethods.Size = new System.Drawing.Size(362, 15);
			this.pbMethods.TabIndex = 8;
			// 
			// frmCheck_DataBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::DatabaseChecker.Properties.Resources.images;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(808, 472);
			this.ControlBox = false;
			this.Controls.Add(this.pbMethods);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnCompare);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCheck_DataBase";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Check Data Base";
			this.Load += new System.EventHandler(this.frmCheck_DataBase_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvModified)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#region Main
		/// <summary>
		/// Fills the header labels and builds the columns of dtModify. Every later Rows.Add depends
		/// on those four columns existing.
		/// </summary>
		private void frmCheck_DataBase_Load(object sender, System.EventArgs e)
		{
			lblFromDataBaseName.Text =  strDBOriginal;
			// TrueName asks the server for its own name, so the form already connects here. Both
			// databases sit behind this one connection, so the To label shows the same value.
			lblFromServerName.Text=server.ConnectionContext.TrueName;
			lblToDataBaseName.Text = strDBOld;
			lblToServerName.Text = server.ConnectionContext.TrueName;
			ALLTables();
			// The wait message and the progress bar stay hidden until a Compare click shows them.
			lblMessage.Hide();
			pbMethods.Hide();
			// These names become the grid headers, and timer1_Tick sets the widths of these four
			// columns by index.
			dtModify.Columns.Add(new System.Data.DataColumn("Type",System.Type.GetType("System.String")));
			dtModify.Columns.Add(new System.Data.DataColumn("Type Name",System.Type.GetType("System.String")));
			dtModify.Columns.Add(new System.Data.DataColumn("Column",System.Type.GetType("System.String")));
			dtModify.Columns.Add(new System.Data.DataColumn("Remark",System.Type.GetType("System.String")));
		}

		/// <summary>
		/// Returns the object id and name of each user table (type U) in the source database,
		/// ordered by name.
		/// </summary>
		private DataTable ALLTables()
		{
			DataTable dt= objDBL.ExecuteDataTable("Select Object_Id,Name From "+ strDBOriginal +".sys.objects Where Type='U' order by Name");
			return dt;
	}
		
		/// <summary>
		/// Finds tables that exist in both databases but differ. The inner query yields one row per
		/// table, column and index membership, carrying the column's default, identity flag,
		/// nullability, type and size facts. Source rows EXCEPT target rows leave only those with
		/// some difference. The outer DISTINCT and the INTERSECT with the target's table names then
		/// keep only names the target also has. Tables are matched by name alone, not by schema,
		/// and a table with no difference produces no row.
		/// </summary>
		private System.Data.DataTable ModifiedTables()
		{
			System.Data.DataTable dtModifiedTable=new System.Data.DataTable();
			dtModifiedTable=objDBL.ExecuteDataTable("SELECT DISTINCT Table_Name FROM (SELECT Ess_Tab.name 'Table_Name',ESS_Col.name,Ess_D.name 'Defaul_Name',ESS_Col.is_identity 'Identity_Value', ESS_Index.name 'Index',ESS_Index.is_primary_key 'Primary_Key',ESS_Index.is_unique_constraint 'Non_Clustered',ESS_Index.type_desc 'Index_Name',ESS_IS_Col.TABLE_SCHEMA,COLUMN_DEFAULT,ESS_IS_Col.is_nullable,DATA_TYPE,CHARACTER_MAXIMUM_LENGTH, CHARACTER_OCTET_LENGTH,NUMERIC_PRECISION,NUMERIC_PRECISION_RADIX,NUMERIC_SCALE,DATETIME_PRECISION,CHARACTER_SET_CATALOG,CHARACTER_SET_SCHEMA, CHARACTER_SET_NAME,COLLATION_CATALOG,COLLATION_SCHEMA,ESS_IS_Col.COLLATION_NAME,DOMAIN_CATALOG,DOMAIN_SCHEMA,DOMAIN_NAME FROM "+ strDBOriginal+".sys.objects ESS_Obj INNER JOIN "+strDBOriginal+".sys.objects Ess_Tab  ON ESS_Obj.object_id = Ess_Tab.object_id AND ESS_Obj.type='U' LEFT JOIN "+strDBOriginal+".sys.columns ESS_Col ON ESS_Col.object_id = Ess_Tab.object_id Left JOIN "+strDBOriginal+".sys.objects Ess_D ON Ess_D.parent_object_id=ESS_Obj.object_id AND Ess_D.type='D' AND ESS_Col.default_object_id=Ess_D.object_id	 LEFT JOIN "+ strDBOriginal +".INFORMATION_SCHEMA.COLUMNS ESS_IS_Col ON ESS_Col.name = ESS_IS_Col.COLUMN_NAME AND Ess_Tab.name=ESS_IS_Col.TABLE_NAME LEFT JOIN "+ strDBOriginal +".sys.index_columns ESS_Index_Col ON ESS_Index_Col.object_id=ESS_Col.object_id AND ESS_Index_Col.column_id=ESS_Col.column_id  LEFT JOIN "+ strDBOriginal +".sys.indexes ESS_Index ON ESS_Index.object_id = ESS_Index_Col.object_id AND ESS_Index.index_id = ESS_Index_Col.index_id Except SELECT  Ess_Tab.name 'Table_Name',ESS_Col.name,Ess_D.name 'Defaul_Name',ESS_Col.is_identity 'Identity_Value', ESS_Index.name 'Index',ESS_Index.is_primary_key 'Primary_Key',ESS_Index.is_unique_constraint 'Non_Clustered',ESS_Index.type_desc 'Index_Name',ESS_IS_Col.TABLE_SCHEMA,COLUMN_DEFAULT,ESS_IS_Col.is_nullable,DATA_TYPE,CHARACTER_MAXIMUM_LENGTH, CHARACTER_OCTET_LENGTH,NUMERIC_PRECISION,NUMERIC_PRECISION_RADIX,NUMERIC_SCALE,DATETIME_PRECISION,CHARACTER_SET_CATALOG,CHARACTER_SET_SCHEMA, CHARACTER_SET_NAME,COLLATION_CATALOG,COLLATION_SCHEMA,ESS_IS_Col.COLLATION_NAME,DOMAIN_CATALOG,DOMAIN_SCHEMA,DOMAIN_NAME FROM "+ strDBOld+".sys.objects ESS_Obj INNER JOIN "+ strDBOld +".sys.objects Ess_Tab  ON ESS_Obj.object_id = Ess_Tab.object_id AND ESS_Obj.type='U' LEFT JOIN "+ strDBOld +".sys.columns ESS_Col ON ESS_Col.object_id = Ess_Tab.object_id Left JOIN "+ strDBOld +".sys.objects Ess_D ON Ess_D.parent_object_id=ESS_Obj.object_id AND Ess_D.type='D' AND ESS_Col.default_object_id=Ess_D.object_id	 LEFT JOIN "+ strDBOld +".INFORMATION_SCHEMA.COLUMNS ESS_IS_Col ON ESS_Col.name = ESS_IS_Col.COLUMN_NAME AND Ess_Tab.name=ESS_IS_Col.TABLE_NAME LEFT JOIN "+ strDBOld +".sys.index_columns ESS_Index_Col ON ESS_Index_Col.object_id=ESS_Col.object_id AND ESS_Index_Col.column_id=ESS_Col.column_id  LEFT JOIN "+ strDBOld +".sys.indexes ESS_Index ON ESS_Index.object_id = ESS_Index_Col.object_id AND ESS_Index.index_id = ESS_Index_Col.index_id )AS Chaged_Rec  INTERSECT SELECT TABLE_NAME FROM "+ strDBOld +".INFORMATION_SCHEMA.tables ORDER BY Table_Name");
			return dtModifiedTable;
		}

		/// <summary>
		/// Uses the same row comparison as ModifiedTables but keeps name and schema pairs. It
		/// removes the pairs that the target's INFORMATION_SCHEMA.tables lists, which leaves source
		/// tables the target lacks under that schema. CreateTable reads Table_Name and TABLE_SCHEMA
		/// from the result, and DataTable column lookups there ignore case.
		/// </summary>
		private System.Data.DataTable NewCreatedTable()
		{
			System.Data.DataTable dtNewTable=new System.Data.DataTable();
			dtNewTable=objDBL.ExecuteDataTable("SELECT DISTINCT TABLE_NAME,TABLE_SCHEMA FROM (SELECT Ess_Tab.name 'Table_Name',ESS_Col.name,Ess_D.name 'Defaul_Name',ESS_Col.is_identity 'Identity_Value', ESS_Index.name 'Index',ESS_Index.is_primary_key 'Primary_Key',ESS_Index.is_unique_constraint 'Non_Clustered',ESS_Index.type_desc 'Index_Name',ESS_IS_Col.TABLE_SCHEMA,COLUMN_DEFAULT,ESS_IS_Col.is_nullable,DATA_TYPE,CHARACTER_MAXIMUM_LENGTH, CHARACTER_OCTET_LENGTH,NUMERIC_PRECISION,NUMERIC_PRECISION_RADIX,NUMERIC_SCALE,DATETIME_PRECISION,CHARACTER_SET_CATALOG,CHARACTER_SET_SCHEMA, CHARACTER_SET_NAME,COLLATION_CATALOG,COLLATION_SCHEMA,ESS_IS_Col.COLLATION_NAME,DOMAIN_CATALOG,DOMAIN_SCHEMA,DOMAIN_NAME FROM "+ strDBOriginal+".sys.objects ESS_Obj INNER JOIN "+strDBOriginal+".sys.objects Ess_Tab  ON ESS_Obj.object_id = Ess_Tab.object_id AND ESS_Obj.type='U' LEFT JOIN "+strDBOriginal+".sys.columns ESS_Col ON ESS_Col.object_id = Ess_Tab.object_id Left JOIN "+strDBOriginal+".sys.objects Ess_D ON Ess_D.parent_object_id=ESS_Obj.object_id AND Ess_D.type='D' AND ESS_Col.default_object_id=Ess_D.object_id	 LEFT JOIN "+ strDBOriginal +".INFORMATION_SCHEMA.COLUMNS ESS_IS_Col ON ESS_Col.name = ESS_IS_Col.COLUMN_NAME AND Ess_Tab.name=ESS_IS_Col.TABLE_NAME LEFT JOIN "+ strDBOriginal +".sys.index_columns ESS_Index_Col ON ESS_Index_Col.object_id=ESS_Col.object_id AND ESS_Index_Col.column_id=ESS_Col.column_id  LEFT JOIN "+ strDBOriginal +".sys.indexes ESS_Index ON ESS_Index.object_id = ESS_Index_Col.object_id AND ESS_Index.index_id = ESS_Index_Col.index_id Except SELECT  Ess_Tab.name 'Table_Name',ESS_Col.name,Ess_D.name 'Defaul_Name',ESS_Col.is_identity 'Identity_Value', ESS_Index.name 'Index',ESS_Index.is_primary_key 'Primary_Key',ESS_Index.is_unique_constraint 'Non_Clustered',ESS_Index.type_desc 'Index_Name',ESS_IS_Col.TABLE_SCHEMA,COLUMN_DEFAULT,ESS_IS_Col.is_nullable,DATA_TYPE,CHARACTER_MAXIMUM_LENGTH, CHARACTER_OCTET_LENGTH,NUMERIC_PRECISION,NUMERIC_PRECISION_RADIX,NUMERIC_SCALE,DATETIME_PRECISION,CHARACTER_SET_CATALOG,CHARACTER_SET_SCHEMA, CHARACTER_SET_NAME,COLLATION_CATALOG,COLLATION_SCHEMA,ESS_IS_Col.COLLATION_NAME,DOMAIN_CATALOG,DOMAIN_SCHEMA,DOMAIN_NAME FROM "+ strDBOld+".sys.objects ESS_Obj INNER JOIN "+ strDBOld +".sys.objects Ess_Tab  ON ESS_Obj.object_id = Ess_Tab.object_id AND ESS_Obj.type='U' LEFT JOIN "+ strDBOld +".sys.columns ESS_Col ON ESS_Col.object_id = Ess_Tab.object_id Left JOIN "+ strDBOld +".sys.objects Ess_D ON Ess_D.parent_object_id=ESS_Obj.object_id AND Ess_D.type='D' AND ESS_Col.default_object_id=Ess_D.object_id	 LEFT JOIN "+ strDBOld +".INFORMATION_SCHEMA.COLUMNS ESS_IS_Col ON ESS_Col.name = ESS_IS_Col.COLUMN_NAME AND Ess_Tab.name=ESS_IS_Col.TABLE_NAME LEFT JOIN  " + strDBOld +".sys.index_columns ESS_Index_Col ON ESS_Index_Col.object_id=ESS_Col.object_id AND ESS_Index_Col.column_id=ESS_Col.column_id  LEFT JOIN  "+ strDBOld +".sys.indexes ESS_Index ON ESS_Index.object_id = ESS_Index_Col.object_id AND ESS_Index.index_id = ESS_Index_Col.index_id )AS Chaged_Rec  Except SELECT TABLE_NAME,TABLE_SCHEMA FROM "+ strDBOld +".INFORMATION_SCHEMA.tables ORDER BY Table_Name");
			return dtNewTable;
		}

		/// <summary>
		/// Runs this for each table from ModifiedTables. It fetches the source rows that have no
		/// identical target row and handles each by the column it names. An existing target column
		/// is compared against the first matching target row and altered; a missing one is added.
		/// Each row has its own try, so one failing column logs a line and the loop goes on. A
		/// failure outside that try ends the whole method with a single Modified Columns line.
		/// </summary>
		private void ModifiedColumns()
		{
			try
			{
				System.Data.DataTable dtModifiedTable=new System.Data.DataTable();
				dtModifiedTable=ModifiedTables();
				for(int i=0;i<dtModifiedTable.Rows.Count ; i++)
				{
					// The rows carry only the table name, so the per-table queries below filter by
					// name, and the schema used in statements comes from the column rows.
					string strTableName=dtModifiedTable.Rows[i]["Table_Name"].ToString();
					// Has the same row shape as ModifiedTables, limited to one table: source rows
					// EXCEPT target rows. A column in two indexes gives two rows, and each is
					// handled in turn. Quotes in the name are doubled for the literal, so a'b
					// becomes a''b.
					string strExecuteNewCommand="SELECT Ess_Tab.name 'Table_Name',ESS_Col.name 'Col_Name',Ess_D.name 'Default_Name',ESS_Col.is_identity 'Identity_Value', ESS_Index.name 'Index',ESS_Index.is_primary_key 'Primary_Key',ESS_Index.is_unique_constraint 'Non_Clustered',ESS_Index.type_desc 'Index_Name',ESS_IS_Col.TABLE_SCHEMA,COLUMN_DEFAULT,ESS_IS_Col.is_nullable,DATA_TYPE,CHARACTER_MAXIMUM_LENGTH, CHARACTER_OCTET_LENGTH,NUMERIC_PRECISION,NUMERIC_PRECISION_RADIX,NUMERIC_SCALE,DATETIME_PRECISION,CHARACTER_SET_CATALOG,CHARACTER_SET_SCHEMA, CHARACTER_SET_NAME,COLLATION_CATALOG,COLLATION_SCHEMA,ESS_IS_Col.COLLATION_NAME,DOMAIN_CATALOG,DOMAIN_SCHEMA,DOMAIN_NAME FROM  "+ strDBOriginal +".sys.objects ESS_Obj INNER JOIN  "+ strDBOriginal +".sys.objects Ess_Tab  ON ESS_Obj.object_id = Ess_Tab.object_id AND ESS_Obj.type='U' LEFT JOIN  "+ strDBOriginal+".sys.columns ESS_Col ON ESS_Col.object_id = Ess_Tab.object_id Left JOIN  "+ strDBOriginal +".sys.objects Ess_D ON Ess_D.parent_object_id=ESS_Obj.object_id AND Ess_D.type='D' AND ESS_Col.default_object_id=Ess_D.object_id	 LEFT JOIN  "+ strDBOriginal +".INFORMATION_SCHEMA.COLUMNS ESS_IS_Col ON ESS_Col.name = ESS_IS_Col.COLUMN_NAME AND Ess_Tab.name=ESS_IS_Col.TABLE_NAME LEFT JOIN  "+ strDBOriginal +".sys.index_columns ESS_Index_Col ON ESS_Index_Col.object_id=ESS_Col.object_id AND ESS_Index_Col.column_id=ESS_Col.column_id  LEFT JOIN  "+ strDBOriginal +".sys.indexes ESS_Index ON ESS_Index.object_id = ESS_Index_Col.object_id AND ESS_Index.index_id = ESS_Index_Col.index_id WHERE Ess_Tab.name='"+strTableName.Replace("'","''")+"' EXCEPT SELECT  Ess_Tab.name 'Table_Name',ESS_Col.name 'Col_Name',Ess_D.name 'Default_Name',ESS_Col.is_identity 'Identity_Value', ESS_Index.name 'Index',ESS_Index.is_primary_key 'Primary_Key',ESS_Index.is_unique_constraint 'Non_Clustered',ESS_Index.type_desc 'Index_Name',ESS_IS_Col.TABLE_SCHEMA,COLUMN_DEFAULT,ESS_IS_Col.is_nullable,DATA_TYPE,CHARACTER_MAXIMUM_LENGTH, CHARACTER_OCTET_LENGTH,NUMERIC_PRECISION,NUMERIC_PRECISION_RADIX,NUMERIC_SCALE,DATETIME_PRECISION,CHARACTER_SET_CATALOG,CHARACTER_SET_SCHEMA, CHARACTER_SET_NAME,COLLATION_CATALOG,COLLATION_SCHEMA,ESS_IS_Col.COLLATION_NAME,DOMAIN_CATALOG,DOMAIN_SCHEMA,DOMAIN_NAME FROM  "+ strDBOld +".sys.objects ESS_Obj INNER JOIN  "+ strDBOld +".sys.objects Ess_Tab  ON ESS_Obj.object_id = Ess_Tab.object_id AND ESS_Obj.type='U' LEFT JOIN  "+ strDBOld +".sys.columns ESS_Col ON ESS_Col.object_id = Ess_Tab.object_id Left JOIN  "+ strDBOld +".sys.objects Ess_D ON Ess_D.parent_object_id=ESS_Obj.object_id AND Ess_D.type='D' AND ESS_Col.default_object_id=Ess_D.object_id LEFT JOIN  "+ strDBOld +".INFORMATION_SCHEMA.COLUMNS ESS_IS_Col ON ESS_Col.name = ESS_IS_Col.COLUMN_NAME AND Ess_Tab.name=ESS_IS_Col.TABLE_NAME LEFT JOIN  "+ strDBOld +".sys.index_columns ESS_Index_Col ON ESS_Index_Col.object_id=ESS_Col.object_id AND ESS_Index_Col.column_id=ESS_Col.column_id  LEFT JOIN  "+ strDBOld +".sys.indexes ESS_Index ON ESS_Index.object_id = ESS_Index_Col.object_id AND ESS_Index.index_id = ESS_Index_Col.index_id WHERE Ess_Tab.name='"+strTableName.Replace("'","''")+"'";
				
					DataTable dtFromTable=objDBL.ExecuteDataTable("SELECT COLUMN_NAME FROM   "+ strDBOld +".INFORMATION_SCHEMA.columns Where Table_Name='"+strTableName.Replace("'","''")+"' ORDER BY COLUMN_NAME");
					
					DataTable dtMdTable=objDBL.ExecuteDataTable(strExecuteNewCommand);
					// Rows are handled one at a time against the live target, so a later row for
					// the same column sees what an earlier row already changed.
					for(int j=0 ; j< dtMdTable.Rows.Count ; j++)
					{
						string strNull="";

						// INFORMATION_SCHEMA reports is_nullable as YES or NO. The comparison
						// ignores case, so YES gives Null and any other value gives Not Null.
						// strNull is used only when a primary key or unique column is added below.
						if(dtMdTable.Rows[j]["is_nullable"].ToString().ToUpper()=="Yes".ToUpper())
							strNull="Null";
						else
							strNull="Not Null";
						// Re-read for every row, after any earlier ALTER of this run. It returns
						// the target's rows for this table and column name; no rows means the
						// column is missing.
						DataTable dtToTable=objDBL.ExecuteDataTable("SELECT DISTINCT Ess_Tab.name 'Table_Name',ESS_Col.name 'Col_Name',Ess_D.name 'Default_Name',ESS_Col.is_identity 'Identity_Value', ESS_Index.name 'Index',ESS_Index.is_primary_key 'Primary_Key',ESS_Index.is_unique_constraint 'Non_Clustered',ESS_Index.type_desc 'Index_Name',ESS_IS_Col.TABLE_SCHEMA,COLUMN_DEFAULT,ESS_IS_Col.is_nullable,DATA_TYPE,CHARACTER_MAXIMUM_LENGTH, CHARACTER_OCTET_LENGTH,NUMERIC_PRECISION,NUMERIC_PRECISION_RADIX,NUMERIC_SCALE,DATETIME_PRECISION,CHARACTER_SET_CATALOG,CHARACTER_SET_SCHEMA, CHARACTER_SET_NAME,COLLATION_CATALOG,COLLATION_SCHEMA,ESS_IS_Col.COLLATION_NAME,DOMAIN_CATALOG,DOMAIN_SCHEMA,DOMAIN_NAME FROM  "+ strDBOld +".sys.objects ESS_Obj INNER JOIN  "+ strDBOld +".sys.objects Ess_Tab  ON ESS_Obj.object_id = Ess_Tab.object_id AND ESS_Obj.type='U' LEFT JOIN  "+ strDBOld +".sys.columns ESS_Col ON ESS_Col.object_id = Ess_Tab.object_id Left JOIN  "+ strDBOld +".sys.objects Ess_D ON Ess_D.parent_object_id=ESS_Obj.object_id AND Ess_D.type='D' AND ESS_Col.default_object_id=Ess_D.object_id	 LEFT JOIN  "+ strDBOld +".INFORMATION_SCHEMA.COLUMNS ESS_IS_Col ON ESS_Col.name = ESS_IS_Col.COLUMN_NAME AND Ess_Tab.name=ESS_IS_Col.TABLE_NAME LEFT JOIN "+ strDBOld +".sys.index_columns ESS_Index_Col ON ESS_Index_Col.object_id=ESS_Col.object_id AND ESS_Index_Col.column_id=ESS_Col.column_id  LEFT JOIN  "+ strDBOld +".sys.indexes ESS_Index ON ESS_Index.object_id = ESS_Index_Col.object_id AND ESS_Index.index_id = ESS_Index_Col.index_id WHERE Ess_Tab.name='"+strTableName.Replace("'","''")+"' AND ESS_Col.name='"+dtMdTable.Rows[j]["Col_Name"].ToString().Replace("'","''")+"'");
						try{
							bool strFieldExist=false;
							// No rows sends the column to the add branch; one or more sends it to
							// the comparison.
							if(dtToTable.Rows.Count>0)
							{
								strFieldExist=true;
							}
							else
							{
								strFieldExist=false;
							}
							if(strFieldExist==true)
							{
								// Only Rows[0] of the target is compared, and without ORDER BY the
								// server decides which of several index rows comes first. Values
								// are compared as strings, so DBNull and an empty value both read
								// as empty.
								if(dtMdTable.Rows[j]["is_nullable"].ToString() != dtToTable.Rows[0]["is_nullable"].ToString() ||  dtMdTable.Rows[j]["DATA_TYPE"].ToString() != dtToTable.Rows[0]["DATA_TYPE"].ToString() ||  dtMdTable.Rows[j]["CHARACTER_MAXIMUM_LENGTH"].ToString() != dtToTable.Rows[0]["CHARACTER_MAXIMUM_LENGTH"].ToString() ||  dtMdTable.Rows[j]["NUMERIC_PRECISION"].ToString() != dtToTable.Rows[0]["NUMERIC_PRECISION"].ToString() ||  dtMdTable.Rows[j]["NUMERIC_SCALE"].ToString() != dtToTable.Rows[0]["NUMERIC_SCALE"].ToString()  ||  dtMdTable.Rows[j]["NUMERIC_PRECISION"].ToString() != dtToTable.Rows[0]["NUMERIC_PRECISION"].ToString() )
								{
									string strAlter="";

									int iRunAlter=0;

									// The char types get their length (max for -1), numeric and
									// decimal their precision and scale; every other type is
									// written without one. The column is always re-declared as
									// Null, whatever the source's nullability.
									if(dtMdTable.Rows[j]["DATA_TYPE"].ToString().EndsWith("char"))
										strAlter="Alter Table "+ strDBOld +"."+dtToTable.Rows[0]["TABLE_SCHEMA"].ToString()+"."+strTableName+" Alter Column "+dtMdTable.Rows[j]["Col_Name"].ToString()+" "+dtMdTable.Rows[j]["DATA_TYPE"].ToString()+"("+dtMdTable.Rows[j]["CHARACTER_MAXIMUM_LENGTH"].ToString().Replace("-1","max")+") Null";
									else if(dtMdTable.Rows[j]["DATA_TYPE"].ToString()=="numeric" || dtMdTable.Rows[j]["DATA_TYPE"].ToString()=="decimal")
										strAlter="Alter Table "+ strDBOld +"."+dtToTable.Rows[0]["TABLE_SCHEMA"].ToString()+"."+strTableName+" Alter Column "+dtMdTable.Rows[j]["Col_Name"].ToString()+" "+dtMdTable.Rows[j]["DATA_TYPE"].ToString()+"("+dtMdTable.Rows[j]["NUMERIC_PRECISION"].ToString()+","+dtMdTable.Rows[j]["NUMERIC_Scale"].ToString()+") Null";
									else
										strAlter="Alter Table "+ strDBOld +"."+dtToTable.Rows[0]["TABLE_SCHEMA"].ToString()+"."+strTableName+" Alter Column "+dtMdTable.Rows[j]["Col_Name"].ToString()+" "+dtMdTable.Rows[j]["DATA_TYPE"].ToString()+" Null";
									
									// SQL Server will not alter a column while a default
									// constraint depends on it, so the default is dropped first
									// and put back after the alter. Errors of the drop are ignored.
									try
									{
										if(dtToTable.Rows[0]["Default_Name"].ToString() != "")
											objGlobalClass.ExecuteNonQuery("Alter Table "+ strDBOld +"."+dtMdTable.Rows[j]["TABLE_SCHEMA"].ToString()+"."+strTableName+" DROP CONSTRAINT "+dtToTable.Rows[0]["Default_Name"].ToString()+" ");
									}
									catch
									{}
									
									// Runs while the target's default is removed. An ALTER that
									// throws goes to the row's catch, which skips the re-add below
									// and leaves the default dropped.
									iRunAlter=objGlobalClass.ExecuteNonQuery(strAlter);
									// Puts back the target's own default under its old name and
									// text. This branch changes type and size only; the next block
									// compares defaults separately.
									if(dtToTable.Rows[0]["Default_Name"].ToString() != "")
										objGlobalClass.ExecuteNonQuery("Alter Table "+ strDBOld +"."+dtToTable.Rows[0]["TABLE_SCHEMA"].ToString()+"."+strTableName+" Add Constraint " + dtToTable.Rows[0]["Default_Name"].ToString() +" Default "+dtToTable.Rows[0]["COLUMN_DEFAULT"].ToString() +" for "+dtToTable.Rows[0]["Col_Name"].ToString()+"");
									// Adds one row per altered column, named schema.table using
									// the target's schema.
									dtModify.Rows.Add(new object[]{"Table",dtToTable.Rows[0]["TABLE_SCHEMA"].ToString()+"."+strTableName,dtMdTable.Rows[j]["Col_Name"].ToString(),"Modified"});
								}

								// A differing default name or default text replaces the target's
								// default with the source's. Example: source DF_x ((0)) against
								// target DF_x ((1)) drops DF_x, sets iRunAlter to 1 and adds DF_x
								// Default ((0)) for the column.
								if(dtMdTable.Rows[j]["Default_Name"].ToString() != dtToTable.Rows[0]["Default_Name"].ToString() ||  dtMdTable.Rows[j]["COLUMN_DEFAULT"].ToString() != dtToTable.Rows[0]["COLUMN_DEFAULT"].ToString())
								{
									string strAlter="";
									int iRunAlter=0;
									// When the target has a default, it is dropped, and the add
									// below runs only if the source has a default. A source
									// without one leaves the column with none.
									if(dtToTable.Rows[0]["Default_Name"].ToString() != "")
									{
										strAlter="Alter Table "+ strDBOld +"."+dtToTable.Rows[0]["TABLE_SCHEMA"].ToString()+"."+strTableName+" Drop Constraint "+dtToTable.Rows[0]["Default_Name"].ToString()+"";
									

										try
										{
											if(dtToTable.Rows[0]["Default_Name"].ToString() != "")
												objGlobalClass.ExecuteNonQuery("Alter Table "+ strDBOld +"."+dtMdTable.Rows[j]["TABLE_SCHEMA"].ToString()+"."+strTableName+" DROP CONSTRAINT "+dtToTable.Rows[0]["Default_Name"].ToString()+" ");
										}
										catch
										{}
										// The drop is done in the try above; the source's default,
										// if it has one, is added next.
										iRunAlter=dtMdTable.Rows[j]["Default_Name"].ToString() != "" ? 1 : 0;

										// This row records the drop. An added source default
										// records a second row below, so a replaced default
										// appears twice in the grid.
										dtModify.Rows.Add(new object[]{"Table",dtToTable.Rows[0]["TABLE_SCHEMA"].ToString()+"."+strTableName,dtMdTable.Rows[j]["Col_Name"].ToString(),"Modified"});
									}
									else
										iRunAlter=1;

									// Also reached when the target has no default at all. The add
									// uses the source's default name and text on the target's
									// column name.
									if(iRunAlter==1)
									{
										strAlter="Alter Table "+ strDBOld +"."+dtToTable.Rows[0]["TABLE_SCHEMA"].ToString()+"."+strTableName+" Add Constraint " + dtMdTable.Rows[j]["Default_Name"].ToString() +" Default "+dtMdTable.Rows[j]["COLUMN_DEFAULT"].ToString() +" for "+dtToTable.Rows[0]["Col_Name"].ToString()+"";
									
										try
										{
											// When the target had a default, the try above already
											// dropped it, so this repeat attempt is expected to
											// throw and is absorbed.
											if(dtToTable.Rows[0]["Default_Name"].ToString() != "")
												objGlobalClass.ExecuteNonQuery("Alter Table "+ strDBOld +"."+dtMdTable.Rows[j]["TABLE_SCHEMA"].ToString()+"."+strTableName+" DROP CONSTRAINT "+dtToTable.Rows[0]["Default_Name"].ToString()+" ");
										}
										catch
										{}										
										// A failing add throws into the row's catch, and the
										// column keeps no default.
										iRunAlter=objGlobalClass.ExecuteNonQuery(strAlter);

										dtModify.Rows.Add(new object[]{"Table",dtToTable.Rows[0]["TABLE_SCHEMA"].ToString()+"."+strTableName,dtMdTable.Rows[j]["Col_Name"].ToString(),"Modified"});
									}
								}

								// Index holds the constraint name, and Index_Name holds the
								// sys.indexes type text such as CLUSTERED. A difference in either
								// drops the target's constraint and may recreate the source's.
								if(dtMdTable.Rows[j]["Index"].ToString() != dtToTable.Rows[0]["Index"].ToString() ||  dtMdTable.Rows[j]["Index_Name"].ToString() != dtToTable.Rows[0]["Index_Name"].ToString())
								{
									string strAlter="";
									int iRunAlter=0;
									// A non-empty field means the target column belongs to an
									// index, which is dropped by its name as a constraint. A plain
									// index that is not a constraint makes DROP CONSTRAINT throw
									// into the row's catch.
									if(dtToTable.Rows[0]["Index"].ToString() != "" || dtToTable.Rows[0]["Index_Name"].ToString() != "" )
									{
										strAlter="Alter Table "+ strDBOld +"."+dtToTable.Rows[0]["TABLE_SCHEMA"].ToString()+"."+strTableName+" Drop Constraint "+dtToTable.Rows[0]["Index"].ToString()+"";
									

										try
										{
											// Drops the target default before the key goes. The
											// re-add after this block restores it when the source
											// uses the same default name.
											if(dtToTable.Rows[0]["Default_Name"].ToString() != "")
												objGlobalClass.ExecuteNonQuery("Alter Table "+ strDBOld +"."+dtMdTable.Rows[j]["TABLE_SCHEMA"].ToString()+"."+strTableName+" DROP CONSTRAINT "+dtToTable.Rows[0]["Default_Name"].ToString()+" ");
										}
										catch
										{}
										// A DDL statement answers -1 and a failing one throws, so
										// the key is gone here; the source's primary key or unique
										// constraint, if it has one, is added next.
										objGlobalClass.ExecuteNonQuery(strAlter);
										// Set to 1 only when the source row belongs to a primary
										// key or unique constraint, which is then added. The
										// sys.indexes flags arrive as the strings True and False.
										iRunAlter=(dtMdTable.Rows[j]["Primary_Key"].ToString()=="True" || dtMdTable.Rows[j]["Non_Clustered"].ToString()=="True") ? 1 : 0;

										dtModify.Rows.Add(new object[]{"Table",dtToTable.Rows[0]["TABLE_SCHEMA"].ToString()+"."+strTableName,dtMdTable.Rows[j]["Col_Name"].ToString(),"Modified"});
									}
									else
										iRunAlter=1;

									// Recreates the key on the target column name, one column
									// only. Example: source Index PK_T, Index_Name CLUSTERED and
									// column Id give Add Constraint PK_T Primary Key CLUSTERED
									// (Id).
									if(iRunAlter==1)
									{
										// Only primary key or unique constraints are recreated.
										// For any other flag combination on a column the target
										// has no index for, strAlter stays empty.
										if(dtMdTable.Rows[j]["Primary_Key"].ToString()=="True" && dtMdTable.Rows[j]["Non_Clustered"].ToString()=="False")
											strAlter="Alter Table "+ strDBOld +"."+dtToTable.Rows[0]["TABLE_SCHEMA"].ToString()+"."+strTableName+" Add Constraint " + dtMdTable.Rows[j]["Index"].ToString() +" Primary Key " + dtMdTable.Rows[j]["Index_Name"].ToString()+" ("+dtToTable.Rows[0]["Col_Name"].ToString()+")";
										else if(dtMdTable.Rows[j]["Primary_Key"].ToString()=="False" && dtMdTable.Rows[j]["Non_Clustered"].ToString()=="True")
											strAlter="Alter Table "+ strDBOld +"."+dtToTable.Rows[0]["TABLE_SCHEMA"].ToString()+"."+strTableName+" Add Constraint " + dtMdTable.Rows[j]["Index"].ToString() +" Unique " + dtMdTable.Rows[j]["Index_Name"].ToString()+" ("+dtToTable.Rows[0]["Col_Name"].ToString()+")";
										// Repeats the drop of the target default; after the
										// earlier drop it is expected to throw and is absorbed.
										try
										{
											if(dtToTable.Rows[0]["Default_Name"].ToString() != "")
												objGlobalClass.ExecuteNonQuery("Alter Table "+ strDBOld +"."+dtMdTable.Rows[j]["TABLE_SCHEMA"].ToString()+"."+strTableName+" DROP CONSTRAINT "+dtToTable.Rows[0]["Default_Name"].ToString()+" ");
										}
										catch
										{}

										// The drop has already run, so a failure here leaves the
										// column without a key and is logged by the row's catch.
										iRunAlter=objGlobalClass.ExecuteNonQuery(strAlter);

										dtModify.Rows.Add(new object[]{"Table",dtToTable.Rows[0]["TABLE_SCHEMA"].ToString()+"."+strTableName,dtMdTable.Rows[j]["Col_Name"].ToString(),"Modified"});
									}
									// The default dropped with the key goes back as the source has
									// it (under another name it was already replaced above).
									if(dtToTable.Rows[0]["Default_Name"].ToString() != "" && dtToTable.Rows[0]["Default_Name"].ToString()==dtMdTable.Rows[j]["Default_Name"].ToString())
										objGlobalClass.ExecuteNonQuery("Alter Table "+ strDBOld +"."+dtToTable.Rows[0]["TABLE_SCHEMA"].ToString()+"."+strTableName+" Add Constraint " + dtMdTable.Rows[j]["Default_Name"].ToString() +" Default "+dtMdTable.Rows[j]["COLUMN_DEFAULT"].ToString() +" for "+dtToTable.Rows[0]["Col_Name"].ToString()+"");
								}

								// A differing identity flag is not changed. It is only logged as a
								// numbered line in strError, which also makes the error dialog
								// open at the end of the run.
								if(dtMdTable.Rows[j]["Identity_Value"].ToString() != dtToTable.Rows[0]["Identity_Value"].ToString())
								{
									iError++;
										strError=strError +" " +iError +"     Table Name : " +strDBOld +"."+dtMdTable.Rows[j]["TABLE_SCHEMA"].ToString()+"."+strTableName +"        Column :"+dtMdTable.Rows[j]["Col_Name"].ToString()+"        Sorry Identity Value Has To Pass Manually "+System.Environment.NewLine;

								}
							}
							else
							{
								// The column is missing in the target. It is added with the source
								// type, formatted as in the ALTER above, and the source's primary
								// key or unique constraint is declared inline; defaults and
								// identity are not carried over.
								string strAlter="";
								int iRunAlter=0;

								// In the primary key case, strNull keeps the source nullability.
								// Example: int, NO, PK_T and CLUSTERED give Add Id int Not Null
								// Constraint PK_T Primary Key CLUSTERED.
								if(dtMdTable.Rows[j]["Primary_Key"].ToString()=="True" && dtMdTable.Rows[j]["Non_Clustered"].ToString()=="False")
								{
									if(dtMdTable.Rows[j]["DATA_TYPE"].ToString().EndsWith("char"))
										strAlter="Alter Table "+ strDBOld +"."+dtMdTable.Rows[j]["TABLE_SCHEMA"].ToString()+"."+strTableName+" Add "+dtMdTable.Rows[j]["Col_Name"].ToString()+" "+dtMdTable.Rows[j]["DATA_TYPE"].ToString()+"("+dtMdTable.Rows[j]["CHARACTER_MAXIMUM_LENGTH"].ToString().Replace("-1","max")+") "+ strNull +" Constraint " + dtMdTable.Rows[j]["Index"].ToString() +" Primary Key " + dtMdTable.Rows[j]["Index_Name"].ToString() +" ";
									else if(dtMdTable.Rows[j]["DATA_TYPE"].ToString()=="numeric" || dtMdTable.Rows[j]["DATA_TYPE"].ToString()=="decimal")
										strAlter="Alter Table "+ strDBOld +"."+dtMdTable.Rows[j]["TABLE_SCHEMA"].ToString()+"."+strTableName+" Add "+dtMdTable.Rows[j]["Col_Name"].ToString()+" "+dtMdTable.Rows[j]["DATA_TYPE"].ToString()+"("+dtMdTable.Rows[j]["NUMERIC_PRECISION"].ToString()+","+dtMdTable.Rows[j]["NUMERIC_SCALE"].ToString()+") "+ strNull +" Constraint " + dtMdTable.Rows[j]["Index"].ToString() +" Primary Key " + dtMdTable.Rows[j]["Index_Name"].ToString() +" ";
									else
										strAlter="Alter Table "+ strDBOld +"."+dtMdTable.Rows[j]["TABLE_SCHEMA"].ToString()+"."+strTableName+" Add " + dtMdTable.Rows[j]["Col_Name"].ToString() +" "+ dtMdTable.Rows[j]["DATA_TYPE"].ToString() +" "+ strNull +" Constraint " + dtMdTable.Rows[j]["Index"].ToString() +" Primary Key " + dtMdTable.Rows[j]["Index_Name"].ToString() +" ";

									iRunAlter=objGlobalClass.ExecuteNonQuery(strAlter);
									dtModify.Rows.Add(new object[]{"Table",dtMdTable.Rows[j]["TABLE_SCHEMA"].ToString()+"."+strTableName,dtMdTable.Rows[j]["Col_Name"].ToString(),"Modified"});
								}
								else
								{
									// Unique constraint case, built the same way with Unique in
									// place of Primary Key.
									if(dtMdTable.Rows[j]["Primary_Key"].ToString()=="False" && dtMdTable.Rows[j]["Non_Clustered"].ToString()=="True")
									{
										if(dtMdTable.Rows[j]["DATA_TYPE"].ToString().EndsWith("char"))
											strAlter="Alter Table "+ strDBOld +"."+dtMdTable.Rows[j]["TABLE_SCHEMA"].ToString()+"."+strTableName+" Add "+dtMdTable.Rows[j]["Col_Name"].ToString()+" "+dtMdTable.Rows[j]["DATA_TYPE"].ToString()+"("+dtMdTable.Rows[j]["CHARACTER_MAXIMUM_LENGTH"].ToString().Replace("-1","max")+") "+ strNull +" Constraint " + dtMdTable.Rows[j]["Index"].ToString() +" Unique " + dtMdTable.Rows[j]["Index_Name"].ToString() +" ";
										else if(dtMdTable.Rows[j]["DATA_TYPE"].ToString()=="numeric" || dtMdTable.Rows[j]["DATA_TYPE"].ToString()=="decimal")
											strAlter="Alter Table "+ strDBOld +"."+dtMdTable.Rows[j]["TABLE_SCHEMA"].ToString()+"."+strTableName+" Add "+dtMdTable.Rows[j]["Col_Name"].ToString()+" "+dtMdTable.Rows[j]["DATA_TYPE"].ToString()+"("+dtMdTable.Rows[j]["NUMERIC_PRECISION"].ToString()+","+dtMdTable.Rows[j]["NUMERIC_SCALE"].ToString()+") "+ strNull +" Constraint " + dtMdTable.Rows[j]["Index"].ToString() +" Unique " + dtMdTable.Rows[j]["Index_Name"].ToString() +" ";
										else
											strAlter="Alter Table "+ strDBOld +"."+dtMdTable.Rows[j]["TABLE_SCHEMA"].ToString()+"."+strTableName+" Add " + dtMdTable.Rows[j]["Col_Name"].ToString() +" "+ dtMdTable.Rows[j]["DATA_TYPE"].ToString() +" "+ strNull +" Constraint " + dtMdTable.Rows[j]["Index"].ToString() +" Unique " + dtMdTable.Rows[j]["Index_Name"].ToString() +" ";
								
										iRunAlter=objGlobalClass.ExecuteNonQuery(strAlter);

										dtModify.Rows.Add(new object[]{"Table",dtMdTable.Rows[j]["TABLE_SCHEMA"].ToString()+"."+strTableName,dtMdTable.Rows[j]["Col_Name"].ToString(),"Modified"});
									}
									else
									{

										// A column in no key constraint is added as Null, whatever
										// strNull holds. Example: nvarchar with length -1 gives
										// Add Note nvarchar(max) Null.
										if(dtMdTable.Rows[j]["DATA_TYPE"].ToString().EndsWith("char"))
											strAlter="Alter Table "+ strDBOld +"."+dtMdTable.Rows[j]["TABLE_SCHEMA"].ToString()+"."+strTableName+" Add "+dtMdTable.Rows[j]["Col_Name"].ToString()+" "+dtMdTable.Rows[j]["DATA_TYPE"].ToString()+"("+dtMdTable.Rows[j]["CHARACTER_MAXIMUM_LENGTH"].ToString().Replace("-1","max")+") Null";
										else if(dtMdTable.Rows[j]["DATA_TYPE"].ToString()=="numeric" || dtMdTable.Rows[j]["DATA_TYPE"].ToString()=="decimal")
											strAlter="Alter Table "+ strDBOld +"."+dtMdTable.Rows[j]["TABLE_SCHEMA"].ToString()+"."+strTableName+" Add "+dtMdTable.Rows[j]["Col_Name"].ToString()+" "+dtMdTable.Rows[j]["DATA_TYPE"].ToString()+"("+dtMdTable.Rows[j]["NUMERIC_PRECISION"].ToString()+","+dtMdTable.Rows[j]["NUMERIC_SCALE"].ToString()+") Null";
										else
											strAlter="Alter Table "+ strDBOld +"."+dtMdTable.Rows[j]["TABLE_SCHEMA"].ToString()+"."+strTableName+" Add "+dtMdTable.Rows[j]["Col_Name"].ToString()+" "+dtMdTable.Rows[j]["DATA_TYPE"].ToString() +" Null";

										iRunAlter=objGlobalClass.ExecuteNonQuery(strAlter);
										dtModify.Rows.Add(new object[]{"Table",dtMdTable.Rows[j]["TABLE_SCHEMA"].ToString()+"."+strTableName,dtMdTable.Rows[j]["Col_Name"].ToString(),"Modified"});
									}
								}
							}
						}
						catch(Exception e)
						{
							// Logs a failure of a single column row, including an ALTER that SQL
							// Server rejects, with the exception message; the loop then moves to
							// the next row.
							iError++;
							strError=strError +" " +iError +"     Table Name : " +strDBOld +"."+dtMdTable.Rows[j]["TABLE_SCHEMA"].ToString()+"."+strTableName +"        Column :"+dtMdTable.Rows[j]["Col_Name"].ToString()+"       "+e.Message+" "+System.Environment.NewLine;
							
						}
					}
					// The value is set, not added, after each table. The bar stands at 20 once any
					// modified table is done. It stays at 0 when ModifiedTables returns no rows,
					// so such a run ends at 80.
					pbMethods.Value=20;
				}
			}
			catch(Exception e)
			{
				// Catches an exception outside the per-column try, such as a failing per-table
				// query. It stops the remaining tables and adds one line.
				iError++;
				strError=strError +" " +iError +"     Modified Columns : "+e.Message+" "+System.Environment.NewLine;
			}

		}

		/// <summary>
		/// Scripts each table the target lacks from the source through SMO and runs the script on
		/// the target. A failure for one table logs a line with the source row's schema, and the
		/// loop goes on.
		/// </summary>
		private void CreateTable()
		{
			System.Data.DataTable dtModResult=new System.Data.DataTable();
			dtModResult=NewCreatedTable();
			for(int i=0;i<dtModResult.Rows.Count ; i++)
			{
				string strTableName=dtModResult.Rows[i]["Table_Name"].ToString();
				try
				{
					int iRunAlter=0;
					string strExecute="";
					// Looked up by name alone in the source. For a name SMO cannot find the
					// indexer gives null, and the Script call then throws into this table's catch.
					Microsoft.SqlServer.Management.Smo.Table sTable=server.Databases[strDBOriginal].Tables[strTableName];
					Microsoft.SqlServer.Management.Smo.ScriptingOptions sScriptOptions=new Microsoft.SqlServer.Management.Smo.ScriptingOptions();
					// Both options make the script include the table's keys and constraints along
					// with its columns.
					sScriptOptions.DriAllConstraints=true;
					sScriptOptions.DriAllKeys=true;

					// The first line switches to the target database, so the CREATE from the
					// source's script runs there. The name is bracketed here, unlike in the query
					// text. Script lines are joined with newlines and sent in one ExecuteNonQuery
					// call.
					strExecute="Use ["+ strDBOld +"]" + System.Environment.NewLine;
					foreach(string strCurrentLine in sTable.Script(sScriptOptions))
					{
						strExecute=strExecute + strCurrentLine + System.Environment.NewLine;
					}
					iRunAlter=objGlobalClass.ExecuteNonQuery(strExecute);
					// The grid names the table without its schema and leaves the column cell
					// empty.
					dtModify.Rows.Add(new object[]{"Table",strTableName,"","Created"});
				}
				catch(Exception e)
				{
					iError++;
					strError=strError +" " +iError +"     Table Name : " +strDBOld +"."+dtModResult.Rows[i]["TABLE_SCHEMA"].ToString()+"."+strTableName +"        Create Table : "+e.Message +" "+System.Environment.NewLine;

				}
			}
			// Adds 20 once for the whole loop, whatever the number of tables, even none.
			pbMethods.Value += 20;

		}

		/// <summary>
		/// Handles source views whose schema, name or definition text has no identical row in the
		/// target. A target view with that name is dropped through SMO and the source's text is run
		/// to create it again; a view the target lacks is only created.
		/// </summary>
		private void ModifyView()
		{
			DataTable dt = objDBL.ExecuteDataTable("SELECT TABLE_SCHEMA,TABLE_NAME,VIEW_DEFINITION FROM " + strDBOriginal + ".INFORMATION_SCHEMA.VIEWS Except SELECT TABLE_SCHEMA,TABLE_NAME,VIEW_DEFINITION FROM " + strDBOld + ".INFORMATION_SCHEMA.VIEWS");
			for(int i=0; i < dt.Rows.Count;i++)
			{
				try
				{
					int iRunAlter=0;
					// Decides between Modified and Created. The lookup is by view name alone, so
					// any target view with that name is dropped first.
					System.Data.DataTable dtResult = objDBL.ExecuteDataTable("SELECT TABLE_SCHEMA,TABLE_NAME,VIEW_DEFINITION FROM " + strDBOld + ".INFORMATION_SCHEMA.VIEWS Where Table_Name='" + dt.Rows[i]["Table_Name"].ToString().Replace("'","''") + "'");
					if(dtResult.Rows.Count>0)
					{
						// SMO gives null for a name it cannot find, and the null check then skips
						// the drop.
						Microsoft.SqlServer.Management.Smo.View sViewO=(Microsoft.SqlServer.Management.Smo.View)server.Databases[strDBOld].Views[dtResult.Rows[0]["TABLE_NAME"].ToString()];
						if(sViewO != null)
							sViewO.Drop();

						Microsoft.SqlServer.Management.Smo.View sView=(Microsoft.SqlServer.Management.Smo.View)server.Databases[strDBOriginal].Views[dt.Rows[i]["TABLE_NAME"].ToString()];
						if(sView != null)
						{
							string strExecute="";
							// TextHeader plus TextBody is the source view's stored CREATE text. It
							// keeps the source's own schema name and runs on the connection of
							// objGlobalClass.
							strExecute=sView.TextHeader + sView.TextBody;
							// The row is added before the statement runs, so it stays in dtModify
							// even when the create throws and is logged by the catch.
							dtModify.Rows.Add(new object[]{"View",dt.Rows[i]["Table_Name"].ToString(),"","Modified"});
							iRunAlter=objGlobalClass.ExecuteNonQuery(strExecute);
						}
					}
					else
					{
						Microsoft.SqlServer.Management.Smo.View sView=(Microsoft.SqlServer.Management.Smo.View)server.Databases[strDBOriginal].Views[dt.Rows[i]["TABLE_NAME"].ToString()];
						if(sView != null)
						{
							string strExecute="";
							strExecute=sView.TextHeader + sView.TextBody;
							dtModify.Rows.Add(new object[]{"View",dt.Rows[i]["TABLE_NAME"].ToString(),"","Created"});
							iRunAlter=objGlobalClass.ExecuteNonQuery(strExecute);
						}
					}
				}
				catch(Exception e)
				{
					iError++;
					strError=strError +" " +iError +"     Table Name : " +strDBOld +"."+dt.Rows[i]["TABLE_SCHEMA"].ToString()+"."+dt.Rows[i]["TABLE_Name"].ToString() +"        View : "+e.Message +" "+System.Environment.NewLine;
				}
			}
			// Adds 20 for this step, as CreateTable and the other script steps do.
			pbMethods.Value += 20;
		}

		/// <summary>
		/// Follows the same pattern as ModifyView, applied to routines. INFORMATION_SCHEMA.ROUTINES
		/// also lists functions, but only the StoredProcedures collection is searched. A function
		/// that differs therefore finds no SMO object on either side, and nothing is dropped,
		/// created or recorded for it.
		/// </summary>
		private void ModifyProcedures()
		{
			DataTable dt = objDBL.ExecuteDataTable("select routine_schema AS 'Table_Schema', routine_name AS 'Table_Name', routine_definition 'Table_Definition' from " + strDBOriginal + ".information_schema.routines  EXCEPT select routine_schema AS 'Table_Schema', routine_name AS 'Table_Name', routine_definition 'Table_Definition' from " + strDBOld + ".information_schema.routines");
			for(int i=0; i < dt.Rows.Count;i++)
			{
				try
				{
					int iRunAlter=0;
					System.Data.DataTable dtResult = objDBL.ExecuteDataTable("select routine_schema AS 'Table_Schema', routine_name AS 'Table_Name', routine_definition 'Table_Definition' from " + strDBOld + ".information_schema.routines Where routine_name ='" + dt.Rows[i]["Table_Name"].ToString().Replace("'","''") + "'");
					if(dtResult.Rows.Count>0)
					{
						// Drops the target procedure by name before the source text is run.
						Microsoft.SqlServer.Management.Smo.StoredProcedure sProceduresO=(Microsoft.SqlServer.Management.Smo.StoredProcedure)server.Databases[strDBOld].StoredProcedures[dtResult.Rows[0]["TABLE_NAME"].ToString()];
						if(sProceduresO != null)
							sProceduresO.Drop();

						Microsoft.SqlServer.Management.Smo.StoredProcedure sProcedure=(Microsoft.SqlServer.Management.Smo.StoredProcedure)server.Databases[strDBOriginal].StoredProcedures[dt.Rows[i]["TABLE_NAME"].ToString()];
						if(sProcedure != null)
						{
							string strExecute="";
							strExecute=sProcedure.TextHeader + sProcedure.TextBody;
							// The row is recorded before execution, so a failing create still
							// leaves a Modified row beside the logged error.
							dtModify.Rows.Add(new object[]{"Procedure",dt.Rows[i]["Table_Name"].ToString(),"","Modified"});
							iRunAlter=objGlobalClass.ExecuteNonQuery(strExecute);
						}
					}
					else
					{
						Microsoft.SqlServer.Management.Smo.StoredProcedure sProcedure=(Microsoft.SqlServer.Management.Smo.StoredProcedure)server.Databases[strDBOriginal].StoredProcedures[dt.Rows[i]["TABLE_NAME"].ToString()];
						if(sProcedure != null)
						{
							string strExecute="";
							strExecute=sProcedure.TextHeader + sProcedure.TextBody;
							dtModify.Rows.Add(new object[]{"Procedure",dt.Rows[i]["Table_Name"].ToString(),"","Created"});
							iRunAlter=objGlobalClass.ExecuteNonQuery(strExecute);
						}

					}				
				}
				catch(Exception e)
				{
					iError++;
					strError=strError +" " +iError +"     Table Name : " +strDBOld +"."+dt.Rows[i]["TABLE_SCHEMA"].ToString()+"."+dt.Rows[i]["TABLE_Name"].ToString() +"        Store Procedure : "+e.Message +" "+System.Environment.NewLine;	
				}
			}
			// After this step the bar stands at 100 if ModifiedColumns set it to 20.
			pbMethods.Value += 20;
		}

		/// <summary>
		/// Compares triggers by table schema, table name, trigger name and sys.sql_modules
		/// definition. Each source trigger without an identical target row is dropped from the
		/// target by name and recreated from the source's text. The schema comes from an
		/// INFORMATION_SCHEMA join on the table name alone.
		/// </summary>
		private void ModifyTriggers()
		{
			DataTable dt = objDBL.ExecuteDataTable("SELECT DISTINCT  ESS_Tab.TABLE_SCHEMA,ESS_Obj.name 'Table_Name', ESS_Trig.name 'Trigger_Name',ESS_SqlModules.definition FROM " + strDBOriginal + ".sys.objects ESS_Obj  INNER JOIN " + strDBOriginal + ".INFORMATION_SCHEMA.TABLEs ESS_Tab ON ESS_Tab.TABLE_NAME=ESS_Obj.name INNER JOIN " + strDBOriginal + ".sys.objects ESS_Trig ON ESS_Obj.object_id = ESS_Trig.parent_object_id AND ESS_Trig.Type='TR' INNER JOIN " + strDBOriginal + ".sys.sql_modules ESS_SqlModules  ON ESS_SqlModules.object_id= ESS_Trig.object_id EXCEPT SELECT DISTINCT  ESS_Tab.TABLE_SCHEMA,ESS_Obj.name 'Table_Name', ESS_Trig.name 'Trigger_Name',ESS_SqlModules.definition FROM " + strDBOld + ".sys.objects ESS_Obj  INNER JOIN " + strDBOld + ".INFORMATION_SCHEMA.TABLEs ESS_Tab ON ESS_Tab.TABLE_NAME=ESS_Obj.name INNER JOIN " + strDBOld + ".sys.objects ESS_Trig ON ESS_Obj.object_id = ESS_Trig.parent_object_id AND ESS_Trig.Type='TR' INNER JOIN " + strDBOld + ".sys.sql_modules ESS_SqlModules  ON ESS_SqlModules.object_id= ESS_Trig.object_id");
			for(int i=0; i < dt.Rows.Count;i++)
			{
				try
				{
					int iRunAlter=0;
					// Finds the target trigger by its name alone and returns its table, so SMO can
					// reach the trigger through that table's Triggers collection.
					System.Data.DataTable dtResult = objDBL.ExecuteDataTable("SELECT DISTINCT ESS_Tab.TABLE_CATALOG,ESS_Tab.TABLE_SCHEMA,ESS_Obj.name 'Table_Name', ESS_Trig.name 'Trigger_Name'  FROM " + strDBOld + ".sys.objects ESS_Obj  INNER JOIN " + strDBOld + ".INFORMATION_SCHEMA.TABLEs ESS_Tab ON ESS_Tab.TABLE_NAME=ESS_Obj.name INNER JOIN " + strDBOld + ".sys.objects ESS_Trig ON ESS_Obj.object_id = ESS_Trig.parent_object_id AND ESS_Trig.Type='TR' Where ESS_Trig.name='" + dt.Rows[i]["Trigger_Name"].ToString().Replace("'","''") + "'");
					if(dtResult.Rows.Count>0)
					{
						// If SMO cannot find the table name, Tables[...] gives null, and the
						// Triggers access throws into the catch, which logs it.
						Microsoft.SqlServer.Management.Smo.Trigger sTriggerO=server.Databases[strDBOld].Tables[dtResult.Rows[0]["Table_Name"].ToString()].Triggers[dtResult.Rows[0]["Trigger_Name"].ToString()];
						if(sTriggerO != null)
							sTriggerO.Drop();


						// The source trigger is reached through its table, named by the diff row.
						// Its stored text is run as is on the connection of objGlobalClass.
						Microsoft.SqlServer.Management.Smo.Trigger sTrigger=server.Databases[strDBOriginal].Tables[dt.Rows[i]["Table_Name"].ToString()].Triggers[dt.Rows[i]["Trigger_Name"].ToString()];
						if(sTrigger != null)
						{
							string strExecute="";
							strExecute=sTrigger.TextHeader + sTrigger.TextBody;
							dtModify.Rows.Add(new object[]{"Trigger",dt.Rows[i]["Trigger_Name"].ToString(),"","Modified"});
							iRunAlter=objGlobalClass.ExecuteNonQuery(strExecute);
						}
					}
					else
					{
						Microsoft.SqlServer.Management.Smo.Trigger sTrigger=server.Databases[strDBOriginal].Tables[dt.Rows[i]["Table_Name"].ToString()].Triggers[dt.Rows[i]["Trigger_Name"].ToString()];
						if(sTrigger != null)
						{
							string strExecute="";
							strExecute=sTrigger.TextHeader + sTrigger.TextBody;
							dtModify.Rows.Add(new object[]{"Trigger",dt.Rows[i]["Trigger_Name"].ToString(),"","Created"});
							iRunAlter=objGlobalClass.ExecuteNonQuery(strExecute);
						}
					}
				}
				catch(Exception e)
				{
					iError++;
					strError=strError +" " +iError +"     Table Name : " +strDBOld +"."+dt.Rows[i]["TABLE_SCHEMA"].ToString()+"."+dt.Rows[i]["TABLE_Name"].ToString() +"        Trigger : "+e.Message +" "+System.Environment.NewLine;
				}
			}
			pbMethods.Value += 20;
		}

		private void Restore()
		{
			DBRestore.Action = Microsoft.SqlServer.Management.Smo.RestoreActionType.Database;
			DBRestore.Database="";
			DBRestore.ReplaceDatabase=true;
		}

		/// <summary>
		/// Copies SysMst rows that the source has and the target lacks. The SQL builds one complete
		/// INSERT statement per missing row, and each is run in turn. A row that differs from every
		/// target row in any column is inserted as a new row, never updated, and EXCEPT folds
		/// duplicate source rows into one insert.
		/// </summary>
		private void InsertIntoSysMst()
		{
			try
			{
				System.Data.DataTable dtInsertSql=new System.Data.DataTable();
				// Each text value is quoted inside the generated text with its own quotes doubled,
				// and a NULL goes in as NULL. sysMst_nTvwWidth is cast so that NULL becomes '0'.
				dtInsertSql=objDBL.ExecuteDataTable(" select 'Insert into SysMst(SysMst_vFormName,SysMst_vTvwView,SysMst_vViewName,SysMst_vTvwField,SysMst_vTvwValue,SysMst_vFieldName,SysMst_vHeadNode,sysMst_nTvwWidth,SysMst_vFormCaption ) values('+isnull(''''+replace(SysMst_vFormName,'''','''''')+'''','NULL')+','+isnull(''''+replace(SysMst_vTvwView,'''','''''')+'''','NULL')+','+isnull(''''+replace(SysMst_vViewName,'''','''''')+'''','NULL')+','+isnull(''''+replace(SysMst_vTvwField,'''','''''')+'''','NULL')+','+isnull(''''+replace(SysMst_vTvwValue,'''','''''')+'''','NULL')+','+isnull(''''+replace(SysMst_vFieldName,'''','''''')+'''','NULL')+','+isnull(''''+replace(SysMst_vHeadNode,'''','''''')+'''','NULL')+','''+Cast(isnull(sysMst_nTvwWidth,0) as Varchar(20))+''','+isnull(''''+replace(SysMst_vFormCaption,'''','''''')+'''','NULL')+')'  from (  SELECT SysMst_vFormName,SysMst_vTvwView,SysMst_vViewName,SysMst_vTvwField,SysMst_vTvwValue,SysMst_vFieldName,SysMst_vHeadNode,sysMst_nTvwWidth,SysMst_vFormCaption FROM " + strDBOriginal + ".[dbo].SysMst  Except SELECT SysMst_vFormName,SysMst_vTvwView,SysMst_vViewName,SysMst_vTvwField,SysMst_vTvwValue,SysMst_vFieldName,SysMst_vHeadNode,sysMst_nTvwWidth,SysMst_vFormCaption FROM " + strDBOld + ".[dbo].SysMst ) tbl ");
				if(dtInsertSql.Rows.Count>0)
				{
					for(int i=0; i<dtInsertSql.Rows.Count; i++)
					{
						// Column 0 holds the whole generated statement, already quoted by the
						// server. Example: a form name a'b reaches the text as 'a''b'.
						string strValue=dtInsertSql.Rows[i][0].ToString();
						objGlobalClass.ExecuteNonQuery(strValue);
						dtModify.Rows.Add(new object[]{"Table","SysMst","","Record Added"});
					}
				}
			}
			catch
			{
				// Catches any exception, not only a missing table. Inserts already run stay, the
				// remaining rows are skipped, and nothing goes to strError.
				System.Windows.Forms.MessageBox.Show("SysMst Table Cannot be Found!!!","Information",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
			}
		}
		/// <summary>
		/// Copies SysHead rows, by form name, tag and key, that the target lacks. Each INSERT is
		/// built in C#, and the other columns get fixed values.
		/// </summary>
		private void InsertIntoSysHead()
		{
			try
			{
				System.Data.DataTable dtInsertSql=new System.Data.DataTable();
				dtInsertSql=objDBL.ExecuteDataTable(" select SysHead_vFormName,SysHead_vTag,SysHead_vKey from " + strDBOriginal + ".[dbo].SysHead   except  select SysHead_vFormName,SysHead_vTag,SysHead_vKey from " + strDBOld + ".[dbo].SysHead ");
				
				if(dtInsertSql.Rows.Count>0)
				{
					for(int i=0; i<dtInsertSql.Rows.Count; i++)
					{
						// The tag decides the width: ROWID or CODEID in any case, such as RowId,
						// gives 0, and any other tag gives 100. A NULL tag reads as empty here, so
						// it is inserted as an empty string, not NULL.
						string strValue=dtInsertSql.Rows[i]["SysHead_vTag"].ToString();
						string strCustomWidth="";
						if(strValue.ToUpper()=="ROWID" || strValue.ToUpper()=="CODEID")
							strCustomWidth="0";
						else
							strCustomWidth="100";

						// Align is 0, order and index are 1, and the tag doubles as the display
						// text. Quotes in values are doubled.
						string strInsert="Insert into SysHead(SysHead_vFormName,SysHead_vTag,SysHead_nwidth,SysHead_vKey,SysHead_vAlign,SysHead_nOrder,SysHead_nIndex,SysHead_vText  )values('" + dtInsertSql.Rows[i]["SysHead_vFormName"].ToString().Replace("'","''")+ "','" + dtInsertSql.Rows[i]["SysHead_vTag"].ToString().Replace("'","''") + "','" + strCustomWidth + "'  ,'" + dtInsertSql.Rows[i]["SysHead_vKey"].ToString().Replace("'","''") + "','0','1','1','" + dtInsertSql.Rows[i]["SysHead_vTag"].ToString().Replace("'","''") + "')";
						objGlobalClass.ExecuteNonQuery(strInsert);
						dtModify.Rows.Add(new object[]{"Table","SysHead","","Record Added"});
					}
				}
			}
			catch
			{
				// Handles failure as for SysMst; the message names SysHead whatever the exception
				// was.
				System.Windows.Forms.MessageBox.Show("SysHead Table Cannot be Found!!!","Information",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
			}		
		}

		/// <summary>
		/// Copies ConstraintTable rows the target lacks, using the same server-built INSERT text as
		/// SysMst.
		/// </summary>
		private void InsertIntoConstraintTable()
		{
			try
			{
				System.Data.DataTable dtInsertSql=new System.Data.DataTable();
				// The INSERT has no column list, so the four values go in by the target table's
				// column order: master table, primary field, foreign table, foreign field.
				dtInsertSql=objDBL.ExecuteDataTable(" select 'Insert into ConstraintTable values('+isnull(''''+replace(MasterTable,'''','''''')+'''','NULL')+','+isnull(''''+replace(PrimaryField,'''','''''')+'''','NULL')+','+isnull(''''+replace(ForeignTable,'''','''''')+'''','NULL')+','+isnull(''''+replace(ForeignField,'''','''''')+'''','NULL')+')' from  ( select MasterTable,PrimaryField,ForeignTable,ForeignField from " + strDBOriginal + ".[dbo].ConstraintTable   except  select MasterTable,PrimaryField,ForeignTable,ForeignField from " + strDBOld + ".[dbo].ConstraintTable  ) tbl ");
				if(dtInsertSql.Rows.Count>0)
				{
					for(int i=0; i<dtInsertSql.Rows.Count; i++)
					{
						string strValue=dtInsertSql.Rows[i][0].ToString();
						objGlobalClass.ExecuteNonQuery(strValue);
						dtModify.Rows.Add(new object[]{"Table","ConstraintTable","","Record Added"});
					}
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("ConstraintTable Table Cannot be Found!!!","Information",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Copies SysDelMst rows the target lacks through server-built INSERT statements; the three
		/// text values are quoted as in SysMst.
		/// </summary>
		private void InsertIntoSysDel()
		{
			try
			{
				System.Data.DataTable dtInsertSql=new System.Data.DataTable();
				// SysDelMst_nDeleteIndex goes in unquoted as a number, a NULL as NULL.
				dtInsertSql=objDBL.ExecuteDataTable(" select 'Insert into SysDelMst(SysDelMst_vFormName,SysDelMst_vTableName,SysDelMst_vFieldName,SysDelMst_nDeleteIndex) values('+isnull(''''+replace(SysDelMst_vFormName,'''','''''')+'''','NULL')+','+isnull(''''+replace(SysDelMst_vTableName,'''','''''')+'''','NULL')+','+isnull(''''+replace(SysDelMst_vFieldName,'''','''''')+'''','NULL')+','+isnull(cast(SysDelMst_nDeleteIndex as varchar),'NULL')+')'  from   ( select SysDelMst_vFormName,SysDelMst_vTableName,SysDelMst_vFieldName,SysDelMst_nDeleteIndex from " + strDBOriginal + ".[dbo].SysDelMst  except  select SysDelMst_vFormName,SysDelMst_vTableName,SysDelMst_vFieldName,SysDelMst_nDeleteIndex from " + strDBOld + ".[dbo].SysDelMst ) tbl");
				if(dtInsertSql.Rows.Count>0)
				{
					for(int i=0; i<dtInsertSql.Rows.Count; i++)
					{
						string strValue=dtInsertSql.Rows[i][0].ToString();
						objGlobalClass.ExecuteNonQuery(strValue);
						dtModify.Rows.Add(new object[]{"Table","SysDelMst","","Record Added"});
					}
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("SysDelMst Table Cannot be Found!!!","Information",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
			}		
		}

		/// <summary>
		/// Copies SecurityFormMaster rows the target lacks through server-built INSERT statements.
		/// </summary>
		private void InsertIntoSecurityFormMaster()
		{
			try
			{
				System.Data.DataTable dtInsertSql=new System.Data.DataTable();
				// IsActive is read as isnull(IsActive,0) on both sides of the EXCEPT, so NULL and
				// 0 count as equal, and a NULL is inserted as 0. FormReportFlag and MasterModuleID
				// go in unquoted or as NULL, and the three names are quoted with their quotes
				// doubled.
				dtInsertSql=objDBL.ExecuteDataTable(" select 'Insert into SecurityFormMaster(FormName,DisplayName,MenuName,IsActive,FormReportFlag,MasterModuleID) values('+isnull(''''+replace(FormName,'''','''''')+'''','NULL')+','+isnull(''''+replace(DisplayName,'''','''''')+'''','NULL')+','+isnull(''''+replace(MenuName,'''','''''')+'''','NULL')+','+cast(isnull(IsActive,0) as varchar)+','+isnull(cast(FormReportFlag as varchar),'NULL')+','+isnull(cast(MasterModuleID as varchar),'NULL')+')'  from   (     select FormName,DisplayName,MenuName,isnull(IsActive,0) IsActive,FormReportFlag,MasterModuleID from " + strDBOriginal + ".[dbo].SecurityFormMaster       except      select FormName,DisplayName,MenuName,isnull(IsActive,0) IsActive,FormReportFlag,MasterModuleID from " + strDBOld + ".[dbo].SecurityFormMaster  ) tbl");
				if(dtInsertSql.Rows.Count>0)
				{
					for(int i=0; i<dtInsertSql.Rows.Count; i++)
					{
						string strValue=dtInsertSql.Rows[i][0].ToString();
						objGlobalClass.ExecuteNonQuery(strValue);
						dtModify.Rows.Add(new object[]{"Table","SecurityFormMaster","","Record Added"});
					}
				}
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("SecurityFormMaster Table Cannot be Found!!!","Information",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
			}		
		}


		#endregion

		#region Events
		/// <summary>
		/// The form has no control box, and this button is disabled while a run is going.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Resets the run state and starts timer1 instead of doing the work here. The work begins
		/// in timer1_Tick about one second later, after this handler has returned, so the wait
		/// message and the disabled buttons are shown first.
		/// </summary>
		private void btnCompare_Click(object sender, System.EventArgs e)
		{
			strError="";
			// Clear drops the rows of the last run but keeps the four columns built at load.
			dtModify.Clear();
			iError=0;
			// Emptied as well, because the tick shows the error dialog whenever this field is not
			// empty.
			GlobalClass.strError="";
			pbMethods.Value=0;
			lblMessage.Show();
			lblMessage.Text="Please Wait Till The Database Is Being Updated ...";
			pbMethods.Show();
			btnCancel.Enabled=false;
			btnCompare.Enabled=false;
			timer1.Enabled=true;
			timer1.Start();
		}

		/// <summary>
		/// Runs every step in a fixed order and only then updates the grid. Tables are altered and
		/// created before triggers, views and procedures, and rows of the five fixed tables go
		/// last.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Stopped first because ShowDialog and MessageBox below run their own message loops. A
			// running timer would fire another tick there and start a second run.
			timer1.Stop();
			ModifiedColumns();
			CreateTable();
			ModifyTriggers();
			ModifyView();
			ModifyProcedures();
			InsertIntoSysMst();
			InsertIntoSysHead();
			InsertIntoSysDel();
			InsertIntoConstraintTable();
			InsertIntoSecurityFormMaster();
			// Adds this form's lines to whatever GlobalClass.strError has collected since the
			// click.
			GlobalClass.strError+=strError;
			if(GlobalClass.strError!="")
			{
				// frmtxt opens modally, so the grid and the success message wait until it is
				// closed.
				frmtxt objDetail=new frmtxt();
				objDetail.ShowDialog();
			}
			// Rebinds the same table each run; the widths are then set by index on the four
			// columns from load.
			dgvModified.DataSource = dtModify;
			dgvModified.Columns[0].Width=120;
			dgvModified.Columns[1].Width=250;
			dgvModified.Columns[2].Width=250;
			dgvModified.Columns[3].Width=120;	
		
			// Shown after every run, whether or not any lines were logged.
			MessageBox.Show("DataBase Updated Successfully", "Message",MessageBoxButtons.OK, MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
			lblMessage.Text = "DataBase Updated Successfully ...";
			pbMethods.Hide();
			btnCancel.Enabled=true;
			btnCompare.Enabled=true;
			// Matches the Stop at the start of the tick; the next click turns the timer on again.
			timer1.Enabled=false;			
		}
		#endregion
	}
}
