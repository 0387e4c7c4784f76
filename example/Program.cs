using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds the intro level, then follows the player's typed lines until
/// the input ends, and after each line says what the player sees.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Engine.LoadLevel("intro");
		Engine.Frame();
		Console.WriteLine(Player.Status());
		string line;
		while ((line = Console.ReadLine()) != null)
			if (line.Trim().Length > 0) Console.WriteLine(Player.Do(line));
	}
}

public static class Player
{
	/// <summary>
	/// hover [NAME], click [NAME], wait SECONDS, press METHOD [N], show NAME. Gives the status (or
	/// what show shows), or a one-line error for a line it cannot follow.
	/// </summary>
	public static string Do(string line)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string word = words[0], name = words.Length > 1 ? words[1] : null;
		if (word == "show" && name != null) return Show(line.Trim().Substring(4).Trim());
		if (word == "hover" || word == "click")
		{
			GameObject target = name == null ? null : GameObject.Find(name);
			if (name != null && (target == null || target.GetComponent<Collider>() == null)) return "error: nothing to point at named " + name;
			// With no name, a point off the screen, where no object is.
			Input.mousePosition = target == null ? new Vector3(-500, -500, 0) : target.transform.position;
			Input.leftButtonReleased = word == "click";
			Engine.Frame();
		}
		else if (word == "wait" && float.TryParse(name, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float seconds))
			Engine.Wait(seconds);
		else if (word == "press" && name != null && (words.Length == 2 || int.TryParse(words[2], out _)))
		{
			GameObject receiver = Engine.Receiver(name);
			if (receiver == null) return "error: no script has " + name;
			if (words.Length == 2) receiver.SendMessage(name);
			else receiver.SendMessage(name, int.Parse(words[2]));
		}
		else return "error: cannot follow '" + line.Trim() + "' (hover [NAME], click [NAME], wait SECONDS, press METHOD [N], show NAME)";
		return Status();
	}

	/// <summary>
	/// The object of that name, active or not, and a line for each of its components: its type and
	/// each public field that holds a number, bool, text, Vector3 or the name of a Unity object.
	/// </summary>
	static string Show(string name)
	{
		GameObject shown = Engine.objects.FirstOrDefault(o => o.name == name);
		if (shown == null) return "error: no object named " + name;
		string text = name + " active=" + shown.activeSelf;
		foreach (Component component in shown.GetComponents(typeof(Component)))
		{
			text += "\n  " + component.GetType().Name;
			foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				object value = field.GetValue(component);
				if (value is UnityEngine.Object unityObject) value = unityObject.name;
				if (value is string || value is Vector3 || value != null && value.GetType().IsPrimitive) text += " " + field.Name + "=" + value;
			}
		}
		return text;
	}

	/// <summary>Any message shown, on a line of its own; then the level, the camera spot, the cursor mode, the item in hand and the hint line.</summary>
	public static string Status()
	{
		GameObject camera = GameObject.Find("Main Camera");
		if (camera == null) return "level=" + Engine.level;
		globalvars global = camera.GetComponent<globalvars>();
		GameObject shown = GameObject.Find("itemtext");
		string message = shown == null ? "" : shown.GetComponent<GUIText>().text;
		return (message != "" ? "message: " + message + "\n" : "")
			+ "level=" + Engine.level + " CAMPOSITION=" + global.CAMPOSITION + " itemMode=" + global.itemMode
			+ " itemActive=" + global.itemActive + " description=" + global.description;
	}
}
