// Stand-in for the Easy Save 2 (ES2) plug-in: Save, Exists and Load<T> of plain values, kept as
// "key=value" lines in one file in Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class ES2
{
	static string file { get { return Path.Combine(Application.persistentDataPath, "saves.txt"); } }

	static Dictionary<string, string> Read()
	{
		if (!File.Exists(file)) return new Dictionary<string, string>();
		return File.ReadAllLines(file).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]);
	}

	public static void Save<T>(T value, string key)
	{
		Dictionary<string, string> saves = Read();
		saves[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllLines(file, saves.Select(pair => pair.Key + "=" + pair.Value));
	}

	public static bool Exists(string key) { return Read().ContainsKey(key); }

	public static T Load<T>(string key) { return (T)Convert.ChangeType(Read()[key], typeof(T), CultureInfo.InvariantCulture); }
}
