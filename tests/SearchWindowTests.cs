/*
 * Drives the main window the way a user would. Private controls are set by reflection, and button
 * handlers are run through Click, which answers every InfoBox and returns what they showed. Each
 * test starts from Fresh with a new database copy and no settings, and Start builds the window
 * with its startup boxes answered.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KANDIC;
using Xunit;
using static Helper;

public class SearchWindowTests : WindowTests
{
	/// <summary>
	/// Sets all four fields, blanking the unused ones so an earlier search does not carry over,
	/// then returns the joined box texts of one search click.
	/// </summary>
	static string Search(MainForm form, string yomi = "", string busyu = "", string sokaku = "", string ucode = "")
	{
		Get<TextBox>(form, "Yomi").Text = yomi;
		Get<TextBox>(form, "Busyu").Text = busyu;
		// A radical search also needs a combo selection, so this always picks the entry whose
		// value is "85".
		if (busyu != "") { Get<ComboBox>(form, "BusyuCombo").SelectedValue = "85"; }
		Get<TextBox>(form, "Sokaku").Text = sokaku;
		Get<TextBox>(form, "Ucode").Text = ucode;
		return string.Join("\n", Click(form, "Btn_Serch_Click"));
	}

	static string Hits(MainForm form)
	{
		return Get<TextBox>(form, "Kanji_Plain").Text;
	}

	[Fact]
	public void FirstStartStoresSettingsAndClearsGaiji()
	{
		Fresh();
		// The first start writes Macaddr, an encoded Date, DBadmin and DbVerUpDate, and clears the
		// one GAIJI flag in widemas.
		Assert.Equal("1", Scalar("select count(*) from widemas where GAIJI = 'Y'"));
		MainForm form = Start();
		Assert.Equal("Ver.6.0 Rel.6.1)", Get<Label>(form, "label2").Text);
		var regi = new Register();
		Assert.Equal(new NodeResponce().Macadr(), regi.strGet("Macaddr"));
		Assert.Equal(DateTime.Now.ToString().Substring(0, 10), CodeBook.Decrypt(regi.strGet("Date")));
		Assert.Equal("User", regi.strGet("DBadmin"));
		Assert.Equal("2015/01/23", regi.strGet("DbVerUpDate"));
		Assert.Equal("0", Scalar("select count(*) from widemas where GAIJI = 'Y'"));
	}

	[Fact]
	public void NoDatabaseIsRefused()
	{
		Fresh();
		File.Delete("KanjiMaster.DB");
		MainForm form = null;
		// Without the database file, one box refuses use and the search controls are disabled.
		Assert.StartsWith("不正使用:", Assert.Single(Boxes(() => form = new MainForm())));
		Assert.False(Get<TextBox>(form, "Yomi").Enabled);
		Assert.False(Get<Button>(form, "Btn_Serch").Visible);
		form.Dispose();
	}

	[Fact]
	public void ReadingSearchCountsHitsAndVariants()
	{
		Fresh();
		MainForm form = Start();
		Assert.Contains("全5字", Search(form, yomi: "かわ"));
		Assert.Equal("側川河皮革", Hits(form));
		string box = Search(form, yomi: "くず");
		Assert.Contains("全3字", box);
		// For くず, the box reports one shown character with variants, and the variant forms follow
		// the plain one in the hits.
		Assert.Contains("表示中1字の異体字がありました", box);
		Assert.Equal("葛葛\U000E0102葛\U000E0103", Hits(form));
	}

	[Fact]
	public void RadicalAndStrokesSearch()
	{
		Fresh();
		MainForm form = Start();
		Get<TextBox>(form, "Busyu").Text = "4";
		var radicals = (System.Data.DataTable)Get<ComboBox>(form, "BusyuCombo").DataSource;
		Assert.Contains("水", radicals.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["NAME"]));
		Assert.Contains("全3字", Search(form, busyu: "4", sokaku: "9"));
		Assert.Equal("洪洸海", Hits(form));
		Assert.Contains("全10字", Search(form, busyu: "4"));
		Assert.Contains("全15字", Search(form, sokaku: "10"));
	}

	[Fact]
	public void UnicodeSearchTakesBothForms()
	{
		Fresh();
		MainForm form = Start();
		Search(form, ucode: "6D77");
		Assert.Equal("海", Hits(form));
		Search(form, ucode: "U+6D77");
		Assert.Equal("海", Hits(form));
	}

	[Fact]
	public void UnicodeSearchOnIpamjFindsWidemasGaiji()
	{
		Fresh(registry: true);
		MainForm form = Start();
		// With the key already present, U+20BB7, which is only in WIDEMAS, is still found.
		Assert.Contains("全1字", Search(form, ucode: "U+20BB7"));
		Assert.Equal("\U00020BB7", Hits(form));
	}

	[Fact]
	public void EmptySearchAsksForInput()
	{
		Fresh();
		Assert.Contains("検索項目を入力してください", Search(Start()));
	}

	[Fact]
	public void PagingByHundred()
	{
		Fresh();
		MainForm form = Start();
		Assert.Contains("検索ボタンを押してください", Click(form, "ForWard_Click").Single());
		Assert.Contains("全118字", Search(form, yomi: "こう"));
		// Of 118 hits the first page shows 100. One forward step sets offsetval to 100; another
		// reports nothing later and leaves 18. Stepping back then reports nothing earlier and
		// gives 0.
		Assert.Equal(100, Hits(form).Length);
		Click(form, "ForWard_Click");
		Assert.Equal(100, form.offsetval);
		Assert.Contains("検索はこれより後にありません", Click(form, "ForWard_Click").Single());
		Assert.Equal(18, form.offsetval);
		Assert.Contains("検索はこれより前にありません", Click(form, "BackWard_Click").Single());
		Assert.Equal(0, form.offsetval);
	}

	[Fact]
	public void CopyShowsDetailsAndFillsClipboard()
	{
		Fresh();
		MainForm form = Start();
		Assert.Contains("漢字が選択されていません", Click(form, "toolStripCopy_Click").Single());
		Search(form, yomi: "うみ");
		Get<TextBox>(form, "Kanji_Plain").SelectAll();
		string details = Click(form, "toolStripCopy_Click").Single();
		Assert.Equal("海", Clipboard.GetText(TextDataFormat.UnicodeText));
		Assert.Contains("U+6D77", details);
		Assert.Contains("[音]・かい・", details);
		Assert.Contains("部首 水", details);
		Fresh();
		// With CONSTANT emptied, copy reports no selection on a new window.
		Scalar("delete from CONSTANT");
		Assert.Contains("漢字が選択されていません", Click(Start(), "toolStripCopy_Click").Single());
	}

	[Fact]
	public void FontChoiceSetsTable()
	{
		Fresh();
		MainForm form = Start();
		var fonts = Get<ToolStripComboBox>(form, "FontCombo");
		Assert.Contains("IPAmj明朝", fonts.Items.Cast<string>());
		// Any font but IPAmj明朝 switches MASTERTABLE to WIDEMAS and sets the hit box to that font.
		fonts.SelectedItem = fonts.Items.Cast<string>().First(f => f != "IPAmj明朝");
		Assert.Equal("WIDEMAS", form.MASTERTABLE);
		Assert.Equal(fonts.SelectedItem, Get<TextBox>(form, "Kanji_Plain").Font.Name);
		fonts.SelectedItem = "IPAmj明朝";
		Assert.Equal("IPAMAS", form.MASTERTABLE);
	}

	[Fact]
	public void ExitClosesTheWindow()
	{
		Fresh();
		foreach (string exit in new[] { "Btn_Exit_Click", "toolStripExit_Click" }) {
			MainForm form = Start();
			Click(form, exit);
			Assert.True(form.IsDisposed);
		}
	}
}
