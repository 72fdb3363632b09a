/*
 * Picks an audio clip from the array, either at random or in wrapping order.
 */
using UnityEngine;

[System.Serializable]
public class Clips
{
    private int i = -1;

	public AudioClip[] clips;

	public AudioClip GetClip(bool random)
    {
		// In sequential mode, with three clips, index 2 wraps to 0. The first call returns
		// clips[0].
		i = (random) ? Random.Range(0, clips.Length) : i < clips.Length - 1 ? i + 1 : 0;
        return clips[i];
    }
}
