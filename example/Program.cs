// The host: plays the Unity player's part. It builds the game's scenes in code (Scenes.cs),
// loads build index 0, then reads a player's commands from standard input, one a line.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	public static void Main(string[] args)
	{
		// --offline makes internet reachability NotReachable; prefs go to playerprefs.json unless
		// --prefs names another path.
		Boot(args.Contains("--offline"), Option(args, "--prefs") ?? "playerprefs.json");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Blank lines and lines starting with # are neither echoed nor run, so a command
			// script can carry its own notes.
			if (line.Trim().Length == 0 || line.StartsWith("#"))
				continue;
			Console.WriteLine("> " + line);
			Execute(line);
		}
		// PlayerPrefs are saved only here, after standard input ends.
		PlayerPrefs.Save();
	}

	static string Option(string[] args, string name)
	{
		int i = Array.IndexOf(args, name);
		// Gives null when the option is absent or is the last argument, so "--prefs" with no path
		// falls back to the default.
		return i >= 0 && i + 1 < args.Length ? args[i + 1] : null;
	}

	/// <summary>Starts the game as the player would: a fresh engine, build index 0 loaded.</summary>
	public static void Boot(bool offline, string prefsPath)
	{
		Engine.Reset();
		PlayerPrefs.path = prefsPath;
		Application.internetReachability = offline ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
		Engine.sceneNames = Scenes.names;
		Engine.buildScene = Scenes.Build;
		UnityEngine.SceneManagement.SceneManager.LoadScene(0);
		Engine.Step();
		Engine.Step();
	}

	public static void Execute(string line)
	{
		string[] words = line.Trim().Split(' ');
		// Words must be split by single spaces. For "type NameField Bob Smith", rest is "NameField
		// Bob Smith" and the field gets "Bob Smith".
		string rest = words.Length > 1 ? line.Trim().Substring(words[0].Length + 1) : "";
		switch (words[0])
		{
			case "click":
				Click(rest);
				break;
			case "type":
				InputField field = Active<InputField>(words[1]);
				if (field == null)
					Console.WriteLine("no active input field " + words[1]);
				else
					field.text = rest.Substring(words[1].Length).Trim();
				Engine.Step();
				break;
			case "key":
				// The name must match a KeyCode member exactly, since Enum.Parse here is
				// case-sensitive, e.g. "Space".
				Engine.Press((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
				break;
			case "wait":
				// Invariant culture, so "0.5" parses the same whatever the machine's locale.
				Engine.Run(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture));
				break;
			case "enter":
				Enter(words[1], words[2]);
				break;
			case "wheels":
				Wheels(words[1], words[2] == "on");
				break;
			case "speed":
				// Only x is set; y and z become 0. Find also reaches an inactive car.
				Find(words[1]).GetComponent<Rigidbody>().velocity = new Vector3(float.Parse(words[2], System.Globalization.CultureInfo.InvariantCulture), 0, 0);
				Engine.Step();
				break;
			case "show":
				Show();
				break;
			case "inspect":
				Inspect(rest);
				break;
			default:
				Console.WriteLine("commands: click NAME, type NAME TEXT, key KEY, wait SECONDS, enter OBJECT TRIGGER, wheels CAR on|off, speed CAR VALUE, show, inspect NAME");
				break;
		}
	}

	static T Active<T>(string name) where T : Component
	{
		// FindObjectsOfTypeAll includes inactive objects, hence the activeInHierarchy test; with
		// duplicate names the first match wins.
		return Resources.FindObjectsOfTypeAll<T>().FirstOrDefault(c => c.gameObject.name == name && c.gameObject.activeInHierarchy);
	}

	/// <summary>The active object of that name, or else an inactive one.</summary>
	static GameObject Find(string name)
	{
		// GameObject.Find sees only active objects, so inactive ones are searched as a fallback.
		return GameObject.Find(name) ?? Resources.FindObjectsOfTypeAll<GameObject>().FirstOrDefault(g => g.name == name);
	}

	static void Click(string name)
	{
		Button button = Active<Button>(name);
		if (button == null)
			Console.WriteLine("no active button " + name);
		else if (!button.interactable || !button.enabled)
			Console.WriteLine(name + " cannot be clicked");
		else
			button.onClick.Invoke();
		// The engine steps even when the click was refused, so every command advances time.
		Engine.Step();
	}

	static void Enter(string objectName, string triggerName)
	{
		GameObject obj = GameObject.Find(objectName), trigger = GameObject.Find(triggerName);
		if (obj == null || trigger == null)
		{
			Console.WriteLine("no active object " + (obj == null ? objectName : triggerName));
			return;
		}
		// Both sides get OnTriggerEnter with the other's collider, as a real overlap would
		// deliver.
		obj.SendMessage("OnTriggerEnter", trigger.GetComponent<Collider>());
		trigger.SendMessage("OnTriggerEnter", obj.GetComponent<Collider>());
		Engine.Step();
	}

	static void Wheels(string carName, bool grounded)
	{
		RCC_CarControllerV3 car = Find(carName).GetComponent<RCC_CarControllerV3>();
		// All four wheels change together: off then on is exactly what CheckTireCollisionHandler
		// counts as a perfect landing.
		foreach (RCC_WheelCollider w in new[] { car.FrontLeftWheelCollider, car.FrontRightWheelCollider, car.RearLeftWheelCollider, car.RearRightWheelCollider })
			w.wheelCollider.isGrounded = grounded;
		Engine.Step();
	}

	static void Show()
	{
		foreach (Behaviour c in Resources.FindObjectsOfTypeAll<Behaviour>())
		{
			if (!c.gameObject.activeInHierarchy)
				continue;
			if (c is Text)
				Console.WriteLine("  Text " + c.gameObject.name + ": \"" + ((Text)c).text + "\"");
			else if (c is Button)
				Console.WriteLine("  Button " + c.gameObject.name + (((Button)c).interactable ? "" : " (cannot be clicked)"));
			else if (c is Image)
				Console.WriteLine("  Image " + c.gameObject.name + ": " + Describe(((Image)c).sprite));
			else if (c is InputField)
				Console.WriteLine("  InputField " + c.gameObject.name + ": \"" + ((InputField)c).text + "\"");
		}
	}

	static void Inspect(string name)
	{
		GameObject g = Find(name);
		if (g == null)
		{
			Console.WriteLine("no object " + name);
			return;
		}
		Console.WriteLine("  " + g.name + ": " + (g.activeInHierarchy ? "active" : "inactive") + ", position " + g.transform.position);
		foreach (Component c in g.GetComponents<Component>())
		{
			string fields = string.Join(", ", c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)
				.Where(f => f.DeclaringType != typeof(Component) && f.DeclaringType != typeof(UnityEngine.Object))
				.Select(f => f.Name + "=" + Describe(f.GetValue(c))));
			string state = c is Behaviour && !((Behaviour)c).enabled ? " (disabled)" : "";
			Console.WriteLine("    " + c.GetType().Name + state + (fields.Length > 0 ? ": " + fields : ""));
		}
	}

	static string Describe(object value)
	{
		// Tested before UnityEngine.Object, which Material also is, so its texture gets shown too.
		if (value is Material)
			return ((Material)value).name + " showing " + Describe(((Material)value).mainTexture);
		if (value is UnityEngine.Object)
			return (UnityEngine.Object)value ? ((UnityEngine.Object)value).name : "none";
		if (value is string)
			return "\"" + value + "\"";
		// Strings are caught above because a string is also IEnumerable and would print as a list
		// of chars.
		if (value is IEnumerable && !(value is string))
			return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Describe)) + "]";
		return value == null ? "none" : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
	}
}
