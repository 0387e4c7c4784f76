using System;
using System.IO;
using Xunit;

public class ExampleTests
{
	[Fact]
	public void TheExampleStartsTheIntroFollowsTypedLinesAndAnswersOthersWithAnError()
	{
		using Game game = new Game("intro");
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Console.SetIn(new StringReader("press HIDEINTRO\nwait 0.5\njump\nhover nowhere\npress nothing 2\nclick steps\nwait 4\nhover overright\n"));
		try { Program.Main(); }
		finally { Console.SetOut(console); }
		string[] lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		Assert.Equal("level=intro CAMPOSITION=0 itemMode=1 itemActive=1 description=", lines[1]);
		Assert.Equal(3, Array.FindAll(lines, line => line.StartsWith("error: ")).Length);
		Assert.Contains("sound: intromusic", lines);
		Assert.Equal("level=intro CAMPOSITION=1 itemMode=2 itemActive=1 description=要仔细看看吗？", lines[^1]);
	}
}
