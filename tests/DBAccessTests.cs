/*
 * Checks that CharCodeInfo.Element maps a hex code, with or without "U+", to its character, adding
 * the stored variation selector, and gives "" for an unknown code.
 */
using KANDIC;
using Xunit;
using static Helper;

public class DBAccessTests
{
	[Fact]
	public void ElementGivesTheCharacterOfACode()
	{
		Fresh();
		var info = new CharCodeInfo();
		Assert.Equal("海", info.Element("6D77"));
		Assert.Equal("海", info.Element("U+6D77"));
		Assert.Equal("辻\U000E0103", info.Element("8FBB"));
		Assert.Equal("", info.Element("0041"));
	}

	[Fact]
	public void GetUniSetSjisHandsOutGaijiCodesInTurn()
	{
		Fresh();
		// Each new GetUniSetSjis takes the next code pair and saves the Shift-JIS one as
		// GaijiCode.
		var first = new GetUniSetSjis();
		Assert.Equal("U+E5C4", first.UCODE);
		Assert.Equal("F7E2", first.NextSjis);
		Assert.Equal("F7E2", new Register().strGet("GaijiCode"));
		var second = new GetUniSetSjis();
		Assert.Equal("U+E5C5", second.UCODE);
		Assert.Equal("F7E3", second.NextSjis);
	}
}
