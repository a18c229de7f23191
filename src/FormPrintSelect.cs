/*
 * Asks which of two report kinds to build and returns the choice in TypeReport.
 */
using System;
using System.Windows.Forms;

namespace ReqMoney
{
    public partial class FormPrintSelect : Form
    {
        /// <summary>
        /// Stays "" on Cancel or close; it becomes "Print" or "View" only through OK.
        /// </summary>
        public string TypeReport = "";

        public FormPrintSelect()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            TypeReport = radioButtonPrint.Checked ? "Print" : "View";
            Close();
        }
    }
}
