using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in holds one world at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example's game as a fresh install would (empty prefs, English, scene 0) and runs the
/// example's typed commands, returning what they printed.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Console.SetOut(output);
		Engine.PrefsFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		TsAdsManager.FirstTimeFlag = false;
		Application.systemLanguage = SystemLanguage.English;
		Engine.Reset();
		Scenes.Register();
		Engine.Load(0);
	}

	protected string Printed => output.ToString();

	protected string Run(params string[] commands)
	{
		int start = output.GetStringBuilder().Length;
		foreach (string command in commands) Program.Run(command);
		return output.ToString().Substring(start);
	}

	/// <summary>After the menu's first frame, loads the level as the game's buttons do.</summary>
	protected void Enter(int level)
	{
		Run("wait 0");
		Application.LoadLevel(level);
		Run("wait 0", "wait 0");
	}

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

	protected static void AssertAt(float x, float y, string name)
	{
		Assert.Equal(x, Find(name).transform.position.x, 2);
		Assert.Equal(y, Find(name).transform.position.y, 2);
	}

	/// <summary>The lowest and highest values read every 0.05 s over the given time.</summary>
	protected (float min, float max) Sweep(Func<float> read, float seconds)
	{
		float min = float.MaxValue, max = float.MinValue;
		for (float t = 0f; t < seconds; t += 0.05f)
		{
			Run("wait 0.05");
			min = Math.Min(min, read());
			max = Math.Max(max, read());
		}
		return (min, max);
	}

	/// <summary>Restores the console; no script may have failed meanwhile.</summary>
	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(Engine.PrefsFile);
		Assert.DoesNotContain("\nerror ", "\n" + output);
	}
}
