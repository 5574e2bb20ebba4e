/*
 * Gives each test a fresh game. The static constructor sets PLAYERPREFS_FILE to a file in the temp
 * folder, the constructor clears PlayerPrefs and boots, and Dispose fails the test if the engine
 * logged errors. The helpers wrap Host lookups and commands, and tests run one at a time because
 * they share this static state.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game afresh, with empty PlayerPrefs and a fresh Photon cloud.</summary>
public abstract class Scene : IDisposable
{
	static Scene() => Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), "tests-playerprefs.txt"));

	protected Scene()
	{
		PlayerPrefs.DeleteAll();
		Scenes.Boot();
	}

	/// <summary>
	/// Runs after every test, so any logged engine error fails that test.
	/// </summary>
	public void Dispose() => Assert.Empty(Engine.Errors);

	protected static void Run(params string[] lines)
	{
		foreach (string line in lines) Host.Run(line);
	}

	protected static GameObject Find(string name) => Host.Find(name);
	protected static string Txt(string name) => Find(name).GetComponent<Text>().text;
	protected static bool Shown(string name) => Find(name).activeInHierarchy;
	protected static T Live<T>() where T : Object => Object.FindObjectOfType<T>();
	protected static int Pref(string key) => PlayerPrefs.GetInt(key);

	/// <summary>The texts of an object's children, in order.</summary>
	protected static Text[] Texts(string name)
	{
		Transform row = Find(name).transform;
		return Enumerable.Range(0, row.childCount).Select(i => row.GetChild(i).GetComponent<Text>()).ToArray();
	}

	protected static void Connect() => Run("pausepanel.ShowObj Online", "wait 1.5");
}
