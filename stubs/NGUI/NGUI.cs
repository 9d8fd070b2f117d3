// Stand-ins for the NGUI widgets the game's scripts use, without drawing: a label's text, a sprite's
// name, a panel's clip range and the spring that slides a panel.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class UISprite : MonoBehaviour {
	public string spriteName;
}

public class UIPanel : MonoBehaviour {
	public Vector4 clipRange;
}

public class UICenterOnChild : MonoBehaviour { }

public static class NGUIDebug {
	public static void Log(string text) { Console.WriteLine(text); }
}

// While enabled it moves its panel toward target each frame, and disables itself on arrival.
public class SpringPanel : MonoBehaviour {
	public Vector3 target;
	public float strength = 10f;

	void Update () {
		Vector3 before = transform.localPosition;
		Vector3 after = before + (target - before) * Math.Min(1f, strength * Time.deltaTime);
		if ((target - after).magnitude < 0.5f) {
			after = target;
			enabled = false;
		}
		transform.localPosition = after;
		// The clip range moves opposite to the panel, so the view stays put while the strip slides.
		UIPanel panel = GetComponent<UIPanel>();
		panel.clipRange = new Vector4(panel.clipRange.x - (after.x - before.x), panel.clipRange.y - (after.y - before.y), panel.clipRange.z, panel.clipRange.w);
	}
}
