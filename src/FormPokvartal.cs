/*
 * Lets the user edit the four quarterly plan quantities (KOLVO1 to KOLVO4) of one calculation's
 * PLANZAKAZ rows. The caller sets dataSetRaschetes, dataSetUslMedPom and PeriodQuar before the
 * form is shown, because Load reads all three. Load copies the matching rows into a private table
 * with an added NAME column and binds the grid to that copy. The quarters of the fact period are
 * locked. Only OK copies the quarters back into the live rows and sets YesOK; any other way of
 * closing leaves PLANZAKAZ untouched.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ReqMoney
{
    public partial class FormPokvartal : Form
    {
        /// <summary>
        /// Load reads its PLANZAKAZ table and OK writes into rows of that same table, so the caller
        /// sees the result in its own data set.
        /// </summary>
        public DataSet dataSetRaschetes;
        public DataSet dataSetUslMedPom;
        /// <summary>
        /// The number of fact quarters; 0 locks nothing and values above 4 act as 4. For example, 2
        /// locks KOLVO1 and KOLVO2, hides KOLVO2 and titles KOLVO1 as the whole period.
        /// </summary>
        public int PeriodQuar;
        /// <summary>
        /// Set only in buttonOK_Click, so it stays false after Cancel or the window's close box.
        /// </summary>
        public bool YesOK;
        int idRaschet;
        /// <summary>
        /// The live PLANZAKAZ rows in Select order; row i of tablePlan is the copy of rowsPlan[i],
        /// and OK relies on this pairing.
        /// </summary>
        DataRow[] rowsPlan;
        DataTable tablePlan;

        public FormPokvartal(int idRaschet)
        {
            InitializeComponent();
            this.idRaschet = idRaschet;
        }

        private void FormPokvartal_Load(object sender, EventArgs e)
        {
            // The grid edits a copy of the plan rows; PLANZAKAZ itself changes only on OK.
            rowsPlan = dataSetRaschetes.Tables["PLANZAKAZ"].Select("ID_RASCHET = " + idRaschet.ToString());
            // Clone copies the schema without rows. NAME exists only in the copy, so writing back
            // touches the KOLVO columns alone.
            tablePlan = dataSetRaschetes.Tables["PLANZAKAZ"].Clone();
            tablePlan.Columns.Add("NAME");
            foreach (DataRow dr in rowsPlan)
            {
                // ImportRow appends the copy at the end, so Rows.Count - 1 below is this row.
                tablePlan.ImportRow(dr);
                // The name stays empty when the subsection is not found. It is the subsection's
                // short name alone when its service type is missing, and "service (subsection)"
                // when both are found.
                string name = "";
                DataRow[] drss = dataSetUslMedPom.Tables["SUBUSLMEDPOM"].Select("IDSUBUSL = " + dr["IDSUBUSL"].ToString());
                if (drss.Length > 0)
                {
                    name = drss[0]["NAMESUBSHORT"].ToString();
                    DataRow[] drs = dataSetUslMedPom.Tables["USLMEDPOM"].Select("IDUSLMEDPOM = " + drss[0]["IDUSLMEDPOM"].ToString());
                    if (drs.Length > 0)
                        name = drs[0]["NAMEUSLSHORT"].ToString() + " (" + name + ")";
                }
                tablePlan.Rows[tablePlan.Rows.Count - 1]["NAME"] = name;
            }
            dataGridViewPokvartal.DataSource = tablePlan;

            // As in the main grid: the quarters of the fact period are locked, and quarter 1
            // stands for the whole period while the others are hidden.
            DataGridViewColumn[] quarters = { columnKolvo1, columnKolvo2, columnKolvo3, columnKolvo4 };
            // Quarter 1 stays visible even when locked, because it carries the whole-period value.
            for (int q = 1; q <= PeriodQuar && q <= 4; q++)
            {
                quarters[q - 1].ReadOnly = true;
                quarters[q - 1].DefaultCellStyle.BackColor = Color.AliceBlue;
                if (q > 1)
                    quarters[q - 1].Visible = false;
            }
            if (PeriodQuar > 0)
                columnKolvo1.HeaderText = "за период";
        }

        /// <summary>
        /// The cell is set to DBNull and the pending edit is cancelled, so a bad entry leaves no
        /// text behind.
        /// </summary>
        private void dataGridViewPokvartal_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Also reached for an emptied cell: Mono cannot parse "" into a number column.
            dataGridViewPokvartal[e.ColumnIndex, e.RowIndex].Value = DBNull.Value;
            dataGridViewPokvartal.CancelEdit();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // EndEdit commits the open cell and EndCurrentEdit commits the row into tablePlan;
            // without both, the last typed value would be missed by the copy below.
            dataGridViewPokvartal.EndEdit();
            BindingContext[tablePlan].EndCurrentEdit();
            // All four quarters are copied, including locked ones, which come back unchanged.
            for (int i = 0; i < rowsPlan.Length; i++)
                for (int q = 1; q <= 4; q++)
                    rowsPlan[i]["KOLVO" + q] = tablePlan.Rows[i]["KOLVO" + q];
            YesOK = true;
            Close();
        }
    }
}
