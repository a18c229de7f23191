/*
 * Shows eight ambulatory-care sums that the caller assigns to the public fields. When the form
 * loads, it writes each sum into its matching bordered label with two decimals and group
 * separators.
 */
using System;
using System.Windows.Forms;

namespace ReqMoney
{
    public partial class FormAmbulator : Form
    {
        public int typeViewAmbul;
        public decimal SumAmbProchie, SumAmbSvoi, SumAmbChuzhie, SumAmbFinRes, SumAmbDiagnos, SumAmbStomat, SumAmbDispans, SumAmbCitolog;

        public FormAmbulator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fields are copied into the labels only here, once per load, so they must be set
        /// before the form is shown.
        /// </summary>
        private void FormAmbulator_Load(object sender, EventArgs e)
        {
            labelProchie.Text = SumAmbProchie.ToString("N2");
            labelSvoi.Text = SumAmbSvoi.ToString("N2");
            labelChuzhie.Text = SumAmbChuzhie.ToString("N2");
            labelFinRes.Text = SumAmbFinRes.ToString("N2");
            labelDiagnos.Text = SumAmbDiagnos.ToString("N2");
            labelStomat.Text = SumAmbStomat.ToString("N2");
            labelDispans.Text = SumAmbDispans.ToString("N2");
            labelCitolog.Text = SumAmbCitolog.ToString("N2");
        }
    }
}
