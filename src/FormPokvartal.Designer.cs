namespace ReqMoney
{
    partial class FormPokvartal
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
            this.toolStripPokvartal = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelPeriod = new System.Windows.Forms.ToolStripLabel();
            this.dataGridViewPokvartal = new System.Windows.Forms.DataGridView();
            this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnKolvoY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnKolvo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnKolvo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnKolvo3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnKolvo4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.toolStripPokvartal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPokvartal)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripPokvartal
            // 
            this.toolStripPokvartal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripLabelPeriod});
            this.toolStripPokvartal.Name = "toolStripPokvartal";
            this.toolStripPokvartal.TabIndex = 0;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "Отчетный период:";
            // 
            // toolStripLabelPeriod
            // 
            this.toolStripLabelPeriod.Name = "toolStripLabelPeriod";
            // 
            // dataGridViewPokvartal
            // 
            this.dataGridViewPokvartal.AllowUserToAddRows = false;
            this.dataGridViewPokvartal.AllowUserToDeleteRows = false;
            this.dataGridViewPokvartal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPokvartal.AutoGenerateColumns = false;
            this.dataGridViewPokvartal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnName,
            this.columnKolvoY,
            this.columnKolvo1,
            this.columnKolvo2,
            this.columnKolvo3,
            this.columnKolvo4});
            this.dataGridViewPokvartal.Location = new System.Drawing.Point(0, 28);
            this.dataGridViewPokvartal.Name = "dataGridViewPokvartal";
            this.dataGridViewPokvartal.RowHeadersWidth = 24;
            this.dataGridViewPokvartal.Size = new System.Drawing.Size(684, 290);
            this.dataGridViewPokvartal.TabIndex = 1;
            this.dataGridViewPokvartal.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewPokvartal_DataError);
            // 
            // columnName
            // 
            this.columnName.DataPropertyName = "NAME";
            this.columnName.HeaderText = "Подраздел";
            this.columnName.Name = "columnName";
            this.columnName.ReadOnly = true;
            this.columnName.Width = 250;
            // 
            // columnKolvoY
            // 
            this.columnKolvoY.DataPropertyName = "KOLVOY";
            this.columnKolvoY.HeaderText = "План на год";
            this.columnKolvoY.Name = "columnKolvoY";
            this.columnKolvoY.ReadOnly = true;
            this.columnKolvoY.Width = 80;
            // 
            // columnKolvo1
            // 
            this.columnKolvo1.DataPropertyName = "KOLVO1";
            this.columnKolvo1.HeaderText = "1 квартал";
            this.columnKolvo1.Name = "columnKolvo1";
            this.columnKolvo1.Width = 80;
            // 
            // columnKolvo2
            // 
            this.columnKolvo2.DataPropertyName = "KOLVO2";
            this.columnKolvo2.HeaderText = "2 квартал";
            this.columnKolvo2.Name = "columnKolvo2";
            this.columnKolvo2.Width = 80;
            // 
            // columnKolvo3
            // 
            this.columnKolvo3.DataPropertyName = "KOLVO3";
            this.columnKolvo3.HeaderText = "3 квартал";
            this.columnKolvo3.Name = "columnKolvo3";
            this.columnKolvo3.Width = 80;
            // 
            // columnKolvo4
            // 
            this.columnKolvo4.DataPropertyName = "KOLVO4";
            this.columnKolvo4.HeaderText = "4 квартал";
            this.columnKolvo4.Name = "columnKolvo4";
            this.columnKolvo4.Width = 80;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(516, 326);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(597, 326);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Отмена";
            // 
            // FormPokvartal
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(684, 361);
            this.Controls.Add(this.dataGridViewPokvartal);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.toolStripPokvartal);
            this.MinimizeBox = false;
            this.Name = "FormPokvartal";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Поквартальное распределение плана";
            this.Load += new System.EventHandler(this.FormPokvartal_Load);
            this.toolStripPokvartal.ResumeLayout(false);
            this.toolStripPokvartal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPokvartal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStripPokvartal;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        public System.Windows.Forms.ToolStripLabel toolStripLabelPeriod;
        private System.Windows.Forms.DataGridView dataGridViewPokvartal;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnKolvoY;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnKolvo1;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnKolvo2;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnKolvo3;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnKolvo4;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
