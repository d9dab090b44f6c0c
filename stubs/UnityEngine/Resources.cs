// Stands in for Unity 4's Resources and TextAsset (UnityEngine): Resources.Load(path, typeof(TextAsset)) reads
// <StandIn.Engine.ResourcesFolder>/<path>.txt; null when it is missing.
using System;
using System.IO;
using StandIn;

namespace UnityEngine
{
	public sealed class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (!systemTypeInstance.IsAssignableFrom(typeof(TextAsset))) return null;
			string file = Path.Combine(Engine.ResourcesFolder, path + ".txt");
			if (!File.Exists(file)) return null;
			return new TextAsset(File.ReadAllText(file));
		}
	}

	public class TextAsset : Object
	{
		readonly string mText;

		internal TextAsset(string text)
		{
			mText = text;
		}

		public string text { get { return mText; } }
	}
}
