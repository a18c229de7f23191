using System.Drawing;
using System.Windows.Forms;

namespace ReqMoney
{
    partial class FormAmbulator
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
            this.label1 = new Label();
            this.labelProchie = new Label();
            this.label2 = new Label();
            this.labelSvoi = new Label();
            this.label3 = new Label();
            this.labelChuzhie = new Label();
            this.label4 = new Label();
            this.labelFinRes = new Label();
            this.label5 = new Label();
            this.labelDiagnos = new Label();
            this.label6 = new Label();
            this.labelStomat = new Label();
            this.label7 = new Label();
            this.labelDispans = new Label();
            this.label8 = new Label();
            this.labelCitolog = new Label();
            this.buttonClose = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Прочие медуслуги, не входящие в подушевой норматив";
            this.labelProchie.BorderStyle = BorderStyle.Fixed3D;
            this.labelProchie.Location = new Point(390, 12);
            this.labelProchie.Name = "labelProchie";
            this.labelProchie.Size = new Size(130, 20);
            this.labelProchie.TextAlign = ContentAlignment.MiddleRight;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 43);
            this.label2.Text = "Сумма за 'своих' застрахованных";
            this.labelSvoi.BorderStyle = BorderStyle.Fixed3D;
            this.labelSvoi.Location = new Point(390, 40);
            this.labelSvoi.Name = "labelSvoi";
            this.labelSvoi.Size = new Size(130, 20);
            this.labelSvoi.TextAlign = ContentAlignment.MiddleRight;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 71);
            this.label3.Text = "Сумма за 'чужих' застрахованных";
            this.labelChuzhie.BorderStyle = BorderStyle.Fixed3D;
            this.labelChuzhie.Location = new Point(390, 68);
            this.labelChuzhie.Name = "labelChuzhie";
            this.labelChuzhie.Size = new Size(130, 20);
            this.labelChuzhie.TextAlign = ContentAlignment.MiddleRight;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 99);
            this.label4.Text = "Финансовый результат";
            this.labelFinRes.BorderStyle = BorderStyle.Fixed3D;
            this.labelFinRes.Location = new Point(390, 96);
            this.labelFinRes.Name = "labelFinRes";
            this.labelFinRes.Size = new Size(130, 20);
            this.labelFinRes.TextAlign = ContentAlignment.MiddleRight;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 127);
            this.label5.Text = "Диагностика";
            this.labelDiagnos.BorderStyle = BorderStyle.Fixed3D;
            this.labelDiagnos.Location = new Point(390, 124);
            this.labelDiagnos.Name = "labelDiagnos";
            this.labelDiagnos.Size = new Size(130, 20);
            this.labelDiagnos.TextAlign = ContentAlignment.MiddleRight;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 155);
            this.label6.Text = "Стоматология";
            this.labelStomat.BorderStyle = BorderStyle.Fixed3D;
            this.labelStomat.Location = new Point(390, 152);
            this.labelStomat.Name = "labelStomat";
            this.labelStomat.Size = new Size(130, 20);
            this.labelStomat.TextAlign = ContentAlignment.MiddleRight;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(12, 183);
            this.label7.Text = "Диспансеризация";
            this.labelDispans.BorderStyle = BorderStyle.Fixed3D;
            this.labelDispans.Location = new Point(390, 180);
            this.labelDispans.Name = "labelDispans";
            this.labelDispans.Size = new Size(130, 20);
            this.labelDispans.TextAlign = ContentAlignment.MiddleRight;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(12, 211);
            this.label8.Text = "Цитология";
            this.labelCitolog.BorderStyle = BorderStyle.Fixed3D;
            this.labelCitolog.Location = new Point(390, 208);
            this.labelCitolog.Name = "labelCitolog";
            this.labelCitolog.Size = new Size(130, 20);
            this.labelCitolog.TextAlign = ContentAlignment.MiddleRight;
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(420, 243);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(100, 25);
            this.buttonClose.Text = "Закрыть";
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(534, 280);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelProchie);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelSvoi);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelChuzhie);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labelFinRes);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelDiagnos);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.labelStomat);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.labelDispans);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.labelCitolog);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAmbulator";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Суммы по амбулаторной помощи";
            this.Load += new System.EventHandler(this.FormAmbulator_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private Label labelProchie;
        private Label label2;
        private Label labelSvoi;
        private Label label3;
        private Label labelChuzhie;
        private Label label4;
        private Label labelFinRes;
        private Label label5;
        private Label labelDiagnos;
        private Label label6;
        private Label labelStomat;
        private Label label7;
        private Label labelDispans;
        private Label label8;
        private Label labelCitolog;
        private Button buttonClose;
    }
}
