/*
 * Compares annual limits from the LIMIT table with the quarterly quantities entered in the grid
 * rows. It builds one output row for each CODEN and VIDVD pair that has a limit. The caller sets
 * dataSetLimits and bindingSourceForGrid before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ReqMoney
{
    public partial class FormLimits : Form
    {
        public DataSet dataSetLimits;
        public BindingSource bindingSourceForGrid;

        public FormLimits()
        {
            InitializeComponent();
        }

        private void FormLimits_Load(object sender, EventArgs e)
        {
            DataTable table = new DataTable();
            table.Columns.Add("CODES");
            table.Columns.Add("NAMEUSL");
            table.Columns.Add("NAMEVD");
            table.Columns.Add("LIMITKOLVO", typeof(long));
            table.Columns.Add("KOLVO", typeof(long));
            // Holds one output row per pair, or null when the pair has no limit. This means LIMIT
            // is scanned once per pair, and repeated grid rows add into the same row.
            Dictionary<string, DataRow> rows = new Dictionary<string, DataRow>();
            foreach (DataRowView rowG in bindingSourceForGrid)
            {
                string key = rowG["CODEN"] + " " + rowG["VIDVD"];
                DataRow row;
                if (!rows.TryGetValue(key, out row))
                {
                    foreach (DataRow rowL in dataSetLimits.Tables["LIMIT"].Rows)
                    {
                        // Matching compares string forms, a limit with an empty LIMITKOLVO is
                        // ignored, and the first match wins.
                        if (rowL["CODEN"].ToString() == rowG["CODEN"].ToString() && rowL["TYPEVORD"].ToString() == rowG["VIDVD"].ToString() &&
                            rowL["LIMITKOLVO"].ToString() != "")
                        {
                            row = table.Rows.Add(rowG["CODES"], rowG["NAMEUSL"], rowG["NAMEVD"], rowL["LIMITKOLVO"], 0L);
                            break;
                        }
                    }
                    rows[key] = row;
                }
                // Pairs without a limit are left out of the table.
                if (row == null) continue;
                // Empty quarters are skipped. For example, rows with 10, empty, 5, empty and 3,
                // empty, empty, empty give KOLVO 18.
                foreach (string col in new[] { "KOLK1", "KOLK2", "KOLK3", "KOLK4" })
                    if (rowG[col] != DBNull.Value) row["KOLVO"] = (long)row["KOLVO"] + Convert.ToInt64(rowG[col]);
            }
            dataGridViewLimits.AutoGenerateColumns = false;
            dataGridViewLimits.DataSource = table;
        }
    }
}
