using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(CollectionBehavior.CollectionPerAssembly)]

namespace ReqMoney.Tests
{
	/// <summary>
	/// Opens the calculation window as the program does, on fresh sample data, and answers the
	/// message boxes and dialogs it shows: each message box is recorded as "caption|text" and
	/// answered OK, or a question from Answers (else No); any other modal window goes to OnDialog.
	/// </summary>
	sealed class Session : IDisposable
	{
		public static readonly string Dir = Path.GetDirectoryName(typeof(Session).Assembly.Location);
		static readonly string DataDir = Path.Combine(Dir, "data");
		static readonly string[] Pristine = Directory.GetFiles(Path.Combine(Dir, "pristine"));

		public readonly List<string> Messages = new List<string>();
		public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
		public Action<Form> OnDialog;
		public readonly FormRaschetEdit Form;
		readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };

		/// <summary>Runs a test body on its own STA thread, where its windows live.</summary>
		public static void Run(Action body)
		{
			Exception error = null;
			Thread thread = new Thread(() => { try { body(); } catch (Exception ex) { error = ex; } });
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
		}

		public static string DataFile(string name) { return Path.Combine(DataDir, name); }

		public Session(params string[] args) : this(null, args) { }

		/// <param name="prepare">changes the fresh data files before the start</param>
		public Session(Action prepare, params string[] args)
		{
			foreach (string f in Pristine) File.Copy(f, Path.Combine(DataDir, Path.GetFileName(f)), true);
			if (prepare != null) prepare();
			timer.Tick += (s, e) => Answer();
			timer.Start();
			Form = Program.CreateForm(args);
			Form.Show();
			Pump();
		}

		void Answer()
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
			{
				if (f == Form || !f.Visible) continue;
				if (f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
				{
					Messages.Add(f.Text + "|" + Field<string>(f, "msgbox_text"));
					var buttons = Field<MessageBoxButtons>(f, "msgbox_buttons");
					DialogResult answer = buttons != MessageBoxButtons.YesNo ? DialogResult.OK
						: Answers.Count > 0 ? Answers.Dequeue() : DialogResult.No;
					f.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
						.First(m => string.Equals(m.Name, answer + "Click", StringComparison.OrdinalIgnoreCase))
						.Invoke(f, new object[] { null, EventArgs.Empty });
				}
				else if (f.Modal)
				{
					Action<Form> handler = OnDialog;
					OnDialog = null;
					if (handler != null) handler(f); else f.Close();
				}
			}
		}

		public static void Pump()
		{
			for (int i = 0; i < 5; i++) { Application.DoEvents(); Thread.Sleep(10); }
		}

		public static T Field<T>(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
				if (fi != null) return (T)fi.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		public T Get<T>(string name) { return Field<T>(Form, name); }

		public string Text(string label) { return Get<Control>(label).Text; }

		public void Click(string toolStripButton)
		{
			Get<ToolStripButton>(toolStripButton).PerformClick();
			Pump();
		}

		/// <summary>Calls a handler of the form the way its control would.</summary>
		public void Raise(string handler, EventArgs e = null)
		{
			typeof(FormRaschetEdit).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(Form, new object[] { Form, e ?? EventArgs.Empty });
			Pump();
		}

		public DataGridView Grid { get { return Get<DataGridView>("dataGridViewRaschet"); } }

		public void SelectTab(int index)
		{
			Get<TabControl>("tabControlSubUsl").SelectedIndex = index;
			Pump();
		}

		/// <summary>The grid row of a service, adult or child.</summary>
		public DataGridViewRow Row(string codes, string vidvd)
		{
			return Grid.Rows.Cast<DataGridViewRow>().First(r =>
				r.Cells["cODESDataGridViewTextBoxColumn"].Value.ToString() == codes &&
				r.Cells["vIDVDDataGridViewTextBoxColumn"].Value.ToString() == vidvd);
		}

		/// <summary>Types text into a quarter cell and leaves it, as a user does.</summary>
		public void Enter(DataGridViewRow row, int quarter, string text)
		{
			Grid.CurrentCell = row.Cells["kOLK" + quarter + "DataGridViewTextBoxColumn"];
			Grid.BeginEdit(true);
			Grid.EditingControl.Text = text;
			Grid.EndEdit();
			Pump();
		}

		public void Dispose()
		{
			if (!Form.IsDisposed) { Form.Close(); Pump(); }
			timer.Dispose();
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
		}
	}
}
