namespace Erp.UI.Proc.CopybudgetProc
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Summary description for DetailPanel.
    /// </summary>
    public class DetailPanel : Ice.Lib.Framework.EpiBasePanel
    {
        private Ice.Lib.Framework.EpiGroupBox grbSched;
        private Ice.Lib.Framework.EpiGroupBox grpTarget;
        private Ice.Lib.Framework.EpiLabel lblToBudgetCode;
        internal Erp.UI.Controls.Combos.BudgetCodeCombo cmbToBudgetCode;
        private Ice.Lib.Framework.EpiButton btnTargetYr;
        private Ice.Lib.Framework.EpiTextBox txtTargetFiscalYrSuf;
        private Ice.Lib.Framework.EpiNumericEditor numTargetFiscalYr;
        private Ice.Lib.Framework.EpiGroupBox grpSource;
        private Ice.Lib.Framework.EpiLabel lblFromBudgetCode;
        internal Erp.UI.Controls.Combos.BudgetCodeCombo cmbBudgetCode;
        public Ice.Lib.Framework.EpiButton btnSourceYr;
        private Ice.Lib.Framework.EpiTextBox txtSourceFiscalYrSuf;
        private Ice.Lib.Framework.EpiGroupBox grpBudget;
        private Ice.Lib.Framework.EpiLabel lblBudget;
        private Ice.Lib.Framework.EpiRadioButton radBudget;
        private Ice.Lib.Framework.EpiLabel lblActuals;
        private Ice.Lib.Framework.EpiRadioButton radActuals;
        private Ice.Lib.Framework.EpiNumericEditor numSourceFiscalYr;
        private Ice.Lib.Framework.EpiNumericEditor numAdjustment;
        private Ice.Lib.Framework.EpiLabel lblAdjustment;
        public Erp.UI.Controls.Combos.GLBookCombo cmbCopyBook;
        private Ice.Lib.Framework.EpiLabel lblBook;
        private System.ComponentModel.IContainer components;
        
        public DetailPanel()
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        #region Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailPanel));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.grbSched = new Ice.Lib.Framework.EpiGroupBox();
            this.grpTarget = new Ice.Lib.Framework.EpiGroupBox();
            this.lblToBudgetCode = new Ice.Lib.Framework.EpiLabel();
            this.cmbToBudgetCode = new Erp.UI.Controls.Combos.BudgetCodeCombo();
            this.btnTargetYr = new Ice.Lib.Framework.EpiButton();
            this.txtTargetFiscalYrSuf = new Ice.Lib.Framework.EpiTextBox();
            this.numTargetFiscalYr = new Ice.Lib.Framework.EpiNumericEditor();
            this.grpSource = new Ice.Lib.Framework.EpiGroupBox();
            this.lblFromBudgetCode = new Ice.Lib.Framework.EpiLabel();
            this.cmbBudgetCode = new Erp.UI.Controls.Combos.BudgetCodeCombo();
            this.btnSourceYr = new Ice.Lib.Framework.EpiButton();
            this.txtSourceFiscalYrSuf = new Ice.Lib.Framework.EpiTextBox();
            this.grpBudget = new Ice.Lib.Framework.EpiGroupBox();
            this.lblBudget = new Ice.Lib.Framework.EpiLabel();
            this.radBudget = new Ice.Lib.Framework.EpiRadioButton();
            this.lblActuals = new Ice.Lib.Framework.EpiLabel();
            this.radActuals = new Ice.Lib.Framework.EpiRadioButton();
            this.numSourceFiscalYr = new Ice.Lib.Framework.EpiNumericEditor();
            this.numAdjustment = new Ice.Lib.Framework.EpiNumericEditor();
            this.lblAdjustment = new Ice.Lib.Framework.EpiLabel();
            this.cmbCopyBook = new Erp.UI.Controls.Combos.GLBookCombo();
            this.lblBook = new Ice.Lib.Framework.EpiLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grbSched)).BeginInit();
            this.grbSched.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpTarget)).BeginInit();
            this.grpTarget.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbToBudgetCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTargetFiscalYrSuf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTargetFiscalYr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSource)).BeginInit();
            this.grpSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBudgetCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourceFiscalYrSuf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBudget)).BeginInit();
            this.grpBudget.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSourceFiscalYr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAdjustment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCopyBook)).BeginInit();
            this.SuspendLayout();
            // 
            // grbSched
            // 
            this.grbSched.Controls.Add(this.grpTarget);
            this.grbSched.Controls.Add(this.grpSource);
            this.grbSched.Controls.Add(this.cmbCopyBook);
            this.grbSched.Controls.Add(this.lblBook);
            this.grbSched.EpiGuid = "e8da209d-fcf0-4d8b-8735-8ecdf56c7cfe";
            this.grbSched.Location = new System.Drawing.Point(6, 10);
            this.grbSched.Name = "grbSched";
            this.grbSched.Size = new System.Drawing.Size(431, 276);
            this.grbSched.TabIndex = 0;
            // 
            // grpTarget
            // 
            this.grpTarget.Controls.Add(this.lblToBudgetCode);
            this.grpTarget.Controls.Add(this.cmbToBudgetCode);
            this.grpTarget.Controls.Add(this.btnTargetYr);
            this.grpTarget.Controls.Add(this.txtTargetFiscalYrSuf);
            this.grpTarget.Controls.Add(this.numTargetFiscalYr);
            this.grpTarget.EpiGuid = "c7238590-0dca-4860-8024-5fa76e81fde2";
            this.grpTarget.Location = new System.Drawing.Point(6, 185);
            this.grpTarget.Name = "grpTarget";
            this.grpTarget.Size = new System.Drawing.Size(417, 83);
            this.grpTarget.TabIndex = 3;
            resources.ApplyResources(this.grpTarget, "grpTarget");
            // 
            // lblToBudgetCode
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.lblToBudgetCode.Appearance = appearance1;
            this.lblToBudgetCode.EpiGuid = "3f727ad8-2c60-4c32-bbff-a212e16c00e9";
            this.lblToBudgetCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblToBudgetCode.Location = new System.Drawing.Point(6, 52);
            this.lblToBudgetCode.Name = "lblToBudgetCode";
            this.lblToBudgetCode.Size = new System.Drawing.Size(162, 20);
            this.lblToBudgetCode.TabIndex = 3;
            resources.ApplyResources(this.lblToBudgetCode, "lblToBudgetCode");
            // 
            // cmbToBudgetCode
            // 
            this.cmbToBudgetCode.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cmbToBudgetCode.DBColumn = "TargetBudgetCode";
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridBand1.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand1.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbToBudgetCode.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cmbToBudgetCode.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.cmbToBudgetCode.EpiAltSearchMethod = null;
            this.cmbToBudgetCode.EpiBinding = "ProcParam.TargetBudgetCode";
            this.cmbToBudgetCode.EpiFiltersAppend = new string[] {
        "Inactive = false"};
            this.cmbToBudgetCode.EpiGuid = "b4dc26ee-9168-4d21-bb4a-043b82442f6a";
            this.cmbToBudgetCode.EpiLabel = "lblToBudgetCode";
            this.cmbToBudgetCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbToBudgetCode.Location = new System.Drawing.Point(174, 50);
            this.cmbToBudgetCode.Name = "cmbToBudgetCode";
            this.cmbToBudgetCode.Size = new System.Drawing.Size(212, 22);
            this.cmbToBudgetCode.TabIndex = 4;
            // 
            // btnTargetYr
            // 
            this.btnTargetYr.DBColumn = "TargetFYSearch";
            this.btnTargetYr.EpiBinding = "ProcParam.TargetFYSearch";
            this.btnTargetYr.EpiGuid = "fc765372-c983-4a01-841d-af21ecb181f0";
            this.btnTargetYr.Location = new System.Drawing.Point(26, 23);
            this.btnTargetYr.Name = "btnTargetYr";
            this.btnTargetYr.Size = new System.Drawing.Size(142, 22);
            this.btnTargetYr.TabIndex = 0;
            resources.ApplyResources(this.btnTargetYr, "btnTargetYr");
            // 
            // txtTargetFiscalYrSuf
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.txtTargetFiscalYrSuf.Appearance = appearance2;
            this.txtTargetFiscalYrSuf.AutoSize = false;
            this.txtTargetFiscalYrSuf.DBColumn = "TargetFiscalYearSuffix";
            this.txtTargetFiscalYrSuf.EpiBinding = "ProcParam.TargetFiscalYearSuffix";
            this.txtTargetFiscalYrSuf.EpiGuid = "c439092a-0b11-43fa-b7ec-c6a0a88f624a";
            this.txtTargetFiscalYrSuf.Location = new System.Drawing.Point(284, 23);
            this.txtTargetFiscalYrSuf.Name = "txtTargetFiscalYrSuf";
            this.txtTargetFiscalYrSuf.Size = new System.Drawing.Size(102, 21);
            this.txtTargetFiscalYrSuf.TabIndex = 2;
            // 
            // numTargetFiscalYr
            // 
            this.numTargetFiscalYr.AlwaysInEditMode = true;
            appearance3.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.numTargetFiscalYr.Appearance = appearance3;
            this.numTargetFiscalYr.DBColumn = "TargetFiscalYear";
            this.numTargetFiscalYr.EpiBinding = "ProcParam.TargetFiscalYear";
            this.numTargetFiscalYr.EpiGuid = "57eef2ef-9930-4185-8da2-d0bc500f9336";
            this.numTargetFiscalYr.EpiLabel = "btnTargetYr";
            this.numTargetFiscalYr.Location = new System.Drawing.Point(174, 23);
            this.numTargetFiscalYr.MaskInput = "-nnnnnnnnnnnnnnn";
            this.numTargetFiscalYr.Name = "numTargetFiscalYr";
            this.numTargetFiscalYr.Nullable = true;
            this.numTargetFiscalYr.PromptChar = ' ';
            this.numTargetFiscalYr.Size = new System.Drawing.Size(102, 21);
            this.numTargetFiscalYr.TabIndex = 1;
            // 
            // grpSource
            // 
            this.grpSource.Controls.Add(this.lblFromBudgetCode);
            this.grpSource.Controls.Add(this.cmbBudgetCode);
            this.grpSource.Controls.Add(this.btnSourceYr);
            this.grpSource.Controls.Add(this.txtSourceFiscalYrSuf);
            this.grpSource.Controls.Add(this.grpBudget);
            this.grpSource.Controls.Add(this.numSourceFiscalYr);
            this.grpSource.Controls.Add(this.numAdjustment);
            this.grpSource.Controls.Add(this.lblAdjustment);
            this.grpSource.EpiGuid = "79798293-ee17-456d-8278-9da7f8a1f0f3";
            this.grpSource.Location = new System.Drawing.Point(6, 43);
            this.grpSource.Name = "grpSource";
            this.grpSource.Size = new System.Drawing.Size(417, 136);
            this.grpSource.TabIndex = 2;
            resources.ApplyResources(this.grpSource, "grpSource");
            // 
            // lblFromBudgetCode
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this.lblFromBudgetCode.Appearance = appearance4;
            this.lblFromBudgetCode.EpiGuid = "eb108ca4-b68f-4ba5-baf1-edf5207d47e4";
            this.lblFromBudgetCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblFromBudgetCode.Location = new System.Drawing.Point(26, 47);
            this.lblFromBudgetCode.Name = "lblFromBudgetCode";
            this.lblFromBudgetCode.Size = new System.Drawing.Size(144, 20);
            this.lblFromBudgetCode.TabIndex = 3;
            resources.ApplyResources(this.lblFromBudgetCode, "lblFromBudgetCode");
            // 
            // cmbBudgetCode
            // 
            this.cmbBudgetCode.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.cmbBudgetCode.DBColumn = "SourceBudgetCode";
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridBand2.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand2.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbBudgetCode.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cmbBudgetCode.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.cmbBudgetCode.EpiAltSearchMethod = null;
            this.cmbBudgetCode.EpiBinding = "ProcParam.SourceBudgetCode";
            this.cmbBudgetCode.EpiGuid = "6fb3c2b5-0638-4a18-9853-2b1f1674b382";
            this.cmbBudgetCode.EpiLabel = "lblFromBudgetCode";
            this.cmbBudgetCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbBudgetCode.Location = new System.Drawing.Point(176, 45);
            this.cmbBudgetCode.Name = "cmbBudgetCode";
            this.cmbBudgetCode.Size = new System.Drawing.Size(210, 22);
            this.cmbBudgetCode.TabIndex = 4;
            // 
            // btnSourceYr
            // 
            this.btnSourceYr.DBColumn = "SourceFYSearch";
            this.btnSourceYr.EpiBinding = "ProcParam.SourceFYSearch";
            this.btnSourceYr.EpiGuid = "5f75d737-7f58-4b75-beae-ede184193c08";
            this.btnSourceYr.Location = new System.Drawing.Point(26, 19);
            this.btnSourceYr.Name = "btnSourceYr";
            this.btnSourceYr.Size = new System.Drawing.Size(144, 22);
            this.btnSourceYr.TabIndex = 0;
            resources.ApplyResources(this.btnSourceYr, "btnSourceYr");
            // 
            // txtSourceFiscalYrSuf
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this.txtSourceFiscalYrSuf.Appearance = appearance5;
            this.txtSourceFiscalYrSuf.AutoSize = false;
            this.txtSourceFiscalYrSuf.DBColumn = "SourceFiscalYearSuffix";
            this.txtSourceFiscalYrSuf.EpiBinding = "ProcParam.SourceFiscalYearSuffix";
            this.txtSourceFiscalYrSuf.EpiGuid = "1e13689d-4016-44aa-a7ec-9c0530ae0ec2";
            this.txtSourceFiscalYrSuf.Location = new System.Drawing.Point(284, 19);
            this.txtSourceFiscalYrSuf.Name = "txtSourceFiscalYrSuf";
            this.txtSourceFiscalYrSuf.Size = new System.Drawing.Size(102, 21);
            this.txtSourceFiscalYrSuf.TabIndex = 2;
            // 
            // grpBudget
            // 
            this.grpBudget.Controls.Add(this.lblBudget);
            this.grpBudget.Controls.Add(this.radBudget);
            this.grpBudget.Controls.Add(this.lblActuals);
            this.grpBudget.Controls.Add(this.radActuals);
            this.grpBudget.EpiGuid = "db8293be-4a45-4efe-b8a9-db084389d72a";
            this.grpBudget.Location = new System.Drawing.Point(92, 98);
            this.grpBudget.Name = "grpBudget";
            this.grpBudget.Size = new System.Drawing.Size(294, 32);
            this.grpBudget.TabIndex = 7;
            // 
            // lblBudget
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this.lblBudget.Appearance = appearance6;
            this.lblBudget.EpiGuid = "cc2ce98e-09e7-4588-ac41-8657b0c68f03";
            this.lblBudget.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblBudget.Location = new System.Drawing.Point(21, 8);
            this.lblBudget.Name = "lblBudget";
            this.lblBudget.Size = new System.Drawing.Size(72, 20);
            this.lblBudget.TabIndex = 0;
            resources.ApplyResources(this.lblBudget, "lblBudget");
            // 
            // radBudget
            // 
            this.radBudget.Checked = true;
            this.radBudget.DBColumn = "BudgetActual";
            this.radBudget.EpiBinding = "ProcParam.BudgetActual";
            this.radBudget.EpiGuid = "d80db700-78a6-4976-a43d-fa3d1dea9de3";
            this.radBudget.EpiLabel = "lblBudget";
            this.radBudget.EpiRadioText = "B";
            this.radBudget.Location = new System.Drawing.Point(102, 8);
            this.radBudget.Name = "radBudget";
            this.radBudget.Size = new System.Drawing.Size(20, 20);
            this.radBudget.TabIndex = 1;
            resources.ApplyResources(this.radBudget, "radBudget");
            this.radBudget.UseAppStyling = false;
            // 
            // lblActuals
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this.lblActuals.Appearance = appearance7;
            this.lblActuals.EpiGuid = "3d9d152b-3f28-4ade-b3fb-a01e4d9a7d70";
            this.lblActuals.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblActuals.Location = new System.Drawing.Point(143, 6);
            this.lblActuals.Name = "lblActuals";
            this.lblActuals.Size = new System.Drawing.Size(67, 20);
            this.lblActuals.TabIndex = 2;
            resources.ApplyResources(this.lblActuals, "lblActuals");
            // 
            // radActuals
            // 
            this.radActuals.DBColumn = "BudgetActual";
            this.radActuals.EpiBinding = "ProcParam.BudgetActual";
            this.radActuals.EpiGuid = "7258f780-7b88-41bb-a99c-1678973c2bee";
            this.radActuals.EpiLabel = "lblActuals";
            this.radActuals.EpiRadioText = "A";
            this.radActuals.Location = new System.Drawing.Point(216, 8);
            this.radActuals.Name = "radActuals";
            this.radActuals.Size = new System.Drawing.Size(20, 20);
            this.radActuals.TabIndex = 3;
            resources.ApplyResources(this.radActuals, "radActuals");
            this.radActuals.UseAppStyling = false;
            // 
            // numSourceFiscalYr
            // 
            this.numSourceFiscalYr.AlwaysInEditMode = true;
            appearance8.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.numSourceFiscalYr.Appearance = appearance8;
            this.numSourceFiscalYr.DBColumn = "SourceFiscalYear";
            this.numSourceFiscalYr.EpiBinding = "ProcParam.SourceFiscalYear";
            this.numSourceFiscalYr.EpiGuid = "12c918bd-919d-48f5-ac58-87d448e19e7d";
            this.numSourceFiscalYr.EpiLabel = "btnSourceYr";
            this.numSourceFiscalYr.Location = new System.Drawing.Point(176, 19);
            this.numSourceFiscalYr.MaskInput = "-nnnnnnnnnnnnnnn";
            this.numSourceFiscalYr.Name = "numSourceFiscalYr";
            this.numSourceFiscalYr.Nullable = true;
            this.numSourceFiscalYr.PromptChar = ' ';
            this.numSourceFiscalYr.Size = new System.Drawing.Size(102, 21);
            this.numSourceFiscalYr.TabIndex = 1;
            // 
            // numAdjustment
            // 
            this.numAdjustment.AlwaysInEditMode = true;
            appearance9.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.numAdjustment.Appearance = appearance9;
            this.numAdjustment.DBColumn = "Adjustment";
            this.numAdjustment.EpiBinding = "ProcParam.Adjustment";
            this.numAdjustment.EpiGuid = "39ba713d-f351-4a61-b26e-38df109e7bac";
            this.numAdjustment.EpiLabel = "lblAdjustment";
            this.numAdjustment.FormatString = "";
            this.numAdjustment.Location = new System.Drawing.Point(176, 72);
            this.numAdjustment.MaskInput = "-nnnnnnnnnnnnnnn";
            this.numAdjustment.MaxValue = ((object)(new decimal(new int[] {
                        100,
                        0,
                        0,
                        0})));
            this.numAdjustment.MinValue = ((object)(new decimal(new int[] {
                        0,
                        0,
                        0,
                        0})));
            this.numAdjustment.Name = "numAdjustment";
            this.numAdjustment.Nullable = true;
            this.numAdjustment.PromptChar = ' ';
            this.numAdjustment.Size = new System.Drawing.Size(102, 21);
            this.numAdjustment.TabIndex = 6;
            // 
            // lblAdjustment
            // 
            resources.ApplyResources(appearance10, "appearance10");
            this.lblAdjustment.Appearance = appearance10;
            this.lblAdjustment.EpiGuid = "82f0e64e-3558-442f-a787-38248af551d2";
            this.lblAdjustment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblAdjustment.Location = new System.Drawing.Point(26, 72);
            this.lblAdjustment.Name = "lblAdjustment";
            this.lblAdjustment.Size = new System.Drawing.Size(144, 20);
            this.lblAdjustment.TabIndex = 5;
            resources.ApplyResources(this.lblAdjustment, "lblAdjustment");
            // 
            // cmbCopyBook
            // 
            this.cmbCopyBook.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.cmbCopyBook.DBColumn = "BookID";
            this.cmbCopyBook.DescColumnName = "BookDesc";
            ultraGridBand3.ColHeadersVisible = false;
            ultraGridBand3.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand3.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cmbCopyBook.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.cmbCopyBook.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.cmbCopyBook.EpiAltSearchMethod = null;
            this.cmbCopyBook.EpiBinding = "ProcParam.BookID";
            this.cmbCopyBook.EpiGuid = "a78f70b9-aa8f-4c56-a9f4-3bc5fb48aa7d";
            this.cmbCopyBook.EpiLabel = "lblBook";
            this.cmbCopyBook.Location = new System.Drawing.Point(133, 15);
            this.cmbCopyBook.Name = "cmbCopyBook";
            this.cmbCopyBook.Size = new System.Drawing.Size(228, 22);
            this.cmbCopyBook.TabIndex = 1;
            // 
            // lblBook
            // 
            resources.ApplyResources(appearance11, "appearance11");
            this.lblBook.Appearance = appearance11;
            this.lblBook.EpiGuid = "e130eb19-c945-4526-8f9f-acb0c84bdc76";
            this.lblBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblBook.Location = new System.Drawing.Point(6, 15);
            this.lblBook.Name = "lblBook";
            this.lblBook.Size = new System.Drawing.Size(121, 20);
            this.lblBook.TabIndex = 0;
            resources.ApplyResources(this.lblBook, "lblBook");
            // 
            // DetailPanel
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.grbSched);
            this.Name = "DetailPanel";
            this.Size = new System.Drawing.Size(442, 293);
            this.Controls.SetChildIndex(this.grbSched, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grbSched)).EndInit();
            this.grbSched.ResumeLayout(false);
            this.grbSched.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpTarget)).EndInit();
            this.grpTarget.ResumeLayout(false);
            this.grpTarget.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbToBudgetCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTargetFiscalYrSuf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTargetFiscalYr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSource)).EndInit();
            this.grpSource.ResumeLayout(false);
            this.grpSource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBudgetCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourceFiscalYrSuf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBudget)).EndInit();
            this.grpBudget.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numSourceFiscalYr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAdjustment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCopyBook)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
