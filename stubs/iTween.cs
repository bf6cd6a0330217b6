// Stand-in for the iTween tween library, which is not to be had, written from its callers: Hash,
// MoveTo and FadeTo. Each tween is linear whatever its ease name, and runs as a script on the
// moved object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;
	bool fade, begun, done;
	float elapsed, fromAlpha;
	Vector3 from;

	/// <summary>Pairs of name and value.</summary>
	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>Moves each axis named in args ("x", "y", "z") to its value over "time" after "delay".</summary>
	public static void MoveTo(GameObject target, Hashtable args) => target.AddComponent<iTween>().args = args;

	/// <summary>Takes the GUITexture's alpha to "alpha" over "time" after "delay".</summary>
	public static void FadeTo(GameObject target, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.fade = true;
	}

	float Number(string key) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0;

	void Update()
	{
		if (done) return;
		elapsed += Time.deltaTime;
		if (elapsed < Number("delay")) return;
		if (!begun)
		{
			begun = true;
			from = transform.position;
			fromAlpha = guiTexture ? guiTexture.color.a : 0;
		}
		var time = Number("time");
		var part = time > 0 ? Math.Min(1, (elapsed - Number("delay")) / time) : 1;
		if (fade)
		{
			var color = guiTexture.color;
			color.a = fromAlpha + (Number("alpha") - fromAlpha) * part;
			guiTexture.color = color;
		}
		else
		{
			var position = from;
			for (int axis = 0; axis < 3; axis++)
				if (args.ContainsKey("xyz"[axis].ToString())) position[axis] += (Number("xyz"[axis].ToString()) - from[axis]) * part;
			transform.position = position;
		}
		if (part < 1) return;
		done = true;
		if (args.ContainsKey("oncomplete"))
			((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage((string)args["oncomplete"]);
	}
}
