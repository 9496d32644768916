namespace IS.DaldeNia.UI.Equipment.WinForms
{
    partial class RegisterEquipmentDataWinForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bmData = new IS.DaldeNia.UI.Common.WinControls.DataBarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.dtEndDateDereg = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.label11 = new DevExpress.XtraEditors.LabelControl();
            this.dtStartDateDereg = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dataLookUpEdit1 = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.inspectorateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.dtTo = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dtFrom = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gcData = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.dataGridView1 = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colInspectorateCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarkGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarkName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOriginFactoryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOriginFactoryAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCertificateName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDrivePower = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIssueYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFactoryNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInstallationPosition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartUpDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastCheckUpDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRenterName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRenterAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLeaseContract = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUploadDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlannedCheckUpDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInventoryNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpirationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPassportSerie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPassportNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIssueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colManufacturerCountry = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheckUpInformation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsArchive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPersonAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDateDereg.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDateDereg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDateDereg.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDateDereg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // bmData
            // 
            this.bmData.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmData.BarsCollection = null;
            this.bmData.DockControls.Add(this.barDockControlTop);
            this.bmData.DockControls.Add(this.barDockControlBottom);
            this.bmData.DockControls.Add(this.barDockControlLeft);
            this.bmData.DockControls.Add(this.barDockControlRight);
            this.bmData.Form = this;
            this.bmData.MaxItemId = 0;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.Text = "Tools";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(742, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 574);
            this.barDockControlBottom.Size = new System.Drawing.Size(742, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 545);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(742, 29);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 545);
            // 
            // dataBindingSource
            // 
            this.dataBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.EquipmentView);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.dtEndDateDereg);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.label11);
            this.panelControl1.Controls.Add(this.dtStartDateDereg);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.comboBoxEdit1);
            this.panelControl1.Controls.Add(this.dataLookUpEdit1);
            this.panelControl1.Controls.Add(this.btnRefresh);
            this.panelControl1.Controls.Add(this.dtTo);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.dtFrom);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 29);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(742, 70);
            this.panelControl1.TabIndex = 5;
            // 
            // dtEndDateDereg
            // 
            this.dtEndDateDereg.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "EndDateDereg", true));
            this.dtEndDateDereg.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.viewModelBindingSource, "IsDeregistrationVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dtEndDateDereg.EditValue = null;
            this.dtEndDateDereg.Location = new System.Drawing.Point(456, 39);
            this.dtEndDateDereg.MenuManager = this.bmData;
            this.dtEndDateDereg.Name = "dtEndDateDereg";
            this.dtEndDateDereg.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dtEndDateDereg.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
            this.dtEndDateDereg.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dtEndDateDereg.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtEndDateDereg.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtEndDateDereg.Properties.VistaTimeProperties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
            this.dtEndDateDereg.Size = new System.Drawing.Size(100, 20);
            this.dtEndDateDereg.TabIndex = 24;
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Equipment.ViewModels.RegisterEquipmentDataViewModel);
            // 
            // labelControl5
            // 
            this.labelControl5.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.viewModelBindingSource, "IsDeregistrationVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.labelControl5.Location = new System.Drawing.Point(438, 42);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(12, 13);
            this.labelControl5.TabIndex = 23;
            this.labelControl5.Text = "по";
            // 
            // label11
            // 
            this.label11.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.viewModelBindingSource, "IsDeregistrationVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.label11.Location = new System.Drawing.Point(226, 42);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 13);
            this.label11.TabIndex = 22;
            this.label11.Text = "Дата снятия с";
            // 
            // dtStartDateDereg
            // 
            this.dtStartDateDereg.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "StartDateDereg", true));
            this.dtStartDateDereg.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.viewModelBindingSource, "IsDeregistrationVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dtStartDateDereg.EditValue = null;
            this.dtStartDateDereg.Location = new System.Drawing.Point(332, 39);
            this.dtStartDateDereg.MenuManager = this.bmData;
            this.dtStartDateDereg.Name = "dtStartDateDereg";
            this.dtStartDateDereg.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dtStartDateDereg.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
            this.dtStartDateDereg.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dtStartDateDereg.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtStartDateDereg.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtStartDateDereg.Properties.VistaTimeProperties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
            this.dtStartDateDereg.Size = new System.Drawing.Size(100, 20);
            this.dtStartDateDereg.TabIndex = 21;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 42);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(43, 13);
            this.labelControl4.TabIndex = 20;
            this.labelControl4.Text = "Вывести";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", this.viewModelBindingSource, "SelectType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxEdit1.EditValue = "";
            this.comboBoxEdit1.Location = new System.Drawing.Point(72, 39);
            this.comboBoxEdit1.MenuManager = this.bmData;
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
            this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
            "Все",
            "Зарегистрированные",
            "Архив"});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit1.Size = new System.Drawing.Size(148, 20);
            this.comboBoxEdit1.TabIndex = 20;
            // 
            // dataLookUpEdit1
            // 
            this.dataLookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "Inspectorate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dataLookUpEdit1.Location = new System.Drawing.Point(72, 13);
            this.dataLookUpEdit1.MenuManager = this.bmData;
            this.dataLookUpEdit1.Name = "dataLookUpEdit1";
            this.dataLookUpEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dataLookUpEdit1.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
            this.dataLookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", "Code", 5, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.dataLookUpEdit1.Properties.DataSource = this.inspectorateBindingSource;
            this.dataLookUpEdit1.Properties.DisplayMember = "Code";
            this.dataLookUpEdit1.Properties.NullText = " ";
            this.dataLookUpEdit1.Properties.ShowHeader = false;
            this.dataLookUpEdit1.Size = new System.Drawing.Size(148, 20);
            this.dataLookUpEdit1.TabIndex = 12;
            // 
            // inspectorateBindingSource
            // 
            this.inspectorateBindingSource.DataSource = typeof(IS.DaldeNia.Platform.Core.Data.Inspectorate);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(577, 12);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.Text = "Обновить";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // dtTo
            // 
            this.dtTo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "EndDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dtTo.EditValue = null;
            this.dtTo.Location = new System.Drawing.Point(456, 13);
            this.dtTo.MenuManager = this.bmData;
            this.dtTo.Name = "dtTo";
            this.dtTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dtTo.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
            this.dtTo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dtTo.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtTo.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtTo.Properties.VistaTimeProperties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
            this.dtTo.Size = new System.Drawing.Size(100, 20);
            this.dtTo.TabIndex = 7;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(438, 16);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(12, 13);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "по";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(226, 16);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(101, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Дата регистрации с";
            // 
            // dtFrom
            // 
            this.dtFrom.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "StartDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dtFrom.EditValue = null;
            this.dtFrom.Location = new System.Drawing.Point(332, 13);
            this.dtFrom.MenuManager = this.bmData;
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dtFrom.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)} );
            this.dtFrom.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dtFrom.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dtFrom.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtFrom.Properties.VistaTimeProperties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()} );
            this.dtFrom.Size = new System.Drawing.Size(100, 20);
            this.dtFrom.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 16);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(54, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Инспекция";
            // 
            // gcData
            // 
            this.gcData.DataCollection = null;
            this.gcData.DataSource = this.dataBindingSource;
            this.gcData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcData.Location = new System.Drawing.Point(0, 99);
            this.gcData.MainView = this.dataGridView1;
            this.gcData.MenuManager = this.bmData;
            this.gcData.Name = "gcData";
            this.gcData.Size = new System.Drawing.Size(742, 475);
            this.gcData.TabIndex = 15;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dataGridView1});
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInspectorateCode,
            this.colName,
            this.colMarkGroupName,
            this.colMarkName,
            this.colOriginFactoryName,
            this.colOriginFactoryAddress,
            this.colCertificateName,
            this.colDrivePower,
            this.colIssueYear,
            this.colFactoryNumber,
            this.colInstallationPosition,
            this.colStartUpDate,
            this.colLastCheckUpDate,
            this.colRenterName,
            this.colRenterAddress,
            this.colLeaseContract,
            this.colUploadDate,
            this.colPlannedCheckUpDate,
            this.colInventoryNumber,
            this.colExpirationDate,
            this.colPassportSerie,
            this.colPassportNumber,
            this.colIssueDate,
            this.colManufacturerCountry,
            this.colCheckUpInformation,
            this.colIsArchive,
            this.colPersonName,
            this.colPersonAddress});
            this.dataGridView1.GridControl = this.gcData;
            this.dataGridView1.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.OptionsView.ShowFooter = true;
            // 
            // colInspectorateCode
            // 
            this.colInspectorateCode.Caption = "Код инсп.";
            this.colInspectorateCode.FieldName = "InspectorateCode";
            this.colInspectorateCode.Name = "colInspectorateCode";
            this.colInspectorateCode.OptionsColumn.FixedWidth = true;
            this.colInspectorateCode.Visible = true;
            this.colInspectorateCode.VisibleIndex = 0;
            this.colInspectorateCode.Width = 60;
            // 
            // colName
            // 
            this.colName.Caption = "Наименование";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.FixedWidth = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 150;
            // 
            // colMarkGroupName
            // 
            this.colMarkGroupName.Caption = "Тип";
            this.colMarkGroupName.FieldName = "MarkGroupName";
            this.colMarkGroupName.Name = "colMarkGroupName";
            this.colMarkGroupName.OptionsColumn.FixedWidth = true;
            this.colMarkGroupName.Visible = true;
            this.colMarkGroupName.VisibleIndex = 2;
            this.colMarkGroupName.Width = 85;
            // 
            // colMarkName
            // 
            this.colMarkName.Caption = "Марка";
            this.colMarkName.FieldName = "MarkName";
            this.colMarkName.Name = "colMarkName";
            this.colMarkName.OptionsColumn.FixedWidth = true;
            this.colMarkName.Visible = true;
            this.colMarkName.VisibleIndex = 3;
            this.colMarkName.Width = 100;
            // 
            // colOriginFactoryName
            // 
            this.colOriginFactoryName.Caption = "Завод-изготовитель";
            this.colOriginFactoryName.FieldName = "OriginFactoryName";
            this.colOriginFactoryName.Name = "colOriginFactoryName";
            this.colOriginFactoryName.OptionsColumn.FixedWidth = true;
            this.colOriginFactoryName.Visible = true;
            this.colOriginFactoryName.VisibleIndex = 4;
            this.colOriginFactoryName.Width = 125;
            // 
            // colOriginFactoryAddress
            // 
            this.colOriginFactoryAddress.Caption = "Адрес завода";
            this.colOriginFactoryAddress.FieldName = "OriginFactoryAddress";
            this.colOriginFactoryAddress.Name = "colOriginFactoryAddress";
            this.colOriginFactoryAddress.OptionsColumn.FixedWidth = true;
            this.colOriginFactoryAddress.Visible = true;
            this.colOriginFactoryAddress.VisibleIndex = 5;
            this.colOriginFactoryAddress.Width = 200;
            // 
            // colCertificateName
            // 
            this.colCertificateName.Caption = "Сертификат";
            this.colCertificateName.FieldName = "CertificateName";
            this.colCertificateName.Name = "colCertificateName";
            this.colCertificateName.OptionsColumn.FixedWidth = true;
            this.colCertificateName.Visible = true;
            this.colCertificateName.VisibleIndex = 6;
            this.colCertificateName.Width = 150;
            // 
            // colDrivePower
            // 
            this.colDrivePower.Caption = "Мощность привода оборудования";
            this.colDrivePower.FieldName = "DrivePower";
            this.colDrivePower.Name = "colDrivePower";
            this.colDrivePower.OptionsColumn.FixedWidth = true;
            this.colDrivePower.Visible = true;
            this.colDrivePower.VisibleIndex = 7;
            this.colDrivePower.Width = 100;
            // 
            // colIssueYear
            // 
            this.colIssueYear.Caption = "Год выпуска";
            this.colIssueYear.FieldName = "IssueYear";
            this.colIssueYear.Name = "colIssueYear";
            this.colIssueYear.OptionsColumn.FixedWidth = true;
            this.colIssueYear.Visible = true;
            this.colIssueYear.VisibleIndex = 8;
            this.colIssueYear.Width = 100;
            // 
            // colFactoryNumber
            // 
            this.colFactoryNumber.Caption = "Заводской номер";
            this.colFactoryNumber.FieldName = "FactoryNumber";
            this.colFactoryNumber.Name = "colFactoryNumber";
            this.colFactoryNumber.OptionsColumn.FixedWidth = true;
            this.colFactoryNumber.Visible = true;
            this.colFactoryNumber.VisibleIndex = 9;
            this.colFactoryNumber.Width = 100;
            // 
            // colInstallationPosition
            // 
            this.colInstallationPosition.Caption = "Место установки";
            this.colInstallationPosition.FieldName = "InstallationPosition";
            this.colInstallationPosition.Name = "colInstallationPosition";
            this.colInstallationPosition.OptionsColumn.FixedWidth = true;
            this.colInstallationPosition.Visible = true;
            this.colInstallationPosition.VisibleIndex = 10;
            this.colInstallationPosition.Width = 90;
            // 
            // colStartUpDate
            // 
            this.colStartUpDate.Caption = "Дата начала эксплуатации";
            this.colStartUpDate.FieldName = "StartUpDate";
            this.colStartUpDate.Name = "colStartUpDate";
            this.colStartUpDate.OptionsColumn.FixedWidth = true;
            this.colStartUpDate.Visible = true;
            this.colStartUpDate.VisibleIndex = 11;
            this.colStartUpDate.Width = 85;
            // 
            // colLastCheckUpDate
            // 
            this.colLastCheckUpDate.Caption = "Дата последней проверки";
            this.colLastCheckUpDate.FieldName = "LastCheckUpDate";
            this.colLastCheckUpDate.Name = "colLastCheckUpDate";
            this.colLastCheckUpDate.OptionsColumn.FixedWidth = true;
            this.colLastCheckUpDate.Visible = true;
            this.colLastCheckUpDate.VisibleIndex = 12;
            this.colLastCheckUpDate.Width = 85;
            // 
            // colRenterName
            // 
            this.colRenterName.Caption = "Арендатор";
            this.colRenterName.FieldName = "RenterName";
            this.colRenterName.Name = "colRenterName";
            this.colRenterName.OptionsColumn.FixedWidth = true;
            this.colRenterName.Visible = true;
            this.colRenterName.VisibleIndex = 13;
            this.colRenterName.Width = 100;
            // 
            // colRenterAddress
            // 
            this.colRenterAddress.Caption = "Адрес арендатора";
            this.colRenterAddress.FieldName = "RenterAddress";
            this.colRenterAddress.Name = "colRenterAddress";
            this.colRenterAddress.OptionsColumn.FixedWidth = true;
            this.colRenterAddress.Visible = true;
            this.colRenterAddress.VisibleIndex = 14;
            this.colRenterAddress.Width = 180;
            // 
            // colLeaseContract
            // 
            this.colLeaseContract.Caption = "Договор аренды";
            this.colLeaseContract.FieldName = "LeaseContract";
            this.colLeaseContract.Name = "colLeaseContract";
            this.colLeaseContract.OptionsColumn.FixedWidth = true;
            this.colLeaseContract.Visible = true;
            this.colLeaseContract.VisibleIndex = 15;
            this.colLeaseContract.Width = 100;
            // 
            // colUploadDate
            // 
            this.colUploadDate.Caption = "Дата внесения информации";
            this.colUploadDate.FieldName = "UploadDate";
            this.colUploadDate.Name = "colUploadDate";
            this.colUploadDate.OptionsColumn.FixedWidth = true;
            this.colUploadDate.Visible = true;
            this.colUploadDate.VisibleIndex = 16;
            this.colUploadDate.Width = 85;
            // 
            // colPlannedCheckUpDate
            // 
            this.colPlannedCheckUpDate.Caption = "Планируемая дата проверки";
            this.colPlannedCheckUpDate.FieldName = "PlannedCheckUpDate";
            this.colPlannedCheckUpDate.Name = "colPlannedCheckUpDate";
            this.colPlannedCheckUpDate.OptionsColumn.FixedWidth = true;
            this.colPlannedCheckUpDate.Visible = true;
            this.colPlannedCheckUpDate.VisibleIndex = 17;
            this.colPlannedCheckUpDate.Width = 85;
            // 
            // colInventoryNumber
            // 
            this.colInventoryNumber.Caption = "Инвентарный номер";
            this.colInventoryNumber.FieldName = "InventoryNumber";
            this.colInventoryNumber.Name = "colInventoryNumber";
            this.colInventoryNumber.OptionsColumn.FixedWidth = true;
            this.colInventoryNumber.Visible = true;
            this.colInventoryNumber.VisibleIndex = 18;
            this.colInventoryNumber.Width = 85;
            // 
            // colExpirationDate
            // 
            this.colExpirationDate.Caption = "Срок эксплуатации";
            this.colExpirationDate.FieldName = "ExpirationDate";
            this.colExpirationDate.Name = "colExpirationDate";
            this.colExpirationDate.OptionsColumn.FixedWidth = true;
            this.colExpirationDate.Visible = true;
            this.colExpirationDate.VisibleIndex = 19;
            this.colExpirationDate.Width = 85;
            // 
            // colPassportSerie
            // 
            this.colPassportSerie.Caption = "Паспорт: серия";
            this.colPassportSerie.FieldName = "PassportSerie";
            this.colPassportSerie.Name = "colPassportSerie";
            this.colPassportSerie.OptionsColumn.FixedWidth = true;
            this.colPassportSerie.Visible = true;
            this.colPassportSerie.VisibleIndex = 20;
            this.colPassportSerie.Width = 85;
            // 
            // colPassportNumber
            // 
            this.colPassportNumber.Caption = "Паспорт: номер";
            this.colPassportNumber.FieldName = "PassportNumber";
            this.colPassportNumber.Name = "colPassportNumber";
            this.colPassportNumber.OptionsColumn.FixedWidth = true;
            this.colPassportNumber.Visible = true;
            this.colPassportNumber.VisibleIndex = 21;
            this.colPassportNumber.Width = 85;
            // 
            // colIssueDate
            // 
            this.colIssueDate.Caption = "Дата выдачи";
            this.colIssueDate.FieldName = "IssueDate";
            this.colIssueDate.Name = "colIssueDate";
            this.colIssueDate.OptionsColumn.FixedWidth = true;
            this.colIssueDate.Visible = true;
            this.colIssueDate.VisibleIndex = 22;
            this.colIssueDate.Width = 85;
            // 
            // colManufacturerCountry
            // 
            this.colManufacturerCountry.Caption = "Страна-производитель";
            this.colManufacturerCountry.FieldName = "ManufacturerCountry";
            this.colManufacturerCountry.Name = "colManufacturerCountry";
            this.colManufacturerCountry.OptionsColumn.FixedWidth = true;
            this.colManufacturerCountry.Visible = true;
            this.colManufacturerCountry.VisibleIndex = 23;
            this.colManufacturerCountry.Width = 85;
            // 
            // colCheckUpInformation
            // 
            this.colCheckUpInformation.Caption = "Информация о проверках";
            this.colCheckUpInformation.FieldName = "CheckUpInformation";
            this.colCheckUpInformation.Name = "colCheckUpInformation";
            this.colCheckUpInformation.OptionsColumn.FixedWidth = true;
            this.colCheckUpInformation.Visible = true;
            this.colCheckUpInformation.VisibleIndex = 24;
            this.colCheckUpInformation.Width = 100;
            // 
            // colIsArchive
            // 
            this.colIsArchive.Caption = "Дата снятия с учёта";
            this.colIsArchive.FieldName = "ArchiveDate";
            this.colIsArchive.Name = "colIsArchive";
            this.colIsArchive.OptionsColumn.FixedWidth = true;
            this.colIsArchive.Visible = true;
            this.colIsArchive.VisibleIndex = 25;
            this.colIsArchive.Width = 50;
            // 
            // colPersonName
            // 
            this.colPersonName.Caption = "Владелец";
            this.colPersonName.FieldName = "PersonName";
            this.colPersonName.Name = "colPersonName";
            this.colPersonName.OptionsColumn.FixedWidth = true;
            this.colPersonName.Visible = true;
            this.colPersonName.VisibleIndex = 26;
            this.colPersonName.Width = 150;
            // 
            // colPersonAddress
            // 
            this.colPersonAddress.Caption = "Адрес владельца";
            this.colPersonAddress.FieldName = "PersonAddress";
            this.colPersonAddress.Name = "colPersonAddress";
            this.colPersonAddress.OptionsColumn.FixedWidth = true;
            this.colPersonAddress.Visible = true;
            this.colPersonAddress.VisibleIndex = 27;
            this.colPersonAddress.Width = 220;
            // 
            // RegisterEquipmentDataWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 574);
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "RegisterEquipmentDataWinForm";
            this.Text = "Реестр оборудования";
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDateDereg.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEndDateDereg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDateDereg.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtStartDateDereg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Common.WinControls.DataBarManager bmData;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.BindingSource dataBindingSource;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private System.Windows.Forms.BindingSource inspectorateBindingSource;
        private Common.WinControls.DataGridControl gcData;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private Common.WinControls.CurrentDateEdit dtTo;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private Common.WinControls.CurrentDateEdit dtFrom;
        private Common.WinControls.DataLookUpEdit dataLookUpEdit1;
        private Common.WinControls.DataGridView dataGridView1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit dtEndDateDereg;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl label11;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit dtStartDateDereg;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectorateCode;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colMarkGroupName;
        private DevExpress.XtraGrid.Columns.GridColumn colMarkName;
        private DevExpress.XtraGrid.Columns.GridColumn colOriginFactoryName;
        private DevExpress.XtraGrid.Columns.GridColumn colOriginFactoryAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colCertificateName;
        private DevExpress.XtraGrid.Columns.GridColumn colDrivePower;
        private DevExpress.XtraGrid.Columns.GridColumn colIssueYear;
        private DevExpress.XtraGrid.Columns.GridColumn colFactoryNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colInstallationPosition;
        private DevExpress.XtraGrid.Columns.GridColumn colStartUpDate;
        private DevExpress.XtraGrid.Columns.GridColumn colLastCheckUpDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRenterName;
        private DevExpress.XtraGrid.Columns.GridColumn colRenterAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colLeaseContract;
        private DevExpress.XtraGrid.Columns.GridColumn colUploadDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPlannedCheckUpDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInventoryNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colExpirationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPassportSerie;
        private DevExpress.XtraGrid.Columns.GridColumn colPassportNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colIssueDate;
        private DevExpress.XtraGrid.Columns.GridColumn colManufacturerCountry;
        private DevExpress.XtraGrid.Columns.GridColumn colCheckUpInformation;
        private DevExpress.XtraGrid.Columns.GridColumn colIsArchive;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonName;
        private DevExpress.XtraGrid.Columns.GridColumn colPersonAddress;
    }
}
