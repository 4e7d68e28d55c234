/*
 * Runs the window against a server that serves files under Stubs/www and logs requests to
 * Stubs/http.log, so tests check both what is shown and which URLs were requested. Opened takes
 * the newest form with a caption, because handlers open tool windows without returning them.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using KANDIC;
using Xunit;
using static Helper;

public class UpdateServerTests : WindowTests
{
	static string Log()
	{
		return File.ReadAllText(Path.Combine(Stubs, "http.log"));
	}

	static Form Opened(string caption)
	{
		return Application.OpenForms.Cast<Form>().Last(f => f.Text == caption);
	}

	[Fact]
	public void NewsShowsOnceWhenTheDateChanges()
	{
		Fresh();
		Start();
		// The news box appears on the first start, which stores the topics date; a second start
		// with that date shows no box.
		Assert.Contains(StartBoxes, b => b.Contains("新着情報がありますトピックスをご覧ください"));
		Assert.Equal("2026/12/01", new Register().strGet("TopicsDate"));
		Start();
		Assert.Empty(StartBoxes);
	}

	[Fact]
	public void NoServerGivesTheConnectionError()
	{
		Fresh();
		// With an unreachable server, the start shows exactly one connection-error box, and every
		// server menu item shows it again.
		FTPAtach.Server = "localhost:9";
		MainForm form = Start();
		Assert.Contains("接続できません", StartBoxes.Single());
		foreach (string item in new[] { "MenuItemManual_Click", "MenuItemItai_Click", "MenuItemTopics_Click", "MenuItemVerUp_Click" }) {
			Assert.Contains("接続できません", Click(form, item).Single());
		}
	}

	[Fact]
	public void ToolsShowTheServersPages()
	{
		Fresh();
		MainForm form = Start();
		Click(form, "MenuItemManual_Click");
		Assert.Contains("検索します", Get<TextBox>(Opened("マニュアル"), "Page").Text);
		Click(form, "MenuItemItai_Click");
		Assert.Contains("IVS", Get<TextBox>(Opened("異体字対応状況"), "Page").Text);
		Click(form, "MenuItemTopics_Click");
		Assert.Contains("6.2", Get<TextBox>(Opened("トピックス"), "Page").Text);
		// Opening topics also logs a usage count with an empty value.
		Assert.Contains("GET /ipa/counter.php?kind=Topics&value= ", Log());
		Click(form, "toolStripAboutUs_Click");
		Assert.Contains("スタンドイン", Get<TextBox>(Opened("お知らせ"), "Page").Text);
	}

	[Fact]
	public void VersionUpRunsTheUpdater()
	{
		Fresh();
		string ver = Path.Combine(Stubs, "www/ipa/exec/ver.txt");
		string trace = Path.Combine(Environment.GetEnvironmentVariable("USERPROFILE"), "kanjihakase", "IPAVerUp.txt");
		File.Delete(trace);
		MainForm form = Start();
		// With ver.txt at 6.0 the check reports the version is latest; at 6.1 it offers 6.1, and
		// answering No keeps the window open.
		File.WriteAllText(ver, "6.0\n");
		try {
			Assert.Contains("現在のバージョンは最新です", Click(form, "MenuItemVerUp_Click").Single());
		} finally {
			File.WriteAllText(ver, "6.1\n");
		}
		Assert.Contains("最新のバージョンは6.1です", Click(form, "MenuItemVerUp_Click", DialogResult.No).Single());
		Assert.False(form.IsDisposed);
		string zip = Path.Combine(Stubs, "www/ipa/exec/IPAVerUp.zip");
		byte[] updater = File.ReadAllBytes(zip);
		// A download that is not a zip ends with a はありません box and keeps the window open.
		File.WriteAllText(zip, "not a zip");
		try {
			Assert.Contains("はありません", Click(form, "MenuItemVerUp_Click").Last());
		} finally {
			File.WriteAllBytes(zip, updater);
		}
		Assert.False(form.IsDisposed);
		// With a good zip, OK closes the window and starts the updater, whose trace file is polled
		// for up to ten seconds.
		Click(form, "MenuItemVerUp_Click");
		Assert.True(form.IsDisposed);
		for (int i = 0; i < 100 && !File.Exists(trace); i++) { Thread.Sleep(100); }
		Assert.StartsWith("IPAVerUp ran", File.ReadAllText(trace));
		Assert.Contains("GET /ipa/counter.php?kind=PgVer&value=6.1 ", Log());
	}

	[Fact]
	public void LicenceIsRefusedByTheServer()
	{
		Fresh();
		MainForm form = Start();
		Click(form, "MenuItemInst_Click");
		Form dialog = Opened("ライセンス認証");
		// An empty key is refused before any request; a rejected key is logged with the MAC and
		// stores nothing.
		Assert.Contains("お客様キーを入力してください", Click(dialog, "Btn_Reg_Click").Single());
		Get<TextBox>(dialog, "CustKey").Text = "ABCD-1234";
		Assert.Contains("認証されませんでした", Click(dialog, "Btn_Reg_Click").Single());
		Assert.Contains("GET /ipa/license.php?key=ABCD-1234&mac=", Log());
		Assert.Equal("", new Register().strGet("Custkey"));
		Assert.False(Start().LicenseUser);
	}

	[Fact]
	public void DbUpdateStaysHiddenUnlicensed()
	{
		Fresh();
		MainForm form = Start();
		Assert.True(Get<ToolStripButton>(form, "toolStripCopy").Visible);
		// Unlicensed, copy is shown and database update stays hidden.
		Assert.False(Get<ToolStripButton>(form, "DbUpdate").Visible);
	}

	[Fact]
	public void DbUpdateExeFetchesTheNewRelease()
	{
		Fresh();
		DbUpdateExe update = null;
		// Release 6.2 reports success, sets DbResult to 1 and writes DBREL.
		Assert.Contains("成功", Boxes(() => update = new DbUpdateExe("6.2")).Single());
		Assert.Equal(1, update.DbResult);
		Assert.Equal("6.2", Scalar("select value from CONSTANT where name = 'DBREL'"));
	}
}
