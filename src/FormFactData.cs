/*
 * Lists the fact rows of one calculation that belong to one subsection, joining each to its
 * service row for code and name, and totals their quantities and sums. The caller sets both
 * tables, idSubUsl and idCurrentRaschet before the form loads.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ReqMoney
{
    public partial class FormFactData : Form
    {
        public DataTable tableFactData;
        public DataTable tableMedusluges;
        public int idSubUsl;
        public int idCurrentRaschet;

        public FormFactData()
        {
            InitializeComponent();
        }

        private void FormFactData_Load(object sender, EventArgs e)
        {
            DataTable table = new DataTable();
            table.Columns.Add("CODES");
            table.Columns.Add("NAMEUSLG");
            table.Columns.Add("NAMEVD");
            table.Columns.Add("KOLVO", typeof(long));
            table.Columns.Add("SUMMA", typeof(decimal));
            long totalKolvo = 0;
            decimal totalSumma = 0;
            foreach (DataRow rowF in tableFactData.Select("ID_RASCHET = " + idCurrentRaschet))
            {
                // Fact rows whose CODEN has no service in subsection idSubUsl are skipped; if
                // several services match, the first gives the code and name.
                DataRow[] rowsU = tableMedusluges.Select("CODEN = " + rowF["CODEN"] + " and IDSUBUSL = " + idSubUsl);
                if (rowsU.Length == 0) continue;
                // An empty KOLVO or SUMMA counts as zero, both in the shown row and in the totals.
                long kolvo = rowF["KOLVO"] == DBNull.Value ? 0 : Convert.ToInt64(rowF["KOLVO"]);
                decimal summa = rowF["SUMMA"] == DBNull.Value ? 0 : Convert.ToDecimal(rowF["SUMMA"]);
                // TYPEVORD "D" is shown as children; any other value, empty included, is shown as
                // adults.
                table.Rows.Add(rowsU[0]["CODES"], rowsU[0]["NAMEUSLG"], rowF["TYPEVORD"].ToString() == "D" ? "дет" : "взр", kolvo, summa);
                totalKolvo += kolvo;
                totalSumma += summa;
            }
            dataGridViewFactData.AutoGenerateColumns = false;
            dataGridViewFactData.DataSource = table;
            labelTotalKolvo.Text = totalKolvo.ToString();
            labelTotalSumma.Text = totalSumma.ToString("N2");
        }
    }
}
