/*
 * Recomputes a medical-care calculation screen from several in-memory DataSets, and recomputes it
 * again whenever the user switches subservice tab or finishes editing a grid cell. RecountGrid
 * walks every subservice in arrSubUslMedPom and combines its planned quantities (PLANZAKAZ), the
 * quarterly counts typed into the RASCHET grid and the stored fact data (FACTDATA). It writes row
 * totals back into the grid rows and builds shared form fields such as the SumAmb* buckets,
 * IsRaznYes and SummaRascheta. It fills the plan, fact, sum and difference labels only for the
 * selected tab. The two event handlers, and the data-error handler through CellEndEdit, all finish
 * by calling RecountGrid, so every edit leaves the labels and totals in step with the data.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ReqMoney
{
    public partial class FormRaschetEdit : Form
    {
        /// <summary>
        /// Rebuilds every total from scratch on each call: it resets the shared fields, loops over
        /// all subservices, and only then sets the calculation and ambulatory totals. Any caller
        /// can run it at any time, and the result does not depend on earlier calls.
        /// </summary>
        private void RecountGrid()
        {
            // The tab index is also used as a position in arrSubUslMedPom, so the tabs must be in
            // the same order as that array. With no tab selected it is -1, and the labels for a
            // single subservice are then left as they were.
            int i = tabControlSubUsl.SelectedIndex;

            String s = "";
            buttonLimit.Visible = false;
            if (i >= 0)
                s = "IDSUBUSL = " + arrSubUslMedPom[i];
            else
                s = "1 = 0";
            // The filter "1 = 0" matches no row, so the grid is empty when no tab is selected.
            // This filter limits only what the grid and the later bindingSourceForGrid loop see,
            // not the DataTable.Select calls below.
            bindingSourceForGrid.Filter = s;

            // The SumAmb* fields and IsRaznYes are shared with other code in the form and are
            // built up across the loop, so they must be zeroed here or each recount would add to
            // the previous one.
            decimal summperiod = 0.0m;
            decimal summprognoz = 0.0m;
            SumAmbProchie = 0.0m;
            SumAmbSvoi = 0.0m;
            SumAmbChuzhie = 0.0m;
            SumAmbFinRes = 0.0m;
            SumAmbDiagnos = 0.0m;
            SumAmbStomat = 0.0m;
            SumAmbDispans = 0.0m;
            SumAmbCitolog = 0.0m;
            decimal summveed = 0.0m;
            IsRaznYes = false;

            // Every subservice is processed, not just the visible one, because the calculation
            // total, the forecast total and IsRaznYes cover all of them.
            for (Int32 idsubusl = 0; idsubusl < MaxSubUslMedPom; ++idsubusl)
            {
                long plankolvo = 0;
                long plankolvo1 = 0;
                long plankolvo2 = 0;
                long plankolvo3 = 0;
                long plankolvo4 = 0;

                // Expects a plan row for every subservice of the current calculation. Only the
                // first match is read, and an empty result makes the [0] index throw.
                DataRow[] strdo = fds.dataSetRaschetes.Tables["PLANZAKAZ"].Select("ID_RASCHET = " + IdCurrentRaschet + " and IDSUBUSL = " + arrSubUslMedPom[idsubusl]);
                if (strdo[0]["KOLVOY"] != DBNull.Value) plankolvo = long.Parse(strdo[0]["KOLVOY"].ToString());
                if (strdo[0]["KOLVO1"] != DBNull.Value) plankolvo1 = long.Parse(strdo[0]["KOLVO1"].ToString());
                if (strdo[0]["KOLVO2"] != DBNull.Value) plankolvo2 = long.Parse(strdo[0]["KOLVO2"].ToString());
                if (strdo[0]["KOLVO3"] != DBNull.Value) plankolvo3 = long.Parse(strdo[0]["KOLVO3"].ToString());
                if (strdo[0]["KOLVO4"] != DBNull.Value) plankolvo4 = long.Parse(strdo[0]["KOLVO4"].ToString());

                long factkolvo = 0;
                long factkolvo1 = 0;
                long factkolvo2 = 0;
                long factkolvo3 = 0;
                long factkolvo4 = 0;
                decimal factsumma = 0.0m;
                decimal factsumma1 = 0.0m;
                decimal factsumma2 = 0.0m;
                decimal factsumma3 = 0.0m;
                decimal factsumma4 = 0.0m;

                // Takes every grid row of this subservice straight from the table, whatever filter
                // the binding source has.
                DataRow[] strchet = dataSetForGrid.Tables["RASCHET"].Select("IDSUBUSL = " + arrSubUslMedPom[idsubusl]);

                // The AMBUL and PROCHIE lists are rebuilt for each subservice, so codes collected
                // for one subservice are not summed again under the next.
                dataSetAmbul.Clear();

                foreach (DataRow dr in strchet)
                {
                    long kolbyl = 0;
                    decimal sumbyl = 0.0m;
                    // TARIF is parsed with no DBNull check, so every grid row needs a tariff even
                    // when all its quarterly counts are empty.
                    decimal tarifbyl = decimal.Parse(dr["TARIF"].ToString());
                    if (dr["KOLK1"] != DBNull.Value)
                    {
                        long tmpkol = long.Parse(dr["KOLK1"].ToString());
                        decimal tmpsum = tmpkol * tarifbyl;
                        kolbyl += tmpkol; sumbyl += tmpsum;
                        factkolvo1 += tmpkol;
                        factsumma1 += tmpsum;
                    }
                    if (dr["KOLK2"] != DBNull.Value)
                    {
                        long tmpkol = long.Parse(dr["KOLK2"].ToString());
                        decimal tmpsum = tmpkol * tarifbyl;
                        kolbyl += tmpkol; sumbyl += tmpsum;
                        factkolvo2 += tmpkol;
                        factsumma2 += tmpsum;
                    }
                    if (dr["KOLK3"] != DBNull.Value)
                    {
                        long tmpkol = long.Parse(dr["KOLK3"].ToString());
                        decimal tmpsum = tmpkol * tarifbyl;
                        kolbyl += tmpkol; sumbyl += tmpsum;
                        factkolvo3 += tmpkol;
                        factsumma3 += tmpsum;
                    }
                    if (dr["KOLK4"] != DBNull.Value)
                    {
                        long tmpkol = long.Parse(dr["KOLK4"].ToString());
                        decimal tmpsum = tmpkol * tarifbyl;
                        kolbyl += tmpkol; sumbyl += tmpsum;
                        factkolvo4 += tmpkol;
                        factsumma4 += tmpsum;
                    }

                    // A zero total is stored as DBNull so the cell shows blank. A row whose counts
                    // cancel out, such as 5 and -5, also comes out blank.
                    if (kolbyl == 0) dr["KOLVO"] = DBNull.Value;
                    else dr["KOLVO"] = kolbyl;
                    if (sumbyl == 0.0m) dr["SUMMA"] = DBNull.Value;
                    else dr["SUMMA"] = sumbyl;

                    // Subservices 5 to 8 are the ones whose sums go into the ambulatory buckets
                    // below and into summveed.
                    if (IsAmbulatorYes == true)
                    {
                        if (arrSubUslMedPom[idsubusl] == 5 || arrSubUslMedPom[idsubusl] == 6 ||
                            arrSubUslMedPom[idsubusl] == 7 || arrSubUslMedPom[idsubusl] == 8)
                        {
                            // The service must exist in MEDUSLUGA, or ldr[0] throws. Its LETTER
                            // decides which list the code joins.
                            DataRow[] ldr = dataSetMedusluges.Tables["MEDUSLUGA"].Select("CODEN = " + dr["CODEN"]);
                            string vid = ldr[0]["LETTER"].ToString();

                            // A letter other than G, J or A puts the row in neither list. Its sum
                            // then reaches summveed but none of the three buckets, so the
                            // consistency message at the end of the method appears as well.
                            if (vid != "G" && vid != "J")
                                if (vid != "A")
                                    MessageBox.Show("Недопустимая буква '" + vid + "' для медуслуги "
                                        + dr["CODES"] + ".\r\nРасчет по амбулаторной помощи будет некорректным.\r\nОбратитесь к разработчику.", "Ошибка", 
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);


                            // Each CODEN plus type pair is added only once. The loops below select
                            // all grid rows for that pair, so a duplicate entry would count those
                            // rows twice.
                            if (vid == "G" || vid == "J")
                            {
                                DataRow[] drarr = dataSetAmbul.Tables["PROCHIE"].Select("CODEN = " 
                                    + dr["CODEN"] + " and TYPEVORD = '" + dr["VIDVD"] + "'");
                                if (drarr.Length == 0)
                                {
                                    DataRow drnew = dataSetAmbul.Tables["PROCHIE"].NewRow();
                                    drnew["CODEN"] = dr["CODEN"].ToString();
                                    drnew["TYPEVORD"] = dr["VIDVD"].ToString();
                                    dataSetAmbul.Tables["PROCHIE"].Rows.Add(drnew);
                                }
                            }

                            if (vid == "A")
                            {
                                DataRow[] drarr = dataSetAmbul.Tables["AMBUL"].Select("CODEN = " 
                                    + dr["CODEN"] + " and TYPEVORD = '" + dr["VIDVD"] + "'");
                                if (drarr.Length == 0)
                                {
                                    DataRow drnew = dataSetAmbul.Tables["AMBUL"].NewRow();
                                    drnew["CODEN"] = dr["CODEN"].ToString();
                                    drnew["TYPEVORD"] = dr["VIDVD"].ToString();
                                    dataSetAmbul.Tables["AMBUL"].Rows.Add(drnew);
                                }
                            }

                        }
                    }
                }

                // For each A-letter code, splits its money between SumAmbChuzhie, the ALIENPERCENT
                // share rounded down, and SumAmbSvoi, the remainder. Both fact data and grid rows
                // take part.
                foreach (DataRow dr in dataSetAmbul.Tables["AMBUL"].Rows)
                {
                    decimal timesum = 0.0m;
                    decimal finsum = 0.0m;

                    DataRow[] factdata = fds.dataSetRaschetes.Tables["FACTDATA"].Select("ID_RASCHET = "
                        + IdCurrentRaschet + " and CODEN = " + dr["CODEN"] + " and TYPEVORD = '" + dr["TYPEVORD"] + "'");
                    if (factdata.Length > 0)
                    {
                        // A LIMIT row for the pair is required whenever fact data exists, and only
                        // its first ALIENPERCENT is used.
                        DataRow[] ldr1 = dataSetLimits.Tables["LIMIT"].Select("CODEN = " + dr["CODEN"] + " and TYPEVORD = '" + dr["TYPEVORD"] + "'");
                        decimal alienpercent = decimal.Parse(ldr1[0]["ALIENPERCENT"].ToString());
                        foreach (DataRow dr1 in factdata)
                        {
                            timesum += decimal.Parse(dr1["SUMMA"].ToString());
                        }
                        //Округление ПОСЛЕ суммирования
                        finsum = Math.Floor(timesum * alienpercent);
                    }

                    // Grid rows are rounded one row at a time instead. For example, tariff 33.33
                    // times 3 gives 99.99, and with a percent of 0.5 that is 49.995, which floors
                    // to 49; so 49 goes to Chuzhie and 50.99 to Svoi.
                    decimal timesumrasch = 0.0m;
                    decimal finsumrasch = 0.0m;

                    // This select is not limited by subservice. The pair comes from this
                    // subservice's list, and the percent is read from each grid row's own
                    // ALIENPERCENT column.
                    DataRow[] raschet = dataSetForGrid.Tables["RASCHET"].Select("CODEN = " + dr["CODEN"] + " and VIDVD = '" + dr["TYPEVORD"] + "'");
                    foreach (DataRow drch in raschet)
                    {
                        // Rows with every quarter empty or zero are skipped. The && short-circuit
                        // means long.Parse runs only on non-null cells.
                        if ((drch["KOLK1"] != DBNull.Value && long.Parse(drch["KOLK1"].ToString()) != 0) ||
                             (drch["KOLK2"] != DBNull.Value && long.Parse(drch["KOLK2"].ToString()) != 0) ||
                             (drch["KOLK3"] != DBNull.Value && long.Parse(drch["KOLK3"].ToString()) != 0) ||
                             (drch["KOLK4"] != DBNull.Value && long.Parse(drch["KOLK4"].ToString()) != 0))
                        {
                            decimal ctarif = decimal.Parse(drch["TARIF"].ToString());
                            long allkol = 0;
                            long kolk1 = 0, kolk2 = 0, kolk3 = 0, kolk4 = 0;

                            if (drch["KOLK1"] != DBNull.Value)
                            {
                                kolk1 = long.Parse(drch["KOLK1"].ToString());
                            }
                            if (drch["KOLK2"] != DBNull.Value)
                            {
                                kolk2 = long.Parse(drch["KOLK2"].ToString());
                            }
                            if (drch["KOLK3"] != DBNull.Value)
                            {
                                kolk3 = long.Parse(drch["KOLK3"].ToString());
                            }
                            if (drch["KOLK4"] != DBNull.Value)
                            {
                                kolk4 = long.Parse(drch["KOLK4"].ToString());
                            }
                            // allkol is only the sum of the four quarters. The full amount goes to
                            // timesumrasch, and on the next line the floored foreign share of each
                            // row is added to finsumrasch.
                            timesumrasch = timesumrasch + ((ctarif * (allkol = (kolk1 + kolk2 + kolk3 + kolk4))));
                            finsumrasch = finsumrasch + (Math.Floor(ctarif * (allkol = (kolk1 + kolk2 + kolk3 + kolk4)) * decimal.Parse(drch["ALIENPERCENT"].ToString())));
                        }
                    }
                    // Fact data and grid amounts are combined per code. Chuzhie gets the two
                    // floored shares, and Svoi gets everything else, so for each code Chuzhie plus
                    // Svoi equals the fact data plus the grid amount.
                    SumAmbChuzhie += finsum + finsumrasch;
                    SumAmbSvoi += timesum - finsum + (timesumrasch - finsumrasch);
                }

                // G- and J-letter codes are not split: their whole fact data sum and grid amount
                // go to SumAmbProchie.
                foreach (DataRow dr in dataSetAmbul.Tables["PROCHIE"].Rows)
                {
                    decimal timesumrasch = 0.0m;

                    DataRow[] factdata = fds.dataSetRaschetes.Tables["FACTDATA"].Select("ID_RASCHET = "
                        + IdCurrentRaschet + " and CODEN = " + dr["CODEN"] + " and TYPEVORD = '" + dr["TYPEVORD"] + "'");
                    foreach (DataRow dr1 in factdata)
                    {
                        timesumrasch += decimal.Parse(dr1["SUMMA"].ToString());
                    }


                    decimal timesum = 0.0m;

                    DataRow[] raschet = dataSetForGrid.Tables["RASCHET"].Select("CODEN = " + dr["CODEN"] + " and VIDVD = '" + dr["TYPEVORD"] + "'");
                    foreach (DataRow drch in raschet)
                    {
                        // This is the negated form of "every quarter empty or zero", so it keeps
                        // the same rows as the test used for A codes.
                        if (!(((drch["KOLK1"] == DBNull.Value) || (long.Parse(drch["KOLK1"].ToString()) == 0)) &&
                                ((drch["KOLK2"] == DBNull.Value) || (long.Parse(drch["KOLK2"].ToString()) == 0)) &&
                                ((drch["KOLK3"] == DBNull.Value) || (long.Parse(drch["KOLK3"].ToString()) == 0)) &&
                                ((drch["KOLK4"] == DBNull.Value) || (long.Parse(drch["KOLK4"].ToString()) == 0)))
                            )

                        {
                            decimal ctarif = decimal.Parse(drch["TARIF"].ToString());
                            long allkol = 0;
                            long kolk1 = 0, kolk2 = 0, kolk3 = 0, kolk4 = 0;

                            if (drch["KOLK1"] != DBNull.Value)
                            {
                                kolk1 = long.Parse(drch["KOLK1"].ToString());
                            }
                            if (drch["KOLK2"] != DBNull.Value)
                            {
                                kolk2 = long.Parse(drch["KOLK2"].ToString());
                            }
                            if (drch["KOLK3"] != DBNull.Value)
                            {
                                kolk3 = long.Parse(drch["KOLK3"].ToString());
                            }
                            if (drch["KOLK4"] != DBNull.Value)
                            {
                                kolk4 = long.Parse(drch["KOLK4"].ToString());
                            }
                            timesum += ctarif * (kolk1 + kolk2 + kolk3 + kolk4);
                        }
                    }
                    SumAmbProchie += timesumrasch + timesum;
                }

                // Fact data totals for this subservice: the count is parsed as int and the sum as
                // decimal.
                int kolvoByIdSubUsl = 0;
                decimal sumByIdSubUsl = 0.0m;

                // All fact data of the calculation is fetched and then matched to this subservice
                // through the MEDUSLUGA row of its code. Rows whose code is not in MEDUSLUGA are
                // ignored.
                DataRow[] factbysubusl = fds.dataSetRaschetes.Tables["FACTDATA"].Select("ID_RASCHET = " +
                                                                                         IdCurrentRaschet);
                foreach (DataRow data in factbysubusl)
                {
                    DataRow[] medics =
                        dataSetMedusluges.Tables["MEDUSLUGA"].Select("CODEN = " + data["CODEN"]);
                    if (medics.Length > 0)
                    {
                        if (medics[0]["IDSUBUSL"].ToString() == arrSubUslMedPom[idsubusl].ToString())
                        {
                            kolvoByIdSubUsl = kolvoByIdSubUsl + int.Parse(data["KOLVO"].ToString());

                            sumByIdSubUsl = sumByIdSubUsl + decimal.Parse(data["SUMMA"].ToString());
                        }
                    }
                }

                // The year fact count and sum include both the four grid quarters and the stored
                // fact data.
                factkolvo = factkolvo1 + factkolvo2 + factkolvo3 + factkolvo4 + kolvoByIdSubUsl;
                factsumma = factsumma1 + factsumma2 + factsumma3 + factsumma4 + sumByIdSubUsl;

                if (IsAmbulatorYes == true &&
                    (arrSubUslMedPom[idsubusl] == 5 || arrSubUslMedPom[idsubusl] == 6 ||
                    arrSubUslMedPom[idsubusl] == 7 || arrSubUslMedPom[idsubusl] == 8))
                {
                    // summveed equals factsumma for subservices 5 to 8. The check at the end of
                    // the method compares it with the three ambulatory buckets.
                    summveed += factsumma1 + factsumma2 + factsumma3 + factsumma4 + sumByIdSubUsl;
                }
                // условие для получения значения поля Денежные единицы в зависимости от подраздела
                if (arrSubUslMedPom[idsubusl] == 10)
                {
                    // These are assignments, not additions, so each of these fields holds the
                    // factsumma of its one subservice id.
                    SumAmbDiagnos = factsumma;
                }
                if (arrSubUslMedPom[idsubusl] == 9)
                {
                    SumAmbStomat = factsumma;
                }
                if (arrSubUslMedPom[idsubusl] == 11)
                {
                    SumAmbDispans = factsumma;
                }
                if (arrSubUslMedPom[idsubusl] == 14)
                {
                    SumAmbCitolog = factsumma;
                }

                // Fact data is charged against the first quarter slot. For example, plan 50, grid
                // count 20 and fact data 25 give -5, which is shown as "-5"; a zero difference is
                // shown as blank.
                long rznkolvo1 = plankolvo1 - factkolvo1 - kolvoByIdSubUsl;
                long rznkolvo2 = plankolvo2 - factkolvo2;
                long rznkolvo3 = plankolvo3 - factkolvo3;
                long rznkolvo4 = plankolvo4 - factkolvo4;
                long rznkolvo = plankolvo - factkolvo;
                // Checks that the year plan equals the four quarterly plans. For example, 100
                // against 30+30+20+20 gives 0, while 100 against 30+30+20+10 gives 10.
                long rznkolvoplan = plankolvo - plankolvo1 - plankolvo2 - plankolvo3 - plankolvo4;

                // Any difference in any subservice sets the flag, even if the selected tab shows
                // none.
                if (rznkolvo1 != 0 || rznkolvo2 != 0 || rznkolvo3 != 0 || rznkolvo4 != 0 || rznkolvo != 0 || rznkolvoplan != 0)
                    IsRaznYes = true;

                // The calculation total takes every subservice, while the forecast total takes
                // only those whose SUBUSLMEDPOM row has ISSUMMA "Y". That row must exist, or
                // strsub2[0] throws.
                summperiod += factsumma;
                DataRow[] strsub2 = dataSetUslMedPom.Tables["SUBUSLMEDPOM"].Select("IDSUBUSL = " + arrSubUslMedPom[idsubusl]);
                if (strsub2[0]["ISSUMMA"].ToString() == "Y")
                    summprognoz += factsumma;

                if (idsubusl == i)
                {
                    // Period 0 shows the grid count for each quarter. Fact data appears only in
                    // the year total and in the first difference.
                    if (PeriodQuar == 0)
                    {
                        labelPlan1.Text = plankolvo1.ToString();
                        labelPlan2.Text = plankolvo2.ToString();
                        labelPlan3.Text = plankolvo3.ToString();
                        labelPlan4.Text = plankolvo4.ToString();
                        labelPlanY.Text = plankolvo.ToString();

                        labelFact1.Text = factkolvo1.ToString();
                        labelFact2.Text = factkolvo2.ToString();
                        labelFact3.Text = factkolvo3.ToString();
                        labelFact4.Text = factkolvo4.ToString();
                        labelFactY.Text = factkolvo.ToString();

                        labelSumma1.Text = factsumma1.ToString();
                        labelSumma2.Text = factsumma2.ToString();
                        labelSumma3.Text = factsumma3.ToString();
                        labelSumma4.Text = factsumma4.ToString();
                        labelSummAll.Text = factsumma.ToString("N2");

                        labelRazn1.Text = (rznkolvo1 == 0) ? "" : rznkolvo1.ToString();
                        labelRazn2.Text = (rznkolvo2 == 0) ? "" : rznkolvo2.ToString();
                        labelRazn3.Text = (rznkolvo3 == 0) ? "" : rznkolvo3.ToString();
                        labelRazn4.Text = (rznkolvo4 == 0) ? "" : rznkolvo4.ToString();
                        labelRaznY.Text = (rznkolvo == 0) ? "" : rznkolvo.ToString();
                        labelRaznPlan.Text = (rznkolvoplan == 0) ? "" : rznkolvoplan.ToString();
                    }
                    // Period 1 shows the fact data totals in the first quarter slot instead of the
                    // grid's first-quarter count, though that count still enters the year total.
                    if (PeriodQuar == 1)
                    {
                        labelPlan1.Text = plankolvo1.ToString();
                        labelPlan2.Text = plankolvo2.ToString();
                        labelPlan3.Text = plankolvo3.ToString();
                        labelPlan4.Text = plankolvo4.ToString();
                        labelPlanY.Text = plankolvo.ToString();

                        labelFact1.Text = kolvoByIdSubUsl.ToString();
                        labelFact2.Text = factkolvo2.ToString();
                        labelFact3.Text = factkolvo3.ToString();
                        labelFact4.Text = factkolvo4.ToString();
                        labelFactY.Text = factkolvo.ToString();

                        labelSumma1.Text = sumByIdSubUsl.ToString();
                        labelSumma2.Text = factsumma2.ToString();
                        labelSumma3.Text = factsumma3.ToString();
                        labelSumma4.Text = factsumma4.ToString();
                        labelSummAll.Text = factsumma.ToString("N2");

                        labelRazn1.Text = (rznkolvo1 == 0) ? "" : rznkolvo1.ToString();
                        labelRazn2.Text = (rznkolvo2 == 0) ? "" : rznkolvo2.ToString();
                        labelRazn3.Text = (rznkolvo3 == 0) ? "" : rznkolvo3.ToString();
                        labelRazn4.Text = (rznkolvo4 == 0) ? "" : rznkolvo4.ToString();
                        labelRaznY.Text = (rznkolvo == 0) ? "" : rznkolvo.ToString();
                        labelRaznPlan.Text = (rznkolvoplan == 0) ? "" : rznkolvoplan.ToString();
                    }
                    // For periods 2 to 4, the labels of earlier quarters are hidden. The label of
                    // the period's own quarter shows plan slot 1 and the fact data totals, and the
                    // other labels keep their usual values.
                    if (PeriodQuar == 2)
                    {
                        labelPlan1.Visible = false;
                        labelPlan2.Text = plankolvo1.ToString();
                        labelPlan3.Text = plankolvo3.ToString();
                        labelPlan4.Text = plankolvo4.ToString();
                        labelPlanY.Text = plankolvo.ToString();

                        labelFact1.Visible = false;
                        labelFact2.Text = kolvoByIdSubUsl.ToString();
                        labelFact3.Text = factkolvo3.ToString();
                        labelFact4.Text = factkolvo4.ToString();
                        labelFactY.Text = factkolvo.ToString();

                        labelSumma1.Visible = false;
                        labelSumma2.Text = sumByIdSubUsl.ToString();
                        labelSumma3.Text = factsumma3.ToString();
                        labelSumma4.Text = factsumma4.ToString();
                        labelSummAll.Text = factsumma.ToString("N2");

                        labelRazn1.Text = (rznkolvo1 == 0) ? "" : rznkolvo1.ToString();
                        labelRazn2.Text = (rznkolvo2 == 0) ? "" : rznkolvo2.ToString();
                        labelRazn3.Text = (rznkolvo3 == 0) ? "" : rznkolvo3.ToString();
                        labelRazn4.Text = (rznkolvo4 == 0) ? "" : rznkolvo4.ToString();
                        labelRaznY.Text = (rznkolvo == 0) ? "" : rznkolvo.ToString();
                        labelRaznPlan.Text = (rznkolvoplan == 0) ? "" : rznkolvoplan.ToString();

                        // Each hidden quarter column widens the name column by 70, giving 355, 425
                        // and 495 for periods 2, 3 and 4.
                        dataGridViewRaschet.Columns["kOLK2DataGridViewTextBoxColumn"].Visible = false;
                        dataGridViewRaschet.Columns["nAMEUSLDataGridViewTextBoxColumn"].Width = 355;
                    }
                    if (PeriodQuar == 3)
                    {
                        labelPlan1.Visible = false;
                        labelPlan2.Visible = false;
                        labelPlan3.Text = plankolvo1.ToString();
                        labelPlan4.Text = plankolvo4.ToString();
                        labelPlanY.Text = plankolvo.ToString();

                        labelFact1.Visible = false;
                        labelFact2.Visible = false;
                        labelFact3.Text = kolvoByIdSubUsl.ToString();
                        labelFact4.Text = factkolvo4.ToString();
                        labelFactY.Text = factkolvo.ToString();

                        labelSumma1.Visible = false;
                        labelSumma2.Visible = false;
                        labelSumma3.Text = sumByIdSubUsl.ToString();
                        labelSumma4.Text = factsumma4.ToString();
                        labelSummAll.Text = factsumma.ToString("N2");

                        labelRazn1.Text = (rznkolvo1 == 0) ? "" : rznkolvo1.ToString();
                        labelRazn2.Text = (rznkolvo2 == 0) ? "" : rznkolvo2.ToString();
                        labelRazn3.Text = (rznkolvo3 == 0) ? "" : rznkolvo3.ToString();
                        labelRazn4.Text = (rznkolvo4 == 0) ? "" : rznkolvo4.ToString();
                        labelRaznY.Text = (rznkolvo == 0) ? "" : rznkolvo.ToString();
                        labelRaznPlan.Text = (rznkolvoplan == 0) ? "" : rznkolvoplan.ToString();

                        dataGridViewRaschet.Columns["kOLK2DataGridViewTextBoxColumn"].Visible = false;
                        dataGridViewRaschet.Columns["kOLK3DataGridViewTextBoxColumn"].Visible = false;
                        dataGridViewRaschet.Columns["nAMEUSLDataGridViewTextBoxColumn"].Width = 425;
                    }
                    if (PeriodQuar == 4)
                    {
                        labelPlan1.Visible = false;
                        labelPlan2.Visible = false;
                        labelPlan3.Visible = false;
                        labelPlan4.Text = plankolvo1.ToString();
                        labelPlanY.Text = plankolvo.ToString();

                        labelFact1.Visible = false;
                        labelFact2.Visible = false;
                        labelFact3.Visible = false;
                        labelFact4.Text = kolvoByIdSubUsl.ToString();
                        labelFactY.Text = factkolvo.ToString();

                        labelSumma1.Visible = false;
                        labelSumma2.Visible = false;
                        labelSumma3.Visible = false;
                        labelSumma4.Text = sumByIdSubUsl.ToString();
                        labelSummAll.Text = factsumma.ToString("N2");

                        labelRazn1.Text = (rznkolvo1 == 0) ? "" : rznkolvo1.ToString();
                        labelRazn2.Text = (rznkolvo2 == 0) ? "" : rznkolvo2.ToString();
                        labelRazn3.Text = (rznkolvo3 == 0) ? "" : rznkolvo3.ToString();
                        labelRazn4.Text = (rznkolvo4 == 0) ? "" : rznkolvo4.ToString();
                        labelRaznY.Text = (rznkolvo == 0) ? "" : rznkolvo.ToString();
                        labelRaznPlan.Text = (rznkolvoplan == 0) ? "" : rznkolvoplan.ToString();

                        dataGridViewRaschet.Columns["kOLK2DataGridViewTextBoxColumn"].Visible = false;
                        dataGridViewRaschet.Columns["kOLK3DataGridViewTextBoxColumn"].Visible = false;
                        dataGridViewRaschet.Columns["kOLK4DataGridViewTextBoxColumn"].Visible = false;
                        dataGridViewRaschet.Columns["nAMEUSLDataGridViewTextBoxColumn"].Width = 495;
                    }

                    //проверяется, чтобы кнопка появилась только для амб. помощи
                    if (arrSubUslMedPom[i] == 5 || arrSubUslMedPom[i] == 6 ||
                        arrSubUslMedPom[i] == 7 || arrSubUslMedPom[i] == 8)
                    {
                        // The limit button appears for subservices 5 to 8 when any row visible in
                        // the filtered grid has a code with a non-empty LIMITKOLVO in LIMIT.
                        bool answer = false;
                        //лимиты для мед услуг
                        foreach (DataRowView dr1 in bindingSourceForGrid)
                        {
                            foreach (DataRow dr2 in dataSetLimits.Tables["LIMIT"].Rows)
                            {
                                if (dr1["CODEN"].ToString() == dr2["CODEN"].ToString() && dr2["LIMITKOLVO"].ToString() != "")
                                {
                                    answer = true;
                                    // This leaves only the inner loop. The outer loop keeps going,
                                    // but answer stays true once set.
                                    break;
                                }
                            }
                        }
                        if (answer == true)
                            buttonLimit.Visible = true;
                        else
                            buttonLimit.Visible = false;
                    }
                    else
                    {
                        buttonLimit.Visible = false;
                    }

                    // The fact data button is offered only when a period other than 0 is set.
                    if (PeriodQuar == 0)
                        buttonFactData.Visible = false;
                    else
                        buttonFactData.Visible = true;


                    //проверка достижения лимита на расчете по диагностике

                    bool isOverflow = false;
                    decimal overflow = 0.0m;
                    // Compares this subservice's factsumma with the first SUMSTAC row for the
                    // office and subservice. With no such row, the warning labels are hidden.
                    DataRow[] fs = dataSetPrognoses.Tables["SUMSTAC"].Select("CODEMEDOFFICE = " + CodeMedOffice +
                                                                              " and IDSUBUSL = " +
                                                                              arrSubUslMedPom[idsubusl]);
                    if (fs.Length > 0)
                    {
                        overflow = decimal.Parse(fs[0]["SUMMA"].ToString());
                        // The comparison is strict: a sum exactly equal to the limit shows no
                        // warning.
                        if (factsumma > overflow)
                            isOverflow = true;
                    }
                    if (isOverflow == true)
                    {
                        labelOverflow3.Text = overflow.ToString("N2");
                        labelOverflow1.Visible = true;
                        labelOverflow2.Visible = true;
                        labelOverflow3.Visible = true;
                    }
                    else
                    {
                        labelOverflow1.Visible = false;
                        labelOverflow2.Visible = false;
                        labelOverflow3.Visible = false;
                    }
                }
            }
            // Recomputed from SUMAMBL on every call, summing all rows of the current calculation.
            SumAmblSummes = 0.0m;

            DataRow[] ff = fds.dataSetRaschetes.Tables["SUMAMBL"].Select("ID_RASCHET = " + IdCurrentRaschet);
            foreach (DataRow dr in ff)
            {
                SumAmblSummes = SumAmblSummes + decimal.Parse(dr["SUMMA"].ToString());
            }

            if (IsAmbulatorYes)
            {
                if (IsAmbulSummes)
                {
                    summperiod += SumAmblSummes + SumPodushFin + SumNotPrik;
                    labelSumAmbulator.Text = (SumAmblSummes + SumPodushFin + SumNotPrik).ToString("N2");
                }
                else
                {
                    // summperiod already holds Prochie + Svoi + Chuzhie through the subservice 5
                    // to 8 sums. Adding PodushFin - Svoi replaces the own share with PodushFin.
                    // For example, Prochie 200, Svoi 845, Chuzhie 155 and PodushFin 900 add 1200
                    // and then 55, so 1255 = 200 + 155 + 900.
                    SumAmbFinRes = SumPodushFin - SumAmbSvoi;
                    summperiod = summperiod + SumAmbFinRes;
                    labelSumAmbulator.Text = (
                        SumAmbProchie + SumAmbChuzhie + SumPodushFin
                        + SumAmbDiagnos + SumAmbStomat + SumAmbDispans + SumAmbCitolog).ToString("N2");
                }
            }

            // SummaRascheta is the form-level result that other code reads.
            SummaRascheta = summperiod;
            labelSumRaschet.Text = summperiod.ToString("N2");
            labelSumPrognoz.Text = summprognoz.ToString("N2");
            
            // Without ambulatory subservices, both sides are 0 and no message appears. Otherwise
            // any subservice 5 to 8 amount that was not split into the three buckets makes the two
            // sides differ.
            if (summveed != SumAmbProchie + SumAmbSvoi + SumAmbChuzhie)
            {
                MessageBox.Show("Обнаружен неверный расчет амбулаторной помощи для прикрепленного населения.\r\nОбратитесь к разработчику.", "Ошибка",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recounts for the new tab, then clears the template text box and the first status strip
        /// item.
        /// </summary>
        private void tabControlSubUsl_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecountGrid();

            textBoxTemplate.Text = "";
            statusStripRaschet.Items[0].Text = "";
        }

        /// <summary>
        /// Marks the calculation unsaved, runs the limit check on the edited grid, then recounts.
        /// Refresh redraws the KOLVO and SUMMA values that RecountGrid wrote into the rows.
        /// </summary>
        private void dataGridViewRaschet_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            isRaschetSaved = false;

            CheckLimitMeduslug((DataGridView)sender);

            RecountGrid();
            ((DataGridView)sender).Refresh();
        }

        /// <summary>
        /// A blank entry is cleared without a message, and any other unparsable text is reported
        /// and then cleared. In both cases the cell becomes DBNull and the edit is cancelled, so the
        /// grid does not stay in error (ending it would parse the empty text again), and the row is
        /// recounted as after any edit.
        /// </summary>
        private void dataGridViewRaschet_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // EditedFormattedValue is the text typed into the cell, which decides whether the
            // warning is shown.
            if (((DataGridView) sender).CurrentCell.EditedFormattedValue.ToString() != "")
                MessageBox.Show("Введено недопустимое значение '" + ((DataGridView)sender).CurrentCell.EditedFormattedValue +
                                "'.", "Ошибка при вводе", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            ((DataGridView)sender).CurrentCell.Value = DBNull.Value;
            ((DataGridView)sender).RefreshEdit();
            ((DataGridView)sender).CancelEdit();
            // Going through the CellEndEdit handler also marks the calculation unsaved and runs
            // the limit check before the recount.
            dataGridViewRaschet_CellEndEdit(sender, new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
        }
    }
}
