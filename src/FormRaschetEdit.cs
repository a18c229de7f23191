/*
 * Loads one calculation for a medical office into an editable grid and offers to save it when the
 * form closes. The constructor stores the calculation ids and office code, and the Load event runs
 * LoadRaschet. LoadRaschet reads the calculation's property, capitation and plan rows and builds
 * one tab per non-sum service subgroup. It turns each tariff of the office and year into a grid
 * row, then copies saved quantities KOLK1–KOLK4 into those rows and locks the quarter columns
 * already covered by actual data. RecountGrid runs last, once every quantity is in place. On
 * closing, an unsaved calculation can be saved, and FormClosedHandler subscribers are notified
 * either way.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Globalization;


namespace ReqMoney
{
	public partial class FormRaschetEdit : Form
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Paths to Excel templates, resolved against the application's startup folder rather than
		/// the current directory.
		/// </summary>
		string TEMPLATE_PRINT = Application.StartupPath + @"\templates\Raschet2.xlt";
		string TEMPLATE_VIEW = Application.StartupPath + @"\templates\Details2.xlt";

		/// <summary>
		/// Quarter digit parsed from the calculation's PERIOD; it stays 0 unless exactly one
		/// property row is found, and it decides how many quantity columns become read-only.
		/// </summary>
		int PeriodQuar = 0;
		string strPeriodName = "";
		int CodeMedOffice = 0;

		/// <summary>
		/// Starts true and is cleared by the constructor when quantities come from a different
		/// calculation, so closing then asks whether to save.
		/// </summary>
		bool isRaschetSaved = true;

		/// <summary>
		/// IdCurrentRaschet selects the property, plan, capitation and fact rows; IdRaschetForLoad
		/// is the calculation whose non-sum quantities are copied into the grid.
		/// </summary>
		int IdCurrentRaschet = 0;
		int IdRaschetForLoad = 0;

		/// <summary>
		/// IsAmbulSummes is only checked when IsAmbulatorYes is set, and it gates the tab for
		/// service group 3; IsPrognozSumYes is set when any planned subgroup is a sum subgroup.
		/// </summary>
		bool IsRaznYes = false;
		bool IsAmbulatorYes = false;
		bool IsAmbulSummes = false;
		bool IsPrognozSumYes = false;

		/// <summary>
		/// Money totals are held as decimal so base-10 amounts add without binary rounding.
		/// </summary>
		Decimal SummaRascheta = 0.0M;
		Decimal SumPodushFin = 0.0M;
		Decimal SumNotPrik = 0.0M;

		Decimal SumAmblSummes = 0.0M;

		Decimal SumAmbProchie = 0.0M;
		Decimal SumAmbSvoi = 0.0M;
		Decimal SumAmbChuzhie = 0.0M;
		Decimal SumAmbFinRes = 0.0M;

		Decimal SumAmbDiagnos = 0.0M;
		Decimal SumAmbStomat = 0.0M;
		Decimal SumAmbDispans = 0.0M;

		Decimal SumAmbCitolog = 0.0M;

		/// <summary>
		/// Subgroup ids in tab order: non-sum subgroups first, so slot i matches tab i, and then
		/// sum subgroups, which have no tab. More than 50 entries would throw
		/// IndexOutOfRangeException.
		/// </summary>
		int[] arrSubUslMedPom = new int[50];
		/// <summary>
		/// Number of slots of arrSubUslMedPom filled by the last LoadRaschet.
		/// </summary>
		int MaxSubUslMedPom = 0;


		FormDataSets fds = new FormDataSets();


		/// <summary>
		/// Passing equal ids edits the stored calculation; passing different ids builds a new one
		/// from another calculation's quantities.
		/// </summary>
		public FormRaschetEdit(int idCurrentRaschet, int idRaschetForLoad, int codeMedOffice)
		{
			InitializeComponent();

			CodeMedOffice = codeMedOffice;

			IdCurrentRaschet = idCurrentRaschet;
			IdRaschetForLoad = idRaschetForLoad;

			if (!(IdCurrentRaschet == IdRaschetForLoad)) isRaschetSaved = false;
		}

        private void FormRaschetEdit_Load(object sender, EventArgs e)
        {
			LoadRaschet();
        }

		/// <summary>
		/// Builds the tabs, subgroup list and grid rows in a fixed order: reference rows must exist
		/// before saved quantities are matched onto them, and RecountGrid needs all quantities in
		/// place.
		/// </summary>
		private void LoadRaschet()
		{
			// Cleared so a repeated load does not duplicate tabs.
			tabControlSubUsl.TabPages.Clear();

			fds.DataSetRaschetes_Load(CodeMedOffice);

			// The id is an int, so the filter needs no quoting.
			DataRow[] drPP = fds.dataSetRaschetes.Tables["PODUSHFIN"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString());

			if (drPP.Length > 0)
			{
				IsAmbulatorYes = true;

				// Decimal.Parse uses the current culture; a DBNull column becomes an empty string
				// and throws FormatException.
				SumPodushFin = Decimal.Parse(drPP[0]["SUMPODUSHFIN"].ToString());
				SumNotPrik = Decimal.Parse(drPP[0]["SUMNOTPRIK"].ToString());

				// The ambulatory button and labels are hidden in both branches; only the
				// capitation labels differ.
				toolStripButtonAmbulator.Visible = false;
				toolStripSeparatorAmbulator.Visible = false;
				labelAmbulator.Visible = false;
				labelSumAmbulator.Visible = false;

				labelPodushFin.Visible = true;
				labelSumPodushFin.Visible = true;

				labelSumPodushFin.Text = SumPodushFin.ToString("N2");
			}
			else
			{
				IsAmbulatorYes = false;

				toolStripButtonAmbulator.Visible = false;
				toolStripSeparatorAmbulator.Visible = false;
				labelAmbulator.Visible = false;
				labelSumAmbulator.Visible = false;

				labelPodushFin.Visible = false;
				labelSumPodushFin.Visible = false;
			}

			if (IsAmbulatorYes)
			{
				DataRow[] drAS = fds.dataSetRaschetes.Tables["SUMAMBL"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString());
				if (drAS.Length > 0)
				{
					IsAmbulSummes = true;
				}
			}

			if (fds.dataSetRaschetes.Tables["PROPERTY"].Rows.Count > 0)
			{
				DataRow[] drrPs = fds.dataSetRaschetes.Tables["PROPERTY"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString());

				// Only exactly one property row fills the header; with none or duplicates the
				// labels stay as designed and PeriodQuar stays 0.
				if (drrPs.Length == 1)
				{
					labelRaschet.Text = IdCurrentRaschet.ToString();
					labelYearRaschet.Text = drrPs[0]["YEARR"].ToString();
					labelDateRaschet.Text = drrPs[0]["DATER"].ToString();
					labelMedOffice.Text =  drrPs[0]["CODEMO"].ToString() + "  " + drrPs[0]["NAMESHORT"].ToString();
					textBoxBoss.Text = drrPs[0]["BOSS"].ToString();
					textBoxExPost.Text = drrPs[0]["EXPOST"].ToString();
					textBoxExFIO.Text = drrPs[0]["EXFIO"].ToString();

					// PERIOD must have at least five characters: four for the year, then the
					// quarter digit. For example, "20243" gives "9 месяцев 2024 года". Shorter
					// text throws ArgumentOutOfRangeException, and a non-digit fifth character
					// makes int.Parse throw.
					string strPeriodYear = drrPs[0]["PERIOD"].ToString().Substring(0, 4);
					string strPeriodQuar = drrPs[0]["PERIOD"].ToString().Substring(4, 1);

					PeriodQuar = int.Parse(strPeriodQuar);
					// Default name for digits outside 1–4, while PeriodQuar still keeps the parsed
					// number.
					strPeriodName = "период не определен";
					switch (strPeriodQuar)
					{
						case "1" :
							strPeriodName = "1-й квартал " + strPeriodYear + " года";
							break;
						case "2" :
							strPeriodName = "1-е полугодие " + strPeriodYear + " года";
							break;
						case "3" :
							strPeriodName = "9 месяцев " + strPeriodYear + " года";
							break;
						case "4" :
							strPeriodName = strPeriodYear + " год";
							break;
					}

					labelPeriodFact.Text = strPeriodName;
				}
			}

			// Shared by both passes below, so sum subgroups are appended after the tabbed ones.
			int MaxSubUslMedPomLocal = 0;

			if (fds.dataSetRaschetes.Tables["PLANZAKAZ"].Rows.Count > 0)
			{
				DataRow[] drPZs = fds.dataSetRaschetes.Tables["PLANZAKAZ"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString());

				if (drPZs.Length > 0)
				{
					foreach (DataRow drPZ in drPZs)
					{
						// A plan subgroup missing from the reference shows the error once per row
						// and is skipped.
						DataRow[] drss = dataSetUslMedPom.Tables["SUBUSLMEDPOM"].Select("IDSUBUSL = " + drPZ["IDSUBUSL"].ToString());
						if (drss.Length > 0)
						{
							if (drss[0]["ISSUMMA"].ToString() != "Y")
							{
								DataRow[] drs = dataSetUslMedPom.Tables["USLMEDPOM"].Select("IDUSLMEDPOM = " + drss[0]["IDUSLMEDPOM"].ToString());
								if (drs.Length > 0)
								{
									// Group 3 gets a tab only when ambulatory sums exist for this
									// calculation.
									if ((drss[0]["IDUSLMEDPOM"].ToString() != "3")
										|| (drss[0]["IDUSLMEDPOM"].ToString() == "3" && IsAmbulSummes))
									{
										tabControlSubUsl.TabPages.Add(" " + drs[0]["NAMEUSLSHORT"].ToString() + " (" + drss[0]["NAMESUBSHORT"].ToString() + ") ");

										// Stored at the index of the tab just added, so tab and
										// subgroup stay aligned.
										arrSubUslMedPom[MaxSubUslMedPomLocal] = int.Parse(drPZ["IDSUBUSL"].ToString());
										MaxSubUslMedPomLocal++;
									}
								}
							}
						}
						else
						{
							MessageBox.Show("Несоответствие группы объемов медицинской помощи справочнику.\r\nОбратитесь к разработчику","Ошибка",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					}
				}
			}

			// Second pass: sum subgroups get no tab, but they are recorded and switch on the
			// forecast button.
			if (fds.dataSetRaschetes.Tables["PLANZAKAZ"].Rows.Count > 0)
			{
				DataRow[] drPZs = fds.dataSetRaschetes.Tables["PLANZAKAZ"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString());

				if (drPZs.Length > 0)
				{
					foreach (DataRow drPZ in drPZs)
					{
						DataRow[] drss = dataSetUslMedPom.Tables["SUBUSLMEDPOM"].Select("IDSUBUSL = " + drPZ["IDSUBUSL"].ToString());
						if (drss.Length > 0)
						{
							if (drss[0]["ISSUMMA"].ToString() == "Y")
							{
								DataRow[] drs = dataSetUslMedPom.Tables["USLMEDPOM"].Select("IDUSLMEDPOM = " + drss[0]["IDUSLMEDPOM"].ToString());
								if (drs.Length > 0)
								{
									IsPrognozSumYes = true;

									arrSubUslMedPom[MaxSubUslMedPomLocal] = int.Parse(drPZ["IDSUBUSL"].ToString());
									MaxSubUslMedPomLocal++;
								}

							}
						}
						else
						{
							MessageBox.Show("Несоответствие группы объемов медицинской помощи справочнику.\r\nОбратитесь к разработчику","Ошибка",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					}
				}
			}

			MaxSubUslMedPom = MaxSubUslMedPomLocal;

			if (IsPrognozSumYes)
			{
				toolStripButtonPrognoz.Visible = true;
				toolStripSeparatorPrognoz.Visible = true;

				labelPrognoz.Visible = false;
				labelSumPrognoz.Visible = false;
			}
			else
			{
				toolStripButtonPrognoz.Visible = false;
				toolStripSeparatorPrognoz.Visible = false;

				labelPrognoz.Visible = false;
				labelSumPrognoz.Visible = false;
			}

			// One grid row per tariff of the office and year, sorted by service, start date and
			// type, so a service with two tariff start dates appears as two rows.
			DataRow[] dr00s = dataSetMedusluges.Tables["TARIF"].Select("CODEMEDOFFICE = " + CodeMedOffice.ToString() + " and YEARTARIF = " + ClassParameters.YearRaschet.ToString(), "CODEN, DATEBEG, TYPEVORD ASC");

			if (dr00s.Length > 0)
			{
				foreach (DataRow dr00 in dr00s)
				{
					string strMedUslCode = "";
					string strMedUslName = "";
					string strSubUslId = "";

					// With no matching service, the code, name and subgroup stay empty.
					DataRow[] dr0s = dataSetMedusluges.Tables["MEDUSLUGA"].Select("CODEN = " + dr00["CODEN"].ToString());

					if (dr0s.Length > 0)
					{
						strMedUslCode = dr0s[0]["CODES"].ToString();
						strMedUslName = dr0s[0]["NAMEUSLG"].ToString();
						strSubUslId = dr0s[0]["IDSUBUSL"].ToString();
					}

					// Only "V" and "D" get a label; any other type leaves the name empty.
					string strVidVD = "";
					switch (dr00["TYPEVORD"].ToString())
					{
						case "V":
							strVidVD = "взр";
							break;
						case "D":
							strVidVD = "дет";
							break;
					}

					// DATEBEG is expected as yyyyMMdd text and is shown as dd.MM.yyyy; for
					// example, "20240115" becomes "15.01.2024".
					string strDataTarif = dr00["DATEBEG"].ToString().Substring(6, 2) + "." +
											dr00["DATEBEG"].ToString().Substring(4, 2) + "." +
											dr00["DATEBEG"].ToString().Substring(0, 4);

					Decimal dnAlienPercent = 0.0M;

					// The type is quoted because it is text in the expression; with no limit row
					// the percent stays 0.
					DataRow[] drLimits = dataSetLimits.Tables["LIMIT"].Select("CODEMEDOFFICE = " + CodeMedOffice.ToString() +
						" and CODEN = " + dr00["CODEN"].ToString() +
						" and TYPEVORD = '" + dr00["TYPEVORD"].ToString() + "'");

					if (drLimits.Length > 0)
					{
						dnAlienPercent = Decimal.Parse(drLimits[0]["ALIENPERCENT"].ToString());
					}

					DataRow drDST = dataSetForGrid.Tables["RASCHET"].NewRow();

					drDST["CODEN"] = dr00["CODEN"].ToString();
					drDST["CODES"] = strMedUslCode;
					drDST["NAMEUSL"] = strMedUslName;
					drDST["VIDVD"] = dr00["TYPEVORD"].ToString();
					drDST["NAMEVD"] = strVidVD;
					drDST["DATETAR"] = strDataTarif;
					drDST["TARIF"] = dr00["SUMTARIF"].ToString();
					drDST["IDSUBUSL"] = strSubUslId;
					drDST["DATEBEG"] = dr00["DATEBEG"].ToString();
					drDST["ALIENPERCENT"] = dnAlienPercent;
					dataSetForGrid.Tables["RASCHET"].Rows.Add(drDST);
				}
			}

			// Copies the current calculation's quantities, but only for sum subgroups; non-sum
			// quantities come from IdRaschetForLoad below.
			DataRow[] drPs = fds.dataSetRaschetes.Tables["RASCHET"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString());

			if (drPs.Length > 0)
			{
				foreach (DataRow drP in drPs)
				{
					DataRow[] dr0s = dataSetMedusluges.Tables["MEDUSLUGA"].Select("CODEN = " + drP["CODEN"].ToString());
					if (dr0s.Length > 0)
					{
						DataRow[] drss = dataSetUslMedPom.Tables["SUBUSLMEDPOM"].Select("IDSUBUSL = " + dr0s[0]["IDSUBUSL"].ToString());
						if (drss.Length > 0)
						{
							if (drss[0]["ISSUMMA"].ToString() == "Y")
							{
								// Rows are matched on service, type, start date and tariff. The
								// tariff is written with the invariant culture so the expression
								// sees a '.' decimal separator, e.g. 1234,50 becomes 1234.50. Only
								// the first match is updated.
								DataRow[] drDSTs = dataSetForGrid.Tables["RASCHET"].
									Select("CODEN = " + drP["CODEN"].ToString() +
									" and VIDVD = '" + drP["VIDVD"].ToString() + "' and DATEBEG = '" +
									drP["DATEBEG"].ToString() + "' and TARIF = " + Decimal.Parse(drP["TARIF"].ToString()).ToString(CultureInfo.InvariantCulture));


								if (drDSTs.Length > 0)
								{
									// DBNull quantities are skipped, so the grid keeps whatever it
									// already holds.
									if (drP["KOLK1"] != System.DBNull.Value) drDSTs[0]["KOLK1"] = drP["KOLK1"].ToString();
									if (drP["KOLK2"] != System.DBNull.Value) drDSTs[0]["KOLK2"] = drP["KOLK2"].ToString();
									if (drP["KOLK3"] != System.DBNull.Value) drDSTs[0]["KOLK3"] = drP["KOLK3"].ToString();
									if (drP["KOLK4"] != System.DBNull.Value) drDSTs[0]["KOLK4"] = drP["KOLK4"].ToString();

								}
							}
						}
					}
				}
			}


			// Copies non-sum quantities from the source calculation, but only for subgroups that
			// the current calculation plans.
			bool IsAlienPercentOk = true;
			if (fds.dataSetRaschetes.Tables["RASCHET"].Rows.Count > 0)
			{
				DataRow[] dr0s = fds.dataSetRaschetes.Tables["RASCHET"].Select("ID_RASCHET = " + IdRaschetForLoad.ToString());

				if (dr0s.Length > 0)
				{
					foreach (DataRow dr0 in dr0s)
					{
						DataRow[] drMUs = dataSetMedusluges.Tables["MEDUSLUGA"].Select("CODEN = " + dr0["CODEN"].ToString());
						if (drMUs.Length > 0)
						{
							DataRow[] drss = dataSetUslMedPom.Tables["SUBUSLMEDPOM"].Select("IDSUBUSL = " + drMUs[0]["IDSUBUSL"].ToString());
							if (drss.Length > 0)
							{
								if (drss[0]["ISSUMMA"].ToString() != "Y")
								{
									DataRow[] drs = dataSetMedusluges.Tables["MEDUSLUGA"].Select("CODEN = " + dr0["CODEN"].ToString());
									if (drs.Length > 0)
									{
										DataRow[] drPZs = fds.dataSetRaschetes.Tables["PLANZAKAZ"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString() + " and IDSUBUSL = " + drs[0]["IDSUBUSL"].ToString());
										if (drPZs.Length > 0)
										{
											DataRow[] drDSTs = dataSetForGrid.Tables["RASCHET"].
												Select("CODEN = " + dr0["CODEN"].ToString() +
												" and VIDVD = '" + dr0["VIDVD"].ToString() +
												"' and DATEBEG = '" + dr0["DATEBEG"].ToString() +
												"' and TARIF = " + Decimal.Parse(dr0["TARIF"].ToString()).ToString(CultureInfo.InvariantCulture));

											if (drDSTs.Length > 0)
											{
												if (dr0["KOLK1"] != System.DBNull.Value) drDSTs[0]["KOLK1"] = dr0["KOLK1"].ToString();
												if (dr0["KOLK2"] != System.DBNull.Value) drDSTs[0]["KOLK2"] = dr0["KOLK2"].ToString();
												if (dr0["KOLK3"] != System.DBNull.Value) drDSTs[0]["KOLK3"] = dr0["KOLK3"].ToString();
												if (dr0["KOLK4"] != System.DBNull.Value) drDSTs[0]["KOLK4"] = dr0["KOLK4"].ToString();

												// Only when re-editing the same calculation are the
												// stored and current foreign-patient percents
												// compared as text. Any difference blocks editing
												// further down, and the stored percent then replaces
												// the reference one.
												if (IdCurrentRaschet == IdRaschetForLoad)
												{
													if (drDSTs[0]["ALIENPERCENT"].ToString() != dr0["ALIENPERCENT"].ToString()) IsAlienPercentOk = false;
													if (dr0["ALIENPERCENT"] != System.DBNull.Value) drDSTs[0]["ALIENPERCENT"] = dr0["ALIENPERCENT"].ToString();
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}


			// For quarters 1–3 the last ten characters, a space, the year and " года", are cut
			// off; for example, "9 месяцев 2024 года" becomes "9 месяцев". The full-year name
			// keeps its year.
			string strFactPeriod = "";
			if (PeriodQuar == 4) strFactPeriod = strPeriodName;
			else if (PeriodQuar > 0) strFactPeriod = strPeriodName.Substring(0, strPeriodName.Length - 10);

			// Columns up to PeriodQuar hold actual data and are locked, and only the first gets a
			// header; a PeriodQuar above 4 still locks just the four columns.
			for (int cntr = 1; cntr <= PeriodQuar; cntr++)
			{
				if (cntr == 1)
				{
					dataGridViewRaschet.Columns["kOLK1DataGridViewTextBoxColumn"].HeaderText = "факт " + strFactPeriod;
					dataGridViewRaschet.Columns["kOLK1DataGridViewTextBoxColumn"].DefaultCellStyle.BackColor = Color.AliceBlue;
					dataGridViewRaschet.Columns["kOLK1DataGridViewTextBoxColumn"].ReadOnly = true;
				}
				if (cntr == 2)
				{
					dataGridViewRaschet.Columns["kOLK2DataGridViewTextBoxColumn"].HeaderText = "-";
					dataGridViewRaschet.Columns["kOLK2DataGridViewTextBoxColumn"].DefaultCellStyle.BackColor = Color.AliceBlue;
					dataGridViewRaschet.Columns["kOLK2DataGridViewTextBoxColumn"].ReadOnly = true;
				}
				if (cntr == 3)
				{
					dataGridViewRaschet.Columns["kOLK3DataGridViewTextBoxColumn"].HeaderText = "-";
					dataGridViewRaschet.Columns["kOLK3DataGridViewTextBoxColumn"].DefaultCellStyle.BackColor = Color.AliceBlue;
					dataGridViewRaschet.Columns["kOLK3DataGridViewTextBoxColumn"].ReadOnly = true;
				}
				if (cntr == 4)
				{
					dataGridViewRaschet.Columns["kOLK4DataGridViewTextBoxColumn"].HeaderText = "-";
					dataGridViewRaschet.Columns["kOLK4DataGridViewTextBoxColumn"].DefaultCellStyle.BackColor = Color.AliceBlue;
					dataGridViewRaschet.Columns["kOLK4DataGridViewTextBoxColumn"].ReadOnly = true;
				}
			}


			// Changed reference data locks all four quantity columns, whatever the period.
			if (!IsAlienPercentOk)
			{
				MessageBox.Show("Изменились справочные данные. Редактирование текущего расчета невозможно.\r\nНеобходимо создать новый расчет.", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Error);

				dataGridViewRaschet.Columns["kOLK1DataGridViewTextBoxColumn"].DefaultCellStyle.BackColor = Color.AliceBlue;
				dataGridViewRaschet.Columns["kOLK1DataGridViewTextBoxColumn"].ReadOnly = true;
				dataGridViewRaschet.Columns["kOLK2DataGridViewTextBoxColumn"].DefaultCellStyle.BackColor = Color.AliceBlue;
				dataGridViewRaschet.Columns["kOLK2DataGridViewTextBoxColumn"].ReadOnly = true;
				dataGridViewRaschet.Columns["kOLK3DataGridViewTextBoxColumn"].DefaultCellStyle.BackColor = Color.AliceBlue;
				dataGridViewRaschet.Columns["kOLK3DataGridViewTextBoxColumn"].ReadOnly = true;
				dataGridViewRaschet.Columns["kOLK4DataGridViewTextBoxColumn"].DefaultCellStyle.BackColor = Color.AliceBlue;
				dataGridViewRaschet.Columns["kOLK4DataGridViewTextBoxColumn"].ReadOnly = true;
			}


			// Each fact row must have a grid row with the same service and type; a missing one
			// only produces a warning, and loading continues.
			DataRow[] drFDs = fds.dataSetRaschetes.Tables["FACTDATA"].Select("ID_RASCHET = " + IdCurrentRaschet.ToString());
			foreach (DataRow drs in drFDs)
			{
				string strf = "";
				strf = "CODEN = " + drs["CODEN"].ToString() + " and VIDVD = '" + drs["TYPEVORD"].ToString() + "'";

				if (dataSetForGrid.Tables["RASCHET"].Select(strf).Length == 0)
				{
					MessageBox.Show("Медуслуга с кодом " + drs["CODEN"].ToString() +
						"(" + drs["TYPEVORD"].ToString() +
						") из фактических данных отсутствует в списке разрешенных медуслуг." +
						"\r\nРасчет будет некорректным. Обратитесь к разработчику.", "Ошибка",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// Totals are recomputed only after both quantity passes and the column locking.
			RecountGrid();
		}

		private void toolStripButtonExit_Click(object sender, EventArgs e)
		{
			Close();
		}

        /// <summary>
        /// Only an unsaved calculation prompts. On Yes, SaveRaschet runs before
        /// CheckOverflowStacDnst; on No, the form closes without saving. Closing is never
        /// cancelled.
        /// </summary>
        private void FormRaschetEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
			if (!isRaschetSaved)
			{
				if (MessageBox.Show("Сохранить расчет ?", "Сохранение расчета", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{

					SaveRaschet();
					CheckOverflowStacDnst();
				}
			}

			// Subscribers are notified whether or not anything was saved.
			if (eventHandler != null) eventHandler(this, new EventArgs());
        }

		/// <summary>
		/// Custom accessors forward subscriptions to the eventHandler delegate field that
		/// FormClosing invokes.
		/// </summary>
		public event System.EventHandler FormClosedHandler
		{
			add { eventHandler += value; }
			remove { eventHandler -= value; }
		}
    }
}
