/*
 * Lists the calculation's priced rows for every subsection flagged ISSUMMA = 'Y' and shows their
 * total. Each row's subsection name is built from USLMEDPOM and SUBUSLMEDPOM, and its code, name
 * and sum come from dataSetForGrid's RASCHET table. The ambulatory grid is bound to the public
 * dataSetAmbulSum, which Load does not fill.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ReqMoney
{
    public partial class FormPrognoz : Form
    {
        public DataSet dataSetUslMedPom;
        public DataSet dataSetMedusluges;
        /// <summary>
        /// Must hold a RASCHET table with IDSUBUSL, CODEN, CODES, NAMEUSL and SUMMA.
        /// </summary>
        public DataSet dataSetForGrid;

        public FormPrognoz()
        {
            InitializeComponent();
        }

        private void FormPrognoz_Load(object sender, EventArgs e)
        {
            decimal total = 0.0m;
            foreach (DataRow drss in dataSetUslMedPom.Tables["SUBUSLMEDPOM"].Select("ISSUMMA = 'Y'"))
            {
                string name = drss["NAMESUBSHORT"].ToString();
                DataRow[] drs = dataSetUslMedPom.Tables["USLMEDPOM"].Select("IDUSLMEDPOM = " + drss["IDUSLMEDPOM"].ToString());
                if (drs.Length > 0)
                    name = drs[0]["NAMEUSLSHORT"].ToString() + " (" + name + ")";
                // Rows with a null SUMMA are left out, so Convert.ToDecimal never sees DBNull; the
                // rest follow CODEN order.
                foreach (DataRow dr in dataSetForGrid.Tables["RASCHET"].Select("IDSUBUSL = " + drss["IDSUBUSL"].ToString() + " and SUMMA IS NOT NULL", "CODEN"))
                {
                    dataGridViewPrognoz.Rows.Add(name, dr["CODES"], dr["NAMEUSL"], dr["SUMMA"]);
                    total += Convert.ToDecimal(dr["SUMMA"]);
                }
            }
            // N2 uses the current culture, so the group and decimal separators follow the machine
            // settings.
            labelTotal.Text = total.ToString("N2");
        }
    }
}
