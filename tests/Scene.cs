using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and PlayerPrefs store, in English.</summary>
public abstract class Scene
{
	protected Scene()
	{
		Language("en_US.UTF-8");
		Engine.Reset();
	}

	/// <summary>A scene object with the given components.</summary>
	protected static GameObject Obj(string name, params Type[] components)
	{
		var go = new GameObject(name);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	/// <summary>Sets the system language the engine reports, as LANG does.</summary>
	protected static void Language(string lang) { Environment.SetEnvironmentVariable("LANG", lang); }
}

/// <summary>Stands for a script that is not in this part: it keeps the messages its object gets.
/// A test file subclasses it with the handlers it listens for.</summary>
public class Receiver : MonoBehaviour
{
	public System.Collections.Generic.List<string> got = new System.Collections.Generic.List<string>();
	void ScoreKan(string s) { got.Add("ScoreKan " + s); }
}
