using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace ReqMoney
{
	public enum XlHAlign { xlHAlignLeft = -4131 }

	public enum XlLineStyle { xlContinuous = 1 }

	/// <summary>
	/// Late-bound Excel automation: a workbook made from a template, filled on its first worksheet.
	/// After a failed OpenDocument the other calls do nothing.
	/// </summary>
	public class ExcelMethod : IDisposable
	{
		dynamic app, book, sheet;

		public void OpenDocument(string template)
		{
			app = Interaction.CreateObject("Excel.Application");
			book = app.Workbooks.Add(template);
			sheet = book.Worksheets[1];
		}

		dynamic Range(string range)
		{
			return sheet.Range[range];
		}

		public void SetValue(string cell, string value) { Range(cell).Value2 = value; }

		public void SetColumnWidth(string range, int width) { Range(range).ColumnWidth = width; }

		public void SetMerge(string range, bool merge) { Range(range).MergeCells = merge; }

		public void SetSizeFont(string range, int size) { Range(range).Font.Size = size; }

		public void SetFontBold(string range) { Range(range).Font.Bold = true; }

		public void SetWrapText(string range, bool wrap) { Range(range).WrapText = wrap; }

		public void SetHorisontalAlignment(string range, XlHAlign align) { Range(range).HorizontalAlignment = (int)align; }

		public void SetRowHeight(string range, int height) { Range(range).RowHeight = height; }

		public void SetNumberFormat(string range, string format) { Range(range).NumberFormatLocal = format; }

		public void SetBorderStyle(string range, XlLineStyle style) { Range(range).Borders.LineStyle = (int)style; }

		public void ProtectSheets(int count)
		{
			if (book == null) return;
			for (int i = 1; i <= count; i++)
				book.Worksheets[i].Protect();
		}

		public bool Visible
		{
			set { if (book != null) app.Visible = value; }
		}

		/// <summary>
		/// Lets go of Excel, leaving the shown workbook open; an Excel left without a workbook is closed.
		/// </summary>
		public void Dispose()
		{
			if (app == null) return;
			if (book == null) app.Quit();
			foreach (object o in new object[] { sheet, book, app })
				if (o != null && Marshal.IsComObject(o)) Marshal.ReleaseComObject(o);
			app = book = sheet = null;
		}
	}
}
