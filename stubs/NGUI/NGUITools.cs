// Stand-in for NGUI's NGUITools: adding children and widgets, the UI sound volume, and sound playing (which plays nothing here).
using UnityEngine;

public static class NGUITools
{
	// The volume of NGUI's UI sounds, 0..1, kept in the saved data so that it lasts from one start to the next.
	public static float soundVolume
	{
		get { return PlayerPrefs.GetFloat("Sound", 1f); }
		set { PlayerPrefs.SetFloat("Sound", value); }
	}

	// Hands the clip to an AudioSource on the scene's AudioListener, as NGUI does; null when it is silent
	// (no clip, sound volume off) or there is no listener.
	public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
	{
		volume *= soundVolume;
		if (clip == null || volume <= 0.01f) return null;
		AudioListener listener = Object.FindObjectOfType(typeof(AudioListener)) as AudioListener;
		if (listener == null) return null;
		AudioSource source = listener.GetComponent<AudioSource>();
		if (source == null) source = listener.gameObject.AddComponent<AudioSource>();
		source.pitch = pitch;
		source.PlayOneShot(clip, volume);
		return source;
	}

	// A new empty object under the parent, at its origin, with its layer.
	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject();
		Place(go, parent);
		return go;
	}

	static void Place(GameObject go, GameObject parent)
	{
		if (parent == null) return;
		Transform t = go.transform;
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		go.layer = parent.layer;
	}

	// One more than the highest depth among the object's widgets.
	public static int CalculateNextDepth(GameObject go)
	{
		int depth = -1;
		UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>();
		for (int i = 0; i < widgets.Length; ++i) depth = Mathf.Max(depth, widgets[i].depth);
		return depth + 1;
	}

	// A new widget of that type on a new child (named after the type, without "UI"), above the others.
	public static T AddWidget<T>(GameObject go) where T : UIWidget
	{
		int depth = CalculateNextDepth(go);
		GameObject child = AddChild(go);
		string name = typeof(T).Name;
		child.name = name.StartsWith("UI") ? name.Substring(2) : name;
		T widget = child.AddComponent<T>();
		widget.width = 100;
		widget.height = 100;
		widget.depth = depth;
		return widget;
	}

	public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName)
	{
		UISpriteData sp = atlas != null ? atlas.GetSprite(spriteName) : null;
		UISprite sprite = AddWidget<UISprite>(go);
		sprite.type = (sp == null || !sp.hasBorder) ? UIBasicSprite.Type.Simple : UIBasicSprite.Type.Sliced;
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
		return sprite;
	}

	// The first component of that type on the object or above it.
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}
}
