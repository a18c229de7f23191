/*
 * Handles the calculation form's export, search and dialog actions. Export and the outpatient view
 * first commit the grid's pending edit with EndEdit and then call SaveRaschet, so later checks
 * work on saved values. Export also refuses to run when IsRaznYes is set or when the
 * inpatient/day-care overflow check fails. The overflow check has two parts: IsOverflowStacDnst
 * builds a text with one line per exceeded limit, and CheckOverflowStacDnst shows it. The search
 * methods share the grid's current cell as their starting point, and the Next and Prev buttons are
 * enabled only after a successful match.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;

namespace ReqMoney
{
    public partial class FormRaschetEdit : Form
    {
        /// <summary>
        /// Builds an XML file from the current calculation only. It takes the single header row
        /// plus every row whose ID_RASCHET equals IdCurrentRaschet from six tables, and does so
        /// only after the save and validation steps below pass.
        /// </summary>
        private void toolStripButtonExport_Click(object sender, EventArgs e)
        {
            // Committing the edit before saving keeps the value still being typed in a cell from
            // being lost from the save and the export.
            dataGridViewRaschet.EndEdit();
            SaveRaschet();

            if (IsRaznYes)
            { MessageBox.Show("Экспорт в файл будет доступен после полного заполнения расчета.", "Неполное заполнение расчета", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

            // CheckOverflowStacDnst shows its own detailed warning before this shorter one.
            if (CheckOverflowStacDnst())
            { MessageBox.Show("При превышении допустимой суммы экспорт в файл невозможен.", "Превышение допустимой суммы", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

            DialogResult resultat = folderBrowserDialogExport.ShowDialog();
            if (resultat != DialogResult.OK) return;

            string selectedPath = folderBrowserDialogExport.SelectedPath;
            // Adds a trailing backslash so the file name can be appended directly, for example a
            // folder ending in Export becomes Export\ followed by the file name.
            if (!selectedPath.EndsWith("\\")) selectedPath += "\\";

            // With CodeMedOffice 123 and IdCurrentRaschet 45 the name is RPDS123_45.xml, so
            // exporting the same calculation again to the same folder targets the same file.
            string sFileNameExport = selectedPath + "RPDS" + CodeMedOffice.ToString() + "_" + IdCurrentRaschet.ToString() + ".xml";

            // Clone copies only the tables and schema, not the data, so the rows have to be
            // imported one table at a time below.
            DataSet ds_Raschet = fds.dataSetRaschetes.Clone();

            // Only the first ZGLV row is exported. If that table is empty, this line throws
            // outside the try block further down.
            ds_Raschet.Tables["ZGLV"].ImportRow(fds.dataSetRaschetes.Tables["ZGLV"].Rows[0]);

            DataRow[] arrR = fds.dataSetRaschetes.Tables["PROPERTY"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString());
            DataTable tD = ds_Raschet.Tables["PROPERTY"];
            foreach (DataRow rowD in arrR)
            {
                // The sum is written into the source row before the import, so
                // fds.dataSetRaschetes also holds the new SUMRASCHET value after the export.
                rowD["SUMRASCHET"] = SummaRascheta.ToString();
                tD.ImportRow(rowD);
            }
            arrR = fds.dataSetRaschetes.Tables["PLANZAKAZ"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString());
            tD = ds_Raschet.Tables["PLANZAKAZ"];
            foreach (DataRow rowD in arrR)
            { tD.ImportRow(rowD); }
            arrR = fds.dataSetRaschetes.Tables["RASCHET"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString());
            tD = ds_Raschet.Tables["RASCHET"];
            foreach (DataRow rowD in arrR)
            { tD.ImportRow(rowD); }
            arrR = fds.dataSetRaschetes.Tables["PODUSHFIN"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString());
            tD = ds_Raschet.Tables["PODUSHFIN"];
            foreach (DataRow rowD in arrR)
            {
                // SUMFINRES gets SumAmbFinRes in the same way: it is set on the source row and
                // then copied.
                rowD["SUMFINRES"] = SumAmbFinRes.ToString();
                tD.ImportRow(rowD);
            }
            arrR = fds.dataSetRaschetes.Tables["FACTDATA"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString());
            tD = ds_Raschet.Tables["FACTDATA"];
            foreach (DataRow rowD in arrR)
            { tD.ImportRow(rowD); }
            arrR = fds.dataSetRaschetes.Tables["SUMAMBL"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString());
            tD = ds_Raschet.Tables["SUMAMBL"];
            foreach (DataRow rowD in arrR)
            { tD.ImportRow(rowD); }

            // Only the file write is guarded here. A failure is reported in a message box and does
            // not escape the handler.
            try
            {
                ds_Raschet.WriteXml(sFileNameExport);
                MessageBox.Show("Экспорт данных в файл '" + sFileNameExport + "' успешно завершен.", "Экспорт данных в файл", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Ошибка при записи файла", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        //**********************************************************************************************
        private void SearchUsluga(int StartPosition, string strTemplate, bool isNext)
        {
            // A blank or whitespace-only template resets the search state. It clears the label,
            // disables the buttons and moves the selection back to the code cell of the first row,
            // if there is one.
            if (strTemplate.Trim() == "")
            {
                labelNotFinded.Text = "";
                buttonClear.Enabled = false;
                buttonFindNext.Enabled = false;
                buttonFindPrev.Enabled = false;
                if (dataGridViewRaschet.Rows.Count > 0)
                {
                    dataGridViewRaschet.ClearSelection();
                    dataGridViewRaschet.CurrentCell = dataGridViewRaschet.Rows[0].Cells["cODESDataGridViewTextBoxColumn"];
                    dataGridViewRaschet.Rows[0].Cells["cODESDataGridViewTextBoxColumn"].Selected = true;
                }
                return;
            }
            buttonClear.Enabled = true;
            bool IsFind = false;
            string sNotFind = "не найдено";
            int fr, to, span;
            if (isNext) { fr = 1; to = dataGridViewRaschet.Rows.Count; span = 1; }
            else { fr = dataGridViewRaschet.Rows.Count; to = 1; span = -1; }
            for (int r = 1; r <= dataGridViewRaschet.Rows.Count; r++)
            {
                IsFind = false;
                labelNotFinded.Text = "";
                // Steps from StartPosition and wraps around, so every row is visited once and the
                // start row is visited last. Example going forward with 5 rows and a start of 3:
                // 4, 0, 1, 2, 3. Going back from 3: 2, 1, 0, 4, 3. A start of -1 going forward
                // visits 0 through 4.
                int r_add = StartPosition + r * span;
                if (span == 1 && (r_add > dataGridViewRaschet.Rows.Count - 1)) r_add -= dataGridViewRaschet.Rows.Count;
                if (span == -1 && (r_add < 0)) r_add += dataGridViewRaschet.Rows.Count;
                // The match is a case-sensitive substring test. The code column is checked before
                // the name column in each row, and the first row that matches ends the search.
                if (dataGridViewRaschet.Rows[r_add].Cells["cODESDataGridViewTextBoxColumn"].Value.ToString().IndexOf(strTemplate) > -1)
                {
                    buttonFindNext.Enabled = true;
                    buttonFindPrev.Enabled = true;
                    IsFind = true;
                    dataGridViewRaschet.ClearSelection();
                    dataGridViewRaschet.Rows[r_add].Cells["cODESDataGridViewTextBoxColumn"].Selected = true;
                    dataGridViewRaschet.CurrentCell = dataGridViewRaschet.Rows[r_add].Cells["cODESDataGridViewTextBoxColumn"];
                    break;
                }
                if (dataGridViewRaschet.Rows[r_add].Cells["nAMEUSLDataGridViewTextBoxColumn"].Value.ToString().IndexOf(strTemplate) > -1)
                {
                    buttonFindNext.Enabled = true;
                    buttonFindPrev.Enabled = true;
                    IsFind = true;
                    dataGridViewRaschet.ClearSelection();
                    dataGridViewRaschet.Rows[r_add].Cells["nAMEUSLDataGridViewTextBoxColumn"].Selected = true;
                    dataGridViewRaschet.CurrentCell = dataGridViewRaschet.Rows[r_add].Cells["nAMEUSLDataGridViewTextBoxColumn"];
                    break;
                }
            }
            // If no row matched, the navigation buttons are disabled and the selection is cleared,
            // so a later Next or Prev uses whatever the current cell still is.
            if (!IsFind)
            {
                buttonFindNext.Enabled = false;
                buttonFindPrev.Enabled = false;
                dataGridViewRaschet.ClearSelection();
                labelNotFinded.Text = sNotFind;
            }
        }
        private void textBoxTemplate_TextChanged(object sender, EventArgs e)
        {
            // Starting at -1 makes each change to the text search from the first row.
            SearchUsluga(-1, textBoxTemplate.Text, true);
        }

        private void buttonFindNext_Click(object sender, EventArgs e)
        {
            // Searches onward from the current row. If the current row is the only match, the
            // search comes back to it.
            SearchUsluga(dataGridViewRaschet.CurrentCell.RowIndex, textBoxTemplate.Text, true);
        }

        private void buttonFindPrev_Click(object sender, EventArgs e)
        {
            SearchUsluga(dataGridViewRaschet.CurrentCell.RowIndex, textBoxTemplate.Text, false);
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            textBoxTemplate.Text = "";
        }
        //**********************************************************************************************
        private void toolStripButtonPrognoz_Click(object sender, EventArgs e)
        {
            FormPrognoz formPrognoz = new FormPrognoz();
            formPrognoz.dataSetUslMedPom = dataSetUslMedPom;
            formPrognoz.dataSetMedusluges = dataSetMedusluges;
            formPrognoz.dataSetForGrid = dataSetForGrid;
            // The dialog's own sum dataset is cleared so that rows from an earlier opening are not
            // kept. When IsAmbulSummes is set, SUMAMBL is then filled with two fixed rows followed
            // by one row for each non-zero sum of this calculation.
            formPrognoz.dataSetAmbulSum.Clear();
            if (IsAmbulSummes)
            {
                DataRow rowPodFin = formPrognoz.dataSetAmbulSum.Tables["SUMAMBL"].NewRow();
                rowPodFin["NAME"] = "Сумма подушевого финансирования";
                rowPodFin["SUMMA"] = SumPodushFin;
                formPrognoz.dataSetAmbulSum.Tables["SUMAMBL"].Rows.Add(rowPodFin);
                DataRow rowNotPrik = formPrognoz.dataSetAmbulSum.Tables["SUMAMBL"].NewRow();
                rowNotPrik["NAME"] = "Сумма стоимости не по прикреплению";
                rowNotPrik["SUMMA"] = SumNotPrik;
                formPrognoz.dataSetAmbulSum.Tables["SUMAMBL"].Rows.Add(rowNotPrik);
                DataRow[] rowsD = fds.dataSetRaschetes.Tables["SUMAMBL"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString());
                foreach (DataRow rowD in rowsD)
                {
                    decimal val = decimal.Parse(rowD["SUMMA"].ToString());
                    if (val != 0.0M)
                    {
                        // The type name is looked up in SUMAMBLTYPE by IDAMBLTYPE. If no row
                        // matches, the row is labelled "не определено".
                        int IdAmbulType = int.Parse(rowD["IDAMBLTYPE"].ToString());
                        DataRow[] rowsT = dataSetPrognoses.Tables["SUMAMBLTYPE"].Select("ID = " + IdAmbulType.ToString());
                        string AmbulTypeName = "не определено";
                        if (rowsT.Length > 0) AmbulTypeName = rowsT[0]["NAME"].ToString();
                        DataRow rowNotPrik2 = formPrognoz.dataSetAmbulSum.Tables["SUMAMBL"].NewRow();
                        rowNotPrik2["NAME"] = AmbulTypeName;
                        rowNotPrik2["SUMMA"] = val;
                        formPrognoz.dataSetAmbulSum.Tables["SUMAMBL"].Rows.Add(rowNotPrik2);
                    }
                }

            }
            formPrognoz.ShowDialog();
        }

        private void toolStripButtonAmbulator_Click(object sender, EventArgs e)
        {
            dataGridViewRaschet.EndEdit();
            SaveRaschet();

            if (IsAmbulSummes)
            {
            }
            else
            {
                // The outpatient breakdown is shown only when IsAmbulSummes is not set and the
                // calculation is fully filled.
                if (IsRaznYes)
                { MessageBox.Show("Просмотр сумм по амбулаторной помощи будет доступен после полного заполнения расчета.", "Неполное заполнение расчета", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

                FormAmbulator formAmbulator = new FormAmbulator();
                formAmbulator.typeViewAmbul = 1;
                formAmbulator.SumAmbProchie = SumAmbProchie;
                formAmbulator.SumAmbSvoi = SumAmbSvoi;
                formAmbulator.SumAmbChuzhie = SumAmbChuzhie;
                formAmbulator.SumAmbFinRes = SumAmbFinRes;
                formAmbulator.SumAmbDiagnos = SumAmbDiagnos;
                formAmbulator.SumAmbStomat = SumAmbStomat;
                formAmbulator.SumAmbDispans = SumAmbDispans;
                formAmbulator.SumAmbCitolog = SumAmbCitolog;
                formAmbulator.ShowDialog();
            }
        }

        private void buttonLimit_Click(object sender, EventArgs e)
        {
            FormLimits formLimits = new FormLimits();
            formLimits.dataSetLimits = dataSetLimits;
            formLimits.bindingSourceForGrid = bindingSourceForGrid;
            formLimits.ShowDialog();
        }
        //**********************************************************************************************
        private void dataGridViewRaschet_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            statusStripRaschet.Items[0].Text = "";
            DataGridView gridView = (DataGridView)sender;
            DataGridViewRow rowX = gridView.Rows[e.RowIndex];
            // Runs only while the limit button is visible. The first LIMIT row that matches the
            // office, CODEN and TYPEVORD and has a non-empty LIMITKOLVO is shown. Otherwise the
            // status text stays empty, as it was cleared above.
            if (buttonLimit.Visible && rowX != null)
            {
                foreach (DataRow rowD in dataSetLimits.Tables["LIMIT"].Rows)
                {
                    if (rowD["CODEMEDOFFICE"].ToString() == CodeMedOffice.ToString() &&
                        rowD["CODEN"].ToString() == rowX.Cells["cODENDataGridViewTextBoxColumn"].Value.ToString() &&
                        rowD["TYPEVORD"].ToString() == rowX.Cells["vIDVDDataGridViewTextBoxColumn"].Value.ToString() &&
                        rowD["LIMITKOLVO"].ToString() != "")
                    {
                        statusStripRaschet.Items[0].Text = "Допустимый годовой объем по медуслуге " + rowX.Cells["cODESDataGridViewTextBoxColumn"].Value.ToString() +
                            " (" + rowX.Cells["nAMEVDDataGridViewTextBoxColumn"].Value.ToString() + ") = " + rowD["LIMITKOLVO"].ToString();
                        break;
                    }
                }
            }
        }
        //**********************************************************************************************
        private void buttonFactData_Click(object sender, EventArgs e)
        {
            FormFactData formFactData = new FormFactData();
            formFactData.tableFactData = fds.dataSetRaschetes.Tables["FACTDATA"];
            formFactData.tableMedusluges = dataSetMedusluges.Tables["MEDUSLUGA"];
            // The sub-service id is taken by the selected tab index, so arrSubUslMedPom must be in
            // the same order as the tabs.
            formFactData.idSubUsl = arrSubUslMedPom[tabControlSubUsl.SelectedIndex];
            formFactData.idCurrentRaschet = IdCurrentRaschet;
            formFactData.ShowDialog();
        }
        /// <summary>
        /// Returns one text line for each sub-service of services 1 and 2 whose calculated sum is
        /// above its SUMSTAC limit for this office. It returns an empty string when none is above.
        /// Sub-services without a limit row are skipped. If there are several limit rows, only the
        /// first is used.
        /// </summary>
        private string IsOverflowStacDnst()
        {
            string retVal = "";
            foreach (DataRow rowUsl in dataSetUslMedPom.Tables["USLMEDPOM"].Rows)
            {
                if (rowUsl["IDUSLMEDPOM"].ToString() == "1" || rowUsl["IDUSLMEDPOM"].ToString() == "2")
                {
                    DataRow[] rowsSub = dataSetUslMedPom.Tables["SUBUSLMEDPOM"].Select("IDUSLMEDPOM = " + rowUsl["IDUSLMEDPOM"].ToString());
                    foreach (DataRow rowSub in rowsSub)
                    {
                        DataRow[] rowsSummaLimit = dataSetPrognoses.Tables["SUMSTAC"].Select("CODEMEDOFFICE = " + CodeMedOffice.ToString() +
                            " and IDSUBUSL = " + rowSub["IDSUBUSL"].ToString());
                        if (rowsSummaLimit.Length > 0)
                        {
                            decimal legalSumma = decimal.Parse(rowsSummaLimit[0]["SUMMA"].ToString());
                            decimal currRasheSumma = 0.0M;
                            // The calculated sum adds up the non-null SUMMA of every RASCHET row
                            // in dataSetForGrid with this IDSUBUSL. Example: a limit of 1000.00
                            // with rows 600, 500 and null gives 1100, which is greater than 1000,
                            // so a line is added. A sum of exactly 1000 passes.
                            DataRow[] rowsRascheta = dataSetForGrid.Tables["RASCHET"].Select("IDSUBUSL = " + rowSub["IDSUBUSL"].ToString());
                            foreach (DataRow rowR in rowsRascheta)
                            {
                                if (rowR["SUMMA"] != System.DBNull.Value) currRasheSumma += decimal.Parse(rowR["SUMMA"].ToString());
                            }
                            if (currRasheSumma > legalSumma)
                            {
                                // Both amounts are formatted with N2, which gives two decimals
                                // with group separators in the current culture.
                                retVal += rowUsl["NAMEUSLSHORT"].ToString() + ", " + rowSub["NAMESUBSHORT"].ToString() + ": допустимая сумма = " + legalSumma.ToString("N2") +
                                    ", сумма по расчету = " + currRasheSumma.ToString("N2") + "\r\n";
                            }
                        }
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Returns true and shows a warning only when IsOverflowStacDnst produced some text. The
        /// warning is a fixed header that names ClassParameters.YearRaschet, followed by the lines
        /// for the exceeded limits.
        /// </summary>
        private bool CheckOverflowStacDnst()
        {
            bool retVal = false;
            string message = IsOverflowStacDnst();
            string messagePattern = "Превышен прогнозируемый допустимый размер доходов на " + ClassParameters.YearRaschet.ToString() +
                "  г. \r\nПовторите расчет или обратитесь в отдел формирования и мониторинга программы ОМС \"Фонд Примерного края\"\r\n\r\n";
            if (message != "")
            {
                retVal = true;
                MessageBox.Show(messagePattern + message, "Превышение допустимой суммы", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return retVal;
        }
    }
}
