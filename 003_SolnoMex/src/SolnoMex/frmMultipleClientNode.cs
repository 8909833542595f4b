/*
 * Runs a borderless dialog for managing the machine IDs registered for multi-machine startup. On
 * load it checks ProductLicense._ServerPC, fills the grid from _GetClientNodeList and reads the
 * licensed node limit. If that check fails, it closes instead. Add appends unsaved rows whose
 * hidden ClientId cell is "0", the 保存 button drops checked rows and queues the ClientIds of saved
 * ones in deletedIds, and OK writes both through SaveData and then reloads the grid. isChanged is
 * set by adding or removing rows and cleared after a save, and the close handler uses it to ask
 * for a save first.
 */
namespace SolnoMex
{
    using DBL;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class frmMultipleClientNode : Form
    {
        private IContainer components;
        private SplitContainer SplitContainer1;
        private Panel BodyPanel;
        private Button btnExit;
        private Label Label2;
        private Panel PanelHeadLine;
        private Panel PanelRight;
        private Panel PanelLeft;
        private Panel BodyInputPanel;
        private Label Label4;
        private Panel Panel4;
        private Button btnClose;
        private Button btnOK;
        private Panel Panel2;
        private Panel Panel3;
        private TextBox TextMachineID;
        private Label Label3;
        /// <summary>
        /// Columns in order: checkbox (DataGridViewChk), hidden ClientId (DataGridView3), machine
        /// ID (DataGridView2) and update time (DataGridView1); code reaches cells by these column
        /// names.
        /// </summary>
        private DataGridView DataGridList;
        private Button BtnUpdate;
        private Button BtnAdd;
        private Label Label1;
        private DataGridViewCheckBoxColumn DataGridViewChk;
        private DataGridViewTextBoxColumn DataGridView3;
        private DataGridViewTextBoxColumn DataGridView2;
        private DataGridViewTextBoxColumn DataGridView1;
        private ProductLicense productLicense;
        /// <summary>
        /// Licensed node limit, read in the load handler; it stays 0 when the form closes on load,
        /// which in effect turns off the limit check in ValidateInput.
        /// </summary>
        private double maxClientNode;
        /// <summary>
        /// Comma-separated ClientIds of saved rows removed from the grid, appended by
        /// BtnUpdate_Click and turned into a DELETE by SaveData.
        /// </summary>
        private string deletedIds;
        private DBL dbl;
        /// <summary>
        /// Set by BtnAdd_Click and BtnUpdate_Click and cleared after a successful OK;
        /// btnClose_Click reads it before closing.
        /// </summary>
        private bool isChanged;

        /// <summary>
        /// Disposes the designer's component container along with the form when disposing is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a fixed 0x29-high header strip and a body holding the input row, the
        /// grid with its remove button, and an OK/close footer. Both the header Exit button and 閉じる
        /// go to btnClose_Click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMultipleClientNode));
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            this.SplitContainer1 = new SplitContainer();
            this.BodyPanel = new Panel();
            this.btnExit = new Button();
            this.Label2 = new Label();
            this.BodyInputPanel = new Panel();
            this.Panel3 = new Panel();
            this.BtnUpdate = new Button();
            this.DataGridList = new DataGridView();
            this.Panel2 = new Panel();
            this.Label1 = new Label();
            this.BtnAdd = new Button();
            this.TextMachineID = new TextBox();
            this.Label3 = new Label();
            this.Panel4 = new Panel();
            this.btnClose = new Button();
            this.btnOK = new Button();
            this.Label4 = new Label();
            this.PanelHeadLine = new Panel();
            this.PanelRight = new Panel();
            this.PanelLeft = new Panel();
            this.DataGridViewChk = new DataGridViewCheckBoxColumn();
            this.DataGridView3 = new DataGridViewTextBoxColumn();
            this.DataGridView2 = new DataGridViewTextBoxColumn();
            this.DataGridView1 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize) this.SplitContainer1).BeginInit();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            this.BodyInputPanel.SuspendLayout();
            this.Panel3.SuspendLayout();
            ((ISupportInitialize) this.DataGridList).BeginInit();
            this.Panel2.SuspendLayout();
            this.Panel4.SuspendLayout();
            base.SuspendLayout();
            this.SplitContainer1.Dock = DockStyle.Fill;
            this.SplitContainer1.FixedPanel = FixedPanel.Panel1;
            this.SplitContainer1.Location = new Point(0, 0);
            this.SplitContainer1.Name = "SplitContainer1";
            this.SplitContainer1.Orientation = Orientation.Horizontal;
            this.SplitContainer1.Panel1.BackColor = Color.FromArgb(0, 120, 106);
            this.SplitContainer1.Panel1.Controls.Add(this.BodyPanel);
            this.SplitContainer1.Panel1.Controls.Add(this.btnExit);
            this.SplitContainer1.Panel1.Controls.Add(this.Label2);
            this.SplitContainer1.Panel2.BackColor = Color.White;
            this.SplitContainer1.Panel2.Controls.Add(this.BodyInputPanel);
            this.SplitContainer1.Panel2.Controls.Add(this.PanelHeadLine);
            this.SplitContainer1.Panel2.Controls.Add(this.PanelRight);
            this.SplitContainer1.Panel2.Controls.Add(this.PanelLeft);
            this.SplitContainer1.Size = new Size(460, 0x165);
            this.SplitContainer1.SplitterDistance = 0x29;
            this.SplitContainer1.SplitterWidth = 1;
            this.SplitContainer1.TabIndex = 1;
            this.BodyPanel.BackgroundImage = (Image) resources.GetObject("BodyPanel.BackgroundImage");
            this.BodyPanel.BackgroundImageLayout = ImageLayout.Stretch;
            this.BodyPanel.Location = new Point(2, 1);
            this.BodyPanel.Name = "BodyPanel";
            this.BodyPanel.Size = new Size(40, 40);
            this.BodyPanel.TabIndex = 9;
            this.btnExit.BackColor = Color.Transparent;
            this.btnExit.FlatAppearance.BorderColor = Color.White;
            this.btnExit.FlatAppearance.BorderSize = 0;
            this.btnExit.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnExit.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnExit.FlatStyle = FlatStyle.Flat;
            this.btnExit.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnExit.ForeColor = Color.White;
            this.btnExit.Location = new Point(0x19e, 10);
            this.btnExit.Name = "BeforeCallOkExit";
            this.btnExit.Size = new Size(0x27, 0x17);
            this.btnExit.TabIndex = 4;
            this.btnExit.TabStop = false;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new EventHandler(this.btnClose_Click);
            this.Label2.AutoSize = true;
            this.Label2.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Label2.ForeColor = Color.White;
            this.Label2.Location = new Point(0x2f, 14);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(0x43, 14);
            this.Label2.TabIndex = 3;
            this.Label2.Text = "多機起動";
            this.BodyInputPanel.Controls.Add(this.Panel3);
            this.BodyInputPanel.Controls.Add(this.Panel2);
            this.BodyInputPanel.Controls.Add(this.Panel4);
            this.BodyInputPanel.Dock = DockStyle.Fill;
            this.BodyInputPanel.Location = new Point(3, 0);
            this.BodyInputPanel.Name = "BodyInputPanel";
            this.BodyInputPanel.Size = new Size(0x1c6, 312);
            this.BodyInputPanel.TabIndex = 0;
            this.Panel3.Controls.Add(this.BtnUpdate);
            this.Panel3.Controls.Add(this.DataGridList);
            this.Panel3.Location = new Point(3, 0x2e);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new Size(0x1c3, 0xd5);
            this.Panel3.TabIndex = 1;
            this.BtnUpdate.BackColor = Color.FromArgb(0, 120, 106);
            this.BtnUpdate.FlatStyle = FlatStyle.Flat;
            this.BtnUpdate.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.BtnUpdate.ForeColor = Color.White;
            this.BtnUpdate.Location = new Point(4, 0xb3);
            this.BtnUpdate.Name = "BtnUpdate";
            this.BtnUpdate.Size = new Size(0x59, 30);
            this.BtnUpdate.TabIndex = 1;
            this.BtnUpdate.Text = "保存";
            this.BtnUpdate.UseVisualStyleBackColor = false;
            this.BtnUpdate.Click += new EventHandler(this.BtnUpdate_Click);
            this.DataGridList.AllowUserToAddRows = false;
            this.DataGridList.AllowUserToDeleteRows = false;
            this.DataGridList.AllowUserToResizeColumns = false;
            this.DataGridList.AllowUserToResizeRows = false;
            this.DataGridList.BackgroundColor = Color.LemonChiffon;
            this.DataGridList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridViewColumn[] dataGridViewColumns = new DataGridViewColumn[] { this.DataGridViewChk, this.DataGridView3, this.DataGridView2, this.DataGridView1 };
            this.DataGridList.Columns.AddRange(dataGridViewColumns);
            this.DataGridList.Location = new Point(0, 0);
            this.DataGridList.Name = "DataGridList";
            this.DataGridList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DataGridList.Size = new Size(0x1c3, 0xb1);
            this.DataGridList.TabIndex = 0;
            this.Panel2.BackColor = Color.FromArgb(0xf1, 0xf1, 0xf1);
            this.Panel2.Controls.Add(this.Label1);
            this.Panel2.Controls.Add(this.BtnAdd);
            this.Panel2.Controls.Add(this.TextMachineID);
            this.Panel2.Controls.Add(this.Label3);
            this.Panel2.Location = new Point(0, 6);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new Size(0x1c5, 0x25);
            this.Panel2.TabIndex = 0;
            this.Label1.AutoSize = true;
            this.Label1.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Label1.ForeColor = Color.Red;
            this.Label1.Location = new Point(350, 11);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(0x62, 14);
            this.Label1.TabIndex = 5;
            this.Label1.Text = "&&HIDDEN&&";
            this.Label1.Visible = false;
            this.BtnAdd.BackColor = Color.FromArgb(0, 120, 106);
            this.BtnAdd.FlatStyle = FlatStyle.Flat;
            this.BtnAdd.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.BtnAdd.ForeColor = Color.White;
            this.BtnAdd.Location = new Point(0x121, 7);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new Size(0x33, 0x18);
            this.BtnAdd.TabIndex = 1;
            this.BtnAdd.Text = "追加";
            this.BtnAdd.UseVisualStyleBackColor = false;
            this.BtnAdd.Click += new EventHandler(this.BtnAdd_Click);
            this.TextMachineID.Location = new Point(0x55, 7);
            this.TextMachineID.Name = "TextMachineID";
            this.TextMachineID.Size = new Size(0xc4, 0x15);
            this.TextMachineID.TabIndex = 0;
            this.Label3.AutoSize = true;
            this.Label3.Location = new Point(0x1f, 10);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(0x31, 13);
            this.Label3.TabIndex = 0x2f;
            this.Label3.Text = "マシンID:";
            this.Panel4.BackColor = Color.FromArgb(0xf1, 0xf1, 0xf1);
            this.Panel4.Controls.Add(this.btnClose);
            this.Panel4.Controls.Add(this.btnOK);
            this.Panel4.Controls.Add(this.Label4);
            this.Panel4.Dock = DockStyle.Bottom;
            this.Panel4.Location = new Point(0, 0x109);
            this.Panel4.Name = "Panel4";
            this.Panel4.Size = new Size(0x1c6, 0x2f);
            this.Panel4.TabIndex = 2;
            this.btnClose.BackColor = Color.White;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClose.ForeColor = Color.FromArgb(0, 120, 106);
            this.btnClose.Location = new Point(0x157, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x59, 30);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnOK.BackColor = Color.FromArgb(0, 120, 106);
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(0xf9, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x59, 30);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.Label4.AutoSize = true;
            this.Label4.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Label4.ForeColor = Color.Red;
            this.Label4.Location = new Point(0, 3);
            this.Label4.Name = "Label4";
            this.Label4.Size = new Size(0x62, 14);
            this.Label4.TabIndex = 4;
            this.Label4.Text = "&&HIDDEN&&";
            this.Label4.Visible = false;
            this.PanelHeadLine.BackColor = Color.FromArgb(0, 120, 106);
            this.PanelHeadLine.Dock = DockStyle.Bottom;
            this.PanelHeadLine.Location = new Point(3, 312);
            this.PanelHeadLine.Name = "PanelHeadLine";
            this.PanelHeadLine.Size = new Size(0x1c6, 3);
            this.PanelHeadLine.TabIndex = 5;
            this.PanelRight.BackColor = Color.FromArgb(0, 120, 106);
            this.PanelRight.Dock = DockStyle.Right;
            this.PanelRight.Location = new Point(0x1c9, 0);
            this.PanelRight.Name = "PanelRight";
            this.PanelRight.Size = new Size(3, 0x13b);
            this.PanelRight.TabIndex = 4;
            this.PanelLeft.BackColor = Color.FromArgb(0, 120, 106);
            this.PanelLeft.Dock = DockStyle.Left;
            this.PanelLeft.Location = new Point(0, 0);
            this.PanelLeft.Name = "PanelLeft";
            this.PanelLeft.Size = new Size(3, 0x13b);
            this.PanelLeft.TabIndex = 3;
            style.NullValue = false;
            this.DataGridViewChk.DefaultCellStyle = style;
            this.DataGridViewChk.FalseValue = "0";
            this.DataGridViewChk.HeaderText = "";
            this.DataGridViewChk.Name = "DataGridViewChk";
            this.DataGridViewChk.Resizable = DataGridViewTriState.True;
            this.DataGridViewChk.SortMode = DataGridViewColumnSortMode.Automatic;
            this.DataGridViewChk.TrueValue = "1";
            this.DataGridViewChk.Width = 0x19;
            this.DataGridView3.HeaderText = "マシンコード";
            this.DataGridView3.Name = "DataGridView3";
            this.DataGridView3.Visible = false;
            this.DataGridView2.HeaderText = "マシンＩＤ";
            this.DataGridView2.Name = "DataGridView2";
            this.DataGridView2.ReadOnly = true;
            this.DataGridView2.Width = 150;
            style2.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.DataGridView1.DefaultCellStyle = style2;
            this.DataGridView1.HeaderText = "起動時刻";
            this.DataGridView1.Name = "DataGridView1";
            this.DataGridView1.ReadOnly = true;
            this.AutoScaleDimensions = new SizeF(7f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 0x165);
            base.Controls.Add(this.SplitContainer1);
            this.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            base.Name = "frmMultipleClientNode";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "多機起動";
            base.Load += new EventHandler(this.frmMultipleClientNode_Load);
            base.KeyDown += new KeyEventHandler(this.frmMultipleClientNode_KeyDown);
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel1.PerformLayout();
            this.SplitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize) this.SplitContainer1).EndInit();
            this.SplitContainer1.ResumeLayout(false);
            this.BodyInputPanel.ResumeLayout(false);
            this.Panel3.ResumeLayout(false);
            ((ISupportInitialize) this.DataGridList).EndInit();
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            this.Panel4.ResumeLayout(false);
            this.Panel4.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Fields are set before InitializeComponent, so the license and data-access objects
        /// already exist when the load handler runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmMultipleClientNode()
        {
            this.components = null;
            this.productLicense = new ProductLicense();
            this.maxClientNode = 0.0;
            this.deletedIds = "";
            this.dbl = new DBL();
            this.isChanged = false;
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void frmMultipleClientNode_Load(object e, EventArgs o)
        {
            // The grid is filled and the limit read only for _ServerPC; otherwise the form shows a
            // message and closes.
            if (ProductLicense._ServerPC)
            {
                this.TextMachineID.Focus();
                this.DataGridList.Columns["DataGridView2"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.DataGridList.Columns["DataGridView1"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.LoadClientNodeList();
                this.maxClientNode = this.productLicense.MaxClientNode();
            }
            else
            {
                MessageBox.Show("多機起動が有効ではありません。");
                this.Close();
            }
            // Runs on both branches, so the hidden Label1 shows "0" when the license check failed.
            this.Label1.Text = this.maxClientNode.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void frmMultipleClientNode_KeyDown(object e, KeyEventArgs o)
        {
            // KeyPreview is on, so the form sees keys first: Enter moves focus as Tab would, and
            // Escape closes without the save prompt in btnClose_Click.
            if (o.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            if (o.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// With rows present, new rows are inserted and queued deletions applied. With an empty
        /// grid, all temp = 1 machines are deleted instead. Both paths then ask whether to continue
        /// and close on No. Any other exception is swallowed with no message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOK_Click(object e, EventArgs o)
        {
            this.Label4.Visible = false;
            try
            {
                if (this.DataGridList.Rows.Count > 0)
                {
                    if (this.SaveData())
                    {
                        this.isChanged = false;
                        // Reloaded so the saved machines carry their ClientId and a second OK does
                        // not insert them again.
                        this.DataGridList.Rows.Clear();
                        this.LoadClientNodeList();
                        if (MessageBox.Show("処理を続けますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        string text = "データの保存に失敗しました。";
                        MessageBox.Show(text, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    try
                    {
                        // An empty grid clears every temp = 1 machine at once, because SaveData
                        // would have nothing to iterate; a failure is shown and the machines stay
                        // unsaved.
                        this.dbl.ExecuteDataTable("DELETE FROM MasterMachine WHERE isnull(temp, 0) = 1");
                    }
                    catch (Exception exception1)
                    {
                        ProjectData.SetProjectError(exception1);
                        ProjectData.ClearProjectError();
                        MessageBox.Show("データの保存に失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    this.isChanged = false;
                    if (MessageBox.Show("処理を続けますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        this.Close();
                    }
                }
            }
            catch (Exception exception2)
            {
                ProjectData.SetProjectError(exception2);
                ProjectData.ClearProjectError();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnClose_Click(object e, EventArgs o)
        {
            // The prompt appears only when rows were changed, the grid is now empty and at least
            // one temp = 1 row still exists. The && chain skips the query unless the first two
            // conditions hold.
            if ((this.isChanged && (this.DataGridList.Rows.Count == 0)) && (this.dbl.ExecuteDataTable("SELECT TOP 1 * FROM MasterMachine WHERE isnull(temp, 0) = 1").Rows.Count > 0))
            {
                string text = "保存してください。";
                MessageBox.Show(text);
                this.btnOK.Focus();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Returns false and shows the reason in Label4 for an empty ID, a full grid or a
        /// duplicate. Label4 is hidden again only by btnOK_Click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ValidateInput()
        {
            this.Label4.Text = "";
            if (this.TextMachineID.Text.Trim() == "")
            {
                this.Label4.Text = "マシンIDが入力されていません。";
                this.Label4.Visible = true;
                this.TextMachineID.Focus();
                return false;
            }
            // Refuses the add when the row count equals the limit, e.g. a limit of 3 with 3 rows.
            // A limit of 16 skips this check, and a limit of 0 can never match because the row
            // count must be above 0.
            if (((this.DataGridList.Rows.Count > 0) && (this.maxClientNode != 16.0)) && (this.DataGridList.Rows.Count == this.maxClientNode))
            {
                this.Label4.Text = "現在のライセンスの制限のため、追加できません。";
                this.Label4.Visible = true;
                this.TextMachineID.Focus();
                return false;
            }
            if (this.TextMachineID.Text.Trim() != "")
            {
                int num2 = this.DataGridList.Rows.Count - 1;
                for (int i = 0; i <= num2; i++)
                {
                    // Exact, case-sensitive match against the trimmed input; stored IDs are
                    // compared untrimmed.
                    if (((this.DataGridList.Rows[i].Cells["DataGridView2"].Value != null) && (this.DataGridList.Rows[i].Cells["DataGridView2"].Value.ToString() != "")) && (this.DataGridList.Rows[i].Cells["DataGridView2"].Value.ToString() == this.TextMachineID.Text.Trim()))
                    {
                        this.Label4.Text = "そのマシンIDは既に登録されています。";
                        this.Label4.Visible = true;
                        this.TextMachineID.Focus();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Appends rows without clearing the grid, so callers other than the first load clear it
        /// first. Each row keeps its ClientId in the hidden column, and SaveData and
        /// BtnUpdate_Click use that value to tell saved rows from new ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadClientNodeList()
        {
            DataTable table = this.productLicense._GetClientNodeList();
            if (table.Rows.Count > 0)
            {
                int num = table.Rows.Count - 1;
                int index = 0;
                while (index <= num)
                {
                    this.DataGridList.Rows.Add();
                    this.DataGridList.Rows[this.DataGridList.Rows.Count - 1].Cells["DataGridViewChk"].Value = 0;
                    this.DataGridList.Rows[this.DataGridList.Rows.Count - 1].Cells["DataGridView3"].Value = table.Rows[index]["ClientId"].ToString();
                    this.DataGridList.Rows[this.DataGridList.Rows.Count - 1].Cells["DataGridView2"].Value = table.Rows[index]["NodeKeyCode"].ToString();
                    this.DataGridList.Rows[this.DataGridList.Rows.Count - 1].Cells["DataGridView1"].Value = table.Rows[index]["NodeUpdateTime"].ToString();
                    index++;
                }
                this.DataGridList.ClearSelection();
            }
        }

        /// <summary>
        /// Returns true only if every insert and the delete succeed. Inserts run first, so a
        /// failing delete returns false after rows were already written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SaveData()
        {
            int num = 0;
            try
            {
                foreach (DataGridViewRow current in (IEnumerable) this.DataGridList.Rows)
                {
                    RepTempTradingPnlBSTreeProperty value = new RepTempTradingPnlBSTreeProperty {
                        BS_mname = current.Cells["DataGridView2"].Value.ToString()
                    };
                    // Only rows whose ClientId parses to 0, i.e. the "0" set by BtnAdd_Click, are
                    // inserted; loaded rows carry their real ClientId and are skipped.
                    if ((current.Cells["DataGridView3"].Value != null) && (Conversion.Val(current.Cells["DataGridView3"].Value.ToString()) == 0.0))
                    {
                        num = this.dbl.Insert(value, value.Table_name);
                    }
                }
                if (this.deletedIds.Trim() != "")
                {
                    // Keeps only non-empty all-digit entries, e.g. " 12, 7,,x3" becomes "12,7". If
                    // nothing remains, the DELETE is skipped.
                    string safeIds = string.Join(",", this.deletedIds.Split(',').Select(id => id.Trim()).Where(id => id.Length > 0 && id.All(char.IsDigit)).ToArray());
                    try
                    {
                        if (safeIds != "")
                        {
                            // The delete is limited to temp = 1 rows, so listed Cd values outside
                            // that set stay.
                            this.dbl.ExecuteDataTable("DELETE FROM MasterMachine WHERE Cd IN (" + safeIds + ") AND isnull(temp, 0) = 1");
                        }
                    }
                    catch (Exception exception1)
                    {
                        ProjectData.SetProjectError(exception1);
                        ProjectData.ClearProjectError();
                        return false;
                    }
                }
                return true;
            }
            catch (Exception exception2)
            {
                ProjectData.SetProjectError(exception2);
                ProjectData.ClearProjectError();
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnAdd_Click(object e, EventArgs o)
        {
            // The new row gets ClientId "0", so SaveData inserts it on the next OK.
            if (this.ValidateInput())
            {
                this.isChanged = true;
                this.DataGridList.Rows.Add();
                this.DataGridList.Rows[this.DataGridList.Rows.Count - 1].Cells["DataGridViewChk"].Value = 0;
                this.DataGridList.Rows[this.DataGridList.Rows.Count - 1].Cells["DataGridView3"].Value = "0";
                this.DataGridList.Rows[this.DataGridList.Rows.Count - 1].Cells["DataGridView2"].Value = this.TextMachineID.Text.Trim();
                this.TextMachineID.Text = "";
                this.TextMachineID.Focus();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnUpdate_Click(object e, EventArgs o)
        {
            // Walks backwards so RemoveAt(i) does not shift rows that are still to be visited.
            for (int i = this.DataGridList.Rows.Count - 1; i >= 0; i--)
            {
                // The checkbox column's TrueValue is "1", so a ticked box parses to 1.0. Rows with
                // an empty ClientId are left in place.
                if (((this.DataGridList.Rows[i].Cells["DataGridViewChk"].Value != null) && (Conversion.Val(this.DataGridList.Rows[i].Cells["DataGridViewChk"].Value.ToString()) == 1.0)) && ((this.DataGridList.Rows[i].Cells["DataGridView3"].Value != null) && (this.DataGridList.Rows[i].Cells["DataGridView3"].Value.ToString().Trim() != "")))
                {
                    // Only saved rows are queued for deletion; a new row ("0") is just dropped
                    // from the grid. Ticking saved rows 5 then 9, top to bottom, gives deletedIds
                    // "9,5".
                    if (Conversion.Val(this.DataGridList.Rows[i].Cells["DataGridView3"].Value.ToString()) != 0.0)
                    {
                        if (this.deletedIds.Trim() != "")
                        {
                            this.deletedIds = this.deletedIds + "," + this.DataGridList.Rows[i].Cells["DataGridView3"].Value.ToString();
                        }
                        else
                        {
                            this.deletedIds = this.DataGridList.Rows[i].Cells["DataGridView3"].Value.ToString();
                        }
                    }
                    this.DataGridList.Rows.RemoveAt(i);
                    this.isChanged = true;
                }
            }
        }
    }
}
