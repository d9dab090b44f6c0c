/*
 * Checks splitting of server replies into key=value lines and the padded text made from race
 * seconds.
 */
using Xunit;

// The server answers the game in "key=value" lines; WebLogic reads them through Tools.
public class ToolsTests
{
	[Fact]
	public void ServerLinesSplitAndKeepEverythingAfterTheFirstEquals()
	{
		// The blank line between the two CRLFs is dropped, leaving three lines.
		string[] lines = Tools.splitStrByLine("result=1\r\nurl=http://h/a?x=1\r\n\r\nnokey");
		Assert.Equal(new[] { "result=1", "url=http://h/a?x=1", "nokey" }, lines);
		Assert.Equal("1", Tools.getLineValue(lines[0]));
		Assert.Equal("http://h/a?x=1", Tools.getLineValue(lines[1]));
		Assert.Equal(string.Empty, Tools.getLineValue(lines[2]));
	}

	[Fact]
	public void RaceTimeTextPadsMinutesSecondsAndTheFraction()
	{
		Assert.Equal("00.05.30", tool_type01.GameTime_from_float_to_string(5.5f));
		Assert.Equal("01.01.07", tool_type01.GameTime_from_float_to_string(61.125f));
		// 745.25 seconds splits into 12 minutes, 25 seconds and fraction 15, joined by colons.
		Assert.Equal("12:25:15", tool_type01.GameTime_from_float_to_string_02(745.25f));
	}
}
