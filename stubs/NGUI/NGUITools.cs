// Stand-in for NGUI: NGUITools, helpers for adding, finding and activating UI objects.
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
	// Instantiates prefab (or a new empty object) under parent with a reset local transform and the parent's layer.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = prefab != null ? (GameObject)Object.Instantiate(prefab) : new GameObject();
		if (prefab != null) go.name = prefab.name;
		if (parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	// Adds a child holding a sprite drawn above the widgets already under go.
	public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName)
	{
		int depth = 0;
		foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>()) depth = Mathf.Max(depth, w.depth + 1);
		GameObject child = AddChild(go, null);
		child.name = "Sprite";
		UISprite sprite = child.AddComponent<UISprite>();
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
		sprite.depth = depth;
		return sprite;
	}

	// Every T under go, hidden ones included.
	public static List<T> FindInChildren<T>(GameObject go) where T : Component
	{
		return go != null ? new List<T>(go.GetComponentsInChildren<T>(true)) : new List<T>();
	}

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		return go != null ? FindInParents<T>(go.transform) : null;
	}

	public static T FindInParents<T>(Transform trans) where T : Component
	{
		// What the objects carry: a search adds nothing to a placeholder on its way.
		for (Transform t = trans; t != null; t = t.parent)
		{
			T[] comps = t.GetComponents<T>();
			if (comps.Length > 0) return comps[0];
		}
		return null;
	}

	// Random integer from min to max, both included.
	public static int RandomRange(int min, int max)
	{
		if (min == max) return min;
		return Random.Range(min, max + 1);
	}

	public static void SetActive(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}

	public static void SetLayer(GameObject go, int layer)
	{
		go.layer = layer;
		Transform t = go.transform;
		for (int i = 0; i < t.childCount; ++i) SetLayer(t.GetChild(i).gameObject, layer);
	}
}
