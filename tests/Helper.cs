using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using KANDIC;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class WindowTests : IDisposable
{
	public void Dispose() { Helper.CloseAll(); }
}

static class Helper
{
	static readonly string Built = Path.GetDirectoryName(typeof(Helper).Assembly.Location);
	public static readonly string Stubs = Path.GetFullPath(Path.Combine(Built, "../../../../stubs"));

	// a first run: no settings, the shipped database in a folder of its own as the current folder
	public static void Fresh(bool registry = false)
	{
		Registry.CurrentUser.DeleteSubKeyTree(@"Software\KANDIC", false);
		if (registry) { new Register().Close(); }
		string dir = Path.Combine(Path.GetTempPath(), "kandic-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		File.Copy(Path.Combine(Built, "KanjiMaster.DB"), Path.Combine(dir, "KanjiMaster.DB"));
		Environment.CurrentDirectory = dir;
		FTPAtach.Server = "updates.example";
	}

	// runs the action, answering every InfoBox it opens; gives their captions and texts
	public static List<string> Boxes(Action action, DialogResult answer = DialogResult.OK)
	{
		var seen = new List<string>();
		var done = new HashSet<Form>();
		var timer = new Timer { Interval = 50 };
		timer.Tick += (s, e) => {
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) {
				if (f is InfoBox && f.Visible && done.Add(f)) {
					seen.Add(f.Text + ":" + string.Join("|", f.Controls.Cast<Control>().Select(c => c.Text)));
					f.DialogResult = answer;
				}
			}
		};
		timer.Start();
		try { action(); } finally { timer.Stop(); timer.Dispose(); }
		return seen;
	}

	static readonly List<Form> Made = new List<Form>();
	public static List<string> StartBoxes;

	// the window as Program starts it; StartBoxes holds the boxes it showed
	public static MainForm Start()
	{
		MainForm form = null;
		StartBoxes = Boxes(() => { form = new MainForm(); Made.Add(form); form.Show(); });
		return form;
	}

	// windows left to the finalizer crash Mono's ToolStrip at exit: each test closes its own
	public static void CloseAll()
	{
		Made.AddRange(Application.OpenForms.Cast<Form>());
		foreach (Form f in Made) { f.Dispose(); }
		Made.Clear();
	}

	public static T Get<T>(object o, string name)
	{
		return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
	}

	// a click on a control of the form, answering the boxes
	public static List<string> Click(object o, string handler, DialogResult answer = DialogResult.OK)
	{
		MethodInfo m = o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
		return Boxes(() => m.Invoke(o, new object[] { null, EventArgs.Empty }), answer);
	}

	public static string Scalar(string sql)
	{
		using (var conn = new SQLiteConnection(new SqliteDBInfo().DataSource)) {
			conn.SetPassword(new SqliteDBInfo().DsPasswd);
			conn.Open();
			using (var command = conn.CreateCommand()) {
				command.CommandText = sql;
				return Convert.ToString(command.ExecuteScalar());
			}
		}
	}
}
