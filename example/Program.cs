// Plays the Unity engine's part: builds one scene, sends Start, then runs one frame a line read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Writes a non-public instance field by reflection; if the name matches no such field,
	/// GetField returns null and the call throws.
	/// </summary>
	static void Set(object o, string field, object value) =>
		o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);

	/// <summary>
	/// Parses with the invariant culture, so "1.5" means one and a half whatever the machine's
	/// locale is.
	/// </summary>
	static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	public static void Main(string[] args)
	{
		var title = new GameObject();
		Set(title.AddComponent<EnterToStart>(), "LevelToGoTo", 1);
		var button = new GameObject();
		Set(button.AddComponent<Button>(), "GameObjectTag", new List<string> { "Mover" });
		var monster = new GameObject();
		// The RequireComponent on MonsterMovement makes AddComponent add a Rigidbody2D first, so
		// GetComponent finds it; each frame's "x,y" word writes into this body.
		var body = monster.AddComponent<MonsterMovement>().GetComponent<Rigidbody2D>();
		var child = new GameObject();
		child.transform.parent = monster.transform;
		child.AddComponent<MonsterAnimate>();
		var link = new GameObject();
		var text = link.AddComponent<TextMesh>();
		var site = link.AddComponent<OpenWebsite>();
		Set(site, "Text", text);
		Set(site, "Website", args.Length > 0 ? args[0] : "");
		var scene = new[] { title, button, monster, child, link };
		var mouse = new Dictionary<string, string> { ["over"] = "OnMouseOver", ["click"] = "OnMouseDown", ["leave"] = "OnMouseExit" };
		var pressed = button.GetComponent<Animator>();
		var anim = child.GetComponent<Animator>();
		// Start reaches every object once, in scene order, before any input line is read.
		foreach (var o in scene) o.SendMessage("Start");

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			var held = new List<string>();
			// Words are read as follows: "x,y" sets the body's velocity, "+Tag" or "-Tag" sends a
			// trigger enter or exit with a new object of that tag, over, click or leave send a
			// mouse message to the link, and any other word is a held button; "Jump 1,5 +Mover"
			// holds Jump, sets velocity (1, 5) and enters a Mover.
			foreach (var w in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
			{
				if (w.Contains(',')) { var v = w.Split(','); body.velocity = new Vector2(F(v[0]), F(v[1])); }
				else if (w[0] == '+' || w[0] == '-')
					button.SendMessage(w[0] == '+' ? "OnTriggerEnter2D" : "OnTriggerExit2D",
						new GameObject { tag = w.Substring(1) }.AddComponent<BoxCollider2D>());
				else if (mouse.TryGetValue(w, out var message)) link.SendMessage(message);
				else held.Add(w);
			}
			// Called once for every line, even an empty one, so an empty line releases every
			// button and makes GetButtonUp true for them in this frame.
			Input.Hold(held);
			// FixedUpdate runs on every object before any Update, so state worked out from this
			// line's velocity is already current when Update runs in the same frame.
			foreach (var o in scene) o.SendMessage("FixedUpdate");
			foreach (var o in scene) o.SendMessage("Update");
			Console.WriteLine($"Pressed={pressed.GetBool("Pressed")} " +
				string.Join(" ", new[] { "Idle", "Walk", "Jump", "InAir", "Landing", "Fall" }.Select(n => $"{n}={anim.GetBool(n)}")) +
				$" Text={text.color}");
		}
	}
}
