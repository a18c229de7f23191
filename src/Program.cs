/*
 * Starts the calculation window from three or four numeric arguments: office code, year,
 * calculation, and optionally the calculation whose data is loaded. CreateForm parses them, sets
 * the calculation year, builds the form and attaches four data sets, each read from data\NAME.xml
 * beside the executable. It returns null on bad arguments, and Main then shows the usage text
 * instead of running.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ReqMoney
{
	public static class Program
	{
		/// <summary>
		/// ReqMoney.exe CODEMEDOFFICE YEAR ID_RASCHET [ID_RASCHET_FOR_LOAD]
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			FormRaschetEdit form = CreateForm(args);
			if (form == null)
			{
				MessageBox.Show("Запуск: ReqMoney.exe <код МО> <год> <номер расчета> [<номер расчета для загрузки>]",
					"Неверные параметры запуска", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			Application.Run(form);
		}

		/// <summary>
		/// Builds the calculation window from the start arguments, or returns null when they are
		/// missing or not numbers.
		/// </summary>
		public static FormRaschetEdit CreateForm(string[] args)
		{
			int codeMedOffice, year, idRaschet, idRaschetForLoad;
			// Examples: {"101","2026"} is too short and {"101","год","1"} has a year that is not a
			// number; both return null.
			if (args.Length < 3 || args.Length > 4 ||
				!int.TryParse(args[0], out codeMedOffice) ||
				!int.TryParse(args[1], out year) ||
				!int.TryParse(args[2], out idRaschet))
				return null;
			// Without a fourth argument the calculation loads its own data.
			idRaschetForLoad = idRaschet;
			if (args.Length == 4 && !int.TryParse(args[3], out idRaschetForLoad))
				return null;

			// The year is set before the form is constructed.
			ClassParameters.YearRaschet = year;

			FormRaschetEdit form = new FormRaschetEdit(idRaschet, idRaschetForLoad, codeMedOffice);
			// The data sets are attached after construction, so the constructor cannot use them;
			// they are in place before Application.Run shows the form.
			form.dataSetUslMedPom = LoadDataSet("USLMEDPOM");
			form.dataSetMedusluges = LoadDataSet("MEDUSLUGA");
			form.dataSetLimits = LoadDataSet("LIMIT");
			form.dataSetPrognoses = LoadDataSet("PROGNOZ");
			return form;
		}

		static DataSet LoadDataSet(string name)
		{
			DataSet ds = new DataSet(name);
			// ReadSchema applies the schema stored in the file. A missing file makes ReadXml
			// throw, and nothing here catches it.
			ds.ReadXml(Application.StartupPath + @"\data\" + name + ".xml", XmlReadMode.ReadSchema);
			return ds;
		}
	}
}
