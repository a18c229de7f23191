#pragma warning disable 109
namespace ReqMoney {
    using System;
    using System.Data;
    using System.Resources;
    using System.Windows.Forms;
    
    
    public partial class FormRaschetEdit : System.Windows.Forms.Form {
        
        private System.Windows.Forms.ToolStrip toolStripRaschet;
        private System.Windows.Forms.ToolStripButton toolStripButtonExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelMedOffice;
        private System.Windows.Forms.Label labelDateRaschet;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelYearRaschet;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelRaschet;
        private System.Windows.Forms.TextBox textBoxExFIO;
        private System.Windows.Forms.TextBox textBoxExPost;
        private System.Windows.Forms.TextBox textBoxBoss;
        private System.Windows.Forms.Label labelSumRaschet;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabControl tabControlSubUsl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGridView dataGridViewRaschet;
        private System.Data.DataSet dataSetForGrid;
        private System.Data.DataTable dataTable5;
        private System.Data.DataColumn dataColumn59;
        private System.Data.DataColumn dataColumn60;
        private System.Data.DataColumn dataColumn61;
        private System.Data.DataColumn dataColumn62;
        private System.Data.DataColumn dataColumn63;
        private System.Data.DataColumn dataColumn64;
        private System.Data.DataColumn dataColumn65;
        private System.Data.DataColumn dataColumn66;
        private System.Data.DataColumn dataColumn67;
        private System.Data.DataColumn dataColumn68;
        private System.Data.DataColumn dataColumn69;
        private System.Data.DataColumn dataColumn70;
        private System.Data.DataColumn dataColumn71;
        private System.Data.DataColumn dataColumn72;
        private System.Windows.Forms.BindingSource bindingSourceForGrid;
        private System.Data.DataColumn dataColumn73;
        private System.Windows.Forms.ToolStripButton toolStripButtonPokvartal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorPrognoz;
        private System.Windows.Forms.ToolStripButton toolStripButtonSaveRaschet;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Button buttonFindPrev;
        private System.Windows.Forms.Button buttonFindNext;
        private System.Windows.Forms.TextBox textBoxTemplate;
        private System.Windows.Forms.Label labelRaznPlan;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label labelRaznY;
        private System.Windows.Forms.Label labelRazn4;
        private System.Windows.Forms.Label labelRazn3;
        private System.Windows.Forms.Label labelRazn2;
        private System.Windows.Forms.Label labelRazn1;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label labelFactY;
        private System.Windows.Forms.Label labelPlanY;
        private System.Windows.Forms.Label labelSumma4;
        private System.Windows.Forms.Label labelFact4;
        private System.Windows.Forms.Label labelPlan4;
        private System.Windows.Forms.Label labelSumma3;
        private System.Windows.Forms.Label labelFact3;
        private System.Windows.Forms.Label labelPlan3;
        private System.Windows.Forms.Label labelSumma2;
        private System.Windows.Forms.Label labelFact2;
        private System.Windows.Forms.Label labelPlan2;
        private System.Windows.Forms.Label labelSumma1;
        private System.Windows.Forms.Label labelFact1;
        private System.Windows.Forms.Label labelPlan1;
        private System.Windows.Forms.Label labelSummAll;
        private System.Windows.Forms.Label labelNotFinded;
        private System.Windows.Forms.Label labelSumPrognoz;
        private System.Windows.Forms.Label labelPrognoz;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrognoz;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogExport;
        private System.Windows.Forms.ToolStripButton toolStripButtonAmbulator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorAmbulator;
        private System.Windows.Forms.Label labelSumAmbulator;
        private System.Windows.Forms.Label labelAmbulator;
        private System.Windows.Forms.Button buttonLimit;
        private System.Data.DataColumn dataColumn1;
        private System.Windows.Forms.Label labelSumPodushFin;
        private System.Windows.Forms.Label labelPodushFin;
        private System.Windows.Forms.StatusStrip statusStripRaschet;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelLimit;
        private System.Windows.Forms.Button buttonFactData;
        private System.Windows.Forms.Label labelPeriodFact;
        private System.Windows.Forms.Label label9;
        private System.Data.DataSet dataSetAmbul;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataSet dataSetGroupMU;
        private System.Data.DataTable dataTable3;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn cODENDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cODESDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nAMEUSLDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vIDVDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nAMEVDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dATETARDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tARIFDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kOLK1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kOLK2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kOLK3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kOLK4DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kOLVODataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sUMMADataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDSUBUSLDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ALIENPERCENT;
        private System.Windows.Forms.Label labelOverflow2;
        private System.Windows.Forms.Label labelOverflow1;
        private System.Windows.Forms.Label labelOverflow3;
        private System.EventHandler eventHandler;
        public System.Data.DataSet dataSetUslMedPom;
        public System.Data.DataSet dataSetMedusluges;
        public System.Data.DataSet dataSetLimits;
        public System.Data.DataSet dataSetPrognoses;
        
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.toolStripRaschet = new ToolStrip();
            this.toolStripButtonExit = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButtonSaveRaschet = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripButtonPokvartal = new ToolStripButton();
            this.toolStripSeparatorPrognoz = new ToolStripSeparator();
            this.toolStripButtonPrognoz = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolStripButtonPrint = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripButtonExport = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripButtonAmbulator = new ToolStripButton();
            this.toolStripSeparatorAmbulator = new ToolStripSeparator();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.labelRaschet = new Label();
            this.label3 = new Label();
            this.labelYearRaschet = new Label();
            this.label5 = new Label();
            this.labelDateRaschet = new Label();
            this.label2 = new Label();
            this.labelMedOffice = new Label();
            this.label4 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.textBoxBoss = new TextBox();
            this.textBoxExPost = new TextBox();
            this.textBoxExFIO = new TextBox();
            this.label9 = new Label();
            this.labelPeriodFact = new Label();
            this.label8 = new Label();
            this.labelSumRaschet = new Label();
            this.panel2 = new Panel();
            this.label13 = new Label();
            this.textBoxTemplate = new TextBox();
            this.buttonFindNext = new Button();
            this.buttonFindPrev = new Button();
            this.buttonClear = new Button();
            this.labelNotFinded = new Label();
            this.buttonLimit = new Button();
            this.buttonFactData = new Button();
            this.labelOverflow1 = new Label();
            this.labelOverflow2 = new Label();
            this.labelOverflow3 = new Label();
            this.label33 = new Label();
            this.labelPlan1 = new Label();
            this.labelPlan2 = new Label();
            this.labelPlan3 = new Label();
            this.labelPlan4 = new Label();
            this.labelPlanY = new Label();
            this.label34 = new Label();
            this.labelFact1 = new Label();
            this.labelFact2 = new Label();
            this.labelFact3 = new Label();
            this.labelFact4 = new Label();
            this.labelFactY = new Label();
            this.label35 = new Label();
            this.labelSumma1 = new Label();
            this.labelSumma2 = new Label();
            this.labelSumma3 = new Label();
            this.labelSumma4 = new Label();
            this.labelSummAll = new Label();
            this.label48 = new Label();
            this.labelRazn1 = new Label();
            this.labelRazn2 = new Label();
            this.labelRazn3 = new Label();
            this.labelRazn4 = new Label();
            this.labelRaznY = new Label();
            this.labelRaznPlan = new Label();
            this.labelPodushFin = new Label();
            this.labelSumPodushFin = new Label();
            this.labelAmbulator = new Label();
            this.labelSumAmbulator = new Label();
            this.labelPrognoz = new Label();
            this.labelSumPrognoz = new Label();
            this.panel3 = new Panel();
            this.tabControlSubUsl = new TabControl();
            this.tabPage1 = new TabPage();
            this.panel4 = new Panel();
            this.dataGridViewRaschet = new DataGridView();
            this.cODENDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.cODESDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.nAMEUSLDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.vIDVDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.nAMEVDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.dATETARDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.tARIFDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.kOLK1DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.kOLK2DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.kOLK3DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.kOLK4DataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.kOLVODataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.sUMMADataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.iDSUBUSLDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.ALIENPERCENT = new DataGridViewTextBoxColumn();
            this.bindingSourceForGrid = new BindingSource(this.components);
            this.statusStripRaschet = new StatusStrip();
            this.toolStripStatusLabelLimit = new ToolStripStatusLabel();
            this.folderBrowserDialogExport = new FolderBrowserDialog();
            this.dataSetForGrid = new DataSet();
            this.dataTable5 = new DataTable("RASCHET");
            this.dataColumn59 = new DataColumn("CODEN", typeof(int));
            this.dataColumn60 = new DataColumn("CODES");
            this.dataColumn61 = new DataColumn("NAMEUSL");
            this.dataColumn62 = new DataColumn("VIDVD");
            this.dataColumn63 = new DataColumn("NAMEVD");
            this.dataColumn64 = new DataColumn("DATETAR");
            this.dataColumn65 = new DataColumn("TARIF", typeof(decimal));
            this.dataColumn66 = new DataColumn("KOLK1", typeof(long));
            this.dataColumn67 = new DataColumn("KOLK2", typeof(long));
            this.dataColumn68 = new DataColumn("KOLK3", typeof(long));
            this.dataColumn69 = new DataColumn("KOLK4", typeof(long));
            this.dataColumn70 = new DataColumn("KOLVO", typeof(long));
            this.dataColumn71 = new DataColumn("SUMMA", typeof(decimal));
            this.dataColumn72 = new DataColumn("IDSUBUSL", typeof(int));
            this.dataColumn73 = new DataColumn("DATEBEG");
            this.dataColumn1 = new DataColumn("ALIENPERCENT", typeof(decimal));
            this.dataSetAmbul = new DataSet();
            this.dataTable1 = new DataTable("AMBUL");
            this.dataColumn2 = new DataColumn("CODEN", typeof(int));
            this.dataColumn3 = new DataColumn("TYPEVORD");
            this.dataTable2 = new DataTable("PROCHIE");
            this.dataColumn5 = new DataColumn("CODEN", typeof(int));
            this.dataColumn6 = new DataColumn("TYPEVORD");
            this.dataSetGroupMU = new DataSet();
            this.dataTable3 = new DataTable("USLUGES");
            this.dataColumn10 = new DataColumn("CODEN", typeof(int));
            this.dataColumn11 = new DataColumn("TYPEVORD");
            this.dataColumn17 = new DataColumn("CODES");
            this.dataColumn18 = new DataColumn("NAMEUSL");
            this.dataColumn19 = new DataColumn("NAMEVD");
            this.toolStripRaschet.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabControlSubUsl.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetForGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetAmbul)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetGroupMU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRaschet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceForGrid)).BeginInit();
            this.statusStripRaschet.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripRaschet
            // 
            this.toolStripRaschet.Items.AddRange(new ToolStripItem[] {
                this.toolStripButtonExit,
                this.toolStripSeparator1,
                this.toolStripButtonSaveRaschet,
                this.toolStripSeparator3,
                this.toolStripButtonPokvartal,
                this.toolStripSeparatorPrognoz,
                this.toolStripButtonPrognoz,
                this.toolStripSeparator6,
                this.toolStripButtonPrint,
                this.toolStripSeparator4,
                this.toolStripButtonExport,
                this.toolStripSeparator5,
                this.toolStripButtonAmbulator,
                this.toolStripSeparatorAmbulator});
            this.toolStripRaschet.Name = "toolStripRaschet";
            // 
            // toolStripButtonExit
            // 
            this.toolStripButtonExit.Name = "toolStripButtonExit";
            this.toolStripButtonExit.Text = "Выход";
            this.toolStripButtonExit.Click += new EventHandler(this.toolStripButtonExit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripButtonSaveRaschet
            // 
            this.toolStripButtonSaveRaschet.Name = "toolStripButtonSaveRaschet";
            this.toolStripButtonSaveRaschet.Text = "Сохранить";
            this.toolStripButtonSaveRaschet.Click += new EventHandler(this.toolStripButtonSaveRaschet_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolStripButtonPokvartal
            // 
            this.toolStripButtonPokvartal.Name = "toolStripButtonPokvartal";
            this.toolStripButtonPokvartal.Text = "Поквартальное распределение";
            this.toolStripButtonPokvartal.Click += new EventHandler(this.toolStripButtonPokvartal_Click);
            // 
            // toolStripSeparatorPrognoz
            // 
            this.toolStripSeparatorPrognoz.Name = "toolStripSeparatorPrognoz";
            // 
            // toolStripButtonPrognoz
            // 
            this.toolStripButtonPrognoz.Name = "toolStripButtonPrognoz";
            this.toolStripButtonPrognoz.Text = "Прогноз сумм";
            this.toolStripButtonPrognoz.Click += new EventHandler(this.toolStripButtonPrognoz_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Text = "Печать";
            this.toolStripButtonPrint.Click += new EventHandler(this.toolStripButtonPrint_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Text = "Экспорт";
            this.toolStripButtonExport.Click += new EventHandler(this.toolStripButtonExport_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // toolStripButtonAmbulator
            // 
            this.toolStripButtonAmbulator.Name = "toolStripButtonAmbulator";
            this.toolStripButtonAmbulator.Text = "Амбулаторная помощь";
            this.toolStripButtonAmbulator.Click += new EventHandler(this.toolStripButtonAmbulator_Click);
            // 
            // toolStripSeparatorAmbulator
            // 
            this.toolStripSeparatorAmbulator.Name = "toolStripSeparatorAmbulator";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.labelRaschet);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.labelYearRaschet);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.labelDateRaschet);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.labelMedOffice);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.textBoxBoss);
            this.panel1.Controls.Add(this.textBoxExPost);
            this.panel1.Controls.Add(this.textBoxExFIO);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.labelPeriodFact);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.labelSumRaschet);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1150, 112);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 10);
            this.label1.Name = "label1";
            this.label1.Text = "Расчет №";
            // 
            // labelRaschet
            // 
            this.labelRaschet.AutoSize = true;
            this.labelRaschet.Location = new System.Drawing.Point(70, 10);
            this.labelRaschet.Name = "labelRaschet";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(130, 10);
            this.label3.Name = "label3";
            this.label3.Text = "Год";
            // 
            // labelYearRaschet
            // 
            this.labelYearRaschet.AutoSize = true;
            this.labelYearRaschet.Location = new System.Drawing.Point(160, 10);
            this.labelYearRaschet.Name = "labelYearRaschet";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(220, 10);
            this.label5.Name = "label5";
            this.label5.Text = "Дата";
            // 
            // labelDateRaschet
            // 
            this.labelDateRaschet.AutoSize = true;
            this.labelDateRaschet.Location = new System.Drawing.Point(258, 10);
            this.labelDateRaschet.Name = "labelDateRaschet";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(360, 10);
            this.label2.Name = "label2";
            this.label2.Text = "Медицинская организация";
            // 
            // labelMedOffice
            // 
            this.labelMedOffice.AutoSize = true;
            this.labelMedOffice.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.labelMedOffice.Location = new System.Drawing.Point(525, 10);
            this.labelMedOffice.Name = "labelMedOffice";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 36);
            this.label4.Name = "label4";
            this.label4.Text = "Руководитель";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 62);
            this.label6.Name = "label6";
            this.label6.Text = "Исполнитель (должность)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 88);
            this.label7.Name = "label7";
            this.label7.Text = "Исполнитель (ФИО)";
            // 
            // textBoxBoss
            // 
            this.textBoxBoss.Location = new System.Drawing.Point(175, 33);
            this.textBoxBoss.Name = "textBoxBoss";
            this.textBoxBoss.Size = new System.Drawing.Size(330, 20);
            // 
            // textBoxExPost
            // 
            this.textBoxExPost.Location = new System.Drawing.Point(175, 59);
            this.textBoxExPost.Name = "textBoxExPost";
            this.textBoxExPost.Size = new System.Drawing.Size(330, 20);
            // 
            // textBoxExFIO
            // 
            this.textBoxExFIO.Location = new System.Drawing.Point(175, 85);
            this.textBoxExFIO.Name = "textBoxExFIO";
            this.textBoxExFIO.Size = new System.Drawing.Size(330, 20);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(540, 36);
            this.label9.Name = "label9";
            this.label9.Text = "Период факта";
            // 
            // labelPeriodFact
            // 
            this.labelPeriodFact.AutoSize = true;
            this.labelPeriodFact.Location = new System.Drawing.Point(650, 36);
            this.labelPeriodFact.Name = "labelPeriodFact";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(540, 62);
            this.label8.Name = "label8";
            this.label8.Text = "Сумма расчета";
            // 
            // labelSumRaschet
            // 
            this.labelSumRaschet.AutoSize = true;
            this.labelSumRaschet.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.labelSumRaschet.Location = new System.Drawing.Point(650, 62);
            this.labelSumRaschet.Name = "labelSumRaschet";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.textBoxTemplate);
            this.panel2.Controls.Add(this.buttonFindNext);
            this.panel2.Controls.Add(this.buttonFindPrev);
            this.panel2.Controls.Add(this.buttonClear);
            this.panel2.Controls.Add(this.labelNotFinded);
            this.panel2.Controls.Add(this.buttonLimit);
            this.panel2.Controls.Add(this.buttonFactData);
            this.panel2.Controls.Add(this.labelOverflow1);
            this.panel2.Controls.Add(this.labelOverflow2);
            this.panel2.Controls.Add(this.labelOverflow3);
            this.panel2.Controls.Add(this.label33);
            this.panel2.Controls.Add(this.labelPlan1);
            this.panel2.Controls.Add(this.labelPlan2);
            this.panel2.Controls.Add(this.labelPlan3);
            this.panel2.Controls.Add(this.labelPlan4);
            this.panel2.Controls.Add(this.labelPlanY);
            this.panel2.Controls.Add(this.label34);
            this.panel2.Controls.Add(this.labelFact1);
            this.panel2.Controls.Add(this.labelFact2);
            this.panel2.Controls.Add(this.labelFact3);
            this.panel2.Controls.Add(this.labelFact4);
            this.panel2.Controls.Add(this.labelFactY);
            this.panel2.Controls.Add(this.label35);
            this.panel2.Controls.Add(this.labelSumma1);
            this.panel2.Controls.Add(this.labelSumma2);
            this.panel2.Controls.Add(this.labelSumma3);
            this.panel2.Controls.Add(this.labelSumma4);
            this.panel2.Controls.Add(this.labelSummAll);
            this.panel2.Controls.Add(this.label48);
            this.panel2.Controls.Add(this.labelRazn1);
            this.panel2.Controls.Add(this.labelRazn2);
            this.panel2.Controls.Add(this.labelRazn3);
            this.panel2.Controls.Add(this.labelRazn4);
            this.panel2.Controls.Add(this.labelRaznY);
            this.panel2.Controls.Add(this.labelRaznPlan);
            this.panel2.Controls.Add(this.labelPodushFin);
            this.panel2.Controls.Add(this.labelSumPodushFin);
            this.panel2.Controls.Add(this.labelAmbulator);
            this.panel2.Controls.Add(this.labelSumAmbulator);
            this.panel2.Controls.Add(this.labelPrognoz);
            this.panel2.Controls.Add(this.labelSumPrognoz);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1150, 122);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 9);
            this.label13.Name = "label13";
            this.label13.Text = "Поиск";
            // 
            // textBoxTemplate
            // 
            this.textBoxTemplate.Location = new System.Drawing.Point(55, 6);
            this.textBoxTemplate.Name = "textBoxTemplate";
            this.textBoxTemplate.Size = new System.Drawing.Size(200, 20);
            this.textBoxTemplate.TextChanged += new EventHandler(this.textBoxTemplate_TextChanged);
            // 
            // buttonFindNext
            // 
            this.buttonFindNext.Enabled = false;
            this.buttonFindNext.Location = new System.Drawing.Point(262, 4);
            this.buttonFindNext.Name = "buttonFindNext";
            this.buttonFindNext.Size = new System.Drawing.Size(75, 23);
            this.buttonFindNext.Text = "Далее";
            this.buttonFindNext.Click += new EventHandler(this.buttonFindNext_Click);
            // 
            // buttonFindPrev
            // 
            this.buttonFindPrev.Enabled = false;
            this.buttonFindPrev.Location = new System.Drawing.Point(340, 4);
            this.buttonFindPrev.Name = "buttonFindPrev";
            this.buttonFindPrev.Size = new System.Drawing.Size(75, 23);
            this.buttonFindPrev.Text = "Назад";
            this.buttonFindPrev.Click += new EventHandler(this.buttonFindPrev_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Enabled = false;
            this.buttonClear.Location = new System.Drawing.Point(418, 4);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(75, 23);
            this.buttonClear.Text = "Очистить";
            this.buttonClear.Click += new EventHandler(this.buttonClear_Click);
            // 
            // labelNotFinded
            // 
            this.labelNotFinded.AutoSize = true;
            this.labelNotFinded.ForeColor = System.Drawing.Color.Red;
            this.labelNotFinded.Location = new System.Drawing.Point(55, 30);
            this.labelNotFinded.Name = "labelNotFinded";
            // 
            // buttonLimit
            // 
            this.buttonLimit.Location = new System.Drawing.Point(8, 52);
            this.buttonLimit.Name = "buttonLimit";
            this.buttonLimit.Size = new System.Drawing.Size(150, 23);
            this.buttonLimit.Text = "Лимиты по медуслугам";
            this.buttonLimit.Click += new EventHandler(this.buttonLimit_Click);
            // 
            // buttonFactData
            // 
            this.buttonFactData.Location = new System.Drawing.Point(165, 52);
            this.buttonFactData.Name = "buttonFactData";
            this.buttonFactData.Size = new System.Drawing.Size(150, 23);
            this.buttonFactData.Text = "Фактические данные";
            this.buttonFactData.Click += new EventHandler(this.buttonFactData_Click);
            // 
            // labelOverflow1
            // 
            this.labelOverflow1.AutoSize = true;
            this.labelOverflow1.ForeColor = System.Drawing.Color.Red;
            this.labelOverflow1.Location = new System.Drawing.Point(8, 84);
            this.labelOverflow1.Name = "labelOverflow1";
            this.labelOverflow1.Text = "Превышена допустимая сумма по подразделу!";
            this.labelOverflow1.Visible = false;
            // 
            // labelOverflow2
            // 
            this.labelOverflow2.AutoSize = true;
            this.labelOverflow2.ForeColor = System.Drawing.Color.Red;
            this.labelOverflow2.Location = new System.Drawing.Point(8, 102);
            this.labelOverflow2.Name = "labelOverflow2";
            this.labelOverflow2.Text = "Допустимая сумма:";
            this.labelOverflow2.Visible = false;
            // 
            // labelOverflow3
            // 
            this.labelOverflow3.AutoSize = true;
            this.labelOverflow3.ForeColor = System.Drawing.Color.Red;
            this.labelOverflow3.Location = new System.Drawing.Point(125, 102);
            this.labelOverflow3.Name = "labelOverflow3";
            this.labelOverflow3.Visible = false;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(530, 6);
            this.label33.Name = "label33";
            this.label33.Text = "План";
            // 
            // labelPlan1
            // 
            this.labelPlan1.AutoSize = true;
            this.labelPlan1.Location = new System.Drawing.Point(600, 6);
            this.labelPlan1.Name = "labelPlan1";
            // 
            // labelPlan2
            // 
            this.labelPlan2.AutoSize = true;
            this.labelPlan2.Location = new System.Drawing.Point(670, 6);
            this.labelPlan2.Name = "labelPlan2";
            // 
            // labelPlan3
            // 
            this.labelPlan3.AutoSize = true;
            this.labelPlan3.Location = new System.Drawing.Point(740, 6);
            this.labelPlan3.Name = "labelPlan3";
            // 
            // labelPlan4
            // 
            this.labelPlan4.AutoSize = true;
            this.labelPlan4.Location = new System.Drawing.Point(810, 6);
            this.labelPlan4.Name = "labelPlan4";
            // 
            // labelPlanY
            // 
            this.labelPlanY.AutoSize = true;
            this.labelPlanY.Location = new System.Drawing.Point(880, 6);
            this.labelPlanY.Name = "labelPlanY";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(530, 24);
            this.label34.Name = "label34";
            this.label34.Text = "Факт";
            // 
            // labelFact1
            // 
            this.labelFact1.AutoSize = true;
            this.labelFact1.Location = new System.Drawing.Point(600, 24);
            this.labelFact1.Name = "labelFact1";
            // 
            // labelFact2
            // 
            this.labelFact2.AutoSize = true;
            this.labelFact2.Location = new System.Drawing.Point(670, 24);
            this.labelFact2.Name = "labelFact2";
            // 
            // labelFact3
            // 
            this.labelFact3.AutoSize = true;
            this.labelFact3.Location = new System.Drawing.Point(740, 24);
            this.labelFact3.Name = "labelFact3";
            // 
            // labelFact4
            // 
            this.labelFact4.AutoSize = true;
            this.labelFact4.Location = new System.Drawing.Point(810, 24);
            this.labelFact4.Name = "labelFact4";
            // 
            // labelFactY
            // 
            this.labelFactY.AutoSize = true;
            this.labelFactY.Location = new System.Drawing.Point(880, 24);
            this.labelFactY.Name = "labelFactY";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(530, 42);
            this.label35.Name = "label35";
            this.label35.Text = "Сумма";
            // 
            // labelSumma1
            // 
            this.labelSumma1.AutoSize = true;
            this.labelSumma1.Location = new System.Drawing.Point(600, 42);
            this.labelSumma1.Name = "labelSumma1";
            // 
            // labelSumma2
            // 
            this.labelSumma2.AutoSize = true;
            this.labelSumma2.Location = new System.Drawing.Point(670, 42);
            this.labelSumma2.Name = "labelSumma2";
            // 
            // labelSumma3
            // 
            this.labelSumma3.AutoSize = true;
            this.labelSumma3.Location = new System.Drawing.Point(740, 42);
            this.labelSumma3.Name = "labelSumma3";
            // 
            // labelSumma4
            // 
            this.labelSumma4.AutoSize = true;
            this.labelSumma4.Location = new System.Drawing.Point(810, 42);
            this.labelSumma4.Name = "labelSumma4";
            // 
            // labelSummAll
            // 
            this.labelSummAll.AutoSize = true;
            this.labelSummAll.Location = new System.Drawing.Point(880, 42);
            this.labelSummAll.Name = "labelSummAll";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(530, 60);
            this.label48.Name = "label48";
            this.label48.Text = "Разница";
            // 
            // labelRazn1
            // 
            this.labelRazn1.AutoSize = true;
            this.labelRazn1.Location = new System.Drawing.Point(600, 60);
            this.labelRazn1.Name = "labelRazn1";
            // 
            // labelRazn2
            // 
            this.labelRazn2.AutoSize = true;
            this.labelRazn2.Location = new System.Drawing.Point(670, 60);
            this.labelRazn2.Name = "labelRazn2";
            // 
            // labelRazn3
            // 
            this.labelRazn3.AutoSize = true;
            this.labelRazn3.Location = new System.Drawing.Point(740, 60);
            this.labelRazn3.Name = "labelRazn3";
            // 
            // labelRazn4
            // 
            this.labelRazn4.AutoSize = true;
            this.labelRazn4.Location = new System.Drawing.Point(810, 60);
            this.labelRazn4.Name = "labelRazn4";
            // 
            // labelRaznY
            // 
            this.labelRaznY.AutoSize = true;
            this.labelRaznY.Location = new System.Drawing.Point(880, 60);
            this.labelRaznY.Name = "labelRaznY";
            // 
            // labelRaznPlan
            // 
            this.labelRaznPlan.AutoSize = true;
            this.labelRaznPlan.ForeColor = System.Drawing.Color.Red;
            this.labelRaznPlan.Location = new System.Drawing.Point(950, 6);
            this.labelRaznPlan.Name = "labelRaznPlan";
            // 
            // labelPodushFin
            // 
            this.labelPodushFin.AutoSize = true;
            this.labelPodushFin.Location = new System.Drawing.Point(530, 84);
            this.labelPodushFin.Name = "labelPodushFin";
            this.labelPodushFin.Text = "Подушевое финансирование:";
            // 
            // labelSumPodushFin
            // 
            this.labelSumPodushFin.AutoSize = true;
            this.labelSumPodushFin.Location = new System.Drawing.Point(720, 84);
            this.labelSumPodushFin.Name = "labelSumPodushFin";
            // 
            // labelAmbulator
            // 
            this.labelAmbulator.AutoSize = true;
            this.labelAmbulator.Location = new System.Drawing.Point(530, 102);
            this.labelAmbulator.Name = "labelAmbulator";
            this.labelAmbulator.Text = "Амбулаторная помощь:";
            // 
            // labelSumAmbulator
            // 
            this.labelSumAmbulator.AutoSize = true;
            this.labelSumAmbulator.Location = new System.Drawing.Point(720, 102);
            this.labelSumAmbulator.Name = "labelSumAmbulator";
            // 
            // labelPrognoz
            // 
            this.labelPrognoz.AutoSize = true;
            this.labelPrognoz.Location = new System.Drawing.Point(850, 84);
            this.labelPrognoz.Name = "labelPrognoz";
            this.labelPrognoz.Text = "Сумма прогноза:";
            // 
            // labelSumPrognoz
            // 
            this.labelSumPrognoz.AutoSize = true;
            this.labelSumPrognoz.Location = new System.Drawing.Point(960, 84);
            this.labelSumPrognoz.Name = "labelSumPrognoz";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.tabControlSubUsl);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Name = "panel3";
            // 
            // tabControlSubUsl
            // 
            this.tabControlSubUsl.Dock = DockStyle.Top;
            this.tabControlSubUsl.Name = "tabControlSubUsl";
            this.tabControlSubUsl.Size = new System.Drawing.Size(1150, 24);
            this.tabControlSubUsl.SelectedIndexChanged += new EventHandler(this.tabControlSubUsl_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Name = "tabPage1";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.dataGridViewRaschet);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Name = "panel4";
            // 
            // dataGridViewRaschet
            // 
            this.dataGridViewRaschet.AllowUserToAddRows = false;
            this.dataGridViewRaschet.AllowUserToDeleteRows = false;
            this.dataGridViewRaschet.AutoGenerateColumns = false;
            this.dataGridViewRaschet.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRaschet.Columns.AddRange(new DataGridViewColumn[] {
                this.cODENDataGridViewTextBoxColumn,
                this.cODESDataGridViewTextBoxColumn,
                this.nAMEUSLDataGridViewTextBoxColumn,
                this.vIDVDDataGridViewTextBoxColumn,
                this.nAMEVDDataGridViewTextBoxColumn,
                this.dATETARDataGridViewTextBoxColumn,
                this.tARIFDataGridViewTextBoxColumn,
                this.kOLK1DataGridViewTextBoxColumn,
                this.kOLK2DataGridViewTextBoxColumn,
                this.kOLK3DataGridViewTextBoxColumn,
                this.kOLK4DataGridViewTextBoxColumn,
                this.kOLVODataGridViewTextBoxColumn,
                this.sUMMADataGridViewTextBoxColumn,
                this.iDSUBUSLDataGridViewTextBoxColumn,
                this.ALIENPERCENT});
            this.dataGridViewRaschet.DataSource = this.bindingSourceForGrid;
            this.dataGridViewRaschet.Dock = DockStyle.Fill;
            this.dataGridViewRaschet.Name = "dataGridViewRaschet";
            this.dataGridViewRaschet.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridViewRaschet_CellEndEdit);
            this.dataGridViewRaschet.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewRaschet_DataError);
            this.dataGridViewRaschet.RowEnter += new DataGridViewCellEventHandler(this.dataGridViewRaschet_RowEnter);
            // 
            // cODENDataGridViewTextBoxColumn
            // 
            this.cODENDataGridViewTextBoxColumn.DataPropertyName = "CODEN";
            this.cODENDataGridViewTextBoxColumn.Name = "cODENDataGridViewTextBoxColumn";
            this.cODENDataGridViewTextBoxColumn.ReadOnly = true;
            this.cODENDataGridViewTextBoxColumn.Visible = false;
            // 
            // cODESDataGridViewTextBoxColumn
            // 
            this.cODESDataGridViewTextBoxColumn.DataPropertyName = "CODES";
            this.cODESDataGridViewTextBoxColumn.HeaderText = "Код";
            this.cODESDataGridViewTextBoxColumn.Name = "cODESDataGridViewTextBoxColumn";
            this.cODESDataGridViewTextBoxColumn.ReadOnly = true;
            this.cODESDataGridViewTextBoxColumn.Width = 70;
            // 
            // nAMEUSLDataGridViewTextBoxColumn
            // 
            this.nAMEUSLDataGridViewTextBoxColumn.DataPropertyName = "NAMEUSL";
            this.nAMEUSLDataGridViewTextBoxColumn.HeaderText = "Наименование медуслуги";
            this.nAMEUSLDataGridViewTextBoxColumn.Name = "nAMEUSLDataGridViewTextBoxColumn";
            this.nAMEUSLDataGridViewTextBoxColumn.ReadOnly = true;
            this.nAMEUSLDataGridViewTextBoxColumn.Width = 285;
            // 
            // vIDVDDataGridViewTextBoxColumn
            // 
            this.vIDVDDataGridViewTextBoxColumn.DataPropertyName = "VIDVD";
            this.vIDVDDataGridViewTextBoxColumn.Name = "vIDVDDataGridViewTextBoxColumn";
            this.vIDVDDataGridViewTextBoxColumn.ReadOnly = true;
            this.vIDVDDataGridViewTextBoxColumn.Visible = false;
            // 
            // nAMEVDDataGridViewTextBoxColumn
            // 
            this.nAMEVDDataGridViewTextBoxColumn.DataPropertyName = "NAMEVD";
            this.nAMEVDDataGridViewTextBoxColumn.HeaderText = "Взр/дет";
            this.nAMEVDDataGridViewTextBoxColumn.Name = "nAMEVDDataGridViewTextBoxColumn";
            this.nAMEVDDataGridViewTextBoxColumn.ReadOnly = true;
            this.nAMEVDDataGridViewTextBoxColumn.Width = 50;
            // 
            // dATETARDataGridViewTextBoxColumn
            // 
            this.dATETARDataGridViewTextBoxColumn.DataPropertyName = "DATETAR";
            this.dATETARDataGridViewTextBoxColumn.HeaderText = "Дата тарифа";
            this.dATETARDataGridViewTextBoxColumn.Name = "dATETARDataGridViewTextBoxColumn";
            this.dATETARDataGridViewTextBoxColumn.ReadOnly = true;
            this.dATETARDataGridViewTextBoxColumn.Width = 75;
            // 
            // tARIFDataGridViewTextBoxColumn
            // 
            this.tARIFDataGridViewTextBoxColumn.DataPropertyName = "TARIF";
            this.tARIFDataGridViewTextBoxColumn.HeaderText = "Тариф";
            this.tARIFDataGridViewTextBoxColumn.Name = "tARIFDataGridViewTextBoxColumn";
            this.tARIFDataGridViewTextBoxColumn.ReadOnly = true;
            this.tARIFDataGridViewTextBoxColumn.Width = 75;
            // 
            // kOLK1DataGridViewTextBoxColumn
            // 
            this.kOLK1DataGridViewTextBoxColumn.DataPropertyName = "KOLK1";
            this.kOLK1DataGridViewTextBoxColumn.HeaderText = "1-й квартал";
            this.kOLK1DataGridViewTextBoxColumn.Name = "kOLK1DataGridViewTextBoxColumn";
            this.kOLK1DataGridViewTextBoxColumn.Width = 70;
            // 
            // kOLK2DataGridViewTextBoxColumn
            // 
            this.kOLK2DataGridViewTextBoxColumn.DataPropertyName = "KOLK2";
            this.kOLK2DataGridViewTextBoxColumn.HeaderText = "2-й квартал";
            this.kOLK2DataGridViewTextBoxColumn.Name = "kOLK2DataGridViewTextBoxColumn";
            this.kOLK2DataGridViewTextBoxColumn.Width = 70;
            // 
            // kOLK3DataGridViewTextBoxColumn
            // 
            this.kOLK3DataGridViewTextBoxColumn.DataPropertyName = "KOLK3";
            this.kOLK3DataGridViewTextBoxColumn.HeaderText = "3-й квартал";
            this.kOLK3DataGridViewTextBoxColumn.Name = "kOLK3DataGridViewTextBoxColumn";
            this.kOLK3DataGridViewTextBoxColumn.Width = 70;
            // 
            // kOLK4DataGridViewTextBoxColumn
            // 
            this.kOLK4DataGridViewTextBoxColumn.DataPropertyName = "KOLK4";
            this.kOLK4DataGridViewTextBoxColumn.HeaderText = "4-й квартал";
            this.kOLK4DataGridViewTextBoxColumn.Name = "kOLK4DataGridViewTextBoxColumn";
            this.kOLK4DataGridViewTextBoxColumn.Width = 70;
            // 
            // kOLVODataGridViewTextBoxColumn
            // 
            this.kOLVODataGridViewTextBoxColumn.DataPropertyName = "KOLVO";
            this.kOLVODataGridViewTextBoxColumn.HeaderText = "Всего";
            this.kOLVODataGridViewTextBoxColumn.Name = "kOLVODataGridViewTextBoxColumn";
            this.kOLVODataGridViewTextBoxColumn.ReadOnly = true;
            this.kOLVODataGridViewTextBoxColumn.Width = 70;
            // 
            // sUMMADataGridViewTextBoxColumn
            // 
            this.sUMMADataGridViewTextBoxColumn.DataPropertyName = "SUMMA";
            this.sUMMADataGridViewTextBoxColumn.HeaderText = "Сумма";
            this.sUMMADataGridViewTextBoxColumn.Name = "sUMMADataGridViewTextBoxColumn";
            this.sUMMADataGridViewTextBoxColumn.ReadOnly = true;
            this.sUMMADataGridViewTextBoxColumn.Width = 100;
            // 
            // iDSUBUSLDataGridViewTextBoxColumn
            // 
            this.iDSUBUSLDataGridViewTextBoxColumn.DataPropertyName = "IDSUBUSL";
            this.iDSUBUSLDataGridViewTextBoxColumn.Name = "iDSUBUSLDataGridViewTextBoxColumn";
            this.iDSUBUSLDataGridViewTextBoxColumn.ReadOnly = true;
            this.iDSUBUSLDataGridViewTextBoxColumn.Visible = false;
            // 
            // ALIENPERCENT
            // 
            this.ALIENPERCENT.DataPropertyName = "ALIENPERCENT";
            this.ALIENPERCENT.Name = "ALIENPERCENT";
            this.ALIENPERCENT.ReadOnly = true;
            this.ALIENPERCENT.Visible = false;
            // 
            // bindingSourceForGrid
            // 
            this.bindingSourceForGrid.DataSource = this.dataSetForGrid;
            this.bindingSourceForGrid.DataMember = "RASCHET";
            // 
            // dataSetForGrid
            // 
            this.dataSetForGrid.Tables.AddRange(new DataTable[] {
                this.dataTable5});
            // 
            // dataTable5
            // 
            this.dataTable5.Columns.AddRange(new DataColumn[] {
                this.dataColumn59,
                this.dataColumn60,
                this.dataColumn61,
                this.dataColumn62,
                this.dataColumn63,
                this.dataColumn64,
                this.dataColumn65,
                this.dataColumn66,
                this.dataColumn67,
                this.dataColumn68,
                this.dataColumn69,
                this.dataColumn70,
                this.dataColumn71,
                this.dataColumn72,
                this.dataColumn73,
                this.dataColumn1});
            // 
            // dataSetAmbul
            // 
            this.dataSetAmbul.Tables.AddRange(new DataTable[] {
                this.dataTable1,
                this.dataTable2});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new DataColumn[] {
                this.dataColumn2,
                this.dataColumn3});
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new DataColumn[] {
                this.dataColumn5,
                this.dataColumn6});
            // 
            // dataSetGroupMU
            // 
            this.dataSetGroupMU.Tables.AddRange(new DataTable[] {
                this.dataTable3});
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new DataColumn[] {
                this.dataColumn10,
                this.dataColumn11,
                this.dataColumn17,
                this.dataColumn18,
                this.dataColumn19});
            // 
            // statusStripRaschet
            // 
            this.statusStripRaschet.Items.AddRange(new ToolStripItem[] {
                this.toolStripStatusLabelLimit});
            this.statusStripRaschet.Name = "statusStripRaschet";
            // 
            // toolStripStatusLabelLimit
            // 
            this.toolStripStatusLabelLimit.Name = "toolStripStatusLabelLimit";
            // 
            // folderBrowserDialogExport
            // 
            this.folderBrowserDialogExport.Description = "Папка для экспорта расчета";
            // 
            // FormRaschetEdit
            // 
            this.ClientSize = new System.Drawing.Size(1150, 720);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStripRaschet);
            this.Controls.Add(this.toolStripRaschet);
            this.Name = "FormRaschetEdit";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Расчет объемов медицинской помощи";
            this.FormClosing += new FormClosingEventHandler(this.FormRaschetEdit_FormClosing);
            this.Load += new EventHandler(this.FormRaschetEdit_Load);
            this.toolStripRaschet.ResumeLayout(false);
            this.toolStripRaschet.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tabControlSubUsl.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetForGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetAmbul)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetGroupMU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRaschet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceForGrid)).EndInit();
            this.statusStripRaschet.ResumeLayout(false);
            this.statusStripRaschet.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
#pragma warning restore 109
