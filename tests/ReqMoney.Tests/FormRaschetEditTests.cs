/*
 * Tests the calculation window through Session on the sample data files, which each test starts
 * from. A test enters values in the grid, clicks toolbar buttons or edits the data files before
 * start-up, then checks grid cells, labels, queued message texts (as "title|text") and the
 * rewritten RASCHET101.xml. The worked numbers rely on calculation 1's sample: the adult КС.002
 * row has 3 in quarter 3 out of a yearly 5 at 40 000 each.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ReqMoney.Tests
{
	/// <summary>
	/// The jobs of the calculation window on the sample data: office 101, year 2026, calculation 1
	/// complete (period "20262", tabs КС, ДС, АПП), calculation 2 with its plan only.
	/// </summary>
	public class FormRaschetEditTests
	{
		/// <summary>
		/// The generated grid column for quarter-3 quantity, used by most editing tests.
		/// </summary>
		const string Kolk3 = "kOLK3DataGridViewTextBoxColumn";

		static string N2(decimal d) { return d.ToString("N2"); }

		/// <summary>
		/// Rereads the file on every call, so each check sees the latest save.
		/// </summary>
		static DataSet SavedData()
		{
			DataSet ds = new DataSet();
			ds.ReadXml(Session.DataFile("RASCHET101.xml"), XmlReadMode.ReadSchema);
			return ds;
		}

		/// <summary>
		/// Single throws unless exactly one row matches the calculation and CODEN.
		/// </summary>
		static object SavedKolk3(int idRaschet, int coden)
		{
			return SavedData().Tables["RASCHET"].Select("ID_RASCHET = " + idRaschet + " and CODEN = " + coden).Single()["KOLK3"];
		}

		/// <summary>
		/// Period "20262" is the first half-year, so KOLK1 and KOLK2 are locked and KOLK2 is
		/// hidden, while KOLK3 is editable. Row 2 shows 40 pieces at 26 000 each, which gives 1 040
		/// 000.
		/// </summary>
		[Fact]
		public void OpenShowsHeaderTabsRowsLockedFactColumnsAndTotals()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					Assert.Empty(s.Messages);
					Assert.Equal("1", s.Text("labelRaschet"));
					Assert.Equal("101  ГБУЗ \"Городская поликлиника № 1\"", s.Text("labelMedOffice"));
					Assert.Equal("Иванов И.И.", s.Text("textBoxBoss"));
					Assert.Equal("1-е полугодие 2026 года", s.Text("labelPeriodFact"));
					Assert.Equal(new[] { " КС (госп.) ", " ДС (сл.леч.) ", " АПП (посещ.) " },
						s.Get<TabControl>("tabControlSubUsl").TabPages.Cast<TabPage>().Select(p => p.Text));
					// КС.001: child, then adult at two tariff dates; КС.002 adult; the 2025 tariff is left out.
					Assert.Equal(new[] { "01.01.2026", "01.01.2026", "01.07.2026", "01.01.2026" },
						s.Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["dATETARDataGridViewTextBoxColumn"].Value));
					Assert.Equal(20L, s.Grid.Rows[2].Cells[Kolk3].Value);
					Assert.Equal(40L, s.Grid.Rows[2].Cells["kOLVODataGridViewTextBoxColumn"].Value);
					Assert.Equal(1040000m, s.Grid.Rows[2].Cells["sUMMADataGridViewTextBoxColumn"].Value);
					Assert.True(s.Grid.Columns["kOLK1DataGridViewTextBoxColumn"].ReadOnly);
					Assert.True(s.Grid.Columns["kOLK2DataGridViewTextBoxColumn"].ReadOnly);
					Assert.False(s.Grid.Columns["kOLK2DataGridViewTextBoxColumn"].Visible);
					Assert.False(s.Grid.Columns[Kolk3].ReadOnly);
					// Every subsection's grid and fact sums, the capitation, the unattached and the SUMAMBL sums.
					Assert.Equal(N2(7585000m), s.Text("labelSumRaschet"));
					Assert.Equal("110", s.Text("labelPlanY"));
					Assert.Equal("", s.Text("labelRaznY"));
				}
			});
		}

		/// <summary>
		/// Without the PROPERTY row there is no fact period, so no quarter is locked, and
		/// calculation 2 shows only two tabs.
		/// </summary>
		[Fact]
		public void OpenOfACalculationWithoutItsHeaderRowLocksNoQuarter()
		{
			Action noHeader = () =>
			{
				DataSet ds = SavedData();
				ds.Tables["PROPERTY"].Rows.Remove(ds.Tables["PROPERTY"].Select("ID_RASCHET = 2").Single());
				ds.WriteXml(Session.DataFile("RASCHET101.xml"), XmlWriteMode.WriteSchema);
			};
			Session.Run(() =>
			{
				using (Session s = new Session(noHeader, "101", "2026", "2"))
				{
					Assert.Equal("", s.Text("labelPeriodFact"));
					Assert.Equal(2, s.Get<TabControl>("tabControlSubUsl").TabCount);
					Assert.False(s.Grid.Columns["kOLK1DataGridViewTextBoxColumn"].ReadOnly);
				}
			});
		}

		/// <summary>
		/// The cases are too few arguments, a year that is not a number, and a fourth argument that
		/// is not a number.
		/// </summary>
		[Fact]
		public void StartWithMissingOrWrongArgumentsBuildsNoForm()
		{
			Assert.Null(Program.CreateForm(new[] { "101", "2026" }));
			Assert.Null(Program.CreateForm(new[] { "101", "год", "1" }));
			Assert.Null(Program.CreateForm(new[] { "101", "2026", "2", "x" }));
		}

		/// <summary>
		/// Changing ALIENPERCENT in LIMIT.xml brings one warning and locks the remaining quarters
		/// too.
		/// </summary>
		[Fact]
		public void ChangedReferencePercentLocksEveryQuarter()
		{
			Action newPercent = () =>
			{
				DataSet ds = new DataSet();
				ds.ReadXml(Session.DataFile("LIMIT.xml"), XmlReadMode.ReadSchema);
				ds.Tables["LIMIT"].Rows[0]["ALIENPERCENT"] = 0.3m;
				ds.WriteXml(Session.DataFile("LIMIT.xml"), XmlWriteMode.WriteSchema);
			};
			Session.Run(() =>
			{
				using (Session s = new Session(newPercent, "101", "2026", "1"))
				{
					Assert.StartsWith("Предупреждение|Изменились справочные данные.", s.Messages.Single());
					Assert.True(s.Grid.Columns[Kolk3].ReadOnly);
					Assert.True(s.Grid.Columns["kOLK4DataGridViewTextBoxColumn"].ReadOnly);
				}
			});
		}

		/// <summary>
		/// A directory in place of the data file makes the write fail. The calculation stays
		/// unsaved, so Exit still asks to save.
		/// </summary>
		[Fact]
		public void AFailedSaveIsReportedAndTheCalculationStaysUnsaved()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					File.Delete(Session.DataFile("RASCHET101.xml"));
					Directory.CreateDirectory(Session.DataFile("RASCHET101.xml"));
					try
					{
						s.Click("toolStripButtonSaveRaschet");
						Assert.StartsWith("Ошибка при сохранении расчета|", s.Messages.Single());
						s.Click("toolStripButtonExit");
						Assert.Equal("Сохранение расчета|Сохранить расчет ?", s.Messages[1]);
					}
					finally { Directory.Delete(Session.DataFile("RASCHET101.xml")); }
				}
			});
		}

		/// <summary>
		/// Calculation 2 takes calculation 1's quantities (row 2 quarter 3 = 20). It counts as
		/// changed, so closing asks to save.
		/// </summary>
		[Fact]
		public void OpenFromAnotherCalculationTakesItsQuantitiesAndAsksToSaveOnClose()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "2", "1"))
				{
					Assert.Equal("2", s.Text("labelRaschet"));
					Assert.Equal(20L, s.Grid.Rows[2].Cells[Kolk3].Value);
					s.Form.Close();
					Session.Pump();
					Assert.Equal(new[] { "Сохранение расчета|Сохранить расчет ?" }, s.Messages);
				}
			});
		}

		/// <summary>
		/// Tab 2 shows only АП rows, with plan and fact both 1800. The limit and fact buttons
		/// appear, and the overflow label stays hidden.
		/// </summary>
		[Fact]
		public void TabSwitchFiltersRowsAndShowsItsPlanFactAndButtons()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					Assert.False(s.Get<Button>("buttonLimit").Visible);
					s.SelectTab(2);
					Assert.Equal(new[] { "АП.001", "АП.001", "АП.002" },
						s.Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["cODESDataGridViewTextBoxColumn"].Value));
					Assert.Equal("1800", s.Text("labelPlanY"));
					Assert.Equal("1800", s.Text("labelFactY"));
					Assert.Equal(N2(800000m), s.Text("labelSummAll"));
					Assert.True(s.Get<Button>("buttonLimit").Visible);
					Assert.True(s.Get<Button>("buttonFactData").Visible);
					Assert.False(s.Get<Label>("labelOverflow1").Visible);
				}
			});
		}

		/// <summary>
		/// Quarter 3 goes from 3 to 4, so the yearly quantity goes from 5 to 6 and the sum is 6 ×
		/// 40 000 = 240 000. The total rises by 40 000 to 7 625 000, and both differences read -1.
		/// </summary>
		[Fact]
		public void EnteringAQuantityRecountsTheRowAndAllTotals()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					DataGridViewRow row = s.Row("КС.002", "V");
					s.Enter(row, 3, "4");
					Assert.Equal(6L, row.Cells["kOLVODataGridViewTextBoxColumn"].Value);
					Assert.Equal(240000m, row.Cells["sUMMADataGridViewTextBoxColumn"].Value);
					Assert.Equal(N2(7625000m), s.Text("labelSumRaschet"));
					Assert.Equal("-1", s.Text("labelRazn3"));
					Assert.Equal("-1", s.Text("labelRaznY"));
					Assert.Empty(s.Messages);
				}
			});
		}

		/// <summary>
		/// The other quarters hold 300. With 1100, the total is 600 + 300 + 1100 = 2000, which is
		/// allowed. With 1101 it is 2001, and the message cites 1401 entered. The cell is reset to
		/// 0 and the year falls back to 300.
		/// </summary>
		[Fact]
		public void EnteringMoreThanTheAnnualLimitWarnsAndResetsTheCell()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					s.SelectTab(2);
					DataGridViewRow row = s.Row("АП.001", "V");
					// Fact 600 + entered 1400 reaches the limit of 2000 exactly: allowed.
					s.Enter(row, 3, "1100");
					Assert.Empty(s.Messages);
					s.Enter(row, 3, "1101");
					Assert.Equal("Превышение допустимого объема по медуслуге|Годовое количество (факт = 600 и введенные значения = " +
						1401.ToString("N0") + ") по медуслуге АП.001 (взр)\r\n превышает допустимый объем по медуслуге на год (" +
						2000.ToString("N0") + ").", s.Messages.Single());
					Assert.Equal(0L, row.Cells[Kolk3].Value);
					Assert.Equal(300L, row.Cells["kOLVODataGridViewTextBoxColumn"].Value);
				}
			});
		}

		/// <summary>
		/// "три" clears the cell, so the year drops to 2 and the total to 7 585 000 − 3 × 40 000 =
		/// 7 465 000. An emptied cell adds no second message.
		/// </summary>
		[Fact]
		public void EnteringTextThatIsNotANumberIsReportedAndClearsTheCell()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					DataGridViewRow row = s.Row("КС.002", "V");
					s.Enter(row, 3, "три");
					Assert.Equal(new[] { "Ошибка при вводе|Введено недопустимое значение 'три'." }, s.Messages);
					Assert.Equal(DBNull.Value, row.Cells[Kolk3].Value);
					Assert.Equal(2L, row.Cells["kOLVODataGridViewTextBoxColumn"].Value);
					Assert.Equal(N2(7465000m), s.Text("labelSumRaschet"));
					// An emptied cell is cleared without a message.
					s.Enter(s.Row("КС.001", "D"), 3, "");
					Assert.Single(s.Messages);
					Assert.Equal(DBNull.Value, s.Row("КС.001", "D").Cells[Kolk3].Value);
				}
			});
		}

		/// <summary>
		/// Saving replaces calculation 1's eight RASCHET rows rather than adding to them, and
		/// stores the edited quarter and the new head's name.
		/// </summary>
		[Fact]
		public void SaveWritesTheCalculationBackToItsDataFile()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					s.Enter(s.Row("КС.002", "V"), 3, "4");
					s.Get<TextBox>("textBoxBoss").Text = "Сидоров С.С.";
					s.Click("toolStripButtonSaveRaschet");
					Assert.Equal(new[] { "Сохранение расчета|Расчет сохранен." }, s.Messages);
					Assert.Equal(4L, SavedKolk3(1, 1002));
					Assert.Equal("Сидоров С.С.", SavedData().Tables["PROPERTY"].Select("ID_RASCHET = 1")[0]["BOSS"]);
					Assert.Equal(8, SavedData().Tables["RASCHET"].Select("ID_RASCHET = 1").Length);
				}
			});
		}

		/// <summary>
		/// Quarter 3 goes from 3 to 51, adding 48 × 40 000 = 1 920 000 to the КС grid sum of 1 515
		/// 000, for 3 435 000 over 3 000 000. The warning comes first and the save still happens.
		/// </summary>
		[Fact]
		public void SaveWarnsWhenTheAllowedSumIsExceeded()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					// КС grid sum 1 515 000 + 48 * 40 000 is past the allowed 3 000 000.
					s.Enter(s.Row("КС.002", "V"), 3, "51");
					Assert.True(s.Get<Label>("labelOverflow1").Visible);
					s.Click("toolStripButtonSaveRaschet");
					Assert.Equal(2, s.Messages.Count);
					Assert.StartsWith("Превышение допустимой суммы|Превышен прогнозируемый допустимый размер доходов на 2026  г.", s.Messages[0]);
					Assert.EndsWith("КС, госп.: допустимая сумма = " + N2(3000000m) + ", сумма по расчету = " + N2(3435000m) + "\r\n", s.Messages[0]);
					Assert.Equal("Сохранение расчета|Расчет сохранен.", s.Messages[1]);
				}
			});
		}

		/// <summary>
		/// Answering Yes saves the edit, and the window's closed handler runs once.
		/// </summary>
		[Fact]
		public void CloseAsksToSaveAnEditedCalculationAndRaisesFormClosedHandler()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					int raised = 0;
					s.Form.FormClosedHandler += (o, e) => raised++;
					s.Enter(s.Row("КС.002", "V"), 3, "4");
					s.Answers.Enqueue(DialogResult.Yes);
					s.Click("toolStripButtonExit");
					Assert.Equal(new[] { "Сохранение расчета|Сохранить расчет ?" }, s.Messages);
					Assert.Equal(4L, SavedKolk3(1, 1002));
					Assert.Equal(1, raised);
				}
			});
		}

		/// <summary>
		/// With nothing changed, Exit shows no message and still raises the closed handler once.
		/// </summary>
		[Fact]
		public void CloseOfAnUnchangedCalculationAsksNothing()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					int raised = 0;
					s.Form.FormClosedHandler += (o, e) => raised++;
					s.Click("toolStripButtonExit");
					Assert.Empty(s.Messages);
					Assert.Equal(1, raised);
				}
			});
		}

		/// <summary>
		/// Each export goes to a fresh temporary folder set in advance. The dialog handler presses
		/// the folder dialog's okButton or, failing that, its AcceptButton.
		/// </summary>
		static string Export(Session s)
		{
			string folder = Path.Combine(Path.GetTempPath(), "reqmoney-export-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			s.Get<FolderBrowserDialog>("folderBrowserDialogExport").SelectedPath = folder;
			s.OnDialog = f => ((Button)f.Controls.Find("okButton", true).FirstOrDefault() ?? f.AcceptButton as Button).PerformClick();
			s.Click("toolStripButtonExport");
			return folder;
		}

		/// <summary>
		/// Reading without a schema leaves SUMRASCHET as a string, hence the parse with the
		/// invariant culture.
		/// </summary>
		[Fact]
		public void ExportWritesTheCalculationToTheChosenFolder()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					string folder = Export(s);
					string file = Path.Combine(folder, "RPDS101_1.xml");
					Assert.Equal(new[] { "Экспорт данных в файл|Экспорт данных в файл '" + folder + "\\RPDS101_1.xml' успешно завершен." }, s.Messages);
					DataSet ds = new DataSet();
					ds.ReadXml(file);
					Directory.Delete(folder, true);
					Assert.Equal(7585000m, decimal.Parse((string)ds.Tables["PROPERTY"].Rows.Cast<DataRow>().Single()["SUMRASCHET"], System.Globalization.CultureInfo.InvariantCulture));
					Assert.Equal(8, ds.Tables["RASCHET"].Rows.Count);
					Assert.Equal(4, ds.Tables["PLANZAKAZ"].Rows.Count);
					Assert.Equal(7, ds.Tables["FACTDATA"].Rows.Count);
				}
			});
		}

		/// <summary>
		/// After an edit leaves a difference, export is refused and the folder stays empty.
		/// </summary>
		[Fact]
		public void ExportIsRefusedWhileDifferencesRemain()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					s.Enter(s.Row("КС.002", "V"), 3, "4");
					string folder = Export(s);
					Assert.Equal(new[] { "Неполное заполнение расчета|Экспорт в файл будет доступен после полного заполнения расчета." }, s.Messages);
					Assert.Empty(Directory.GetFiles(folder));
					Directory.Delete(folder);
				}
			});
		}

		/// <summary>
		/// Typing jumps to the first code match. Next moves to row 1. Prev twice goes back to row 0
		/// and then wraps to the last row, 3. "хирург" matches a name in row 3. A miss shows "не
		/// найдено" and disables Next, and Clear resets both.
		/// </summary>
		[Fact]
		public void SearchFindsNextPreviousAndReportsNotFound()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					TextBox template = s.Get<TextBox>("textBoxTemplate");
					template.Text = "КС.00";
					Assert.Equal(0, s.Grid.CurrentCell.RowIndex);
					Assert.Equal("cODESDataGridViewTextBoxColumn", s.Grid.CurrentCell.OwningColumn.Name);
					s.Get<Button>("buttonFindNext").PerformClick();
					Assert.Equal(1, s.Grid.CurrentCell.RowIndex);
					s.Get<Button>("buttonFindPrev").PerformClick();
					s.Get<Button>("buttonFindPrev").PerformClick();
					Assert.Equal(3, s.Grid.CurrentCell.RowIndex);
					template.Text = "хирург";
					Assert.Equal(3, s.Grid.CurrentCell.RowIndex);
					Assert.Equal("nAMEUSLDataGridViewTextBoxColumn", s.Grid.CurrentCell.OwningColumn.Name);
					template.Text = "стоматолог";
					Assert.Equal("не найдено", s.Text("labelNotFinded"));
					Assert.False(s.Get<Button>("buttonFindNext").Enabled);
					s.Get<Button>("buttonClear").PerformClick();
					Assert.Equal("", template.Text);
					Assert.Equal("", s.Text("labelNotFinded"));
				}
			});
		}

		/// <summary>
		/// Entering the child row leaves the status empty, while the adult row shows its yearly
		/// limit of 2000.
		/// </summary>
		[Fact]
		public void RowEnterShowsTheServiceAnnualLimit()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					s.SelectTab(2);
					s.Grid.CurrentCell = s.Row("АП.001", "D").Cells["cODESDataGridViewTextBoxColumn"];
					Session.Pump();
					Assert.Equal("", s.Get<StatusStrip>("statusStripRaschet").Items[0].Text);
					s.Grid.CurrentCell = s.Row("АП.001", "V").Cells["cODESDataGridViewTextBoxColumn"];
					Session.Pump();
					Assert.Equal("Допустимый годовой объем по медуслуге АП.001 (взр) = 2000", s.Get<StatusStrip>("statusStripRaschet").Items[0].Text);
				}
			});
		}
	}
}
