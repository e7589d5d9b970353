using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Helpers for laying out a scene in code: objects, GUI-kit buttons and texts, and blank art.
/// </summary>
public static class Cena
{
	/// <summary>The scene's GUI camera: a click finds its GUI-kit button where this camera shows it.</summary>
	public static Camera CameraGui;

	public static GameObject Objeto(string nome, GameObject pai = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(nome);
		if (pai != null) go.transform.parent = pai.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	public static T Script<T>(GameObject go) where T : Component
	{
		T script = go.AddComponent<T>();
		if (script is MonoBehaviour) Arte(script as MonoBehaviour);
		return script;
	}

	public static T Script<T>(string nome) where T : Component
	{
		return Script<T>(Objeto(nome));
	}

	/// <summary>A GUI-kit button that calls metodo on script when clicked.</summary>
	public static UIButton Botao(string nome, GameObject pai, MonoBehaviour script, string metodo, float x = 0, float y = 0, float z = 0)
	{
		UIButton botao = Objeto(nome, pai, x, y, z).AddComponent<UIButton>();
		botao.scriptWithMethodToInvoke = script;
		botao.methodToInvoke = metodo;
		return botao;
	}

	public static SpriteText Texto(string nome, GameObject pai)
	{
		return Objeto(nome, pai).AddComponent<SpriteText>();
	}

	public static Camera Camera(string nome, float x = 0, float y = 0, float z = 0)
	{
		return Objeto(nome, null, x, y, z).AddComponent<Camera>();
	}

	/// <summary>Fills every empty texture, material, skin, clip and audio source field of a script with a blank placeholder.</summary>
	public static void Arte(MonoBehaviour script)
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.GetValue(script) != null) continue;
			Type t = f.FieldType;
			if (typeof(Texture).IsAssignableFrom(t)) f.SetValue(script, new Texture2D(64, 64) { name = f.Name });
			else if (t == typeof(Material)) f.SetValue(script, new Material(f.Name));
			else if (t == typeof(GUISkin)) f.SetValue(script, new GUISkin { name = f.Name });
			else if (t == typeof(AudioClip)) f.SetValue(script, new AudioClip(f.Name));
			else if (t == typeof(AudioSource))
			{
				AudioSource som = script.gameObject.AddComponent<AudioSource>();
				som.clip = new AudioClip(f.Name);
				f.SetValue(script, som);
			}
		}
	}

	public static List<AudioClip> Sons(params string[] nomes)
	{
		return new List<string>(nomes).ConvertAll(n => new AudioClip(n));
	}
}
