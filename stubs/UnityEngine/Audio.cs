// Stand-in for the engine's sound output: a sound played is written to the console.
using System;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) => Console.WriteLine("Sound " + clip.name);
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	// A blank placeholder for the game's sounds.
	public class AudioClip : Object
	{
		public AudioClip(string name) => this.name = name;
	}
}
