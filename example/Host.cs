// The start: plays Unity's part. It builds the scenes (Scenes.cs), runs frames, and reads commands
// from standard input, one a line, until "quit" or the end of input:
//   [Object[#N]/]Type.Method [args]  what a button does: calls that public method on the live component
//                                 of that type (or on a stand-in's static class), then runs a frame;
//                                 #N picks the Nth live object of that name. A GameObject or component
//                                 argument is named by its object.
//   Type.field value              what an inspector or a stand-in's setting holds: sets that field.
//   shown Name ...                whether each of those objects is shown.
//   kills Name K D                the combat's count: that room player's or bot's kills and deaths.
//   type Object text              types into that input field, or moves that slider to the value.
//   wait N                        N seconds pass, in frames.
//   prefs                         lists what PlayerPrefs holds.
// After each command it prints each text on screen that changed. At the end it saves PlayerPrefs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Host
{
	public const float Step = 0.25f;
	static readonly Dictionary<Text, string> s_shown = new Dictionary<Text, string>();

	public static void Main()
	{
		Scenes.Boot();
		ShowChanges();
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			Console.WriteLine("> " + line);
			Run(line);
		}
		PlayerPrefs.Save();
	}

	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		if (words[0] == "wait")
		{
			for (float t = 0f; t < float.Parse(words[1], CultureInfo.InvariantCulture); t += Step) Engine.Frame(Step);
		}
		else if (words[0] == "type")
		{
			GameObject field = Find(words[1]);
			string text = string.Join(" ", words.Skip(2));
			if (field.GetComponent<Slider>() is Slider slider) slider.value = float.Parse(text, CultureInfo.InvariantCulture);
			else field.GetComponent<InputField>().text = text;
			Engine.Frame(Step);
		}
		else if (words[0] == "shown")
		{
			foreach (string name in words.Skip(1)) Console.WriteLine($"  {name}: {(Find(name)?.activeInHierarchy == true ? "shown" : "hidden")}");
		}
		else if (words[0] == "kills")
		{
			string name = string.Join(" ", words[1..^2]);
			int kills = int.Parse(words[^2]), deaths = int.Parse(words[^1]);
			PhotonPlayer player = PhotonNetwork.playerList.FirstOrDefault(p => p.name == name);
			if (player != null) player.SetCustomProperties(new ExitGames.Client.Photon.Hashtable { { ManagerPlayerpref.Kill, kills }, { ManagerPlayerpref.Deaths, deaths } });
			else if (Object.FindObjectOfType<TeamSelectGui>()?.m_listbot.Find(b => b.m_name == name) is TeamSelectGui.BotData bot) (bot.m_kill, bot.m_deaths) = (kills, deaths);
			else Console.WriteLine($"  no player or bot is named {name}");
			Engine.Frame(Step);
		}
		else if (words[0] == "prefs")
		{
			foreach (string key in new[] { "NamePlayer", "Gold", "ExpCurrent", "Level", "Kill", "Deaths", "WinPVP", "WinPVBOT", "LevelUnlock", "Typecontroll", "myrank" })
				Console.WriteLine($"  {key} = {(PlayerPrefs.GetString(key) != "" ? PlayerPrefs.GetString(key) : PlayerPrefs.GetInt(key) != 0 ? PlayerPrefs.GetInt(key) : PlayerPrefs.GetFloat(key))}");
		}
		else
		{
			Call(words);
			Engine.Frame(Step);
		}
		ShowChanges();
	}

	static void Call(string[] words)
	{
		int dot = words[0].LastIndexOf('.');
		string typeName = words[0].Substring(0, Math.Max(dot, 0)), method = words[0].Substring(dot + 1), objectName = null;
		int slash = typeName.IndexOf('/'), nth = 1;
		if (slash >= 0)
		{
			objectName = typeName.Substring(0, slash);
			typeName = typeName.Substring(slash + 1);
			string[] parts = objectName.Split('#');
			if (parts.Length == 2) (objectName, nth) = (parts[0], int.Parse(parts[1]));
		}
		Component target = Object.FindObjectsOfType<Component>().Where(c => c.GetType().Name == typeName && (objectName == null || c.name == objectName)).ElementAtOrDefault(nth - 1);
		Type type = target?.GetType() ?? typeof(PhotonCloud).Assembly.GetType(typeName);
		int count = words.Length - 1;
		MethodInfo m = type?.GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length >= count && x.GetParameters().Count(p => !p.IsOptional) <= count);
		FieldInfo field = type?.GetField(method);
		if (m == null && field != null && count == 1 && (target != null || field.IsStatic))
		{
			field.SetValue(field.IsStatic ? null : target, Argument(words[1], field.FieldType));
			return;
		}
		if (m == null || (target == null && !m.IsStatic))
		{
			Console.WriteLine($"  nothing live answers {words[0]} with {count} argument(s)");
			return;
		}
		object[] args = m.GetParameters().Select((p, i) => i < count ? Argument(words[i + 1], p.ParameterType) : p.DefaultValue).ToArray();
		try
		{
			m.Invoke(target, args);
		}
		catch (TargetInvocationException e)
		{
			Engine.Fail(e.InnerException);
		}
	}

	static object Argument(string word, Type type)
	{
		if (type == typeof(GameObject)) return Find(word);
		if (typeof(Component).IsAssignableFrom(type)) return Find(word)?.GetComponent(type);
		return Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
	}

	/// <summary>The object of that name, an active one first.</summary>
	public static GameObject Find(string name) => Engine.Objects.Where(g => g.name == name).OrderBy(g => g.activeInHierarchy ? 0 : 1).FirstOrDefault();

	static void ShowChanges()
	{
		foreach (Text text in Object.FindObjectsOfType<Text>())
		{
			if (s_shown.GetValueOrDefault(text, "") == text.text) continue;
			s_shown[text] = text.text;
			Console.WriteLine($"  {text.name}: {text.text}");
		}
	}
}
