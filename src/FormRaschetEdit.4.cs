/*
 * Builds the printable or viewable Excel report of the current calculation when the print toolbar
 * button is pressed. The handler commits the grid edit, saves, picks the report type (only View
 * when CheckOverflowStacDnst reports an excess), opens the matching template through ExcelMethod
 * and writes rows from row 7 down. A single row cursor, num, is advanced by every block. Each
 * service group from USLMEDPOM is expanded into its sub-services, and their fact and quarterly
 * plan amounts are written and summed by column into group and report totals. Summa_All collects
 * every amount separately and is compared at the end with the column totals and with
 * SummaRascheta.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ReqMoney
{
	/// <summary>
	/// Description of FormRaschetEdit.
	/// </summary>
	public partial class FormRaschetEdit : System.Windows.Forms.Form
	{
		/// <summary>
		/// Handler for the print button. The report is built only when IsRaznYes is false.
		/// Otherwise the else branch at the end shows a warning about an incomplete calculation and
		/// nothing is opened.
		/// </summary>
		void toolStripButtonPrint_Click(object sender, EventArgs e)
		{
			// Header +
			
			dataGridViewRaschet.EndEdit();
			// SaveRaschet runs before any check or dialog, so pressing print stores the
			// calculation even if the report is later cancelled.
			SaveRaschet();

			if(!IsRaznYes)
			{
				string TypeReport = "";
				
				// When the excess check is true, the type dialog is skipped and only the View form
				// can be made, after the user agrees. Answering No returns before anything is
				// written.
				if(CheckOverflowStacDnst() == true)// Есть превышение
				{
					if(MessageBox.Show("При превышении допустимой суммы возможно только формирование формы для просмотра отчета (по медуслугам).\r\nПродолжить?", "Превышение допустимой суммы",
				                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
						return;
					
					TypeReport = "View";
				}
				else
				{
					// FormPrintSelect hands back the chosen type in its TypeReport property. The
					// handler reads it after ShowDialog returns and then disposes the dialog.
					FormPrintSelect dlg = new FormPrintSelect();
					dlg.ShowDialog();
					TypeReport = dlg.TypeReport;
					dlg.Dispose();
				}
				
				// An empty type means the dialog gave no choice, so Excel is never started.
				if(TypeReport == "") return;

				string strMessage = "";
				string FiTemplate = "";
				// "Print" and "View" each set their own confirmation text and template path, and
				// the template chosen here decides which layout OpenDocument loads.
				if(TypeReport == "Print")
				{
					strMessage = "Сформировать печатную форму отчета для предоставления в ТФОМС?";
					FiTemplate = TEMPLATE_PRINT;
				}
				if(TypeReport == "View")
				{
					strMessage = "Сформировать форму для просмотра отчета (по медуслугам)";
					FiTemplate = TEMPLATE_VIEW;
				}

				// A second confirmation: any answer but Yes returns before the ExcelMethod object
				// is created.
				if(MessageBox.Show(strMessage, "Печать расчета", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;

				// Summa_All is an independent running total. Every amount put on the sheet is also
				// added here, so it can be compared with the column totals and with SummaRascheta
				// once all rows are written.
				decimal Summa_All = 0.0m;
				
				// E is created outside the try so that the finally block can protect, show and
				// dispose it whatever happens inside.
				ExcelMethod E = new ExcelMethod();
				try
				{
					// The PROPERTY row of the current calculation supplies the organisation code
					// and short name for A4 and, for the Print form, the signature block.
					DataRow[] rows = fds.dataSetRaschetes.Tables["PROPERTY"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString(), "");
					// If the selection is empty, rows[0] throws, and the catch below shows the
					// message with the template not yet opened.
					DataRow rowProperty = rows[0];
					
					E.OpenDocument(FiTemplate);
					E.SetValue("A4", rowProperty["CODEMO"].ToString() + "   " + rowProperty["NAMESHORT"].ToString());
					// num is the sheet row cursor shared by all blocks below; rows 1 to 6 hold the
					// title, organisation and column headers, so data starts at row 7.
					// Podushevaya, Prikrepleniya, Ambulatorya and Result are report-wide totals
					// for the first, second, third and fourth value columns (F, str1, str2, str3).
					int num = 7;
					decimal Podushevaya = 0.0m; decimal Prikrepleniya = 0.0m; decimal Ambulatorya = 0.0m; decimal Result = 0.0m;
					// Header -
				
					// Создание колонки с указанием квартала
					bool isAmbl = false;
					// str1 to str4 and dcKv1 hold column letters chosen by PeriodQuar. F always
					// holds the first quarter or the fact, str1 to str3 the second to fourth
					// quarter values, str4 the volume total and dcKv1 the money total. A letter
					// left empty means that quarter has no column, and every write guarded by a !=
					// "" check skips it.
					string dcKv1 = "";
					string str1 = ""; string str2 = ""; string str3 = ""; string str4 = "";
					string str6 = "";
					
					// str6 is the caption for the fact column header: the whole strPeriodName for
					// the fourth quarter, and for quarters 1 to 3 the name without its last 10
					// characters. For PeriodQuar 0 it stays empty and no header uses it.
					if(PeriodQuar == 4) str6 = strPeriodName; else if(PeriodQuar > 0) str6 = strPeriodName.Substring(0, strPeriodName.Length - 10);
				
					if(PeriodQuar == 0)
					{
						str1 = "G"; str2 = "H"; str3 = "I"; str4 = "J"; dcKv1 = "K";
						E.SetColumnWidth("H:J", 15);
						E.SetColumnWidth("K:K", 16);
						E.SetValue("F6", "1-й квартал"); E.SetValue("G6", "2-й квартал"); E.SetValue("H6", "3-й квартал"); E.SetValue("I6", "4-й квартал");
						E.SetValue("J6", "Объемы (всего)"); E.SetValue("K6", "Сумма (руб.)");
					}
					// PeriodQuar 1 uses the same letters as 0; only the F header changes to the
					// fact caption.
					if(PeriodQuar == 1)
					{
						str1 = "G"; str2 = "H"; str3 = "I"; str4 = "J"; dcKv1 = "K";
						E.SetColumnWidth("H:J", 15);
						E.SetColumnWidth("K:K", 16);
						E.SetValue("F6", "факт " + str6); E.SetValue("G6", "2-й квартал"); E.SetValue("H6", "3-й квартал"); E.SetValue("I6", "4-й квартал");
						E.SetValue("J6", "Объемы (всего)"); E.SetValue("K6", "Сумма (руб.)");
					}
					// From PeriodQuar 2 on, str1 is empty. Second-quarter values (KOLK2, Itog_2
					// and the like) then still feed the totals and the dcKv1 sums, but get no cell
					// of their own.
					if(PeriodQuar == 2)
					{
						str2 = "G"; str3 = "H"; str4 = "I"; dcKv1 = "J";
						E.SetColumnWidth("H:I", 15);
						E.SetColumnWidth("J:J", 16);
						E.SetValue("F6", "факт " + str6); E.SetValue("G6", "3-й квартал"); E.SetValue("H6", "4-й квартал");
						E.SetValue("I6", "Объемы (всего)"); E.SetValue("J6", "Сумма (руб.)");
					}
					if(PeriodQuar == 3)
					{
						str3 = "G"; str4 = "H"; dcKv1 = "I";
						E.SetColumnWidth("H:H", 15);
						E.SetColumnWidth("I:I", 16);
						E.SetValue("F6", "факт " + str6); E.SetValue("G6", "4-й квартал"); E.SetValue("H6", "Объемы (всего)"); E.SetValue("I6", "Сумма (руб.)");
					}
					// For PeriodQuar 4, str1 to str3 are empty and only the fact column remains,
					// so G takes the volumes and H the sum.
					if(PeriodQuar == 4)
					{
						str4 = "G"; dcKv1 = "H";
						E.SetColumnWidth("H:H", 16);
						E.SetValue("F6", "факт " + str6); E.SetValue("G6", "Объемы (всего)"); E.SetValue("H6", "Сумма (руб.)");
					}
					// The title and organisation rows are merged, and the row 6 headers styled, up
					// to dcKv1, the last column chosen above.
					E.SetMerge("A1:" + dcKv1 + "1", true);
					E.SetMerge("A4:" + dcKv1 + "4", true);
					E.SetSizeFont("F6:" + dcKv1 + "6", 8);
					E.SetFontBold("F6:" + dcKv1 + "6");
					E.SetWrapText("F6:" + dcKv1 + "6", true);
					
					// Each USLMEDPOM row is a group of services whose sub-services come from
					// SUBUSLMEDPOM by IDUSLMEDPOM. Podusheviy, Prikrep, Ambul and Itog collect the
					// group's totals for F, str1, str2 and str3. IsHeader makes the group caption
					// appear once, on the group's first output, and IsFullTableWrite decides
					// whether the group total row is written.
					foreach(DataRow rowU in dataSetUslMedPom.Tables["USLMEDPOM"].Rows)
					{
						string UslMedPom = rowU["NAMEUSLFULL"].ToString();
						bool IsHeader = false;
						bool IsFullTableWrite = false;
						decimal Podusheviy = 0.0m; decimal Prikrep = 0.0m; decimal Ambul = 0.0m; decimal Itog = 0.0m;
						// The filter is built by concatenation, so IDUSLMEDPOM is used unquoted
						// and must be a value DataTable.Select can read as a number.
						DataRow[] SubUslMedPomArr = dataSetUslMedPom.Tables["SUBUSLMEDPOM"].Select("IDUSLMEDPOM = " + rowU["IDUSLMEDPOM"].ToString());
						// Podusheviy SubuslugaMP
						foreach(DataRow rowSubU in SubUslMedPomArr)
						{
							// Амбулаторная помощь +
							if(IsAmbulatorYes == true && IsAmbulSummes == true && rowU["IDUSLMEDPOM"].ToString() == "3")
							{
								// Runs when ambulatory amounts are reported as fixed sums
								// (IsAmbulSummes) and the group has IDUSLMEDPOM 3. It fires on the
								// first sub-service of that group, and isAmbl stops it for the
								// rest. The else further down belongs only to the next condition,
								// so these sub-services also go through the general detail block.
								if(isAmbl == false)
								{
									// The group caption row spans A to dcKv1. Setting
									// IsFullTableWrite here makes the group total row appear after
									// the sub-service loop.
									if(IsHeader == false)
									{
										E.SetMerge("A" + num.ToString() + ":" + dcKv1 + num.ToString(), true);
										E.SetHorisontalAlignment("A" + num.ToString(), XlHAlign.xlHAlignLeft);
										E.SetFontBold("A" + num.ToString());
										E.SetSizeFont("A" + num.ToString(), 10);
										E.SetRowHeight("A" + num.ToString(), 20);
										E.SetValue("A" + num.ToString(), UslMedPom);
										num++;
										IsHeader = true;
										IsFullTableWrite = true;
									}
									
									// Each fixed amount gets a row only when it is non-zero. The
									// value goes into the str3 column, when that quarter is shown,
									// and into the sum column.
									if(SumPodushFin != 0.0m)
									{
										E.SetMerge("B" + num.ToString() + ":D" + num.ToString(), true);
										E.SetHorisontalAlignment("B" + num.ToString(), XlHAlign.xlHAlignLeft);
										E.SetFontBold("B" + num.ToString());
										E.SetSizeFont("B" + num.ToString(), 9);
										E.SetValue("B" + num.ToString(), "Сумма по подушевому нормативу");
										
										E.SetFontBold("E" + num.ToString());
										E.SetSizeFont("E" + num.ToString(), 8);
										E.SetValue("E" + num.ToString(), "сумма (руб.)");
										E.SetNumberFormat("F" + num.ToString() + ":" + dcKv1 + num.ToString(), "# ##0,00");
										if(str3 != "") E.SetValue(str3 + num.ToString(), SumPodushFin.ToString());
										E.SetValue(dcKv1 + num.ToString(), SumPodushFin.ToString());
										
										// Each fixed amount takes two rows: the value row and an
										// empty merged spacer row after it.
										num++;
										
										E.SetMerge("B" + num.ToString() + ":" + dcKv1 + num.ToString(), true);
										num++;
										
										// Write summa in itog
										Itog += SumPodushFin;
										// Itog is the group's str3 column, matching the cell
										// written above. It is added even when str3 is empty, so
										// the amount still reaches the dcKv1 totals.
										Summa_All += SumPodushFin;
									}
									if(SumNotPrik != 0.0m)
									{
										E.SetMerge("B" + num.ToString() + ":D" + num.ToString(), true);
										E.SetHorisontalAlignment("B" + num.ToString(), XlHAlign.xlHAlignLeft);
										E.SetFontBold("B" + num.ToString());
										E.SetSizeFont("B" + num.ToString(), 9);
										E.SetValue("B" + num.ToString(), "Сумма стоимости не по прикреплению");

										E.SetFontBold("E" + num.ToString());
										E.SetSizeFont("E" + num.ToString(), 8);
										E.SetValue("E" + num.ToString(), "сумма (руб.)");
										E.SetNumberFormat("F" + num.ToString() + ":" + dcKv1 + num.ToString(), "# ##0,00");
										if(str3 != "") E.SetValue(str3 + num.ToString(), SumNotPrik.ToString());
										E.SetValue(dcKv1 + num.ToString(), SumNotPrik.ToString());
										
										num++;

										E.SetMerge("B" + num.ToString() + ":" + dcKv1 + num.ToString(), true);
										num++;

										// Write summa in itog
										Itog += SumNotPrik;
										Summa_All += SumNotPrik;
									}
									
									// Разовые накопительные
									foreach(DataRow rowA in fds.dataSetRaschetes.Tables["SUMAMBL"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString(), ""))
									{
										// Each SUMAMBL row of the calculation can add one amount
										// row. SUMMA is parsed from its text with the current
										// culture, and a zero amount writes nothing.
										decimal Summm = decimal.Parse(rowA["SUMMA"].ToString());
										
										if(Summm != 0.0m)
										{
											string sSubuslName = "";
											// The row caption is the NAME of the matching
											// SUMAMBLTYPE entry. With no match the caption cell
											// stays empty, but the amount is still written and
											// summed.
											DataRow[] subuslArr = dataSetPrognoses.Tables["SUMAMBLTYPE"].Select("ID = " + rowA["IDAMBLTYPE"].ToString(), "");
											if(subuslArr.Length > 0) sSubuslName = subuslArr[0]["NAME"].ToString();
											
											
											E.SetMerge("B" + num.ToString() + ":D" + num.ToString(), true);
											E.SetHorisontalAlignment("B" + num.ToString(), XlHAlign.xlHAlignLeft);
											E.SetFontBold("B" + num.ToString());
											E.SetSizeFont("B" + num.ToString(), 9);
											E.SetValue("B" + num.ToString(), sSubuslName);
											
											E.SetFontBold("E" + num.ToString());
											E.SetSizeFont("E" + num.ToString(), 8);
											E.SetValue("E" + num.ToString(), "сумма (руб.)");
											E.SetNumberFormat("F" + num.ToString() + ":" + dcKv1 + num.ToString(), "# ##0,00");
											if(str3 != "") E.SetValue(str3 + num.ToString(), Summm.ToString());
											E.SetValue(dcKv1 + num.ToString(), Summm.ToString());
											
											num++;

											E.SetMerge("B" + num.ToString() + ":" + dcKv1 + num.ToString(), true);
											num++;

											// Write summa in itog
											Itog += Summm;
											Summa_All += Summm;
										}
									}
									
									// Set after the whole block so that later sub-services of this
									// group, and later groups, skip it.
									isAmbl = true;
								}
							}
							// Амбулаторная помощь -
							if(IsAmbulatorYes == true && IsAmbulSummes == false
							        && (rowSubU["IDSUBUSL"].ToString() == "5" || rowSubU["IDSUBUSL"].ToString() == "6"
							            || rowSubU["IDSUBUSL"].ToString() == "7" || rowSubU["IDSUBUSL"].ToString() == "8"))
							{
								// Used when ambulatory care is itemised instead (IsAmbulSummes
								// false). The first sub-service with IDSUBUSL 5, 6, 7 or 8 writes
								// the whole ambulatory section, and isAmbl stops the other three
								// from repeating it.
								if(isAmbl == false)
								{
									if(IsHeader == false)
									{
										E.SetMerge("A" + num.ToString() + ":" + dcKv1 + num.ToString(), true);
										E.SetHorisontalAlignment("A" + num.ToString(), XlHAlign.xlHAlignLeft);
										E.SetFontBold("A" + num.ToString());
										E.SetSizeFont("A" + num.ToString(), 10);
										E.SetRowHeight("A" + num.ToString(), 20);
										E.SetValue("A" + num.ToString(), UslMedPom);
										num++;
										IsHeader = true;
										IsFullTableWrite = true;
									}
									
									// The "other services" part is built only when SumAmbProchie
									// is non-zero. KOLK1 to KOLK4 count, and KOLG1 to KOLG4 sum
									// money, per quarter column over all these services.
									if(SumAmbProchie != 0.0m)
									{
										long KOLK1 = 0; long KOLK2 = 0; long KOLK3 = 0; long KOLK4 = 0;
										
										decimal KOLG1 = 0.0m; decimal KOLG2 = 0.0m; decimal KOLG3 = 0.0m; decimal KOLG4 = 0.0m;
										
										// dataSetGroupMU is a scratch table reused by each
										// section, so it is cleared before being filled again.
										dataSetGroupMU.Clear();
								      	// Два прохода: 1) Заполнение датасета dataSetGroupMU уникальными мед.услугами 2) Выборка данных по ним в цикле
										if(TypeReport == "View")
										{
											E.SetMerge("B" + num.ToString() + ":" + dcKv1 + num.ToString(), true);
											E.SetHorisontalAlignment("B" + num.ToString(), XlHAlign.xlHAlignLeft);
											E.SetFontBold("B" + num.ToString());
											E.SetSizeFont("B" + num.ToString(), 9);
											E.SetValue("B" + num.ToString(), "Прочие медуслуги, не входящие в подушевой норматив");
											num++;
										}
										
										// First pass: collect distinct CODEN and VIDVD pairs from
										// grid rows of sub-services 5 to 8 whose medical service
										// LETTER is G or J. The Select on USLUGES keeps each pair
										// only once. A CODEN with no MEDUSLUGA row gets an empty
										// letter and is skipped.
										foreach(DataRow row_1 in dataSetForGrid.Tables["RASCHET"].Rows)
										{
											string idsubusl = row_1["IDSUBUSL"].ToString(); // Если есть в Raschet, то только прочие
											if(idsubusl == "5" || idsubusl == "6" || idsubusl == "7" || idsubusl == "8")
											{
												string letter = "";
												DataRow[] arrU = dataSetMedusluges.Tables["MEDUSLUGA"].Select("CODEN = " + row_1["CODEN"].ToString(), "");
												if(arrU.Length > 0) letter = arrU[0]["LETTER"].ToString();
												if(letter == "G" || letter == "J") // Считаю, что СКЛ возвращает только G и J разделенных по мед усл и кол-ву-сумме
												{
													// The pair filter quotes VIDVD as a string and
													// leaves CODEN unquoted, the same form the later
													// FACTDATA and RASCHET selects use.
													DataRow[] uzzz = dataSetGroupMU.Tables["USLUGES"].Select("CODEN = " + row_1["CODEN"].ToString() + 
													                                                                      " and TYPEVORD = '" + row_1["VIDVD"].ToString() + "'", "");
													if(uzzz.Length == 0)
													{
														DataRow r = dataSetGroupMU.Tables["USLUGES"].NewRow();
														r["CODEN"] = row_1["CODEN"].ToString();
														r["TYPEVORD"] = row_1["VIDVD"].ToString();
														r["CODES"] = row_1["CODES"].ToString();
														r["NAMEUSL"] = row_1["NAMEUSL"].ToString();
														r["NAMEVD"] = row_1["NAMEVD"].ToString();
														dataSetGroupMU.Tables["USLUGES"].Rows.Add(r);
													}
												}
											}
										}
										
										// Second pass, per distinct service. The FACTDATA rows of
										// this calculation give the actual count and sum, which go
										// into the first column (KOLK1, KOLG1). The grid plan rows
										// then add each quarter count times the tariff to KOLK1 to
										// KOLK4 and KOLG1 to KOLG4.
										foreach(DataRow row_2 in dataSetGroupMU.Tables["USLUGES"].Rows)
										{
											int KOLVO = 0;
											decimal SUMMA = 0.0m;
											DataRow[] fr = fds.dataSetRaschetes.Tables["FACTDATA"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString() + 
											                                                              " and CODEN = " + row_2["CODEN"].ToString() + 
											                                                              " and TYPEVORD = '" + row_2["TYPEVORD"].ToString() + "'", "");
											foreach(DataRow row_3 in fr)
											{
												KOLVO += int.Parse(row_3["KOLVO"].ToString());
												SUMMA += decimal.Parse(row_3["SUMMA"].ToString());
											}
											
											// A service with zero count and zero sum in the fact
											// data writes no fact line, but its plan rows below
											// are still read.
											if(KOLVO != 0 || SUMMA != 0.0m)
											{
												KOLK1 += KOLVO; KOLG1 += SUMMA;
												// In View each fact line puts the count in F and in
												// the volume column str4, and the sum in dcKv1.
												if(TypeReport == "View")
												{
													string S1 = num.ToString();
													E.SetValue("A" + S1, row_2["CODES"].ToString());
													E.SetValue("B" + S1, row_2["NAMEUSL"].ToString());
													E.SetValue("C" + S1, row_2["NAMEVD"].ToString());
													E.SetValue("F" + S1, KOLVO.ToString());
													E.SetValue(str4 + S1, KOLVO.ToString());
													E.SetValue(dcKv1 + S1, SUMMA.ToString());
													num++;
												}
											}
											
											// Plan rows for the same pair are taken from the grid
											// sorted by DATEBEG, so tariff periods appear in date
											// order.
											DataRow[] arr2 = dataSetForGrid.Tables["RASCHET"].Select("CODEN = " + row_2["CODEN"].ToString() + 
											                                                                  " and VIDVD = '" + row_2["TYPEVORD"].ToString() + "'", "DATEBEG");
											foreach(DataRow row_4 in arr2)
											{
												// A plan row is used only if at least one of KOLK1
												// to KOLK4 is non-null and non-zero. Null quarters
												// count as 0 below.
												if((row_4["KOLK1"] != DBNull.Value && long.Parse(row_4["KOLK1"].ToString()) != 0)
												   || (row_4["KOLK2"] != DBNull.Value && long.Parse(row_4["KOLK2"].ToString()) != 0)
												   || (row_4["KOLK3"] != DBNull.Value && long.Parse(row_4["KOLK3"].ToString()) != 0)
												   || (row_4["KOLK4"] != DBNull.Value && long.Parse(row_4["KOLK4"].ToString()) != 0))
												{
													// Example: TARIF 100 and KOLK1 to KOLK4 of 2, null,
													// 3, 0 add 200 to KOLG1, 300 to KOLG3 and nothing
													// elsewhere. The line then shows volume 5 and sum
													// 500.
													decimal TARIF = decimal.Parse(row_4["TARIF"].ToString());
													long kolk1 = 0; long kolk2 = 0; long kolk3 = 0; long kolk4 = 0;
													
													if(row_4["KOLK1"] != DBNull.Value)
													{
														kolk1 = long.Parse(row_4["KOLK1"].ToString()); KOLK1 += kolk1; KOLG1 += TARIF * kolk1;
													}
													if(row_4["KOLK2"] != DBNull.Value)
													{
														kolk2 = long.Parse(row_4["KOLK2"].ToString()); KOLK2 += kolk2; KOLG2 += TARIF * kolk2;
													}
													if(row_4["KOLK3"] != DBNull.Value)
													{
														kolk3 = long.Parse(row_4["KOLK3"].ToString()); KOLK3 += kolk3; KOLG3 += TARIF * kolk3;
													}
													if(row_4["KOLK4"] != DBNull.Value)
													{
														kolk4 = long.Parse(row_4["KOLK4"].ToString()); KOLK4 += kolk4; KOLG4 += TARIF * kolk4;
													}
													
													// The detail line shows the tariff date and tariff
													// in D and E. Quarter cells are written only where a
													// column exists, while the volume and sum columns
													// always cover all four quarters.
													if(TypeReport == "View")
													{
														string S1 = num.ToString();

														E.SetValue("A" + S1, row_4["CODES"].ToString());
														E.SetValue("B" + S1, row_4["NAMEUSL"].ToString());
														E.SetValue("C" + S1, row_4["NAMEVD"].ToString());
														E.SetValue("D" + S1, row_4["DATETAR"].ToString());
														E.SetValue("E" + S1, row_4["TARIF"].ToString());
														E.SetNumberFormat("F" + num.ToString() + ":" + str4 + num.ToString(), "# ##0");
														E.SetNumberFormat(dcKv1 + num.ToString(), "# ##0,00");
														E.SetValue("F" + S1, kolk1.ToString());
														if(str1 != "") E.SetValue(str1 + S1, kolk2.ToString());
														if(str2 != "") E.SetValue(str2 + S1, kolk3.ToString());
														if(str3 != "") E.SetValue(str3 + S1, kolk4.ToString());
														E.SetValue(str4 + S1, (kolk1 + kolk2 + kolk3 + kolk4).ToString());
														E.SetValue(dcKv1 + S1, (TARIF * (kolk1 + kolk2 + kolk3 + kolk4)).ToString());
														num++;
													}
												}
											}
										}
										
										// View closes the section with a count row and a money
										// row. The Print form has no detail lines, so it writes
										// one money row carrying the section caption instead.
										if(TypeReport == "View")
										{
											E.SetMerge("B" + num.ToString() + ":D" + num.ToString(), true);
											E.SetHorisontalAlignment("B" + num.ToString(), XlHAlign.xlHAlignLeft);
											E.SetFontBold("B" + num.ToString());
											E.SetSizeFont("B" + num.ToString(), 9);
											E.SetValue("B" + num.ToString(), "Итого");

											E.SetFontBold("E" + num.ToString());
											E.SetSizeFont("E" + num.ToString(), 8);
											E.SetValue("E" + num.ToString(), "количество");
											E.SetNumberFormat("F" + num.ToString() + ":" + str4 + num.ToString(), "# ##0");
											E.SetValue("F" + num.ToString(), KOLK1.ToString());
											if(str1 != "") E.SetValue(str1 + num.ToString(), KOLK2.ToString());
											if(str2 != "") E.SetValue(str2 + num.ToString(), KOLK3.ToString());
											if(str3 != "") E.SetValue(str3 + num.ToString(), KOLK4.ToString());
											E.SetValue(str4 + num.ToString(), (KOLK1 + KOLK2 + KOLK3 + KOLK4).ToString());
											num++;
											
											E.SetMerge("B" + num.ToString() + ":D" + num.ToString(), true);
											E.SetFontBold("E" + num.ToString());
											E.SetSizeFont("E" + num.ToString(), 8);
											E.SetValue("E" + num.ToString(), "сумма (руб.)");
											E.SetNumberFormat("F" + num.ToString() + ":" + dcKv1 + num.ToString(), "# ##0,00");
											E.SetValue("F" + num.ToString(), KOLG1.ToString());
											if(str1 != "") E.SetValue(str1 + num.ToString(), KOLG2.ToString());
											if(str2 != "") E.SetValue(str2 + num.ToString(), KOLG3.ToString());
											if(str3 != "") E.SetValue(str3 + num.ToString(), KOLG4.ToString());
											E.SetValue(dcKv1 + num.ToString(), (KOLG1 + KOLG2 + KOLG3 + KOLG4).ToString());
											num++;
										}
										else
										{
											// Print form: the whole section becomes one line with
											// the quarter sums and their total.
											E.SetMerge("B" + num.ToString() + ":D" + num.ToString(), true);
											E.SetHorisontalAlignment("B" + num.ToString(), XlHAlign.xlHAlignLeft);
											E.SetFontBold("B" + num.ToString());
											E.SetSizeFont("B" + num.ToString(), 9);
											E.SetValue("B" + num.ToString(), "Прочие медуслуги, не входящие в подушевой норматив");
	
											E.SetFontBold("E" + num.ToString());
											E.SetSizeFont("E" + num.ToString(), 8);
											E.SetValue("E" + num.ToString(), "сумма (руб.)");
											E.SetNumberFormat("F" + num.ToString() + ":" + dcKv1 + num.ToString(), "# ##0,00");
											E.SetValue("F" + num.ToString(), KOLG1.ToString());
											if(str1 != "") E.SetValue(str1 + num.ToString(), KOLG2.ToString());
											if(str2 != "") E.SetValue(str2 + num.ToString(), KOLG3.ToString());
											if(str3 != "") E.SetValue(str3 + num.ToString(), KOLG4.ToString());
											E.SetValue(dcKv1 + num.ToString(), (KOLG1 + KOLG2 + KOLG3 + KOLG4).ToString());
											num++;
										}

										// Spacer row after the section.
										E.SetMerge("B" + num.ToString() + ":" + dcKv1 + num.ToString(), true);
										num++;
										
										// The section's quarter sums feed the group columns, while
										// Summa_All gets SumAmbProchie itself. When SumAmbProchie
										// differs from KOLG1+KOLG2+KOLG3+KOLG4, the first total
										// check after the report total shows its error box.
										Podusheviy += KOLG1;
										Prikrep += KOLG2;
										Ambul += KOLG3;
										Itog += KOLG4;
										
										// Write summa in itog
										Summa_All += SumAmbProchie;
									}
									// Own-insured, other-insured and financial-result amounts
									// follow the same two-row pattern as the fixed sums above. The
									// value goes to str3 when shown and to dcKv1, is added to Itog
									// and Summa_All, and the row is skipped when the amount is
									// zero.
									if(SumAmbSvoi != 0.0m)
									{
										E.SetMerge("B" + num.ToString() + ":D" + num.ToString(), true);
										E.SetHorisontalAlignment("B" + num.ToString(), XlHAlign.xlHAlignLeft);
										E.SetFontBold("B" + num.ToString());
										E.SetSizeFont("B" + num.ToString(), 9);
										E.SetValue("B" + num.ToString(), "Сумма за 'своих' застрахованных");

										E.SetFontBold("E" + num.ToString());
										E.SetSizeFont("E" + num.ToString(), 8);
										E.SetValue("E" + num.ToString(), "сумма (руб.)");
										E.SetNumberFormat("F" + num.ToString() + ":" + dcKv1 + num.ToString(), "# ##0,00");
										if(str3 != "") E.SetValue(str3 + num.ToString(), SumAmbSvoi.ToString());
										E.SetValue(dcKv1 + num.ToString(), SumAmbSvoi.ToString());
										
										num++;

										E.SetMerge("B" + num.ToString() + ":" + dcKv1 + num.ToString(), true);
										num++;
										
										// Write summa in itog
										Itog += SumAmbSvoi;
										Summa_All += SumAmbSvoi;
									}
									if(SumAmbChuzhie != 0.0m)
									{
										E.SetMerge("B" + num.ToString() + ":D" + num.ToString(), true);
										E.SetHorisontalAlignment("B" + num.ToString(), XlHAlign.xlHAlignLeft);
										E.SetFontBold("B" + num.ToString());
										E.SetSizeFont("B" + num.ToString(), 9);
										E.SetValue("B" + num.ToString(), "Сумма за 'чужих' застрахованных");

										E.SetFontBold("E" + num.ToString());
										E.SetSizeFont("E" + num.ToString(), 8);
										E.SetValue("E" + num.ToString(), "сумма (руб.)");
										E.SetNumberFormat("F" + num.ToString() + ":" + dcKv1 + num.ToString(), "# ##0,00");
										if(str3 != "") E.SetValue(str3 + num.ToString(), SumAmbChuzhie.ToString());
										E.SetValue(dcKv1 + num.ToString(), SumAmbChuzhie.ToString());
										
										num++;

										E.SetMerge("B" + num.ToString() + ":" + dcKv1 + num.ToString(), true);
										num++;

										// Write summa in itog
										Itog += SumAmbChuzhie;
										Summa_All += SumAmbChuzhie;
									}
									if(SumAmbFinRes != 0.0m)
									{
										E.SetMerge("B" + num.ToString() + ":D" + num.ToString(), true);
										E.SetHorisontalAlignment("B" + num.ToString(), XlHAlign.xlHAlignLeft);
										E.SetFontBold("B" + num.ToString());
										E.SetSizeFont("B" + num.ToString(), 9);
										E.SetValue("B" + num.ToString(), "Финансовый результат");
										
										E.SetFontBold("E" + num.ToString());
										E.SetSizeFont("E" + num.ToString(), 8);
										E.SetValue("E" + num.ToString(), "сумма (руб.)");
										E.SetNumberFormat("F" + num.ToString() + ":" + dcKv1 + num.ToString(), "# ##0,00");
										if(str3 != "") E.SetValue(str3 + num.ToString(), SumAmbFinRes.ToString());
										E.SetValue(dcKv1 + num.ToString(), SumAmbFinRes.ToString());
										
										num++;

										E.SetMerge("B" + num.ToString() + ":" + dcKv1 + num.ToString(), true);
										num++;

										// Write summa in itog
										Itog += SumAmbFinRes;
										Summa_All += SumAmbFinRes;
									}
									// Marks the ambulatory section done for the whole report.
									isAmbl = true;
								}
							}
							// Амбулаторная помощь -
							else
							{
								// General detail for every other sub-service; Summa is its full
								// name, used as the section caption. Kolvo and Itog_1 hold the
								// first column; Kolvo_1 to Kolvo_3 and Itog_2 to Itog_4 hold the
								// str1, str2 and str3 columns.
								string Summa = rowSubU["NAMESUBFULL"].ToString();
								bool IsSummHeader = false; bool IsTableWrite = false;
								long Kolvo = 0; long Kolvo_1 = 0; long Kolvo_2 = 0; long Kolvo_3 = 0;
								decimal Itog_1 = 0.0m; decimal Itog_2 = 0.0m; decimal Itog_3 = 0.0m; decimal Itog_4 = 0.0m;
								// A sub-service is printed only if PLANZAKAZ has at least one row
								// for it in this calculation. Otherwise it adds nothing to the
								// sheet or to any total.
								DataRow[] dataplazakaz = fds.dataSetRaschetes.Tables["PLANZAKAZ"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString() + " and IDSUBUSL = " + rowSubU["IDSUBUSL"].ToString(), "");
								if(dataplazakaz.Length > 0)
								{
									// Отбор выполненных Услуг
									DataRow[] rowsMU = dataSetMedusluges.Tables["MEDUSLUGA"].Select("IDSUBUSL = " + rowSubU["IDSUBUSL"].ToString(), "CODEN");
									// Medical services of this sub-service are taken in CODEN
									// order. For each one found in the grid, every distinct CODEN
									// and VIDVD pair is added once to the scratch table, which is
									// cleared first because earlier sections used it.
									dataSetGroupMU.Clear();
									foreach(DataRow rowM in rowsMU)
									{
										DataRow[] rows_RaschetSub = dataSetForGrid.Tables["RASCHET"].Select("CODEN = " + rowM["CODEN"].ToString(), "");
										if(rows_RaschetSub.Length > 0)
										{
											foreach(DataRow RSub in rows_RaschetSub)
											{
												DataRow[] u  = dataSetGroupMU.Tables["USLUGES"].Select("CODEN =" + RSub["CODEN"].ToString() + 
												                                                                                   " and TYPEVORD = '" + RSub["VIDVD"].ToString() + "'", "");
												if(u.Length == 0)
												{
													DataRow r = dataSetGroupMU.Tables["USLUGES"].NewRow();
													r["CODEN"] = RSub["CODEN"].ToString();
													r["TYPEVORD"] = RSub["VIDVD"].ToString();
													r["CODES"] = RSub["CODES"].ToString();
													r["NAMEUSL"] = RSub["NAMEUSL"].ToString();
													r["NAMEVD"] = RSub["NAMEVD"].ToString();
													dataSetGroupMU.Tables["USLUGES"].Rows.Add(r);
												}
											}
										}
									}
									// Captions are written on the first distinct service: the
									// group caption once per group (IsHeader) and the section
									// caption once per sub-service (IsSummHeader). A section
									// therefore appears whenever the grid has a matching service,
									// even if all its values turn out zero.
									foreach(DataRow row_2 in dataSetGroupMU.Tables["USLUGES"].Rows)
									{
										if(IsHeader == false)
										{
											E.SetMerge("A" + num.ToString() + ":" + dcKv1 + num.ToString(), true);
											E.SetHorisontalAlignment("A" + num.ToString(), XlHAlign.xlHAlignLeft);
											E.SetFontBold("A" + num.ToString());
											E.SetSizeFont("A" + num.ToString(), 10);
											E.SetRowHeight("A" + num.ToString(), 20);
											E.SetValue("A" + num.ToString(), UslMedPom);
											num++;
											IsHeader = true;
											IsFullTableWrite = true;
										}
										if(IsSummHeader == false)
										{
											E.SetMerge("B" + num.ToString() + ":" + dcKv1 + num.ToString(), true);
											E.SetHorisontalAlignment("B" + num.ToString(), XlHAlign.xlHAlignLeft);
											E.SetFontBold("B" + num.ToString());
											E.SetSizeFont("B" + num.ToString(), 9);
											E.SetValue("B" + num.ToString(), Summa);
											num++;
											IsSummHeader = true;
											IsTableWrite = true;
										}
										
										long KOLVO = 0;
										decimal SUMMA = 0.0m;
										// Fact data per service: counts and sums of all matching
										// FACTDATA rows go to the first column and straight into
										// Summa_All.
										DataRow[] arr1 = fds.dataSetRaschetes.Tables["FACTDATA"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString() + 
										                                                              " and CODEN = " + row_2["CODEN"].ToString() + 
										                                                              " and TYPEVORD = '" + row_2["TYPEVORD"].ToString() + "'", "");
										foreach(DataRow fact in arr1)
										{
											KOLVO += long.Parse(fact["KOLVO"].ToString());
											SUMMA += decimal.Parse(fact["SUMMA"].ToString());
										}
										if(KOLVO != 0 || SUMMA != 0.0m)
										{
											Kolvo += KOLVO; Itog_1 += SUMMA;
											Summa_All += SUMMA;
											
											if(TypeReport == "View")
											{
												string S1 = num.ToString();
												// For ISSUMMA "Y", or for sub-service 9, the code
												// and type-of-care cells stay empty.
												if(rowSubU["ISSUMMA"].ToString() != "Y" && rowSubU["IDSUBUSL"].ToString() != "9") E.SetValue("A" + S1, row_2["CODES"].ToString());
												E.SetValue("B" + S1, row_2["NAMEUSL"].ToString());
												if(rowSubU["ISSUMMA"].ToString() != "Y" && rowSubU["IDSUBUSL"].ToString() != "9") E.SetValue("C" + S1, row_2["NAMEVD"].ToString());
												E.SetNumberFormat("F" + num.ToString() + ":" + str4 + num.ToString(), "# ##0");
												E.SetNumberFormat(dcKv1 + num.ToString(), "# ##0,00");
												E.SetValue("F" + S1, KOLVO.ToString());
												E.SetValue(str4 + S1, KOLVO.ToString());
												E.SetValue(dcKv1 + S1, SUMMA.ToString());
												num++;
											}
										}
										
										// Plan rows are read in tariff date order. Each adds
										// TARIFF times each quarter count to that quarter's sum
										// and the whole amount to Summa_All, so the column totals
										// and Summa_All grow by the same amount here.
										DataRow[] arr = dataSetForGrid.Tables["RASCHET"].Select("CODEN = " + row_2["CODEN"].ToString() + " and VIDVD = '" + row_2["TYPEVORD"].ToString() + "'", "DATEBEG");
										foreach(DataRow row in arr)
										{
											if((row["KOLK1"] != DBNull.Value && long.Parse(row["KOLK1"].ToString()) != 0)
											   || (row["KOLK2"] != DBNull.Value && long.Parse(row["KOLK2"].ToString()) != 0)
											   || (row["KOLK3"] != DBNull.Value && long.Parse(row["KOLK3"].ToString()) != 0)
											   || (row["KOLK4"] != DBNull.Value && long.Parse(row["KOLK4"].ToString()) != 0))
											{
												decimal TARIFF = decimal.Parse(row["TARIF"].ToString());
												long col_kolk1 = 0; long col_kolk2 = 0; long col_kolk3 = 0; long col_kolk4 = 0;
												if(row["KOLK1"] != DBNull.Value)
												{
													col_kolk1 = long.Parse(row["KOLK1"].ToString());
													Kolvo += col_kolk1;
													Itog_1 += TARIFF * col_kolk1;
												}
												if(row["KOLK2"] != DBNull.Value)
												{
													col_kolk2 = long.Parse(row["KOLK2"].ToString());
													Kolvo_1 += col_kolk2;
													Itog_2 += TARIFF * col_kolk2;
												}
												if(row["KOLK3"] != DBNull.Value)
												{
													col_kolk3 = long.Parse(row["KOLK3"].ToString());
													Kolvo_2 += col_kolk3;
													Itog_3 += TARIFF * col_kolk3;
												}
												if(row["KOLK4"] != DBNull.Value)
												{
													col_kolk4 = long.Parse(row["KOLK4"].ToString());
													Kolvo_3 += col_kolk4;
													Itog_4 += TARIFF * col_kolk4;
												}
												Summa_All += TARIFF * (col_kolk1 + col_kolk2 + col_kolk3 + col_kolk4);
												
												// ISSUMMA "Y" marks a money-only sub-service. No
												// date, tariff or counts are shown, E gets a money
												// label and only the fourth-quarter money goes into
												// str3, while dcKv1 still gets the full amount.
												if(TypeReport == "View")
												{
													string S1 = num.ToString();
													if(rowSubU["ISSUMMA"].ToString() != "Y" && rowSubU["IDSUBUSL"].ToString() != "9") E.SetValue("A" + S1, row["CODES"].ToString());
													E.SetValue("B" + S1, row["NAMEUSL"].ToString());
													if(rowSubU["ISSUMMA"].ToString() != "Y" && rowSubU["IDSUBUSL"].ToString() != "9") E.SetValue("C" + S1, row["NAMEVD"].ToString());
													if(rowSubU["ISSUMMA"].ToString() != "Y") E.SetValue("D" + S1, row["DATETAR"].ToString());
													if(rowSubU["ISSUMMA"].ToString() != "Y") E.SetValue("E" + S1, row["TARIF"].ToString()); else E.SetValue("E" + S1, "сумма (руб.)");
													if(rowSubU["ISSUMMA"].ToString() != "Y")
													{
														E.SetNumberFormat("F" + num.ToString() + ":" + str4 + num.ToString(), "# ##0");
														E.SetValue("F" + S1, col_kolk1.ToString());
														if(str1 != "") E.SetValue(str1 + S1, col_kolk2.ToString());
														if(str2 != "") E.SetValue(str2 + S1, col_kolk3.ToString());
														if(str3 != "") E.SetValue(str3 + S1, col_kolk4.ToString());
														E.SetValue(str4 + S1, (col_kolk1 + col_kolk2 + col_kolk3 + col_kolk4).ToString());
													}
													else
													{
														// Example: TARIFF 2.5 with quarter counts 0, 0, 0, 4
														// puts 10 in str3 and 10 in dcKv1. With counts 4, 0,
														// 0, 0 instead, str3 gets 0 while dcKv1 still shows
														// 10.
														if(str3 != "") E.SetNumberFormat(str3 + num.ToString(), "# ##0,00");
														if(str3 != "") E.SetValue(str3 + S1, (TARIFF * col_kolk4).ToString());
													}
													E.SetNumberFormat(dcKv1 + num.ToString(), "# ##0,00");
													E.SetValue(dcKv1 + S1, (TARIFF * (col_kolk1 + col_kolk2 + col_kolk3 + col_kolk4)).ToString());
													num++;
												}
											}
										}
									}
									// IsTableWrite is set together with the section caption, so
									// totals follow whenever the caption was written. The money
									// sums enter the group columns here, not during the loop.
									if(IsTableWrite == true)
									{
										Podusheviy += Itog_1;
										Prikrep += Itog_2;
										Ambul += Itog_3;
										Itog += Itog_4;
										
										// Count sections get a count row before the money row.
										if(rowSubU["ISSUMMA"].ToString() != "Y")
										{
											E.SetMerge("B" + num.ToString() + ":D" + num.ToString(), true);
											E.SetHorisontalAlignment("B" + num.ToString(), XlHAlign.xlHAlignLeft);
											E.SetFontBold("B" + num.ToString());
											E.SetSizeFont("B" + num.ToString(), 9);
											E.SetValue("B" + num.ToString(), "Итого");
	
											E.SetFontBold("E" + num.ToString());
											E.SetSizeFont("E" + num.ToString(), 8);
											E.SetValue("E" + num.ToString(), "количество");
											E.SetNumberFormat("F" + num.ToString() + ":" + str4 + num.ToString(), "# ##0");
											E.SetValue("F" + num.ToString(), Kolvo.ToString());
											if(str1 != "") E.SetValue(str1 + num.ToString(), Kolvo_1.ToString());
											if(str2 != "") E.SetValue(str2 + num.ToString(), Kolvo_2.ToString());
											if(str3 != "") E.SetValue(str3 + num.ToString(), Kolvo_3.ToString());
											E.SetValue(str4 + num.ToString(), (Kolvo + Kolvo_1 + Kolvo_2 + Kolvo_3).ToString());
	
											num++;
										}
										
										E.SetMerge("B" + num.ToString() + ":D" + num.ToString(), true);
										// The money row carries the "Итого" caption only for
										// money-only sections, because count sections already
										// labelled the count row.
										if(rowSubU["ISSUMMA"].ToString() == "Y")
										{
											E.SetHorisontalAlignment("B" + num.ToString(), XlHAlign.xlHAlignLeft);
											E.SetFontBold("B" + num.ToString());
											E.SetSizeFont("B" + num.ToString(), 9);
											E.SetValue("B" + num.ToString(), "Итого");
										}
										E.SetFontBold("E" + num.ToString());
										E.SetSizeFont("E" + num.ToString(), 8);
										E.SetValue("E" + num.ToString(), "сумма (руб.)");
										E.SetNumberFormat("F" + num.ToString() + ":" + dcKv1 + num.ToString(), "# ##0,00");
										E.SetValue("F" + num.ToString(), Itog_1.ToString());
										if(str1 != "") E.SetValue(str1 + num.ToString(), Itog_2.ToString());
										if(str2 != "") E.SetValue(str2 + num.ToString(), Itog_3.ToString());
										if(str3 != "") E.SetValue(str3 + num.ToString(), Itog_4.ToString());
										E.SetValue(dcKv1 + num.ToString(), (Itog_1 + Itog_2 + Itog_3 + Itog_4).ToString());
										
										num++;
									}
								}
							}
						}
						// The group total row shows the four column sums and their total in dcKv1,
						// followed by a merged spacer row. A group that wrote nothing gets no row.
						if(IsFullTableWrite == true)
						{
							E.SetMerge("A" + num.ToString() + ":D" + num.ToString(), true);
							E.SetHorisontalAlignment("A" + num.ToString(), XlHAlign.xlHAlignLeft);
							E.SetFontBold("A" + num.ToString());
							E.SetSizeFont("A" + num.ToString(), 10);
							E.SetRowHeight("A" + num.ToString(), 20);
							E.SetValue("A" + num.ToString(), "Итого (" + UslMedPom.ToLower() + ")");
							
							E.SetFontBold("E" + num.ToString() + ":" + dcKv1 + num.ToString());
							E.SetSizeFont("E" + num.ToString(), 9);
							E.SetValue("E" + num.ToString(), "сумма (руб.)");
							E.SetNumberFormat("F" + num.ToString() + ":" + dcKv1 + num.ToString(), "# ##0,00");
							E.SetValue("F" + num.ToString(), Podusheviy.ToString());
							if(str1 != "") E.SetValue(str1 + num.ToString(), Prikrep.ToString());
							if(str2 != "") E.SetValue(str2 + num.ToString(), Ambul.ToString());
							if(str3 != "") E.SetValue(str3 + num.ToString(), Itog.ToString());
							E.SetValue(dcKv1 + num.ToString(), (Podusheviy + Prikrep + Ambul + Itog).ToString());
							
							num++;

							E.SetMerge("A" + num.ToString() + ":" + dcKv1 + num.ToString(), true);
							num++;
						}
						
						// Group totals roll up into the report totals whether or not anything was
						// printed for the group.
						Podushevaya += Podusheviy;
						Prikrepleniya += Prikrep;
						Ambulatorya += Ambul;
						Result += Itog;
					}

					// Report total row for the organisation, then borders over the whole table
					// from the row 6 headers down to this row.
					E.SetMerge("A" + num.ToString() + ":D" + num.ToString(), true);
					E.SetHorisontalAlignment("A" + num.ToString(), XlHAlign.xlHAlignLeft);
					E.SetFontBold("A" + num.ToString());
					E.SetSizeFont("A" + num.ToString(), 10);
					E.SetRowHeight("A" + num.ToString(), 20);
					E.SetValue("A" + num.ToString(), "ИТОГО по медицинской организации");
					
					E.SetFontBold("E" + num.ToString() + ":" + dcKv1 + num.ToString());
					E.SetSizeFont("E" + num.ToString(), 9);
					E.SetValue("E" + num.ToString(), "сумма (руб.)");
					E.SetNumberFormat("F" + num.ToString() + ":" + dcKv1 + num.ToString(), "# ##0,00");
					E.SetValue("F" + num.ToString(), Podushevaya.ToString());
					if(str1 != "") E.SetValue(str1 + num.ToString(), Prikrepleniya.ToString());
					if(str2 != "") E.SetValue(str2 + num.ToString(), Ambulatorya.ToString());
					if(str3 != "") E.SetValue(str3 + num.ToString(), Result.ToString());
					E.SetValue(dcKv1 + num.ToString(), (Podushevaya + Prikrepleniya + Ambulatorya + Result).ToString());

					E.SetBorderStyle("A6:" + dcKv1 + num.ToString(), XlLineStyle.xlContinuous);
					
					// Three row steps leave a gap before the signature block.
					num++;
					num++;
					num++;

					// Only the Print form gets the signature block, filled from the PROPERTY row
					// read at the start.
					if(TypeReport == "Print")
					{
						E.SetValue("B" + num.ToString(), "Руководитель медицинской организации");
						E.SetMerge("E" + num.ToString() + ":" + dcKv1 + num.ToString(), true);
						E.SetHorisontalAlignment("E" + num.ToString(), XlHAlign.xlHAlignLeft);
						E.SetValue("E" + num.ToString(), rowProperty["BOSS"].ToString());
						
						num++;
						
						E.SetValue("B" + num.ToString(), "МП");
						
						num++;
						num++;
						
						E.SetValue("B" + num.ToString(), "Исполнитель");
						E.SetMerge("E" + num.ToString() + ":" + dcKv1 + num.ToString(), true);
						E.SetHorisontalAlignment("E" + num.ToString(), XlHAlign.xlHAlignLeft);
						E.SetValue("E" + num.ToString(), rowProperty["EXFIO"].ToString());
						
						num++;
						
						E.SetValue("B" + num.ToString(), rowProperty["DATER"].ToString());
						E.SetMerge("E" + num.ToString() + ":" + dcKv1 + num.ToString(), true);
						E.SetHorisontalAlignment("E" + num.ToString(), XlHAlign.xlHAlignLeft);
						E.SetValue("E" + num.ToString(), rowProperty["EXPOST"].ToString());
					}
					// First check: the sum of the four report column totals against Summa_All.
					// They differ when an amount went into Summa_All without a matching column
					// value, for example when SumAmbProchie does not equal its quarter sums.
					if(Podushevaya + Prikrepleniya + Ambulatorya + Result != Summa_All)
					{
						MessageBox.Show("При формировании отчетной формы обнаружена ошибка некорректного расчета итоговых сумм.\r\n" +
						               (Podushevaya + Prikrepleniya + Ambulatorya + Result).ToString("N2") + "  " + Summa_All.ToString("N2") + "\r\nОбратитесь к разработчику.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					
					
					// Second check: Summa_All against SummaRascheta, the calculation total held by
					// the form. Both checks only show a message, and the report stays open.
					if(SummaRascheta != Summa_All)
					{
						MessageBox.Show("При формировании отчетной формы обнаружена ошибка несовпадения сумм в электронной и печатной формах.\r\n" +
						                SummaRascheta.ToString("N2") + "  " + Summa_All.ToString("N2") + "\r\nОбратитесь к разработчику.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				catch(Exception ex)
				{
					// Any exception from Excel or from parsing ends the report here. Rows already
					// written stay in the workbook, which the finally block still shows.
					MessageBox.Show("Ошибка при работе с Excel. " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				finally
				{
					// Runs on success and failure alike: the sheets are protected through
					// ProtectSheets, Excel is made visible to the user and E is disposed.
					E.ProtectSheets(1);
					E.Visible = true;
					E.Dispose();
				}
			}
			else
			{
				// Reached when IsRaznYes is true.
				MessageBox.Show("Печать расчета будет доступна после полного заполнения расчета.", "Неполное заполнение расчета", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
