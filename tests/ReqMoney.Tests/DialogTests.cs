/*
 * Drives the dialogs opened from the calculation window on office 101, year 2026, calculation 1.
 * Each test opens a Session inside Session.Run and puts a handler in OnDialog, which receives the
 * dialog form when it opens. The test then clicks the button that opens the dialog and asserts on
 * what the handler captured and on what the window or the data file shows afterwards. Quantities
 * are read back from RASCHET101.xml, so the checks see what was saved rather than what is held in
 * memory.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ReqMoney.Tests
{
	/// <summary>The dialogs opened from the calculation window's buttons, on calculation 1.</summary>
	public class DialogTests
	{
		/// <summary>
		/// Formats expected sums with the current culture, the same way the forms do.
		/// </summary>
		static string N2(decimal d) { return d.ToString("N2"); }

		/// <summary>
		/// Searches nested controls too; Single throws when the name is missing or repeated.
		/// </summary>
		static T Find<T>(Form f, string name) where T : Control
		{
			return (T)f.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// Returns only visible cells' formatted values, so hidden columns drop out of the arrays.
		/// </summary>
		static object[][] Cells(Form f, string grid)
		{
			return Find<DataGridView>(f, grid).Rows.Cast<DataGridViewRow>()
				.Select(r => r.Cells.Cast<DataGridViewCell>().Where(c => c.Visible).Select(c => c.FormattedValue).ToArray()).ToArray();
		}

		/// <summary>
		/// The cast to long means PLANZAKAZ stores its quantities as Int64.
		/// </summary>
		static long SavedPlan(string column)
		{
			DataSet ds = new DataSet();
			ds.ReadXml(Session.DataFile("RASCHET101.xml"), XmlReadMode.ReadSchema);
			return (long)ds.Tables["PLANZAKAZ"].Select("ID_RASCHET = 1 and IDSUBUSL = 1")[0][column];
		}

		/// <summary>
		/// With the fact period set to the first half-year, KOLVO1 is locked and KOLVO2 hidden.
		/// Raising row 0's quarter 3 to 30 is saved to the file, and the difference label goes from
		/// empty (at 28, see the Cancel test) to 2.
		/// </summary>
		[Fact]
		public void PokvartalOkSavesTheChangedQuarterAndThePlanLabelsFollow()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					Form shown = null;
					s.OnDialog = f =>
					{
						shown = f;
						DataGridView grid = Find<DataGridView>(f, "dataGridViewPokvartal");
						Assert.Equal(4, grid.Rows.Count);
						Assert.True(grid.Columns["columnKolvo1"].ReadOnly);
						Assert.False(grid.Columns["columnKolvo2"].Visible);
						grid.Rows[0].Cells["columnKolvo3"].Value = 30L;
						Find<Button>(f, "buttonOK").PerformClick();
					};
					s.Click("toolStripButtonPokvartal");
					Assert.Equal("1-е полугодие 2026 года", ((FormPokvartal)shown).toolStripLabelPeriod.Text);
					Assert.Equal(30L, SavedPlan("KOLVO3"));
					Assert.Equal("30", s.Text("labelPlan3"));
					Assert.Equal("2", s.Text("labelRazn3"));
				}
			});
		}

		/// <summary>
		/// The null OnDialog shows the dialog did open and its handler ran, while the file and
		/// labels keep 28.
		/// </summary>
		[Fact]
		public void PokvartalCancelChangesNothing()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					s.OnDialog = f =>
					{
						Find<DataGridView>(f, "dataGridViewPokvartal").Rows[0].Cells["columnKolvo3"].Value = 30L;
						Find<Button>(f, "buttonCancel").PerformClick();
					};
					s.Click("toolStripButtonPokvartal");
					Assert.Null(s.OnDialog);
					Assert.Equal(28L, SavedPlan("KOLVO3"));
					Assert.Equal("28", s.Text("labelPlan3"));
					Assert.Equal("", s.Text("labelRazn3"));
				}
			});
		}

		/// <summary>
		/// Only one priced row, ФАП.001, falls in a summed subsection, and the total is 1 200
		/// 000.00. The ambulatory grid lists four names in a fixed order.
		/// </summary>
		[Fact]
		public void PrognozShowsTheSumSubsectionsAndTheAmbulatorySums()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					Assert.True(s.Get<ToolStripButton>("toolStripButtonPrognoz").Visible);
					object[][] rows = null, ambul = null;
					string total = null;
					s.OnDialog = f =>
					{
						rows = Cells(f, "dataGridViewPrognoz");
						ambul = Cells(f, "dataGridViewAmbulSum");
						total = Find<Label>(f, "labelTotal").Text;
						f.Close();
					};
					s.Click("toolStripButtonPrognoz");
					Assert.Equal("ФАП.001", rows.Single()[1]);
					Assert.Equal(N2(1200000m), total);
					Assert.Equal(new[] { "Сумма подушевого финансирования", "Сумма стоимости не по прикреплению", "Неотложная медицинская помощь", "Медицинская реабилитация" },
						ambul.Select(r => r[0]));
				}
			});
		}

		/// <summary>
		/// The button is hidden, so its Click handler is raised directly. The fact result is 1 500
		/// 000.00. After one edit leaves a difference, the same handler shows the incompleteness
		/// message instead of the dialog.
		/// </summary>
		[Fact]
		public void AmbulatorShowsTheSumsOfACompleteCalculationOnly()
		{
			// Without SUMAMBL rows the ambulatory sums are counted from the services; care type 3 gets no tab.
			Action noSumAmbl = () =>
			{
				DataSet ds = new DataSet();
				ds.ReadXml(Session.DataFile("RASCHET101.xml"), XmlReadMode.ReadSchema);
				ds.Tables["SUMAMBL"].Clear();
				ds.WriteXml(Session.DataFile("RASCHET101.xml"), XmlWriteMode.WriteSchema);
			};
			Session.Run(() =>
			{
				using (Session s = new Session(noSumAmbl, "101", "2026", "1"))
				{
					Assert.False(s.Get<ToolStripButton>("toolStripButtonAmbulator").Visible);
					string finRes = null;
					s.OnDialog = f => { finRes = Find<Label>(f, "labelFinRes").Text; f.Close(); };
					s.Raise("toolStripButtonAmbulator_Click");
					Assert.Equal(N2(1500000m), finRes);

					s.Enter(s.Row("КС.002", "V"), 3, "4");
					s.Raise("toolStripButtonAmbulator_Click");
					Assert.Equal(new[] { "Неполное заполнение расчета|Просмотр сумм по амбулаторной помощи будет доступен после полного заполнения расчета." }, s.Messages);
				}
			});
		}

		/// <summary>
		/// Tab 2 is АПП. Only АП.001 for adults has a limit: 2000, with 600 shown beside it.
		/// </summary>
		[Fact]
		public void LimitsShowsTheTabServicesWithALimitAndWhatIsEntered()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					s.SelectTab(2);
					object[][] rows = null;
					s.OnDialog = f => { rows = Cells(f, "dataGridViewLimits"); f.Close(); };
					s.Get<Button>("buttonLimit").PerformClick();
					Assert.Equal(new object[] { "АП.001", "Посещение врача-терапевта участкового", "взр", "2000", "600" }, rows.Single());
				}
			});
		}

		/// <summary>
		/// The КС tab has three fact rows, with totals of 55 pieces and 1 475 000.00.
		/// </summary>
		[Fact]
		public void FactDataShowsTheTabFactRowsAndTotals()
		{
			Session.Run(() =>
			{
				using (Session s = new Session("101", "2026", "1"))
				{
					object[][] rows = null;
					string kolvo = null, summa = null;
					s.OnDialog = f =>
					{
						rows = Cells(f, "dataGridViewFactData");
						kolvo = Find<Label>(f, "labelTotalKolvo").Text;
						summa = Find<Label>(f, "labelTotalSumma").Text;
						f.Close();
					};
					s.Get<Button>("buttonFactData").PerformClick();
					Assert.Equal(new[] { "КС.001", "КС.001", "КС.002" }, rows.Select(r => r[0]));
					Assert.Equal("55", kolvo);
					Assert.Equal(N2(1475000m), summa);
				}
			});
		}
	}
}
