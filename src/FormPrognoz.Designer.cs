namespace ReqMoney
{
    partial class FormPrognoz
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyleSum = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewPrognoz = new System.Windows.Forms.DataGridView();
            this.columnSubUsl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnCodes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnNameUsl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSumma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.labelTotal = new System.Windows.Forms.Label();
            this.dataGridViewAmbulSum = new System.Windows.Forms.DataGridView();
            this.columnAmbulName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnAmbulSumma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataSetAmbulSum = new System.Data.DataSet();
            this.dataTableSumAmbl = new System.Data.DataTable();
            this.dataColumnName = new System.Data.DataColumn();
            this.dataColumnSumma = new System.Data.DataColumn();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPrognoz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAmbulSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetAmbulSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableSumAmbl)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewPrognoz
            // 
            this.dataGridViewPrognoz.AllowUserToAddRows = false;
            this.dataGridViewPrognoz.AllowUserToDeleteRows = false;
            this.dataGridViewPrognoz.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPrognoz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnSubUsl,
            this.columnCodes,
            this.columnNameUsl,
            this.columnSumma});
            this.dataGridViewPrognoz.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewPrognoz.Name = "dataGridViewPrognoz";
            this.dataGridViewPrognoz.ReadOnly = true;
            this.dataGridViewPrognoz.RowHeadersVisible = false;
            this.dataGridViewPrognoz.Size = new System.Drawing.Size(660, 250);
            this.dataGridViewPrognoz.TabIndex = 0;
            // 
            // columnSubUsl
            // 
            this.columnSubUsl.HeaderText = "Подраздел";
            this.columnSubUsl.Name = "columnSubUsl";
            this.columnSubUsl.Width = 160;
            // 
            // columnCodes
            // 
            this.columnCodes.HeaderText = "Код";
            this.columnCodes.Name = "columnCodes";
            this.columnCodes.Width = 70;
            // 
            // columnNameUsl
            // 
            this.columnNameUsl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnNameUsl.HeaderText = "Наименование";
            this.columnNameUsl.Name = "columnNameUsl";
            // 
            // columnSumma
            // 
            dataGridViewCellStyleSum.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyleSum.Format = "N2";
            this.columnSumma.DefaultCellStyle = dataGridViewCellStyleSum;
            this.columnSumma.HeaderText = "Сумма";
            this.columnSumma.Name = "columnSumma";
            this.columnSumma.Width = 110;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(440, 270);
            this.label1.Name = "label1";
            this.label1.Text = "Итого:";
            // 
            // labelTotal
            // 
            this.labelTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTotal.Location = new System.Drawing.Point(512, 270);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(160, 18);
            this.labelTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dataGridViewAmbulSum
            // 
            this.dataGridViewAmbulSum.AllowUserToAddRows = false;
            this.dataGridViewAmbulSum.AllowUserToDeleteRows = false;
            this.dataGridViewAmbulSum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewAmbulSum.AutoGenerateColumns = false;
            this.dataGridViewAmbulSum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnAmbulName,
            this.columnAmbulSumma});
            this.dataGridViewAmbulSum.DataMember = "SUMAMBL";
            this.dataGridViewAmbulSum.DataSource = this.dataSetAmbulSum;
            this.dataGridViewAmbulSum.Location = new System.Drawing.Point(12, 295);
            this.dataGridViewAmbulSum.Name = "dataGridViewAmbulSum";
            this.dataGridViewAmbulSum.ReadOnly = true;
            this.dataGridViewAmbulSum.RowHeadersVisible = false;
            this.dataGridViewAmbulSum.Size = new System.Drawing.Size(660, 120);
            this.dataGridViewAmbulSum.TabIndex = 1;
            // 
            // columnAmbulName
            // 
            this.columnAmbulName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnAmbulName.DataPropertyName = "NAME";
            this.columnAmbulName.HeaderText = "Амбулаторная помощь";
            this.columnAmbulName.Name = "columnAmbulName";
            // 
            // columnAmbulSumma
            // 
            this.columnAmbulSumma.DataPropertyName = "SUMMA";
            this.columnAmbulSumma.DefaultCellStyle = dataGridViewCellStyleSum;
            this.columnAmbulSumma.HeaderText = "Сумма";
            this.columnAmbulSumma.Name = "columnAmbulSumma";
            this.columnAmbulSumma.Width = 110;
            // 
            // dataSetAmbulSum
            // 
            this.dataSetAmbulSum.DataSetName = "AMBULSUM";
            this.dataSetAmbulSum.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableSumAmbl});
            // 
            // dataTableSumAmbl
            // 
            this.dataTableSumAmbl.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnName,
            this.dataColumnSumma});
            this.dataTableSumAmbl.TableName = "SUMAMBL";
            // 
            // dataColumnName
            // 
            this.dataColumnName.ColumnName = "NAME";
            // 
            // dataColumnSumma
            // 
            this.dataColumnSumma.ColumnName = "SUMMA";
            this.dataColumnSumma.DataType = typeof(decimal);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(597, 425);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 25);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Закрыть";
            // 
            // FormPrognoz
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.dataGridViewPrognoz);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.dataGridViewAmbulSum);
            this.Controls.Add(this.buttonClose);
            this.MinimizeBox = false;
            this.Name = "FormPrognoz";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Прогнозные суммы";
            this.Load += new System.EventHandler(this.FormPrognoz_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPrognoz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAmbulSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetAmbulSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableSumAmbl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewPrognoz;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSubUsl;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnCodes;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnNameUsl;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSumma;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.DataGridView dataGridViewAmbulSum;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnAmbulName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnAmbulSumma;
        public System.Data.DataSet dataSetAmbulSum;
        private System.Data.DataTable dataTableSumAmbl;
        private System.Data.DataColumn dataColumnName;
        private System.Data.DataColumn dataColumnSumma;
        private System.Windows.Forms.Button buttonClose;
    }
}
