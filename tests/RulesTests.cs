/*
 * Tests PickUpCharInfo, Register and InfoBox directly against the shipped database and a cleared
 * settings key, without opening the main window.
 */
using System.Linq;
using System.Windows.Forms;
using KANDIC;
using Xunit;
using static Helper;

public class RulesTests : WindowTests
{
	[Fact]
	public void PickUpCharInfoLooksUpKanjiVariantAndRadical()
	{
		Fresh();
		// Text after the selector is ignored; only the kanji and its selector are matched.
		var info = new PickUpCharInfo("葛\U000E0102です", "IPAMAS");
		Assert.Equal("葛\U000E0102", info.rtnChar);
		Assert.Equal("U+845B", info.UNICODE);
		Assert.Equal("E0102", info.IVSCODE);
		Assert.Equal("11", info.Sokaku);
		Assert.Equal("・かつ・かち・$・つづら・くず・", info.YomiGana);
		Assert.Equal("艸", info.BUSYUIMG);
		Assert.Equal("6", info.BusyuSokaku);
		Assert.Equal("くさかんむり", info.BusyuYomi);

		Assert.Equal("海", new PickUpCharInfo("海へ", "IPAMAS").rtnChar);
		var gaiji = new PickUpCharInfo("\U00020BB7", "WIDEMAS");
		Assert.Equal("\U00020BB7", gaiji.rtnChar);
		Assert.Equal("Y", gaiji.GAIJI);
		// The same character is flagged as gaiji in WIDEMAS but absent from IPAMAS, and non-kanji
		// or empty input leaves rtnChar empty.
		Assert.Equal("", new PickUpCharInfo("\U00020BB7", "IPAMAS").rtnChar);
		Assert.Equal("", new PickUpCharInfo("A", "IPAMAS").rtnChar);
		Assert.Equal("", new PickUpCharInfo("", "IPAMAS").rtnChar);
	}

	[Fact]
	public void RegisterStatusTellsAFirstRun()
	{
		Fresh();
		var first = new Register();
		// Fresh deletes the key, so the first Register finds none and the second sees the key the
		// first one created.
		Assert.False(first.Status);
		Assert.Equal("", first.strGet("Custkey"));
		Assert.True(first.strSet("Custkey", "x"));
		first.Close();
		var second = new Register();
		Assert.True(second.Status);
		Assert.Equal("x", second.strGet("Custkey"));
	}

	[Fact]
	public void InfoBoxButtonsAndReleaseImage()
	{
		var yn = new InfoBox("t", "m", "YN", "J").Controls.OfType<Button>().ToList();
		Assert.Equal(new[] { "はい:OK", "いいえ:No" }, yn.Select(b => b.Text + ":" + b.DialogResult));
		var ok = new InfoBox("t", "m", "Y", "A");
		Assert.Equal(DialogResult.OK, ok.Controls.OfType<Button>().Single().DialogResult);
		Assert.Empty(ok.Controls.OfType<PictureBox>());
		// A release string adds the picture and a "Rel." label, while "J" and "A" add neither.
		var release = new InfoBox("t", "m", "Y", "6.2");
		Assert.NotNull(release.Controls.OfType<PictureBox>().Single().Image);
		Assert.Contains(release.Controls.OfType<Label>(), l => l.Text == "Rel.6.2");
	}
}
