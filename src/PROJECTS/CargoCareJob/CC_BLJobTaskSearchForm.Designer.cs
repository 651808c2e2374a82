namespace ra.ce.fin.CargoCareJob
{
    partial class CC_BLJobTaskSearchForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.gridViewTaskInfo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridTaskID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridTaskDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ugListing = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridSelect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSelectHdr = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridJobNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridSubJob = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gridTrxType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtTo = new DevExpress.XtraEditors.DateEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.dtFrom = new DevExpress.XtraEditors.DateEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.ButFilter = new System.Windows.Forms.Button();
            this.ButAddSelected = new System.Windows.Forms.Button();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.splitterControl2 = new DevExpress.XtraEditors.SplitterControl();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txtTrxType = new DevExpress.XtraEditors.TextEdit();
            this.txtSubJobNo = new DevExpress.XtraEditors.TextEdit();
            this.txtSaleCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtCompletedDate = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtRetainCharges = new DevExpress.XtraEditors.TextEdit();
            this.ButSelect = new System.Windows.Forms.Button();
            this.txtChargesAmt = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtAssignTo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtTaskDesc = new DevExpress.XtraEditors.TextEdit();
            this.txtTaskID = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtJobNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.ButRemoveSelection = new System.Windows.Forms.Button();
            this.gridSelectedList = new DevExpress.XtraGrid.GridControl();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSelectedTask = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSelectedJob = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTaskInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugListing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSelectHdr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrxType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubJobNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaleCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompletedDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetainCharges.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargesAmt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAssignTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelectedList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSelectedTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSelectedJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // gridViewTaskInfo
            // 
            this.gridViewTaskInfo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridTaskID,
            this.gridTaskDesc});
            this.gridViewTaskInfo.GridControl = this.ugListing;
            this.gridViewTaskInfo.Name = "gridViewTaskInfo";
            this.gridViewTaskInfo.OptionsDetail.ShowDetailTabs = false;
            this.gridViewTaskInfo.OptionsView.ShowGroupPanel = false;
            this.gridViewTaskInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewTaskInfo_MouseDown);
            // 
            // gridTaskID
            // 
            this.gridTaskID.Caption = "Task ID";
            this.gridTaskID.FieldName = "ACT_CODE";
            this.gridTaskID.Name = "gridTaskID";
            this.gridTaskID.OptionsColumn.AllowEdit = false;
            this.gridTaskID.Visible = true;
            this.gridTaskID.VisibleIndex = 0;
            this.gridTaskID.Width = 82;
            // 
            // gridTaskDesc
            // 
            this.gridTaskDesc.Caption = "Description";
            this.gridTaskDesc.FieldName = "DESC1";
            this.gridTaskDesc.Name = "gridTaskDesc";
            this.gridTaskDesc.OptionsColumn.AllowEdit = false;
            this.gridTaskDesc.Visible = true;
            this.gridTaskDesc.VisibleIndex = 1;
            this.gridTaskDesc.Width = 260;
            // 
            // ugListing
            // 
            this.ugListing.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.gridViewTaskInfo;
            gridLevelNode1.RelationName = "JobRelation";
            this.ugListing.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.ugListing.Location = new System.Drawing.Point(2, 22);
            this.ugListing.MainView = this.gridView1;
            this.ugListing.Name = "ugListing";
            this.ugListing.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSelectHdr,
            this.repositoryItemDateEdit1});
            this.ugListing.Size = new System.Drawing.Size(363, 376);
            this.ugListing.TabIndex = 1;
            this.ugListing.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridViewTaskInfo});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridSelect,
            this.gridJobNo,
            this.gridSubJob,
            this.gridDate,
            this.gridTrxType});
            this.gridView1.GridControl = this.ugListing;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsDetail.ShowDetailTabs = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridSelect
            // 
            this.gridSelect.Caption = "Select";
            this.gridSelect.ColumnEdit = this.repositoryItemSelectHdr;
            this.gridSelect.FieldName = "SELECT";
            this.gridSelect.Name = "gridSelect";
            this.gridSelect.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Min;
            this.gridSelect.Width = 40;
            // 
            // repositoryItemSelectHdr
            // 
            this.repositoryItemSelectHdr.AutoHeight = false;
            this.repositoryItemSelectHdr.Name = "repositoryItemSelectHdr";
            this.repositoryItemSelectHdr.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // gridJobNo
            // 
            this.gridJobNo.Caption = "Job No";
            this.gridJobNo.FieldName = "Job_No";
            this.gridJobNo.Name = "gridJobNo";
            this.gridJobNo.OptionsColumn.AllowEdit = false;
            this.gridJobNo.Visible = true;
            this.gridJobNo.VisibleIndex = 0;
            this.gridJobNo.Width = 116;
            // 
            // gridSubJob
            // 
            this.gridSubJob.Caption = "Sub";
            this.gridSubJob.FieldName = "SUB_JOB";
            this.gridSubJob.MinWidth = 10;
            this.gridSubJob.Name = "gridSubJob";
            this.gridSubJob.OptionsColumn.AllowEdit = false;
            this.gridSubJob.Visible = true;
            this.gridSubJob.VisibleIndex = 1;
            this.gridSubJob.Width = 54;
            // 
            // gridDate
            // 
            this.gridDate.Caption = "Create Date";
            this.gridDate.ColumnEdit = this.repositoryItemDateEdit1;
            this.gridDate.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridDate.FieldName = "CreateDate";
            this.gridDate.GroupFormat.FormatString = "dd/MM/yyyy";
            this.gridDate.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridDate.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DateYear;
            this.gridDate.Name = "gridDate";
            this.gridDate.OptionsColumn.AllowEdit = false;
            this.gridDate.Visible = true;
            this.gridDate.VisibleIndex = 2;
            this.gridDate.Width = 74;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.repositoryItemDateEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.EditFormat.FormatString = "dd/MM/yyyy";
            this.repositoryItemDateEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // gridTrxType
            // 
            this.gridTrxType.Caption = "Trx type";
            this.gridTrxType.FieldName = "Trx_type";
            this.gridTrxType.Name = "gridTrxType";
            this.gridTrxType.OptionsColumn.AllowEdit = false;
            this.gridTrxType.Visible = true;
            this.gridTrxType.VisibleIndex = 3;
            this.gridTrxType.Width = 98;
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Controls.Add(this.groupBox1);
            this.groupControl2.Controls.Add(this.ButFilter);
            this.groupControl2.Location = new System.Drawing.Point(5, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(368, 67);
            this.groupControl2.TabIndex = 2;
            this.groupControl2.Text = "Filter By :";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtTo);
            this.groupBox1.Controls.Add(this.labelControl13);
            this.groupBox1.Controls.Add(this.dtFrom);
            this.groupBox1.Controls.Add(this.labelControl12);
            this.groupBox1.Location = new System.Drawing.Point(2, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(324, 49);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            // 
            // dtTo
            // 
            this.dtTo.EditValue = null;
            this.dtTo.Location = new System.Drawing.Point(211, 20);
            this.dtTo.Name = "dtTo";
            this.dtTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtTo.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dtTo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtTo.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.dtTo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtTo.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtTo.Size = new System.Drawing.Size(101, 20);
            this.dtTo.TabIndex = 3;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(186, 23);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(19, 13);
            this.labelControl13.TabIndex = 2;
            this.labelControl13.Text = "To :";
            // 
            // dtFrom
            // 
            this.dtFrom.EditValue = null;
            this.dtFrom.Location = new System.Drawing.Point(82, 20);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dtFrom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtFrom.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.dtFrom.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtFrom.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtFrom.Size = new System.Drawing.Size(98, 20);
            this.dtFrom.TabIndex = 1;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(9, 23);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(57, 13);
            this.labelControl12.TabIndex = 0;
            this.labelControl12.Text = "From Date :";
            // 
            // ButFilter
            // 
            this.ButFilter.Location = new System.Drawing.Point(332, 25);
            this.ButFilter.Name = "ButFilter";
            this.ButFilter.Size = new System.Drawing.Size(33, 26);
            this.ButFilter.TabIndex = 4;
            this.ButFilter.UseVisualStyleBackColor = true;
            this.ButFilter.Click += new System.EventHandler(this.ButFilter_Click);
            // 
            // ButAddSelected
            // 
            this.ButAddSelected.Location = new System.Drawing.Point(840, 5);
            this.ButAddSelected.Name = "ButAddSelected";
            this.ButAddSelected.Size = new System.Drawing.Size(89, 35);
            this.ButAddSelected.TabIndex = 27;
            this.ButAddSelected.Text = "Return Entries";
            this.ButAddSelected.UseVisualStyleBackColor = true;
            this.ButAddSelected.Click += new System.EventHandler(this.ButAddSelected_Click);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.groupControl4);
            this.groupControl3.Controls.Add(this.groupControl2);
            this.groupControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl3.Location = new System.Drawing.Point(2, 22);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(378, 478);
            this.groupControl3.TabIndex = 4;
            // 
            // groupControl4
            // 
            this.groupControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl4.Controls.Add(this.ugListing);
            this.groupControl4.Location = new System.Drawing.Point(5, 73);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(367, 400);
            this.groupControl4.TabIndex = 0;
            this.groupControl4.Text = "Listing";
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.ButAddSelected);
            this.groupControl5.Controls.Add(this.splitterControl2);
            this.groupControl5.Controls.Add(this.groupControl3);
            this.groupControl5.Controls.Add(this.navBarControl1);
            this.groupControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl5.Location = new System.Drawing.Point(0, 0);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(957, 502);
            this.groupControl5.TabIndex = 6;
            this.groupControl5.Text = "Filtering Job Listing";
            // 
            // splitterControl2
            // 
            this.splitterControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitterControl2.Location = new System.Drawing.Point(374, 22);
            this.splitterControl2.Name = "splitterControl2";
            this.splitterControl2.Size = new System.Drawing.Size(6, 478);
            this.splitterControl2.TabIndex = 5;
            this.splitterControl2.TabStop = false;
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup2;
            this.navBarControl1.ContentButtonHint = null;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup2});
            this.navBarControl1.Location = new System.Drawing.Point(380, 22);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 395;
            this.navBarControl1.OptionsNavPane.ShowOverflowPanel = false;
            this.navBarControl1.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl1.Size = new System.Drawing.Size(575, 478);
            this.navBarControl1.TabIndex = 28;
            // 
            // navBarGroup2
            // 
            this.navBarGroup2.Caption = "Cargo Care - Task & Activities ";
            this.navBarGroup2.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup2.Expanded = true;
            this.navBarGroup2.GroupClientHeight = 80;
            this.navBarGroup2.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup2.Name = "navBarGroup2";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.groupControl1);
            this.navBarGroupControlContainer1.Controls.Add(this.groupControl6);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(571, 418);
            this.navBarGroupControlContainer1.TabIndex = 1;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.txtTrxType);
            this.groupControl1.Controls.Add(this.txtSubJobNo);
            this.groupControl1.Controls.Add(this.txtSaleCode);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.txtCompletedDate);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.txtRetainCharges);
            this.groupControl1.Controls.Add(this.ButSelect);
            this.groupControl1.Controls.Add(this.txtChargesAmt);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.txtRemark);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.txtAssignTo);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.txtTaskDesc);
            this.groupControl1.Controls.Add(this.txtTaskID);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.txtJobNo);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(571, 198);
            this.groupControl1.TabIndex = 8;
            this.groupControl1.Text = "Task Information";
            // 
            // txtTrxType
            // 
            this.txtTrxType.Enabled = false;
            this.txtTrxType.Location = new System.Drawing.Point(470, 53);
            this.txtTrxType.Name = "txtTrxType";
            this.txtTrxType.Properties.Appearance.ForeColor = System.Drawing.SystemColors.Desktop;
            this.txtTrxType.Properties.Appearance.Options.UseForeColor = true;
            this.txtTrxType.Size = new System.Drawing.Size(77, 20);
            this.txtTrxType.TabIndex = 33;
            this.txtTrxType.Visible = false;
            // 
            // txtSubJobNo
            // 
            this.txtSubJobNo.Enabled = false;
            this.txtSubJobNo.Location = new System.Drawing.Point(190, 27);
            this.txtSubJobNo.Name = "txtSubJobNo";
            this.txtSubJobNo.Properties.Appearance.ForeColor = System.Drawing.SystemColors.Desktop;
            this.txtSubJobNo.Properties.Appearance.Options.UseForeColor = true;
            this.txtSubJobNo.Size = new System.Drawing.Size(41, 20);
            this.txtSubJobNo.TabIndex = 32;
            // 
            // txtSaleCode
            // 
            this.txtSaleCode.Enabled = false;
            this.txtSaleCode.Location = new System.Drawing.Point(468, 80);
            this.txtSaleCode.Name = "txtSaleCode";
            this.txtSaleCode.Properties.Appearance.ForeColor = System.Drawing.SystemColors.Desktop;
            this.txtSaleCode.Properties.Appearance.Options.UseForeColor = true;
            this.txtSaleCode.Size = new System.Drawing.Size(89, 20);
            this.txtSaleCode.TabIndex = 31;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(402, 82);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(60, 13);
            this.labelControl8.TabIndex = 30;
            this.labelControl8.Text = "Sales Code :";
            // 
            // txtCompletedDate
            // 
            this.txtCompletedDate.Enabled = false;
            this.txtCompletedDate.Location = new System.Drawing.Point(352, 27);
            this.txtCompletedDate.Name = "txtCompletedDate";
            this.txtCompletedDate.Properties.Appearance.ForeColor = System.Drawing.SystemColors.Desktop;
            this.txtCompletedDate.Properties.Appearance.Options.UseForeColor = true;
            this.txtCompletedDate.Size = new System.Drawing.Size(87, 20);
            this.txtCompletedDate.TabIndex = 29;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(261, 30);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(84, 13);
            this.labelControl7.TabIndex = 27;
            this.labelControl7.Text = "Completed Date :";
            // 
            // txtRetainCharges
            // 
            this.txtRetainCharges.Enabled = false;
            this.txtRetainCharges.Location = new System.Drawing.Point(469, 130);
            this.txtRetainCharges.Name = "txtRetainCharges";
            this.txtRetainCharges.Properties.Appearance.ForeColor = System.Drawing.SystemColors.Desktop;
            this.txtRetainCharges.Properties.Appearance.Options.UseForeColor = true;
            this.txtRetainCharges.Properties.Mask.EditMask = "f";
            this.txtRetainCharges.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtRetainCharges.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtRetainCharges.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtRetainCharges.Size = new System.Drawing.Size(88, 20);
            this.txtRetainCharges.TabIndex = 12;
            // 
            // ButSelect
            // 
            this.ButSelect.Image = global::CargoCareJob.Properties.Resources.navigate_down2;
            this.ButSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButSelect.Location = new System.Drawing.Point(470, 3);
            this.ButSelect.Name = "ButSelect";
            this.ButSelect.Size = new System.Drawing.Size(88, 30);
            this.ButSelect.TabIndex = 26;
            this.ButSelect.Text = "Select";
            this.ButSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButSelect.UseVisualStyleBackColor = true;
            this.ButSelect.Click += new System.EventHandler(this.ButSelect_Click);
            // 
            // txtChargesAmt
            // 
            this.txtChargesAmt.Enabled = false;
            this.txtChargesAmt.Location = new System.Drawing.Point(469, 106);
            this.txtChargesAmt.Name = "txtChargesAmt";
            this.txtChargesAmt.Properties.Appearance.ForeColor = System.Drawing.SystemColors.Desktop;
            this.txtChargesAmt.Properties.Appearance.Options.UseForeColor = true;
            this.txtChargesAmt.Properties.Mask.EditMask = "f2";
            this.txtChargesAmt.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtChargesAmt.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtChargesAmt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtChargesAmt.Size = new System.Drawing.Size(88, 20);
            this.txtChargesAmt.TabIndex = 11;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(383, 133);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(81, 13);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "Retain Charges :";
            // 
            // txtRemark
            // 
            this.txtRemark.Enabled = false;
            this.txtRemark.Location = new System.Drawing.Point(84, 105);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Properties.Appearance.ForeColor = System.Drawing.SystemColors.Desktop;
            this.txtRemark.Properties.Appearance.Options.UseForeColor = true;
            this.txtRemark.Size = new System.Drawing.Size(285, 56);
            this.txtRemark.TabIndex = 9;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(394, 108);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(69, 13);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "Charges Amt :";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(35, 107);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(43, 13);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "Remark :";
            // 
            // txtAssignTo
            // 
            this.txtAssignTo.Enabled = false;
            this.txtAssignTo.Location = new System.Drawing.Point(84, 79);
            this.txtAssignTo.Name = "txtAssignTo";
            this.txtAssignTo.Properties.Appearance.ForeColor = System.Drawing.SystemColors.Desktop;
            this.txtAssignTo.Properties.Appearance.Options.UseForeColor = true;
            this.txtAssignTo.Size = new System.Drawing.Size(133, 20);
            this.txtAssignTo.TabIndex = 6;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(5, 82);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(73, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Completed By :";
            // 
            // txtTaskDesc
            // 
            this.txtTaskDesc.Enabled = false;
            this.txtTaskDesc.Location = new System.Drawing.Point(144, 53);
            this.txtTaskDesc.Name = "txtTaskDesc";
            this.txtTaskDesc.Properties.Appearance.ForeColor = System.Drawing.SystemColors.Desktop;
            this.txtTaskDesc.Properties.Appearance.Options.UseForeColor = true;
            this.txtTaskDesc.Size = new System.Drawing.Size(295, 20);
            this.txtTaskDesc.TabIndex = 4;
            // 
            // txtTaskID
            // 
            this.txtTaskID.Enabled = false;
            this.txtTaskID.Location = new System.Drawing.Point(84, 53);
            this.txtTaskID.Name = "txtTaskID";
            this.txtTaskID.Properties.Appearance.ForeColor = System.Drawing.SystemColors.Desktop;
            this.txtTaskID.Properties.Appearance.Options.UseForeColor = true;
            this.txtTaskID.Size = new System.Drawing.Size(54, 20);
            this.txtTaskID.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(49, 56);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(29, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Task :";
            // 
            // txtJobNo
            // 
            this.txtJobNo.Enabled = false;
            this.txtJobNo.Location = new System.Drawing.Point(84, 27);
            this.txtJobNo.Name = "txtJobNo";
            this.txtJobNo.Properties.Appearance.ForeColor = System.Drawing.SystemColors.Desktop;
            this.txtJobNo.Properties.Appearance.Options.UseForeColor = true;
            this.txtJobNo.Size = new System.Drawing.Size(100, 20);
            this.txtJobNo.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(38, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Job No :";
            // 
            // groupControl6
            // 
            this.groupControl6.Controls.Add(this.ButRemoveSelection);
            this.groupControl6.Controls.Add(this.gridSelectedList);
            this.groupControl6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl6.Location = new System.Drawing.Point(0, 198);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(571, 220);
            this.groupControl6.TabIndex = 7;
            this.groupControl6.Text = "Selected Job Listing";
            // 
            // ButRemoveSelection
            // 
            this.ButRemoveSelection.Image = global::CargoCareJob.Properties.Resources.delete2;
            this.ButRemoveSelection.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButRemoveSelection.Location = new System.Drawing.Point(469, 0);
            this.ButRemoveSelection.Name = "ButRemoveSelection";
            this.ButRemoveSelection.Size = new System.Drawing.Size(88, 30);
            this.ButRemoveSelection.TabIndex = 27;
            this.ButRemoveSelection.Text = "Remove";
            this.ButRemoveSelection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButRemoveSelection.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButRemoveSelection.UseVisualStyleBackColor = true;
            this.ButRemoveSelection.Click += new System.EventHandler(this.ButRemoveSelection_Click);
            // 
            // gridSelectedList
            // 
            this.gridSelectedList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSelectedList.Location = new System.Drawing.Point(2, 22);
            this.gridSelectedList.MainView = this.gridView5;
            this.gridSelectedList.Name = "gridSelectedList";
            this.gridSelectedList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSelectedJob,
            this.repositoryItemSelectedTask});
            this.gridSelectedList.Size = new System.Drawing.Size(567, 196);
            this.gridSelectedList.TabIndex = 0;
            this.gridSelectedList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView5,
            this.gridView3});
            // 
            // gridView5
            // 
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn16});
            this.gridView5.GridControl = this.gridSelectedList;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Tick";
            this.gridColumn12.ColumnEdit = this.repositoryItemSelectedTask;
            this.gridColumn12.FieldName = "SELECT";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 0;
            this.gridColumn12.Width = 44;
            // 
            // repositoryItemSelectedTask
            // 
            this.repositoryItemSelectedTask.AutoHeight = false;
            this.repositoryItemSelectedTask.Name = "repositoryItemSelectedTask";
            this.repositoryItemSelectedTask.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Task ID";
            this.gridColumn13.FieldName = "act_code";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.AllowEdit = false;
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 1;
            this.gridColumn13.Width = 84;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Amt";
            this.gridColumn14.DisplayFormat.FormatString = "f2";
            this.gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn14.FieldName = "amount";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.AllowEdit = false;
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 3;
            this.gridColumn14.Width = 183;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Description";
            this.gridColumn16.FieldName = "act_desc";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.AllowEdit = false;
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 2;
            this.gridColumn16.Width = 235;
            // 
            // repositoryItemSelectedJob
            // 
            this.repositoryItemSelectedJob.AutoHeight = false;
            this.repositoryItemSelectedJob.Name = "repositoryItemSelectedJob";
            this.repositoryItemSelectedJob.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn15});
            this.gridView3.GridControl = this.gridSelectedList;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsDetail.ShowDetailTabs = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Job No";
            this.gridColumn10.FieldName = "job_no";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.AllowEdit = false;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 1;
            this.gridColumn10.Width = 148;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Tick";
            this.gridColumn11.ColumnEdit = this.repositoryItemSelectedJob;
            this.gridColumn11.FieldName = "SELECT";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 0;
            this.gridColumn11.Width = 33;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Trx Type";
            this.gridColumn15.FieldName = "trx_type";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.OptionsColumn.AllowEdit = false;
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 2;
            // 
            // CC_BLJobTaskSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(957, 502);
            this.Controls.Add(this.groupControl5);
            this.Name = "CC_BLJobTaskSearchForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmCargoCareJobList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTaskInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugListing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSelectHdr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrxType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubJobNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaleCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompletedDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetainCharges.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChargesAmt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAssignTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSelectedList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSelectedTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSelectedJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.Button ButFilter;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.DateEdit dtTo;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.DateEdit dtFrom;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.SplitterControl splitterControl2;
        private System.Windows.Forms.Button ButAddSelected;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit txtSubJobNo;
        private DevExpress.XtraEditors.TextEdit txtSaleCode;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtCompletedDate;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtRetainCharges;
        private System.Windows.Forms.Button ButSelect;
        private DevExpress.XtraEditors.TextEdit txtChargesAmt;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.MemoEdit txtRemark;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtAssignTo;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtTaskDesc;
        private DevExpress.XtraEditors.TextEdit txtTaskID;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtJobNo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private System.Windows.Forms.Button ButRemoveSelection;
        private DevExpress.XtraGrid.GridControl gridSelectedList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemSelectedTask;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemSelectedJob;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraEditors.TextEdit txtTrxType;
        private DevExpress.XtraGrid.GridControl ugListing;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTaskInfo;
        private DevExpress.XtraGrid.Columns.GridColumn gridTaskID;
        private DevExpress.XtraGrid.Columns.GridColumn gridTaskDesc;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridSelect;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemSelectHdr;
        private DevExpress.XtraGrid.Columns.GridColumn gridJobNo;
        private DevExpress.XtraGrid.Columns.GridColumn gridSubJob;
        private DevExpress.XtraGrid.Columns.GridColumn gridDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridTrxType;
    }
}
