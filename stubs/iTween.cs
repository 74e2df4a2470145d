// Stand-in for the iTween animation plug-in: a working tween component with only the calls the
// game makes. Each tween is an iTween component on the object it changes and runs on scaled time,
// so a paused game stops it. Keys are case-insensitive; unknown keys are ignored.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeInQuad,
		easeOutQuad,
		easeInOutQuad,
		easeInOutQuart,
		easeInExpo,
		easeOutExpo,
		easeInQuint,
		easeOutQuint
	}

	static readonly string[] axes = { "x", "y", "z" };

	string kind;
	Hashtable args;
	float elapsed;
	bool running;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i].ToString().ToLowerInvariant()] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args); }

	/// <summary>
	/// Sets the alpha given as "alpha" or "a" at once, then fades back to the alpha it had.
	/// </summary>
	public static void FadeFrom(GameObject target, Hashtable args)
	{
		Hashtable back = (Hashtable)args.Clone();
		back["alpha"] = Alpha(target);
		SetAlpha(target, Number(args, args.ContainsKey("alpha") ? "alpha" : "a", 0f));
		Launch(target, "fade", back);
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Number(args, "delay", 0f);
		if (elapsed < delay)
		{
			return;
		}
		if (!running)
		{
			Begin();
		}
		float time = Number(args, "time", 1f);
		float t = time <= 0f ? 1f : Mathf.Clamp01((elapsed - delay) / time);
		Apply(Ease(t));
		if (t >= 1f)
		{
			Destroy(this);
			running = false;
			if (args.ContainsKey("oncomplete"))
			{
				GameObject target = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
				target.SendMessage((string)args["oncomplete"]);
			}
		}
	}

	/// <summary>
	/// Starts from where the object is once the delay is over; an older tween of the same kind
	/// on any of the same axes stops.
	/// </summary>
	void Begin()
	{
		running = true;
		foreach (iTween other in GetComponents<iTween>())
		{
			if (other != this && other.running && other.kind == kind && (kind == "fade" || kind == "rotate" || Array.Exists(axes, a => args.ContainsKey(a) && other.args.ContainsKey(a))))
			{
				other.running = false;
				Destroy(other);
			}
		}
		from = kind == "move" ? transform.position : kind == "scale" ? transform.localScale : kind == "rotate" ? transform.eulerAngles : new Vector3(Alpha(gameObject), 0f, 0f);
		to = new Vector3(Number(args, kind == "fade" ? "alpha" : "x", from.x), Number(args, "y", from.y), Number(args, "z", from.z));
	}

	void Apply(float e)
	{
		if (kind == "fade")
		{
			SetAlpha(gameObject, from.x * (1f - e) + to.x * e);
			return;
		}
		Vector3 now = kind == "move" ? transform.position : transform.localScale;
		float[] v = { now.x, now.y, now.z };
		float[] a = { from.x, from.y, from.z }, b = { to.x, to.y, to.z };
		for (int i = 0; i < 3; i++)
		{
			if (kind == "rotate")
			{
				v[i] = Mathf.LerpAngle(a[i], b[i], e);
			}
			else if (args.ContainsKey(axes[i]))
			{
				v[i] = a[i] * (1f - e) + b[i] * e;
			}
		}
		Vector3 result = new Vector3(v[0], v[1], v[2]);
		if (kind == "move")
		{
			transform.position = result;
		}
		else if (kind == "scale")
		{
			transform.localScale = result;
		}
		else
		{
			transform.eulerAngles = result;
		}
	}

	float Ease(float t)
	{
		object type = args["easetype"];
		EaseType ease;
		if (type is EaseType)
		{
			ease = (EaseType)type;
		}
		else if (type == null || !Enum.TryParse(type.ToString(), true, out ease))
		{
			ease = EaseType.linear;
		}
		switch (ease)
		{
			case EaseType.easeInQuad: return t * t;
			case EaseType.easeOutQuad: return 1f - (1f - t) * (1f - t);
			case EaseType.easeInOutQuad: return t < 0.5f ? 2f * t * t : 1f - (float)Math.Pow(2f - 2f * t, 2) / 2f;
			case EaseType.easeInOutQuart: return t < 0.5f ? 8f * (float)Math.Pow(t, 4) : 1f - (float)Math.Pow(2f - 2f * t, 4) / 2f;
			case EaseType.easeInExpo: return t <= 0f ? 0f : (float)Math.Pow(2, 10f * t - 10f);
			case EaseType.easeOutExpo: return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10f * t);
			case EaseType.easeInQuint: return (float)Math.Pow(t, 5);
			case EaseType.easeOutQuint: return 1f - (float)Math.Pow(1f - t, 5);
			default: return t;
		}
	}

	/// <summary>
	/// The alpha of the object's GUITexture, GUIText or renderer material, in that order.
	/// </summary>
	static float Alpha(GameObject go)
	{
		if (go.guiTexture)
		{
			return go.guiTexture.color.a;
		}
		if (go.guiText)
		{
			return go.guiText.color.a;
		}
		return go.renderer ? go.renderer.material.color.a : 1f;
	}

	/// <summary>
	/// Sets the alpha on the object and all its children.
	/// </summary>
	static void SetAlpha(GameObject go, float alpha)
	{
		if (go.guiTexture)
		{
			go.guiTexture.color = WithAlpha(go.guiTexture.color, alpha);
		}
		if (go.guiText)
		{
			go.guiText.color = WithAlpha(go.guiText.color, alpha);
		}
		if (go.renderer)
		{
			Array.ForEach(go.renderer.materials, m => m.color = WithAlpha(m.color, alpha));
		}
		foreach (Transform child in go.transform)
		{
			SetAlpha(child.gameObject, alpha);
		}
	}

	static Color WithAlpha(Color c, float alpha)
	{
		c.a = alpha;
		return c;
	}
}
