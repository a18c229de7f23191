/*
 * Annual volume checks, saving and toolbar handlers for the calculation edit form. The quantity
 * check reads the current grid row, looks up the office's annual limit in dataSetLimits, and adds
 * the quarter quantities in dataSetForGrid to the fact rows in fds.dataSetRaschetes before
 * comparing. SaveRaschet copies the header text boxes, replaces the current calculation's RASCHET
 * rows with the non-empty grid rows, and records the outcome in isRaschetSaved. The save button
 * reads that flag afterwards. Both handlers depend on IdCurrentRaschet and CodeMedOffice to select
 * the calculation.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace ReqMoney
{
    public partial class FormRaschetEdit : Form
    {
        #region Вспомогательные функции

        // проверка лимита по мед.услуге для введенного значения
        private void CheckLimitMeduslug(DataGridView grid)
        {
            // если есть таблица лимитов и есть загружаемый грид и редактируемый столбец
            // и есть что-то в редактируемом поле, то производим проверку
            // иначе действий не предпринимаем (нечего нет и нечего проверять)
            if (buttonLimit.Visible && grid.CurrentCell.Value.ToString() != "")
            {
                // codeN and vidVD are the keys matched against the limit, grid and fact tables;
                // codeES and nameVD are used only in the warning text.
                string codeN = grid.CurrentRow.Cells["cODENDataGridViewTextBoxColumn"].Value.ToString();
                string codeES = grid.CurrentRow.Cells["cODESDataGridViewTextBoxColumn"].Value.ToString();
                string vidVD = grid.CurrentRow.Cells["vIDVDDataGridViewTextBoxColumn"].Value.ToString();
                string nameVD = grid.CurrentRow.Cells["nAMEVDDataGridViewTextBoxColumn"].Value.ToString();
                bool fFind = false;
                long iLimit = 0;
                // 1. выясняем, есть ли по данной медуслуге лимит
                // (бежим по таблице лимитов)
                foreach (DataRow drLimit in dataSetLimits.Tables["LIMIT"].Rows)
                {
                    // Values are compared as strings, so the limit's CODEMEDOFFICE must format the
                    // same as CodeMedOffice.
                    if (drLimit["CODEMEDOFFICE"].ToString() == CodeMedOffice.ToString() &&
                        drLimit["CODEN"].ToString() == codeN && drLimit["TYPEVORD"].ToString() == vidVD)
                    {
                        // A matching row with an empty LIMITKOLVO does not count as a limit, and
                        // the search moves on to later rows.
                        if (drLimit["LIMITKOLVO"].ToString() != "")
                        {
                            fFind = true;
                            // The first matching row with a value sets the limit, and the break
                            // ignores any later duplicates; long.Parse throws if the value is not
                            // an integer.
                            iLimit = long.Parse(drLimit["LIMITKOLVO"].ToString());
                            break;
                        }
                    }
                }
                // 2. если есть лимит, то работаем дальше
                if (fFind)
                {
                    // 3. подсчитываем сумму введенных данных по данной медуслуге
                    long i = 0;
                    // суммируем введенные данные
                    foreach (DataRow dr in dataSetForGrid.Tables["RASCHET"].Rows)
                    {
                        // Every grid row with the same service code and kind is counted, across
                        // all four quarter columns.
                        if (dr["CODEN"].ToString() == codeN && dr["VIDVD"].ToString() == vidVD)
                        {
                            // DBNull quarters add nothing, so a row with only KOLK2 = 5
                            // contributes 5.
                            if (dr["KOLK1"] != System.DBNull.Value)
                                i += long.Parse(dr["KOLK1"].ToString());
                            if (dr["KOLK2"] != System.DBNull.Value)
                                i += long.Parse(dr["KOLK2"].ToString());
                            if (dr["KOLK3"] != System.DBNull.Value)
                                i += long.Parse(dr["KOLK3"].ToString());
                            if (dr["KOLK4"] != System.DBNull.Value)
                                i += long.Parse(dr["KOLK4"].ToString());
                        }
                    }
                    // суммируем факт
                    long ifact = 0;
                    // The filter narrows fact rows to this calculation, service code and kind;
                    // CODEN is written unquoted and TYPEVORD is quoted.
                    DataRow[] drFact = fds.dataSetRaschetes.Tables["FACTDATA"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString() + " and CODEN = " + codeN + " and TYPEVORD = '" + vidVD + "'");
                    foreach (DataRow dr in drFact)
                    {
                        // Each matching fact row's KOLVO is parsed and added, giving the fact
                        // already recorded for the year.
                        ifact += long.Parse(dr["KOLVO"].ToString());

                    }
                    // 4. проверяем с лимитом
                    if (i + ifact > iLimit)
                    {
                        string message =
                            "Годовое количество (факт = " + ifact.ToString() + 
                            " и введенные значения = " + i.ToString("N0") + ") по медуслуге " + codeES + 
                            " (" + nameVD + ")\r\n превышает допустимый объем по медуслуге на год (" + 
                            iLimit.ToString("N0") + ").";

                        MessageBox.Show(message, "Превышение допустимого объема по медуслуге", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Only the edited cell is reset to 0, and the other quarters keep their
                        // values.
                        grid.CurrentCell.Value = 0;
                        return;
                    }
                }
            }
        }

        // сохранение расчета заявок
        private void SaveRaschet()
        {
            // шапка
            DataRow[] drProperty = fds.dataSetRaschetes.Tables["PROPERTY"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString());
            // If several header rows match, only the first one gets the text box values.
            if (drProperty.Length > 0)
            {
                drProperty[0]["BOSS"] = textBoxBoss.Text;
                drProperty[0]["EXPOST"] = textBoxExPost.Text;
                drProperty[0]["EXFIO"] = textBoxExFIO.Text;
            }
            // перед сохранением удаляем старый расчет
            DataRow[] dr = fds.dataSetRaschetes.Tables["RASCHET"].Select("ID_RASCHET = "+IdCurrentRaschet.ToString());
            if (dr.Length > 0)
            {
                foreach (DataRow drRemove in dr)
                {
                    fds.dataSetRaschetes.Tables["RASCHET"].Rows.Remove(drRemove);
                }
            }
            
            // бежим по набору ввода (год-грид)
            foreach (DataRow drInput in dataSetForGrid.Tables["RASCHET"].Rows)
            {
                // kolk"Q" может содержать head строку, поэтому передаем исключительно int
                if ((drInput["KOLK1"] == System.DBNull.Value || long.Parse(drInput["KOLK1"].ToString()) == 0) &&
                    (drInput["KOLK2"] == System.DBNull.Value || long.Parse(drInput["KOLK2"].ToString()) == 0) &&
                    (drInput["KOLK3"] == System.DBNull.Value || long.Parse(drInput["KOLK3"].ToString()) == 0) &&
                    (drInput["KOLK4"] == System.DBNull.Value || long.Parse(drInput["KOLK4"].ToString()) == 0))
                {
                   // если нет введеных значений, то просто игнорируем строку
                }
                else
                {
                    DataRow drNewRaschet = fds.dataSetRaschetes.Tables["RASCHET"].NewRow();
                    // Key and tariff columns are copied as strings, which the RASCHET column types
                    // must accept.
                    drNewRaschet["ID_RASCHET"] = IdCurrentRaschet.ToString();
                    drNewRaschet["CODEN"] = drInput["CODEN"].ToString();
                    drNewRaschet["VIDVD"] = drInput["VIDVD"].ToString();
                    drNewRaschet["TARIF"] = drInput["TARIF"].ToString();
                    drNewRaschet["DATEBEG"] = drInput["DATEBEG"].ToString();
                    // kolk"Q" может содержать head строку, поэтому передаем исключительно int
                    if (drInput["KOLK1"] != System.DBNull.Value && long.Parse(drInput["KOLK1"].ToString()) != 0)
                        drNewRaschet["KOLK1"] = drInput["KOLK1"].ToString();
                    if (drInput["KOLK2"] != System.DBNull.Value && long.Parse(drInput["KOLK2"].ToString()) != 0)
                        drNewRaschet["KOLK2"] = drInput["KOLK2"].ToString();
                    if (drInput["KOLK3"] != System.DBNull.Value && long.Parse(drInput["KOLK3"].ToString()) != 0)
                        drNewRaschet["KOLK3"] = drInput["KOLK3"].ToString();
                    if (drInput["KOLK4"] != System.DBNull.Value && long.Parse(drInput["KOLK4"].ToString()) != 0)
                        drNewRaschet["KOLK4"] = drInput["KOLK4"].ToString();
                    // ALIENPERCENT is copied whenever it is present, zero included.
                    if (drInput["ALIENPERCENT"] != System.DBNull.Value )
                        drNewRaschet["ALIENPERCENT"] = drInput["ALIENPERCENT"].ToString();
                    fds.dataSetRaschetes.Tables["RASCHET"].Rows.Add(drNewRaschet);
                }
            }
            // сохраняем
            bool fGood = fds.DataSetRaschetes_Save(CodeMedOffice);
            if (fGood)
                isRaschetSaved = true;
            else
                isRaschetSaved = false;
        }
        #endregion

       

        #region МенюБара
        // сохранить результат
        private void toolStripButtonSaveRaschet_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell being edited so that SaveRaschet reads its value from the
            // grid's data.
            dataGridViewRaschet.EndEdit();
            SaveRaschet();
            // CheckOverflowStacDnst runs after every save attempt, whether it succeeded or failed.
            CheckOverflowStacDnst();
            // The confirmation is shown only when the save call reported success.
            if (isRaschetSaved) System.Windows.Forms.MessageBox.Show("Расчет сохранен.", "Сохранение расчета", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        
        // поквартальное распределение
        private void toolStripButtonPokvartal_Click(object sender, EventArgs e)
        {
            // The dialog works on the calculation selected by IdCurrentRaschet.
            FormPokvartal f = new FormPokvartal(IdCurrentRaschet);
            // передаем все наборы
            f.dataSetRaschetes = fds.dataSetRaschetes;
            // The dialog receives this form's dataset references and period, and it opens modally.
            f.dataSetUslMedPom = dataSetUslMedPom;
            // передаем период        
            f.PeriodQuar = PeriodQuar;
            f.toolStripLabelPeriod.Text = strPeriodName;
            f.ShowDialog();
            // SaveRaschet runs only when the dialog reports YesOK, and it rebuilds the rows from
            // dataSetForGrid and the header text boxes.
            if (f.YesOK)
            {
                SaveRaschet();
            }
            // перегружаем и пересобираем грид
            RecountGrid();
        }
        #endregion
    }
}
