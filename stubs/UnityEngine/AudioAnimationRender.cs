// Stands in for Unity 4's audio, animation and renderer classes (UnityEngine): AudioClip, AudioSource, AudioListener,
// Animation, AnimationState, Animator, ParticleEmitter (legacy particles), TextMesh, Texture, Material, Skybox, Camera.
// They hold their values and draw or play nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
		}
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public bool Play(string animation)
		{
			return true;
		}

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s))
				{
					s = new AnimationState();
					states[name] = s;
				}
				return s;
			}
		}
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger(string name, int value)
		{
			integers[name] = value;
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
	}

	public class Skybox : Behaviour
	{
		public Material material;
	}

	public class Camera : Behaviour
	{
	}
}
