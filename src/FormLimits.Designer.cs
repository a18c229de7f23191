using System.Drawing;
using System.Windows.Forms;

namespace ReqMoney
{
    partial class FormLimits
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
            this.dataGridViewLimits = new DataGridView();
            this.columnCodes = new DataGridViewTextBoxColumn();
            this.columnName = new DataGridViewTextBoxColumn();
            this.columnVD = new DataGridViewTextBoxColumn();
            this.columnLimit = new DataGridViewTextBoxColumn();
            this.columnKolvo = new DataGridViewTextBoxColumn();
            this.buttonClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLimits)).BeginInit();
            this.SuspendLayout();
            this.dataGridViewLimits.AllowUserToAddRows = false;
            this.dataGridViewLimits.AllowUserToDeleteRows = false;
            this.dataGridViewLimits.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewLimits.Columns.AddRange(new DataGridViewColumn[] {
            this.columnCodes, this.columnName, this.columnVD, this.columnLimit, this.columnKolvo});
            this.dataGridViewLimits.Location = new Point(12, 12);
            this.dataGridViewLimits.Name = "dataGridViewLimits";
            this.dataGridViewLimits.ReadOnly = true;
            this.dataGridViewLimits.RowHeadersVisible = false;
            this.dataGridViewLimits.Size = new Size(660, 300);
            this.columnCodes.DataPropertyName = "CODES";
            this.columnCodes.HeaderText = "Код";
            this.columnCodes.Name = "columnCodes";
            this.columnCodes.Width = 80;
            this.columnName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.columnName.DataPropertyName = "NAMEUSL";
            this.columnName.HeaderText = "Наименование медуслуги";
            this.columnName.Name = "columnName";
            this.columnVD.DataPropertyName = "NAMEVD";
            this.columnVD.HeaderText = "Взр/дет";
            this.columnVD.Name = "columnVD";
            this.columnVD.Width = 70;
            this.columnLimit.DataPropertyName = "LIMITKOLVO";
            this.columnLimit.HeaderText = "Годовой лимит";
            this.columnLimit.Name = "columnLimit";
            this.columnLimit.Width = 100;
            this.columnKolvo.DataPropertyName = "KOLVO";
            this.columnKolvo.HeaderText = "Введено";
            this.columnKolvo.Name = "columnKolvo";
            this.columnKolvo.Width = 90;
            this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(572, 324);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(100, 25);
            this.buttonClose.Text = "Закрыть";
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(684, 361);
            this.Controls.Add(this.dataGridViewLimits);
            this.Controls.Add(this.buttonClose);
            this.MinimizeBox = false;
            this.Name = "FormLimits";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Годовые лимиты по медуслугам";
            this.Load += new System.EventHandler(this.FormLimits_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLimits)).EndInit();
            this.ResumeLayout(false);
        }

        private DataGridView dataGridViewLimits;
        private DataGridViewTextBoxColumn columnCodes;
        private DataGridViewTextBoxColumn columnName;
        private DataGridViewTextBoxColumn columnVD;
        private DataGridViewTextBoxColumn columnLimit;
        private DataGridViewTextBoxColumn columnKolvo;
        private Button buttonClose;
    }
}
