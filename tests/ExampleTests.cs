/*
 * Runs Program.Main with a scripted stdin against the intro level, captures stdout into a
 * StringWriter, and checks chosen lines of what it printed. RemoveEmptyEntries drops blank lines,
 * so index 1 is the second non-empty line.
 */
using System;
using System.IO;
using Xunit;

public class ExampleTests
{
	[Fact]
	public void TheExampleStartsTheIntroFollowsTypedLinesShowsObjectsAndAnswersOthersWithAnError()
	{
		using Game game = new Game("intro");
		// Saved so the finally below can put the real console back, even when Main throws.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Console.SetIn(new StringReader("press HIDEINTRO\nwait 0.5\njump\nhover nowhere\npress nothing 2\nshow nowhere\nclick steps\nwait 4\nclick\nhover overright\n"
			+ "click overright\nwait 1\nclick pent4\nwait 1\nshow pent4\n"));
		try { Program.Main(); }
		finally { Console.SetOut(console); }
		string[] lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		Assert.Equal("level=intro CAMPOSITION=0 itemMode=1 itemActive=1 description=", lines[1]);
		// Four error lines are expected, one each for jump, hover nowhere, press nothing 2 and
		// show nowhere.
		Assert.Equal(4, Array.FindAll(lines, line => line.StartsWith("error: ")).Length);
		Assert.Contains("sound: intromusic", lines);
		// click steps, wait 4 and the click on nothing, which changes nothing
		Assert.Equal(3, Array.FindAll(lines, line => line == "level=intro CAMPOSITION=1 itemMode=1 itemActive=1 description=").Length);
		Assert.Contains("level=intro CAMPOSITION=1 itemMode=2 itemActive=1 description=要仔细看看吗？", lines);
		// The last lines come from the closing show pent4: its active flag, then its Transform
		// line.
		Assert.Equal("pent4 active=True", lines[^3]);
		Assert.Matches(@"^  Transform position=\(.*\) eulerAngles=\(0, 0, 180\) ", lines[^2]);
	}
}
