using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays a new run, started as the example starts one: a cleared engine, and the game's
/// static fields as they were before any test ran. Everything logged is kept; no test may log an
/// exception, or a command the host could not carry out.
/// </summary>
public abstract class Game : IDisposable
{
	static readonly List<KeyValuePair<FieldInfo, object>> statics = typeof(menucamera).Assembly.GetTypes()
		.Where(t => !t.ContainsGenericParameters)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => new KeyValuePair<FieldInfo, object>(f, f.GetValue(null))).ToList();

	protected readonly List<string> log = new List<string>();

	protected Game()
	{
		statics.ForEach(s => s.Key.SetValue(null, s.Value));
		Engine.Log = log.Add;
	}

	public void Dispose()
	{
		Assert.DoesNotContain(log, l => l.StartsWith("Exception") || l.EndsWith(" is off screen") || l.StartsWith("no GUI object") || l.StartsWith("unknown command"));
	}

	protected static void Start(string scene, params string[] commands)
	{
		Player.Start(scene);
		Do(commands);
	}

	protected static void Do(params string[] commands)
	{
		Array.ForEach(commands, Player.Do);
	}

	protected static GameObject Find(string name) { return Engine.Find(name); }
	protected static Vector3 At(string name) { return Find(name).transform.position; }
	protected static float Alpha(string name) { return Find(name).guiTexture.color.a; }
	protected static string Scene { get { return Application.loadedLevelName; } }
	protected static PageState State { get { return GameManager.Instance.currentState; } }

	protected bool Bought(int sku)
	{
		return log.Contains("Purchase of " + MTSInApps.Instance.allSkus[sku] + " failed: not paid (billing stand-in)");
	}
}
