using System.Drawing;
using System.Windows.Forms;

namespace ReqMoney
{
    partial class FormFactData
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
            this.dataGridViewFactData = new DataGridView();
            this.columnCodes = new DataGridViewTextBoxColumn();
            this.columnName = new DataGridViewTextBoxColumn();
            this.columnVD = new DataGridViewTextBoxColumn();
            this.columnKolvo = new DataGridViewTextBoxColumn();
            this.columnSumma = new DataGridViewTextBoxColumn();
            this.label1 = new Label();
            this.labelTotalKolvo = new Label();
            this.label2 = new Label();
            this.labelTotalSumma = new Label();
            this.buttonClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFactData)).BeginInit();
            this.SuspendLayout();
            this.dataGridViewFactData.AllowUserToAddRows = false;
            this.dataGridViewFactData.AllowUserToDeleteRows = false;
            this.dataGridViewFactData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewFactData.Columns.AddRange(new DataGridViewColumn[] {
            this.columnCodes, this.columnName, this.columnVD, this.columnKolvo, this.columnSumma});
            this.dataGridViewFactData.Location = new Point(12, 12);
            this.dataGridViewFactData.Name = "dataGridViewFactData";
            this.dataGridViewFactData.ReadOnly = true;
            this.dataGridViewFactData.RowHeadersVisible = false;
            this.dataGridViewFactData.Size = new Size(660, 300);
            this.columnCodes.DataPropertyName = "CODES";
            this.columnCodes.HeaderText = "Код";
            this.columnCodes.Name = "columnCodes";
            this.columnCodes.Width = 80;
            this.columnName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.columnName.DataPropertyName = "NAMEUSLG";
            this.columnName.HeaderText = "Наименование медуслуги";
            this.columnName.Name = "columnName";
            this.columnVD.DataPropertyName = "NAMEVD";
            this.columnVD.HeaderText = "Взр/дет";
            this.columnVD.Name = "columnVD";
            this.columnVD.Width = 70;
            this.columnKolvo.DataPropertyName = "KOLVO";
            this.columnKolvo.HeaderText = "Количество";
            this.columnKolvo.Name = "columnKolvo";
            this.columnKolvo.Width = 90;
            this.columnSumma.DataPropertyName = "SUMMA";
            this.columnSumma.DefaultCellStyle.Format = "N2";
            this.columnSumma.HeaderText = "Сумма";
            this.columnSumma.Name = "columnSumma";
            this.columnSumma.Width = 110;
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 330);
            this.label1.Text = "Итого количество:";
            this.labelTotalKolvo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelTotalKolvo.AutoSize = true;
            this.labelTotalKolvo.Location = new Point(130, 330);
            this.labelTotalKolvo.Name = "labelTotalKolvo";
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(230, 330);
            this.label2.Text = "Итого сумма:";
            this.labelTotalSumma.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelTotalSumma.AutoSize = true;
            this.labelTotalSumma.Location = new Point(320, 330);
            this.labelTotalSumma.Name = "labelTotalSumma";
            this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(572, 324);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(100, 25);
            this.buttonClose.Text = "Закрыть";
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(684, 361);
            this.Controls.Add(this.dataGridViewFactData);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelTotalKolvo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelTotalSumma);
            this.Controls.Add(this.buttonClose);
            this.MinimizeBox = false;
            this.Name = "FormFactData";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Фактические данные";
            this.Load += new System.EventHandler(this.FormFactData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFactData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DataGridView dataGridViewFactData;
        private DataGridViewTextBoxColumn columnCodes;
        private DataGridViewTextBoxColumn columnName;
        private DataGridViewTextBoxColumn columnVD;
        private DataGridViewTextBoxColumn columnKolvo;
        private DataGridViewTextBoxColumn columnSumma;
        private Label label1;
        private Label labelTotalKolvo;
        private Label label2;
        private Label labelTotalSumma;
        private Button buttonClose;
    }
}
