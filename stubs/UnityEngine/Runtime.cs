// Stand-in for Unity 4's engine API (UnityEngine): Time, Input, Application, Screen, Debug and the things a coroutine
// yields (Coroutine, WaitForSeconds, AsyncOperation). Their state is kept by StandIn.Engine.
using StandIn;

namespace UnityEngine
{
	// Game time advances by Engine.FixedStep each frame, so runs repeat exactly; realtimeSinceStartup is game time too.
	public sealed class Time
	{
		public static float time { get { return (float)Engine.time; } }
		public static float deltaTime { get { return Engine.FixedStep; } }
		public static float realtimeSinceStartup { get { return (float)Engine.time; } }
		public static float timeSinceLevelLoad { get { return (float)(Engine.time - Engine.levelLoadTime); } }
	}

	public sealed class Input
	{
		// True in the one frame after Engine.Tap().
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Engine.mouseDown;
		}

		public static Vector3 acceleration { get { return Engine.acceleration; } }
	}

	public sealed class Application
	{
		public static string loadedLevelName { get { return Engine.loadedLevelName; } }

		// The scene is built at the end of this frame; the AsyncOperation is done then.
		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			return Engine.QueueLoad(levelName, false);
		}

		public static AsyncOperation LoadLevelAdditiveAsync(string levelName)
		{
			return Engine.QueueLoad(levelName, true);
		}

		/// <summary>
		/// Writes the address to the log instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL(string url)
		{
			Engine.Emit("url: " + url);
		}

		public static void Quit()
		{
			Engine.QuitCalled = true;
			Engine.Emit("quit");
		}
	}

	public sealed class Screen
	{
		/// <summary>
		/// Always 1280 here; Unity gives the current screen or window width.
		/// </summary>
		public static int width { get { return 1280; } }
	}

	public sealed class Debug
	{
		public static void Log(object message)
		{
			Engine.Emit("log: " + (message == null ? "Null" : message.ToString()));
		}
	}

	// What StartCoroutine returns; yielding it waits until that coroutine has finished.
	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal System.Collections.IEnumerator routine;
		internal object current;
		internal double resumeAt;
		internal bool done;
		internal int lastStep;
		internal string name;     // started by method name: StopCoroutine(name) stops it
	}

	// Waits that many seconds of game time.
	public sealed class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class AsyncOperation
	{
		internal bool done;

		// True once the scene has been loaded.
		public bool isDone { get { return done; } }
	}
}
