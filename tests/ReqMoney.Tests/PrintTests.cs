/*
 * Drives the print command of the calculation window through Session and checks what is shown.
 * Print puts the report-type choice into OnDialog, queues Yes for the confirmation question and
 * captures console output while the button is clicked. Cell and RowOf then look up the captured
 * cells by address or by value. The tests cover the fund form, the view form, a fourth-quarter
 * period, refusal while differences remain, the overflow path and a missing template.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ReqMoney.Tests
{
	/// <summary>
	/// The print job on calculation 1: the workbook that the Excel stand-in shows is read back from
	/// its standard output (the template's name, then ADDRESS&lt;TAB&gt;value per filled cell).
	/// </summary>
	public class PrintTests
	{
		/// <summary>
		/// Formats with the thread's current culture and keeps the decimal's scale, so 7585000.00m
		/// gives "7585000.00" with that culture's separator.
		/// </summary>
		static string Money(decimal d) { return d.ToString(); }

		/// <summary>Clicks Print, picks the report type in FormPrintSelect, answers Yes, returns the shown sheet.</summary>
		static List<string> Print(Session s, string radioButton)
		{
			// Session clears OnDialog before calling it, so this handler answers only the first
			// modal window, the report-type dialog. Controls are found by name through nested
			// containers, and Single throws if a name is missing or repeated.
			s.OnDialog = f =>
			{
				((RadioButton)f.Controls.Find(radioButton, true).Single()).Checked = true;
				((Button)f.Controls.Find("buttonOK", true).Single()).PerformClick();
			};
			// Answers the confirmation question after the selection; a yes/no box with an empty
			// queue would get No.
			s.Answers.Enqueue(DialogResult.Yes);
			TextWriter stdout = Console.Out;
			StringWriter shown = new StringWriter();
			// Output is redirected only for the click, and finally restores it even if the click
			// throws.
			Console.SetOut(shown);
			try { s.Click("toolStripButtonPrint"); }
			finally { Console.SetOut(stdout); }
			// Blank lines are dropped, so sheet[0] is the template name and an empty list means
			// nothing was shown.
			return shown.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).ToList();
		}

		static string Cell(List<string> sheet, string address)
		{
			// The tab after the address keeps "J6" from matching "J60". An unfilled cell gives
			// null, and a repeated address throws.
			string line = sheet.SingleOrDefault(l => l.StartsWith(address + "\t"));
			return line == null ? null : line.Substring(address.Length + 1);
		}

		static int RowOf(List<string> sheet, string value)
		{
			string line = sheet.First(l => l.EndsWith("\t" + value));
			// Cuts the address before the tab and skips its column letters, so "J42\tИТОГО" gives
			// 42. First throws if no cell ends with the value.
			return int.Parse(new string(line.Substring(0, line.IndexOf('\t')).SkipWhile(char.IsLetter).ToArray()));
		}

		[Fact]
		public void PrintFormForTheFundHasTheFiguresTotalsAndSignatures()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					List<string> sheet = Print(s, "radioButtonPrint");
					Assert.Equal(new[] { "Печать расчета|Сформировать печатную форму отчета для предоставления в ТФОМС?" }, s.Messages);
					Assert.Equal("Raschet2.xlt", sheet[0]);
					Assert.Equal("101   ГБУЗ \"Городская поликлиника № 1\"", Cell(sheet, "A4"));
					Assert.Equal("факт 1-е полугодие", Cell(sheet, "F6"));
					Assert.Equal("Сумма (руб.)", Cell(sheet, "J6"));
					// No service rows on the print form: КС.002 is only in the subtotals.
					Assert.DoesNotContain(sheet, l => l.EndsWith("\tКС.002"));
					int total = RowOf(sheet, "ИТОГО по медицинской организации");
					Assert.Equal(Money(7585000.00m), Cell(sheet, "J" + total));
					int kc = RowOf(sheet, "Итого (медицинская помощь в условиях круглосуточного стационара)");
					Assert.Equal(Money(1475000.00m), Cell(sheet, "F" + kc));
					Assert.Equal(Money(2990000.00m), Cell(sheet, "J" + kc));
					int boss = RowOf(sheet, "Руководитель медицинской организации");
					Assert.Equal("Иванов И.И.", Cell(sheet, "E" + boss));
					// The other signature lines are read at fixed offsets below the head's row.
					Assert.Equal("Петрова А.С.", Cell(sheet, "E" + (boss + 3)));
					Assert.Equal("15.07.2026", Cell(sheet, "B" + (boss + 4)));
				}
			});
		}

		[Fact]
		public void ViewFormListsEveryServiceRow()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					List<string> sheet = Print(s, "radioButtonView");
					Assert.Equal("Details2.xlt", sheet[0]);
					// КС.002: the fact row, then the planned quarters at its tariff.
					int[] rows = sheet.Where(l => l.EndsWith("\tКС.002")).Select(l => RowOf(new List<string> { l }, "КС.002")).ToArray();
					Assert.Equal(2, rows.Length);
					Assert.Equal(new[] { "5", "5", Money(200000.00m) }, new[] { "F", "I", "J" }.Select(c => Cell(sheet, c + rows[0])));
					Assert.Equal(new[] { "40000.00", "0", "3", "2", "5", Money(200000.00m) },
						new[] { "E", "F", "G", "H", "I", "J" }.Select(c => Cell(sheet, c + rows[1])));
					Assert.Equal(Money(7585000.00m), Cell(sheet, "J" + RowOf(sheet, "ИТОГО по медицинской организации")));
					Assert.DoesNotContain(sheet, l => l.EndsWith("\tРуководитель медицинской организации"));
				}
			});
		}

		[Fact]
		public void ViewFormOfAFourthQuarterPeriodPutsTheSumsInTheSumColumn()
		{
			Action fourthQuarter = () =>
			{
				DataSet ds = new DataSet();
				ds.ReadXml(Session.DataFile("RASCHET101.xml"), XmlReadMode.ReadSchema);
				// Runs inside the Session constructor, after the pristine files are copied and
				// before the form opens.
				ds.Tables["PROPERTY"].Select("ID_RASCHET = 1").Single()["PERIOD"] = "20264";
				ds.WriteXml(Session.DataFile("RASCHET101.xml"), XmlWriteMode.WriteSchema);
			};
			Session.Run(() =>
			{
				using (Session s = new Session(fourthQuarter, "101", "2026", "1"))
				{
					List<string> sheet = Print(s, "radioButtonView");
					Assert.Equal(new[] { "Печать расчета|Сформировать форму для просмотра отчета (по медуслугам)" }, s.Messages);
					Assert.Equal("факт 2026 год", Cell(sheet, "F6"));
					Assert.Equal(Money(1500000.00m), Cell(sheet, "H" + RowOf(sheet, "Сумма по подушевому нормативу")));
					Assert.Equal(Money(1200000.00m), Cell(sheet, "H" + RowOf(sheet, "Финансовое обеспечение ФАП (рублей)")));
					Assert.Equal(Money(7585000.00m), Cell(sheet, "H" + RowOf(sheet, "ИТОГО по медицинской организации")));
				}
			});
		}

		[Fact]
		public void PrintIsRefusedWhileDifferencesRemain()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					// Setting quarter 3 of КС.002 to 4 leaves a difference, so printing stops
					// before the report-type dialog. OnDialog is therefore still set, and nothing
					// is captured.
					s.Enter(s.Row("КС.002", "V"), 3, "4");
					List<string> sheet = Print(s, "radioButtonPrint");
					Assert.Equal(new[] { "Неполное заполнение расчета|Печать расчета будет доступна после полного заполнения расчета." }, s.Messages);
					Assert.Empty(sheet);
					Assert.NotNull(s.OnDialog);
				}
			});
		}

		[Fact]
		public void OnOverflowOnlyTheViewFormIsOffered()
		{
			// The allowed КС sum is lowered under the calculation's 1 515 000.
			Action lowSumStac = () =>
			{
				DataSet ds = new DataSet();
				ds.ReadXml(Session.DataFile("PROGNOZ.xml"), XmlReadMode.ReadSchema);
				// The lowered sum is written before the form loads, so the overflow is found at
				// print time.
				ds.Tables["SUMSTAC"].Rows[0]["SUMMA"] = 1000000m;
				ds.WriteXml(Session.DataFile("PROGNOZ.xml"), XmlWriteMode.WriteSchema);
			};
			Session.Run(() =>
			{
				using (Session s = new Session(lowSumStac, "101", "2026", "1"))
				{
					// Queued ahead of the Yes that Print adds, so the earliest yes/no question is
					// answered with this one.
					s.Answers.Enqueue(DialogResult.Yes);
					List<string> sheet = Print(s, "radioButtonPrint");
					// OnDialog is still set, so the report-type dialog was not answered. Even so,
					// the view form's template is shown.
					Assert.NotNull(s.OnDialog);
					Assert.Equal(3, s.Messages.Count);
					Assert.StartsWith("Превышение допустимой суммы|Превышен прогнозируемый", s.Messages[0]);
					Assert.StartsWith("Превышение допустимой суммы|При превышении допустимой суммы возможно только формирование формы для просмотра", s.Messages[1]);
					Assert.Equal("Печать расчета|Сформировать форму для просмотра отчета (по медуслугам)", s.Messages[2]);
					Assert.Equal("Details2.xlt", sheet[0]);
				}
			});
		}

		[Fact]
		public void AMissingTemplateEndsInTheExcelErrorMessage()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					string missing = Path.Combine(Session.Dir, "templates", "missing.xlt");
					// Replaces the private template path by reflection. The first message is then
					// the confirmation and the second is the Excel error naming the file.
					typeof(FormRaschetEdit).GetField("TEMPLATE_PRINT", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
						.SetValue(s.Form, missing);
					List<string> sheet = Print(s, "radioButtonPrint");
					Assert.Empty(sheet);
					Assert.Equal(2, s.Messages.Count);
					Assert.StartsWith("Ошибка|Ошибка при работе с Excel. ", s.Messages[1]);
					Assert.Contains("missing.xlt", s.Messages[1]);
				}
			});
		}
	}
}
