/*
 * Turns one text line into simulated player input or a look at the scene. Run splits the line,
 * parses every argument after the command as an invariant-culture float (NaN where it is not a
 * number) and dispatches. Numbers guards the numeric commands, and Find resolves names for click,
 * press and hit. The pressed field links press NAME to a later release, which fires pointer-up on
 * that same object. An exception from a listener is recorded in Host.Errors and printed, and the
 * next line still runs.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The typed commands: each stands for what a player does on a device (a click, a touch, a drag, the
/// stick), for time passing, or for looking at the screen (show). Input events run one frame, as the
/// engine handles them within a frame; move and pref only set a value.
/// </summary>
public static class Commands
{
	const string Usage = "commands: click NAME, press NAME, press X Y, drag DX DY, release, move H V, hit NAME, wait SECONDS, pref KEY VALUE, show";

	/// <summary>
	/// Set by press NAME and cleared by press X Y and by release, so a release fires pointer-up
	/// only for an object that got a pointer-down by name.
	/// </summary>
	static GameObject pressed;

	public static void Run(string line)
	{
		line = line.Trim();
		// Blank lines and lines starting with '#' are skipped, so a command script can carry
		// notes.
		if (line == "" || line.StartsWith("#")) return;
		string[] a = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		// rest keeps the spacing inside the remainder, so a name with spaces works: "click Play
		// Button" gives rest "Play Button".
		string cmd = a[0], rest = line.Substring(cmd.Length).Trim();
		// For "press 100 200" n is [100, 200]; for "press MenuPlay" it is [NaN].
		float[] n = a.Skip(1).Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
		try
		{
			switch (cmd)
			{
				case "click": Click(rest); break;
				case "press":
					// Numbers is asked silently here, so a line that is not two numbers falls
					// through to Press by name instead of printing an error.
					if (Numbers(n, 2, false)) { pressed = null; Host.SetMousePosition(new Vector3(n[0], n[1], 0)); Host.SetMouseButton(true); Host.RunFrames(1); }
					else Press(rest);
					break;
				case "drag": if (Numbers(n, 2)) Drag(n[0], n[1]); break;
				case "release":
					Host.SetMouseButton(false);
					PointerHandler up = pressed != null ? pressed.GetComponent<PointerHandler>() : null;
					// Cleared before the listener runs, so a throwing listener cannot leave a
					// stale press behind.
					pressed = null;
					if (up != null) up.onPointerUp.Invoke();
					Host.RunFrames(1);
					break;
				case "move":
					// Clamped to the stick's range, -1 to 1; no frame runs, so the value acts only
					// once a later command advances time.
					if (Numbers(n, 2)) { Host.SetAxis("Horizontal", Mathf.Clamp(n[0], -1, 1)); Host.SetAxis("Vertical", Mathf.Clamp(n[1], -1, 1)); }
					break;
				case "hit": Hit(rest); break;
				case "wait": if (Numbers(n, 1)) Host.RunSeconds(n[0]); break;
				case "pref":
					if (a.Length < 3) { Console.WriteLine("usage: pref KEY VALUE"); break; }
					// The value is everything after the key, spaces included: "pref Level 3"
					// stores the int 3, while "1.5" or "Big Rex" is stored as a string.
					string value = rest.Substring(a[1].Length).Trim();
					if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) PlayerPrefs.SetInt(a[1], i);
					else PlayerPrefs.SetString(a[1], value);
					break;
				case "show": Show(); break;
				default: Console.WriteLine("unknown command: " + cmd + " (" + Usage + ")"); break;
			}
		}
		catch (Exception e)
		{
			// A listener that throws is logged and play goes on, as the engine does with its events.
			Host.Errors.Add(e);
			Console.WriteLine(e.GetType().Name + " in " + line + ": " + e.Message);
		}
	}

	static bool Numbers(float[] n, int count, bool say = true)
	{
		// Only the first count values are checked and extras are ignored: "drag 5" fails for
		// having one number, "drag 5 x" for its NaN.
		bool ok = n.Length >= count && n.Take(count).All(v => !float.IsNaN(v));
		if (!ok && say) Console.WriteLine("expected " + count + " number(s)");
		return ok;
	}

	/// <summary>The topmost active object of that name: the last made, as later UI draws over earlier.</summary>
	static GameObject Find(string name)
	{
		GameObject g = Host.FindActive(name);
		if (g == null) Console.WriteLine("no active object named " + name);
		return g;
	}

	static void Click(string name)
	{
		GameObject g = Find(name);
		if (g == null) return;
		Button b = g.GetComponent<Button>();
		if (b == null) { Console.WriteLine(name + " is not a button"); return; }
		if (!b.interactable) { Console.WriteLine(name + " is not interactable"); return; }
		// Listeners are invoked directly, then one frame runs; a missing or non-interactable
		// button runs no frame.
		b.onClick.Invoke();
		Host.RunFrames(1);
	}

	static void Press(string name)
	{
		GameObject g = Find(name);
		if (g == null) return;
		PointerHandler h = g.GetComponent<PointerHandler>();
		if (h == null) { Console.WriteLine(name + " has nothing wired to a press"); return; }
		// Set before the listeners run, so release still ends this press if one of them throws.
		pressed = g;
		Host.SetMouseButton(true);
		h.onPointerDown.Invoke();
		Host.RunFrames(1);
	}

	/// <summary>Ten frames; Mouse X and Mouse Y carry each frame's movement in pixels x 0.1, as Unity's default axes.</summary>
	static void Drag(float dx, float dy)
	{
		const int frames = 10;
		for (int i = 0; i < frames; i++)
		{
			// Steps start from the current mouse position, so drags add up: "drag 100 0" moves 10
			// pixels and sets Mouse X to 1 each frame.
			Host.SetMousePosition(Input.mousePosition + new Vector3(dx / frames, dy / frames, 0));
			Host.SetAxis("Mouse X", dx / frames * 0.1f);
			Host.SetAxis("Mouse Y", dy / frames * 0.1f);
			Host.RunFrames(1);
		}
		Host.SetAxis("Mouse X", 0);
		Host.SetAxis("Mouse Y", 0);
	}

	static void Hit(string name)
	{
		GameObject dino = Host.Objects().FirstOrDefault(o => o.tag == "Dinos" && o.activeInHierarchy);
		if (dino == null) { Console.WriteLine("no player dino in this scene"); return; }
		GameObject g = Find(name);
		if (g == null) return;
		Host.Collide(dino, g);
		Host.RunFrames(1);
	}

	static void Show()
	{
		Console.WriteLine("== " + Application.loadedLevelName + ", frame " + Host.Frame + ", time " + F(Time.time) + " s, timeScale " + F(Time.timeScale) + " ==");
		foreach (GameObject g in Host.Objects().Where(o => o.transform.parent == null)) Show(g.transform, "");
	}

	static void Show(Transform t, string indent)
	{
		GameObject g = t.gameObject;
		// activeSelf is checked, so an inactive object hides its whole subtree from the listing.
		if (!g.activeSelf) return;
		string s = indent + g.name;
		Text text = g.GetComponent<Text>();
		if (text != null) s += " \"" + text.text + "\"";
		GUIText gt = g.GetComponent<GUIText>();
		if (gt != null) s += " \"" + gt.text + "\" size " + gt.fontSize;
		Image im = g.GetComponent<Image>();
		if (im != null) s += " [" + (im.sprite != null ? im.sprite.name : "no sprite") + ", fill " + F(im.fillAmount) + "]";
		GUITexture tex = g.GetComponent<GUITexture>();
		if (tex != null) s += " [" + F(tex.pixelInset.width) + " x " + F(tex.pixelInset.height) + "]";
		Camera cam = g.GetComponent<Camera>();
		if (cam != null) s += " [camera size " + F(cam.orthographicSize) + "]";
		Button b = g.GetComponent<Button>();
		if (b != null && !b.interactable) s += " (not interactable)";
		Vector3 p = t.position;
		Console.WriteLine(s + " (" + F(p.x) + ", " + F(p.y) + ", " + F(p.z) + ")");
		for (int i = 0; i < t.childCount; i++) Show(t.GetChild(i), indent + "  ");
	}

	/// <summary>
	/// Up to two decimals, invariant: 3.14159 gives "3.14", 2 gives "2".
	/// </summary>
	static string F(float v) { return v.ToString("0.##", CultureInfo.InvariantCulture); }
}
