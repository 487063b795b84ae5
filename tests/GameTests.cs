/*
 * Runs Program.Main with console input and output redirected, feeding it frame lines and an
 * optional website argument. Each test then checks the reduced output of every frame: the pressed
 * button, the monster's animation bools, the link text colour and any printed Application calls.
 * The math helper's tolerances are tested directly.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class GameTests
{
	// Output lines; a frame's line shows only the names whose bool is True, and its text colour.
	static string[] Run(string input, params string[] args)
	{
		var output = new StringWriter();
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		Program.Main(args);
		// Application lines are kept as printed. A frame line keeps only the words ending in
		// "=True", with that suffix cut, followed by everything after "Text=", so "Pressed=False
		// Idle=True Walk=False … Text=RGBA(1, 1, 1, 1)" becomes "Idle RGBA(1, 1, 1, 1)".
		return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.StartsWith("Application") ? l :
			string.Join(" ", l.Split(' ').Where(w => w.EndsWith("=True")).Select(w => w[..^5]).Append(l[(l.IndexOf("Text=") + 5)..]))).ToArray();
	}

	const string White = "RGBA(1, 1, 1, 1)", Blue = "RGBA(0, 0, 1, 1)";

	[Fact]
	public void ButtonIsPressedByMoversUntilTheLastLeaves() =>
		Assert.Equal(new[] { "Idle", "Pressed Idle", "Pressed Idle", "Pressed Idle", "Idle" }.Select(s => s + " " + White),
			Run("+Player\n+Mover\n+Mover\n-Mover\n-Mover\n"));

	[Fact]
	public void ReleasingEnterLoadsTheLevelOnce()
	{
		// Enter goes down in frame one and is held in frame two. It comes up in frame three, the
		// first empty line, so LoadLevel prints during that frame's Update, ahead of its frame
		// line.
		Assert.Equal(new[] { "Idle " + White, "Idle " + White, "Application.LoadLevel 1", "Idle " + White, "Idle " + White },
			Run("Enter\nEnter\n\n\n"));
		Assert.DoesNotContain("Application.LoadLevel 1", Run("Jump\n\n"));
	}

	[Fact]
	public void MonsterAnimatesItsMovementMode() =>
		Assert.Equal(new[] { "Walk", "Idle", "Jump InAir", "InAir Fall", "Idle Landing", "Idle", "Walk" }.Select(s => s + " " + White),
			Run("2,0\n0,0\n1,5\n0,-3\n0,0\n0,0\n-1,0\n"));

	[Fact]
	public void LinkColoursTheTextAndOpensTheWebsite()
	{
		Assert.Equal(new[] { "Idle " + Blue, "Application.OpenURL https://example.org/", "Idle " + Blue, "Idle " + White },
			Run("over\nclick\nleave\n", "https://example.org/"));
		Assert.Equal(new[] { "Idle " + White }, Run("click\n"));
	}

	[Fact]
	public void MathfxComparesWithinTolerance()
	{
		Assert.True(Mathfx.IsZero(-1e-7f));
		Assert.False(Mathfx.IsZero(1e-5f));
		Assert.True(Mathfx.IsEqual(1f, 1f + 5e-7f));
		Assert.False(Mathfx.IsEqual(1f, 1.001f));
		Assert.Equal(1, Mathfx.Sign(0f));
		Assert.Equal(-1, Mathfx.Sign(-2f));
	}
}
