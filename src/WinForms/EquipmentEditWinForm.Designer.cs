namespace IS.DaldeNia.UI.Equipment.WinForms
{
    partial class EquipmentEditWinForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.modelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.deArchiveDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.deLastCheckUpDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.calcEdit2 = new DevExpress.XtraEditors.CalcEdit();
            this.currentDateEdit2 = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.equipmentRenterControl = new IS.DaldeNia.UI.Equipment.WinControls.EquipmentRenterControl();
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.currentDateWithTimeEdit2 = new IS.DaldeNia.UI.Common.WinControls.CurrentDateWithTimeEdit();
            this.teName = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.edManufacturerCountry = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.countryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tePassportNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.dePassportIssueDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.tePassportSerie = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.deExpiryDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.teInventoryNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.textEdit5 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.currentDateEdit1 = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.teInstallationPosition = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.teFactoryNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.spinEditIssueYear = new DevExpress.XtraEditors.SpinEdit();
            this.dataLookUpEdit2 = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.equipmentMarkOriginFactoryCertificateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataLookUpEdit1 = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.equipmentMarkOriginFactoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textEdit2 = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.memoEdit2 = new DevExpress.XtraEditors.MemoEdit();
            this.equipmentMarkControl = new IS.DaldeNia.UI.Equipment.WinControls.EquipmentMarkControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemExpiryDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemInventoryNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciArchiveDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.equipmentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.renterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.equipmentMarkBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            this.equipmentSupplierBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.printPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrintA4 = new DevExpress.XtraBars.BarButtonItem();
            this.barManagerPrint = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dropDownButtonPrint = new DevExpress.XtraEditors.DropDownButton();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deArchiveDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deArchiveDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deLastCheckUpDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deLastCheckUpDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit2.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentRenterControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edManufacturerCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.countryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePassportNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePassportIssueDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePassportIssueDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePassportSerie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deExpiryDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deExpiryDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teInventoryNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teInstallationPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFactoryNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIssueYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLookUpEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentMarkOriginFactoryCertificateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentMarkOriginFactoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentMarkControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemExpiryDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInventoryNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciArchiveDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.renterBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentMarkBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentSupplierBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPrint)).BeginInit();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.Equipment);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.deArchiveDate);
            this.layoutControl1.Controls.Add(this.deLastCheckUpDate);
            this.layoutControl1.Controls.Add(this.calcEdit2);
            this.layoutControl1.Controls.Add(this.currentDateEdit2);
            this.layoutControl1.Controls.Add(this.equipmentRenterControl);
            this.layoutControl1.Controls.Add(this.currentDateWithTimeEdit2);
            this.layoutControl1.Controls.Add(this.teName);
            this.layoutControl1.Controls.Add(this.edManufacturerCountry);
            this.layoutControl1.Controls.Add(this.tePassportNumber);
            this.layoutControl1.Controls.Add(this.dePassportIssueDate);
            this.layoutControl1.Controls.Add(this.tePassportSerie);
            this.layoutControl1.Controls.Add(this.deExpiryDate);
            this.layoutControl1.Controls.Add(this.teInventoryNumber);
            this.layoutControl1.Controls.Add(this.textEdit5);
            this.layoutControl1.Controls.Add(this.currentDateEdit1);
            this.layoutControl1.Controls.Add(this.teInstallationPosition);
            this.layoutControl1.Controls.Add(this.teFactoryNumber);
            this.layoutControl1.Controls.Add(this.spinEditIssueYear);
            this.layoutControl1.Controls.Add(this.dataLookUpEdit2);
            this.layoutControl1.Controls.Add(this.dataLookUpEdit1);
            this.layoutControl1.Controls.Add(this.textEdit2);
            this.layoutControl1.Controls.Add(this.memoEdit2);
            this.layoutControl1.Controls.Add(this.equipmentMarkControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1142, 296, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(784, 412);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // deArchiveDate
            // 
            this.deArchiveDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "ArchiveDate", true));
            this.deArchiveDate.EditValue = null;
            this.deArchiveDate.Location = new System.Drawing.Point(496, 300);
            this.deArchiveDate.Name = "deArchiveDate";
            this.deArchiveDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.deArchiveDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deArchiveDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.deArchiveDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.deArchiveDate.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.deArchiveDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deArchiveDate.Size = new System.Drawing.Size(276, 20);
            this.deArchiveDate.StyleController = this.layoutControl1;
            this.deArchiveDate.TabIndex = 46;
            // 
            // deLastCheckUpDate
            // 
            this.deLastCheckUpDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "LastCheckUpDate", true));
            this.deLastCheckUpDate.EditValue = null;
            this.deLastCheckUpDate.Location = new System.Drawing.Point(496, 228);
            this.deLastCheckUpDate.Name = "deLastCheckUpDate";
            this.deLastCheckUpDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.deLastCheckUpDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deLastCheckUpDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.deLastCheckUpDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.deLastCheckUpDate.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.deLastCheckUpDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deLastCheckUpDate.Size = new System.Drawing.Size(276, 20);
            this.deLastCheckUpDate.StyleController = this.layoutControl1;
            this.deLastCheckUpDate.TabIndex = 46;
            // 
            // calcEdit2
            // 
            this.calcEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "DrivePower", true));
            this.calcEdit2.Location = new System.Drawing.Point(161, 156);
            this.calcEdit2.Name = "calcEdit2";
            this.calcEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcEdit2.Size = new System.Drawing.Size(182, 20);
            this.calcEdit2.StyleController = this.layoutControl1;
            this.calcEdit2.TabIndex = 42;
            // 
            // currentDateEdit2
            // 
            this.currentDateEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PlannedCheckUpDate", true));
            this.currentDateEdit2.EditValue = null;
            this.currentDateEdit2.Location = new System.Drawing.Point(496, 276);
            this.currentDateEdit2.Name = "currentDateEdit2";
            this.currentDateEdit2.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.currentDateEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currentDateEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.currentDateEdit2.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.currentDateEdit2.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.currentDateEdit2.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.currentDateEdit2.Size = new System.Drawing.Size(276, 20);
            this.currentDateEdit2.StyleController = this.layoutControl1;
            this.currentDateEdit2.TabIndex = 45;
            // 
            // equipmentRenterControl
            // 
            this.equipmentRenterControl.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.viewModelBindingSource, "EquipmentRenter", true));
            this.equipmentRenterControl.Location = new System.Drawing.Point(161, 108);
            this.equipmentRenterControl.Name = "equipmentRenterControl";
            this.equipmentRenterControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "*", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.equipmentRenterControl.Size = new System.Drawing.Size(611, 20);
            this.equipmentRenterControl.StyleController = this.layoutControl1;
            this.equipmentRenterControl.TabIndex = 48;
            this.equipmentRenterControl.Value = null;
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Equipment.ViewModels.EquipmentEditViewModel);
            // 
            // currentDateWithTimeEdit2
            // 
            this.currentDateWithTimeEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValueWithTime", this.modelBindingSource, "UploadDate", true));
            this.currentDateWithTimeEdit2.EditValueWithTime = new System.DateTime(2012, 12, 14, 9, 7, 0, 0);
            this.currentDateWithTimeEdit2.Location = new System.Drawing.Point(496, 180);
            this.currentDateWithTimeEdit2.Name = "currentDateWithTimeEdit2";
            this.currentDateWithTimeEdit2.Size = new System.Drawing.Size(276, 20);
            this.currentDateWithTimeEdit2.TabIndex = 42;
            // 
            // teName
            // 
            this.teName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Name", true));
            this.teName.Location = new System.Drawing.Point(161, 36);
            this.teName.Name = "teName";
            this.teName.Size = new System.Drawing.Size(291, 20);
            this.teName.StyleController = this.layoutControl1;
            this.teName.TabIndex = 43;
            // 
            // edManufacturerCountry
            // 
            this.edManufacturerCountry.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Country_Id", true));
            this.edManufacturerCountry.Location = new System.Drawing.Point(161, 300);
            this.edManufacturerCountry.Name = "edManufacturerCountry";
            this.edManufacturerCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edManufacturerCountry.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование", 56, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.edManufacturerCountry.Properties.DataSource = this.countryBindingSource;
            this.edManufacturerCountry.Properties.DisplayMember = "FullName";
            this.edManufacturerCountry.Properties.PopupSizeable = false;
            this.edManufacturerCountry.Properties.ValueMember = "Id";
            this.edManufacturerCountry.Size = new System.Drawing.Size(182, 20);
            this.edManufacturerCountry.StyleController = this.layoutControl1;
            this.edManufacturerCountry.TabIndex = 42;
            // 
            // countryBindingSource
            // 
            this.countryBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.Country);
            // 
            // tePassportNumber
            // 
            this.tePassportNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PassportNumber", true));
            this.tePassportNumber.Location = new System.Drawing.Point(161, 252);
            this.tePassportNumber.Name = "tePassportNumber";
            this.tePassportNumber.Size = new System.Drawing.Size(182, 20);
            this.tePassportNumber.StyleController = this.layoutControl1;
            this.tePassportNumber.TabIndex = 42;
            // 
            // dePassportIssueDate
            // 
            this.dePassportIssueDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "IssueDate", true));
            this.dePassportIssueDate.EditValue = null;
            this.dePassportIssueDate.Location = new System.Drawing.Point(161, 276);
            this.dePassportIssueDate.Name = "dePassportIssueDate";
            this.dePassportIssueDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dePassportIssueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dePassportIssueDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.dePassportIssueDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dePassportIssueDate.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dePassportIssueDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dePassportIssueDate.Size = new System.Drawing.Size(182, 20);
            this.dePassportIssueDate.StyleController = this.layoutControl1;
            this.dePassportIssueDate.TabIndex = 45;
            // 
            // tePassportSerie
            // 
            this.tePassportSerie.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PassportSerie", true));
            this.tePassportSerie.Location = new System.Drawing.Point(161, 228);
            this.tePassportSerie.Name = "tePassportSerie";
            this.tePassportSerie.Size = new System.Drawing.Size(182, 20);
            this.tePassportSerie.StyleController = this.layoutControl1;
            this.tePassportSerie.TabIndex = 42;
            // 
            // deExpiryDate
            // 
            this.deExpiryDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "ExpirationDate", true));
            this.deExpiryDate.EditValue = null;
            this.deExpiryDate.Location = new System.Drawing.Point(496, 252);
            this.deExpiryDate.Name = "deExpiryDate";
            this.deExpiryDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.deExpiryDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deExpiryDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.deExpiryDate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.deExpiryDate.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.deExpiryDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deExpiryDate.Size = new System.Drawing.Size(276, 20);
            this.deExpiryDate.StyleController = this.layoutControl1;
            this.deExpiryDate.TabIndex = 45;
            // 
            // teInventoryNumber
            // 
            this.teInventoryNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "InventoryNumber", true));
            this.teInventoryNumber.Location = new System.Drawing.Point(161, 204);
            this.teInventoryNumber.Name = "teInventoryNumber";
            this.teInventoryNumber.Size = new System.Drawing.Size(182, 20);
            this.teInventoryNumber.StyleController = this.layoutControl1;
            this.teInventoryNumber.TabIndex = 42;
            // 
            // textEdit5
            // 
            this.textEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "LeaseContract", true));
            this.textEdit5.Location = new System.Drawing.Point(161, 132);
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Size = new System.Drawing.Size(611, 20);
            this.textEdit5.StyleController = this.layoutControl1;
            this.textEdit5.TabIndex = 46;
            // 
            // currentDateEdit1
            // 
            this.currentDateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "StartUpDate", true));
            this.currentDateEdit1.EditValue = null;
            this.currentDateEdit1.Location = new System.Drawing.Point(496, 204);
            this.currentDateEdit1.Name = "currentDateEdit1";
            this.currentDateEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.currentDateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currentDateEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.currentDateEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.currentDateEdit1.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.currentDateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.currentDateEdit1.Size = new System.Drawing.Size(276, 20);
            this.currentDateEdit1.StyleController = this.layoutControl1;
            this.currentDateEdit1.TabIndex = 44;
            // 
            // teInstallationPosition
            // 
            this.teInstallationPosition.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "InstallationPosition", true));
            this.teInstallationPosition.Location = new System.Drawing.Point(496, 156);
            this.teInstallationPosition.Name = "teInstallationPosition";
            this.teInstallationPosition.Size = new System.Drawing.Size(276, 20);
            this.teInstallationPosition.StyleController = this.layoutControl1;
            this.teInstallationPosition.TabIndex = 43;
            // 
            // teFactoryNumber
            // 
            this.teFactoryNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "FactoryNumber", true));
            this.teFactoryNumber.Location = new System.Drawing.Point(161, 180);
            this.teFactoryNumber.Name = "teFactoryNumber";
            this.teFactoryNumber.Size = new System.Drawing.Size(182, 20);
            this.teFactoryNumber.StyleController = this.layoutControl1;
            this.teFactoryNumber.TabIndex = 40;
            // 
            // spinEditIssueYear
            // 
            this.spinEditIssueYear.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "IssueYear", true));
            this.spinEditIssueYear.EditValue = new decimal(new int[] {
            1930,
            0,
            0,
            0});
            this.spinEditIssueYear.Location = new System.Drawing.Point(605, 36);
            this.spinEditIssueYear.Name = "spinEditIssueYear";
            this.spinEditIssueYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditIssueYear.Properties.MaxValue = new decimal(new int[] {
            2099,
            0,
            0,
            0});
            this.spinEditIssueYear.Properties.MinValue = new decimal(new int[] {
            1930,
            0,
            0,
            0});
            this.spinEditIssueYear.Size = new System.Drawing.Size(167, 20);
            this.spinEditIssueYear.StyleController = this.layoutControl1;
            this.spinEditIssueYear.TabIndex = 39;
            // 
            // dataLookUpEdit2
            // 
            this.dataLookUpEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EquipmentMarkOriginFactoryCertificate", true));
            this.dataLookUpEdit2.Location = new System.Drawing.Point(161, 84);
            this.dataLookUpEdit2.Name = "dataLookUpEdit2";
            this.dataLookUpEdit2.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dataLookUpEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataLookUpEdit2.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.dataLookUpEdit2.Properties.DataSource = this.equipmentMarkOriginFactoryCertificateBindingSource;
            this.dataLookUpEdit2.Properties.DisplayMember = "Name";
            this.dataLookUpEdit2.Properties.ShowHeader = false;
            this.dataLookUpEdit2.Size = new System.Drawing.Size(611, 20);
            this.dataLookUpEdit2.StyleController = this.layoutControl1;
            this.dataLookUpEdit2.TabIndex = 37;
            // 
            // equipmentMarkOriginFactoryCertificateBindingSource
            // 
            this.equipmentMarkOriginFactoryCertificateBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.EquipmentMarkOriginFactoryCertificate);
            // 
            // dataLookUpEdit1
            // 
            this.dataLookUpEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "EquipmentMarkOriginFactory", true));
            this.dataLookUpEdit1.Location = new System.Drawing.Point(161, 60);
            this.dataLookUpEdit1.Name = "dataLookUpEdit1";
            this.dataLookUpEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dataLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataLookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.dataLookUpEdit1.Properties.DataSource = this.equipmentMarkOriginFactoryBindingSource;
            this.dataLookUpEdit1.Properties.DisplayMember = "Name";
            this.dataLookUpEdit1.Properties.ShowHeader = false;
            this.dataLookUpEdit1.Size = new System.Drawing.Size(611, 20);
            this.dataLookUpEdit1.StyleController = this.layoutControl1;
            this.dataLookUpEdit1.TabIndex = 36;
            // 
            // equipmentMarkOriginFactoryBindingSource
            // 
            this.equipmentMarkOriginFactoryBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.EquipmentMarkOriginFactory);
            // 
            // textEdit2
            // 
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "EquipmentMarkGroup", true));
            this.textEdit2.Enabled = false;
            this.textEdit2.Location = new System.Drawing.Point(605, 12);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Size = new System.Drawing.Size(167, 20);
            this.textEdit2.StyleController = this.layoutControl1;
            this.textEdit2.TabIndex = 35;
            // 
            // memoEdit2
            // 
            this.memoEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "CheckUpInformation", true));
            this.memoEdit2.Location = new System.Drawing.Point(218, 324);
            this.memoEdit2.Name = "memoEdit2";
            this.memoEdit2.Size = new System.Drawing.Size(554, 76);
            this.memoEdit2.StyleController = this.layoutControl1;
            this.memoEdit2.TabIndex = 27;
            // 
            // equipmentMarkControl
            // 
            this.equipmentMarkControl.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.viewModelBindingSource, "EquipmentMark", true));
            this.equipmentMarkControl.Location = new System.Drawing.Point(161, 12);
            this.equipmentMarkControl.Name = "equipmentMarkControl";
            this.equipmentMarkControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "*", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.equipmentMarkControl.Size = new System.Drawing.Size(291, 20);
            this.equipmentMarkControl.StyleController = this.layoutControl1;
            this.equipmentMarkControl.TabIndex = 47;
            this.equipmentMarkControl.Value = null;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem31,
            this.layoutControlItem1,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem19,
            this.layoutControlItem6,
            this.layoutControlItemName,
            this.layoutControlItem10,
            this.layoutControlItem15,
            this.layoutControlItem4,
            this.layoutControlItem11,
            this.layoutControlItem16,
            this.layoutControlItem18,
            this.layoutControlItem17,
            this.layoutControlItem13,
            this.layoutControlItemExpiryDate,
            this.layoutControlItem3,
            this.layoutControlItem12,
            this.layoutControlItem9,
            this.layoutControlItemInventoryNumber,
            this.layoutControlItem14,
            this.layoutControlItem2,
            this.lciArchiveDate});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(784, 412);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.memoEdit2;
            this.layoutControlItem31.CustomizationFormText = "Примечание";
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 312);
            this.layoutControlItem31.MinSize = new System.Drawing.Size(136, 20);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(764, 80);
            this.layoutControlItem31.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem31.Text = "Информация о проведенных проверках";
            this.layoutControlItem31.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem31.TextSize = new System.Drawing.Size(201, 13);
            this.layoutControlItem31.TextToControlDistance = 5;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.equipmentMarkControl;
            this.layoutControlItem1.CustomizationFormText = "Марка";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(444, 24);
            this.layoutControlItem1.Text = "Марка";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.dataLookUpEdit1;
            this.layoutControlItem7.CustomizationFormText = "Завод-изготовитель";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(764, 24);
            this.layoutControlItem7.Text = "Завод-изготовитель";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.dataLookUpEdit2;
            this.layoutControlItem8.CustomizationFormText = "Сертификат";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(764, 24);
            this.layoutControlItem8.Text = "Сертификат";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.edManufacturerCountry;
            this.layoutControlItem19.CustomizationFormText = "Страна-производитель";
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 288);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(335, 24);
            this.layoutControlItem19.Text = "Страна-производитель";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit2;
            this.layoutControlItem6.CustomizationFormText = "Группа";
            this.layoutControlItem6.Location = new System.Drawing.Point(444, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(176, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(320, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Группа";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItemName
            // 
            this.layoutControlItemName.Control = this.teName;
            this.layoutControlItemName.CustomizationFormText = "Наименование";
            this.layoutControlItemName.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemName.Name = "layoutControlItemName";
            this.layoutControlItemName.Size = new System.Drawing.Size(444, 24);
            this.layoutControlItemName.Text = "Наименование";
            this.layoutControlItemName.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.spinEditIssueYear;
            this.layoutControlItem10.CustomizationFormText = "Год выпуска";
            this.layoutControlItem10.Location = new System.Drawing.Point(444, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(320, 24);
            this.layoutControlItem10.Text = "Год выпуска";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.textEdit5;
            this.layoutControlItem15.CustomizationFormText = "Договор аренды";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(764, 24);
            this.layoutControlItem15.Text = "Договор аренды";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.equipmentRenterControl;
            this.layoutControlItem4.CustomizationFormText = "Арендатор";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(764, 24);
            this.layoutControlItem4.Text = "Арендатор";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.teFactoryNumber;
            this.layoutControlItem11.CustomizationFormText = "Заводской номер";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(335, 24);
            this.layoutControlItem11.Text = "Заводской номер";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.tePassportSerie;
            this.layoutControlItem16.CustomizationFormText = "Паспорт: Серия";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(335, 24);
            this.layoutControlItem16.Text = "Паспорт: Серия";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.tePassportNumber;
            this.layoutControlItem18.CustomizationFormText = "Паспорт: Номер";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 240);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(176, 24);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(335, 24);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.Text = "Паспорт: Номер";
            this.layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(146, 13);
            this.layoutControlItem18.TextToControlDistance = 3;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.dePassportIssueDate;
            this.layoutControlItem17.CustomizationFormText = "Дата выдачи";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 264);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(335, 24);
            this.layoutControlItem17.Text = "Дата выдачи";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.currentDateEdit1;
            this.layoutControlItem13.CustomizationFormText = "Дата начала эксплуатации";
            this.layoutControlItem13.Location = new System.Drawing.Point(335, 192);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(429, 24);
            this.layoutControlItem13.Text = "Дата начала эксплуатации";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItemExpiryDate
            // 
            this.layoutControlItemExpiryDate.Control = this.deExpiryDate;
            this.layoutControlItemExpiryDate.CustomizationFormText = "Срок эксплуатации";
            this.layoutControlItemExpiryDate.Location = new System.Drawing.Point(335, 240);
            this.layoutControlItemExpiryDate.Name = "layoutControlItemExpiryDate";
            this.layoutControlItemExpiryDate.Size = new System.Drawing.Size(429, 24);
            this.layoutControlItemExpiryDate.Text = "Срок эксплуатации";
            this.layoutControlItemExpiryDate.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.currentDateEdit2;
            this.layoutControlItem3.CustomizationFormText = "Планируемая дата проверки";
            this.layoutControlItem3.Location = new System.Drawing.Point(335, 264);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(429, 24);
            this.layoutControlItem3.Text = "Планируемая дата проверки";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.teInstallationPosition;
            this.layoutControlItem12.CustomizationFormText = "Место установки";
            this.layoutControlItem12.Location = new System.Drawing.Point(335, 144);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(429, 24);
            this.layoutControlItem12.Text = "Место установки";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.currentDateWithTimeEdit2;
            this.layoutControlItem9.CustomizationFormText = "Дата внесения информации";
            this.layoutControlItem9.Location = new System.Drawing.Point(335, 168);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(429, 24);
            this.layoutControlItem9.Text = "Дата внесения информации";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItemInventoryNumber
            // 
            this.layoutControlItemInventoryNumber.Control = this.teInventoryNumber;
            this.layoutControlItemInventoryNumber.CustomizationFormText = "Инвентарный номер";
            this.layoutControlItemInventoryNumber.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItemInventoryNumber.Name = "layoutControlItemInventoryNumber";
            this.layoutControlItemInventoryNumber.Size = new System.Drawing.Size(335, 24);
            this.layoutControlItemInventoryNumber.Text = "Инвентарный номер";
            this.layoutControlItemInventoryNumber.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.calcEdit2;
            this.layoutControlItem14.CustomizationFormText = "Мощность привода";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(335, 24);
            this.layoutControlItem14.Text = "Мощность привода";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.deLastCheckUpDate;
            this.layoutControlItem2.CustomizationFormText = "Дата последней проверки";
            this.layoutControlItem2.Location = new System.Drawing.Point(335, 216);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(429, 24);
            this.layoutControlItem2.Text = "Дата последней проверки";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(146, 13);
            // 
            // lciArchiveDate
            // 
            this.lciArchiveDate.Control = this.deArchiveDate;
            this.lciArchiveDate.CustomizationFormText = "Дата снятия с учёта";
            this.lciArchiveDate.Location = new System.Drawing.Point(335, 288);
            this.lciArchiveDate.Name = "lciArchiveDate";
            this.lciArchiveDate.Size = new System.Drawing.Size(429, 24);
            this.lciArchiveDate.Text = "Дата снятия с учёта";
            this.lciArchiveDate.TextSize = new System.Drawing.Size(146, 13);
            // 
            // equipmentBindingSource
            // 
            this.equipmentBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.Equipment);
            // 
            // renterBindingSource
            // 
            this.renterBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.EquipmentRenter);
            // 
            // equipmentMarkBindingSource
            // 
            this.equipmentMarkBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.EquipmentMark);
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.Location = new System.Drawing.Point(0, 412);
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(784, 36);
            this.editFormButtonsControl1.TabIndex = 34;
            // 
            // printPopupMenu
            // 
            this.printPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPrintA4)});
            this.printPopupMenu.Manager = this.barManagerPrint;
            this.printPopupMenu.Name = "printPopupMenu";
            // 
            // barButtonItemPrint
            // 
            this.barButtonItemPrint.Caption = "СВР на бланке";
            this.barButtonItemPrint.Id = 0;
            this.barButtonItemPrint.Name = "barButtonItemPrint";
            this.barButtonItemPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrint_ItemClick);
            // 
            // barButtonItemPrintA4
            // 
            this.barButtonItemPrintA4.Caption = "СВР на А4";
            this.barButtonItemPrintA4.Id = 1;
            this.barButtonItemPrintA4.Name = "barButtonItemPrintA4";
            this.barButtonItemPrintA4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrintA4_ItemClick);
            // 
            // barManagerPrint
            // 
            this.barManagerPrint.DockControls.Add(this.barDockControlTop);
            this.barManagerPrint.DockControls.Add(this.barDockControlBottom);
            this.barManagerPrint.DockControls.Add(this.barDockControlLeft);
            this.barManagerPrint.DockControls.Add(this.barDockControlRight);
            this.barManagerPrint.Form = this;
            this.barManagerPrint.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemPrint,
            this.barButtonItemPrintA4});
            this.barManagerPrint.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(784, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 448);
            this.barDockControlBottom.Size = new System.Drawing.Size(784, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 448);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(784, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 448);
            // 
            // dropDownButtonPrint
            // 
            this.dropDownButtonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dropDownButtonPrint.DropDownControl = this.printPopupMenu;
            this.dropDownButtonPrint.Location = new System.Drawing.Point(525, 419);
            this.dropDownButtonPrint.Name = "dropDownButtonPrint";
            this.dropDownButtonPrint.ShowArrowButton = false;
            this.dropDownButtonPrint.Size = new System.Drawing.Size(90, 23);
            this.dropDownButtonPrint.TabIndex = 37;
            this.dropDownButtonPrint.Text = "Печать";
            this.dropDownButtonPrint.Visible = false;
            // 
            // EquipmentEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 448);
            this.Controls.Add(this.dropDownButtonPrint);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "EquipmentEditWinForm";
            this.Text = "Регистрация оборудования";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.deArchiveDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deArchiveDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deLastCheckUpDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deLastCheckUpDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit2.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentRenterControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edManufacturerCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.countryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePassportNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePassportIssueDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dePassportIssueDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePassportSerie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deExpiryDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deExpiryDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teInventoryNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentDateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teInstallationPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFactoryNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIssueYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLookUpEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentMarkOriginFactoryCertificateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentMarkOriginFactoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentMarkControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemExpiryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInventoryNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciArchiveDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.renterBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentMarkBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentSupplierBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPrint)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource modelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.MemoEdit memoEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private System.Windows.Forms.BindingSource equipmentMarkBindingSource;
        private IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl editFormButtonsControl1;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit textEdit2;
        private IS.DaldeNia.UI.Equipment.WinControls.EquipmentMarkControl equipmentMarkControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit dataLookUpEdit2;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit dataLookUpEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit teInstallationPosition;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit teFactoryNumber;
        private DevExpress.XtraEditors.SpinEdit spinEditIssueYear;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit textEdit5;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit currentDateEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private System.Windows.Forms.BindingSource equipmentSupplierBindingSource;
        private System.Windows.Forms.BindingSource renterBindingSource;
        private System.Windows.Forms.BindingSource equipmentMarkOriginFactoryBindingSource;
        private System.Windows.Forms.BindingSource equipmentBindingSource;
        private System.Windows.Forms.BindingSource equipmentMarkOriginFactoryCertificateBindingSource;
        private DevExpress.XtraBars.PopupMenu printPopupMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPrint;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPrintA4;
        private DevExpress.XtraBars.BarManager barManagerPrint;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit deExpiryDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit teInventoryNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemInventoryNumber;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemExpiryDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit tePassportNumber;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit dePassportIssueDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit tePassportSerie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit edManufacturerCountry;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private System.Windows.Forms.BindingSource countryBindingSource;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit teName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateWithTimeEdit currentDateWithTimeEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private IS.DaldeNia.UI.Equipment.WinControls.EquipmentRenterControl equipmentRenterControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit currentDateEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CalcEdit calcEdit2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private DevExpress.XtraEditors.DropDownButton dropDownButtonPrint;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit deLastCheckUpDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit deArchiveDate;
        private DevExpress.XtraLayout.LayoutControlItem lciArchiveDate;
    }
}
