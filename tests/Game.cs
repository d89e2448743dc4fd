// Runs the game as the host program does, with a fresh PlayerPrefs file, and captures what it
// prints. Tests run one at a time: the engine is static, as Unity's is.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Game : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;
	public readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");

	public Game()
	{
		Console.SetOut(output);
		PhotonNetwork.Disconnect();
	}

	/// <summary>Starts the program; a nick makes the player signed up already.</summary>
	public Game Start(bool offline = false, string nick = null)
	{
		if (nick != null)
		{
			PlayerPrefs.path = prefs;
			PlayerPrefs.SetString("PlayerNick", nick);
			PlayerPrefs.SetInt("PlayerNickVar", 1);
			PlayerPrefs.Save();
		}
		Host.Boot(offline, prefs);
		return this;
	}

	/// <summary>A signed-up player in the main menu, after its loading image.</summary>
	public Game Menu(bool offline = false)
	{
		Start(offline, "Bob");
		return Do("wait 2.1");
	}

	public Game Do(params string[] commands)
	{
		foreach (string c in commands)
			Host.Execute(c);
		return this;
	}

	/// <summary>What the game printed since the last call.</summary>
	public string Printed()
	{
		string s = output.ToString();
		output.GetStringBuilder().Clear();
		return s;
	}

	public static GameObject Obj(string name)
	{
		return GameObject.Find(name) ?? Resources.FindObjectsOfTypeAll<GameObject>().First(g => g.name == name);
	}

	public static T Get<T>(string name)
	{
		return Obj(name).GetComponent<T>();
	}

	public static string Text(string name)
	{
		return Get<Text>(name).text;
	}

	public static bool Active(string name)
	{
		return GameObject.Find(name) != null;
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(prefs);
	}
}
