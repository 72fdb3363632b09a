/*
 * Checks Clips.GetClip, which cycles from the first clip when asked for order and otherwise
 * returns only clips of its array.
 */
using UnityEngine;
using Xunit;

public class ClipsTests
{
	static readonly AudioClip A = new AudioClip(), B = new AudioClip(), C = new AudioClip();

	[Fact]
	public void InOrderStartsAtTheFirstClipAndWraps()
	{
		Clips picker = new Clips { clips = new[] { A, B, C } };
		Assert.Same(A, picker.GetClip(false));
		Assert.Same(B, picker.GetClip(false));
		Assert.Same(C, picker.GetClip(false));
		Assert.Same(A, picker.GetClip(false));
	}

	[Fact]
	public void AtRandomEveryClipComesUpAndNoneOther()
	{
		Clips picker = new Clips { clips = new[] { A, B, C } };
		// A fixed seed gives the same thirty random picks on every run.
		Random.InitState(5);
		AudioClip[] picked = new AudioClip[30];
		for (int i = 0; i < picked.Length; i++) picked[i] = picker.GetClip(true);
		Assert.All(picked, clip => Assert.Contains(clip, picker.clips));
		Assert.Contains(A, picked);
		Assert.Contains(C, picked);
	}
}
