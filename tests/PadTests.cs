/*
 * Drives the pad scene through Program.Pad and Program.Step and checks loops, sprites and labels
 * through GameObject.Find. The assembly attribute turns off parallel tests for the whole assembly,
 * because every test rebuilds the one static scene.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PadTests
{
	static AudioSource Audio (string loop) { return GameObject.Find(loop).GetComponent<AudioSource>(); }
	static string Sprite (string name) { return GameObject.Find(name).GetComponent<UIButton>().normalSprite; }
	/// <summary>
	/// Child 1 of LoopN is VolumeN, the object holding the UILabel; child 0 is the plain Label
	/// object.
	/// </summary>
	static string Label (int loop) { return GameObject.Find("Loop" + loop).transform.GetChild(1).GetComponent<UILabel>().text; }

	[Fact]
	public void LoopPressStartsFromTheBeginningAndNextPressStops ()
	{
		Program.Pad();
		Program.Step("press Loop1");
		Assert.True(Audio("Loop1").isPlaying);
		// A time under one second means Play started the clock from zero.
		Assert.True(Audio("Loop1").time < 1f);
		Assert.Equal("but_on", Sprite("Loop1"));
		Program.Step("press Loop1");
		Assert.False(Audio("Loop1").isPlaying);
		Assert.Equal("but_off", Sprite("Loop1"));
	}

	[Fact]
	public void VolumsShowsControlsAndTakesPressesFromTheLoops ()
	{
		Program.Pad();
		Program.Step("press Volums");
		for (int i = 1; i <= 3; ++i)
		{
			Assert.NotNull(GameObject.Find("Volume" + i));
			Assert.False(GameObject.Find("Loop" + i).GetComponent<Collider>().enabled);
		}
		Program.Step("press Loop1");
		// While Volums is on, the loop colliders are off, so Step ignores this press.
		Assert.False(Audio("Loop1").isPlaying);
		Program.Step("press Volums");
		Assert.Null(GameObject.Find("Volume1"));
		Program.Step("press Loop1");
		Assert.True(Audio("Loop1").isPlaying);
	}

	[Fact]
	public void UpRaisesTheLabelByOneAReleaseUpToTen ()
	{
		Program.Pad();
		Assert.Equal("5", Label(1));
		Program.Step("press Volums");
		for (int expected = 6; expected <= 10; ++expected)
		{
			Program.Step("press Up1");
			Assert.Equal(expected.ToString(), Label(1));
		}
		// An eleventh press stays at the top, with label 10 and volume 1.
		Program.Step("press Up1");
		Assert.Equal("10", Label(1));
		Assert.Equal(1f, Audio("Loop1").volume);
	}

	[Fact]
	public void DownLowersTheLabelByOneAReleaseDownToZero ()
	{
		Program.Pad();
		Program.Step("press Volums");
		for (int expected = 4; expected >= 0; --expected)
		{
			Program.Step("press Down1");
			Assert.Equal(expected.ToString(), Label(1));
		}
		Program.Step("press Down1");
		Assert.Equal("0", Label(1));
		Assert.Equal(0f, Audio("Loop1").volume);
	}

	[Fact]
	public void SyncMovesPlayingLoopsToTheEarliestTimeAndOffOnlyChangesTheSprite ()
	{
		Program.Pad();
		Program.Step("press Loop1");
		Program.Step("press Loop2");
		// Setting time seeks the wall-clock position. The ranges below allow for the time that
		// passes between the press and the assert.
		Audio("Loop1").time = 3f;
		Audio("Loop2").time = 1f;
		Program.Step("press Sync");
		Assert.InRange(Audio("Loop1").time, 1f, 1.5f);
		Assert.InRange(Audio("Loop2").time, 1f, 1.5f);
		Assert.False(Audio("Loop3").isPlaying);
		Assert.Equal("but_on", Sprite("Sync"));
		// Loop1 is moved to 4 before the second press, which turns Sync off and must leave that
		// time alone.
		Audio("Loop1").time = 4f;
		Program.Step("press Sync");
		Assert.Equal("but_off", Sprite("Sync"));
		Assert.InRange(Audio("Loop1").time, 4f, 4.5f);
	}

	[Fact]
	public void ActivTakesTheLoopsUntilEscapeAndEscapeWhenOffQuits ()
	{
		Program.Pad();
		Program.Step("press Volums");
		Program.Step("press Activ");
		Assert.NotNull(GameObject.Find("AudioOk"));
		Assert.Equal("but_on", Sprite("Activ"));
		Assert.Null(GameObject.Find("Volume1"));
		Assert.False(GameObject.Find("Loop1").GetComponent<Collider>().enabled);
		// While Activ is on, the first Escape only leaves that mode; the second Escape, with Activ
		// off, quits.
		Program.Step("key Escape");
		Assert.False(Application.quitCalled);
		Assert.Null(GameObject.Find("AudioOk"));
		Assert.Equal("but_off", Sprite("Activ"));
		Assert.NotNull(GameObject.Find("Volume1"));
		Assert.True(GameObject.Find("Loop1").GetComponent<Collider>().enabled);
		Program.Step("key Escape");
		Assert.True(Application.quitCalled);
	}
}
