// A stand-in for Microsoft Excel's automation object ("Excel.Application"), for runs and tests of
// ReqMoney on machines without Excel. It is not part of the program: ReqMoney does not reference it;
// its DLL lies beside ReqMoney.exe, where Interaction.CreateObject finds it under Mono.
// Only the members ExcelMethod calls. Cells keep what is written and formatting is kept per range;
// an address that is not a cell, a cell range or a column range fails as in Excel.
// Setting Visible to true writes, for each workbook, its template's file name and then every filled
// cell as ADDRESS<TAB>value, by row and then column, to Console.Out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Excel
{
	[ProgId("Excel.Application")]
	public class Application
	{
		public Workbooks Workbooks { get; } = new Workbooks();

		public bool Visible
		{
			set
			{
				if (!value) return;
				foreach (Workbook book in Workbooks.List)
				{
					Console.Out.WriteLine(book.Name);
					foreach (Worksheet sheet in book.Worksheets.List)
						foreach (Range r in sheet.Range.List.Values.Where(r => r.Value2 != null)
							.OrderBy(r => r.Row).ThenBy(r => r.Column.Length).ThenBy(r => r.Column, StringComparer.Ordinal))
							Console.Out.WriteLine(r.Address + "\t" + r.Value2);
				}
			}
		}

		public void Quit() { }
	}

	public class Workbooks
	{
		internal readonly List<Workbook> List = new List<Workbook>();

		public Workbook Add(string template)
		{
			if (!File.Exists(template))
				throw new FileNotFoundException("'" + template + "' could not be found. Check the spelling of the file name, and verify that the file location is correct.", template);
			Workbook book = new Workbook { Name = template.Substring(template.LastIndexOfAny(new[] { '/', '\\' }) + 1) };
			List.Add(book);
			return book;
		}
	}

	public class Workbook
	{
		internal string Name;
		public Sheets Worksheets { get; } = new Sheets();
	}

	public class Sheets
	{
		internal readonly List<Worksheet> List = new List<Worksheet> { new Worksheet() };

		public Worksheet this[int index] => List[index - 1];
	}

	public class Worksheet
	{
		public Ranges Range { get; } = new Ranges();

		public void Protect() { }
	}

	public class Ranges
	{
		internal readonly Dictionary<string, Range> List = new Dictionary<string, Range>();

		public Range this[string address]
		{
			get
			{
				address = address.ToUpperInvariant();
				if (!Regex.IsMatch(address, "^([A-Z]+[0-9]+(:[A-Z]+[0-9]+)?|[A-Z]+:[A-Z]+)$"))
					throw new COMException("Exception from HRESULT: 0x800A03EC", unchecked((int)0x800A03EC));
				Range r;
				if (!List.TryGetValue(address, out r))
					List.Add(address, r = new Range(address));
				return r;
			}
		}
	}

	public class Range
	{
		internal readonly string Address, Column;
		internal readonly int Row;

		internal Range(string address)
		{
			Address = address;
			Column = new string(address.TakeWhile(char.IsLetter).ToArray());
			int.TryParse(address.Substring(Column.Length), out Row);
		}

		public object Value2 { get; set; }
		public object ColumnWidth { get; set; }
		public object RowHeight { get; set; }
		public object MergeCells { get; set; }
		public object WrapText { get; set; }
		public object HorizontalAlignment { get; set; }
		public object NumberFormatLocal { get; set; }
		public Font Font { get; } = new Font();
		public Borders Borders { get; } = new Borders();
	}

	public class Font
	{
		public object Size { get; set; }
		public object Bold { get; set; }
	}

	public class Borders
	{
		public object LineStyle { get; set; }
	}
}
