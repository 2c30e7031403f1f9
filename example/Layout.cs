// Helpers for laying out a scene in code as a scene file would: named objects, GUI elements with
// placeholder textures, and the scene's AdjustGUI that lists them.
using System.Collections.Generic;
using UnityEngine;

static class Layout
{
	static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
	static readonly List<GUITexture> textures = new List<GUITexture>();
	static readonly List<GUIText> numberTexts = new List<GUIText>();
	static readonly List<GUIText> texts = new List<GUIText>();

	// A blank placeholder texture named for what it shows, the same object for the same name.
	public static Texture2D Tex(string name)
	{
		return Asset(name, () => new Texture2D(1, 1));
	}

	public static Texture2D[] Tex(params string[] names)
	{
		return System.Array.ConvertAll(names, Tex);
	}

	public static AudioClip Clip(string name)
	{
		return Asset(name, () => new AudioClip());
	}

	static T Asset<T>(string name, System.Func<T> make) where T : Object
	{
		if (!assets.TryGetValue(name, out Object asset))
		{
			asset = make();
			asset.name = name;
			assets[name] = asset;
		}
		return (T)asset;
	}

	// A kept object standing for a prefab asset, made once.
	public static Transform Prefab(string name)
	{
		return Asset(name, () =>
		{
			GameObject obj = new GameObject(name);
			Object.DontDestroyOnLoad(obj);
			return obj.transform;
		});
	}

	public static GameObject Obj(string name, float x = 0, float y = 0, float z = 0)
	{
		GameObject obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y, z);
		return obj;
	}

	// A GUITexture on a 480 x 320 layout; AdjustGUI scales it to the screen.
	public static GUITexture Image(string name, string texture, float x, float y, float w, float h, bool shown = true, bool scaled = true)
	{
		GUITexture image = Obj(name).AddComponent<GUITexture>();
		image.texture = texture == null ? null : Tex(texture);
		image.pixelInset = new Rect(x, y, w, h);
		image.enabled = shown;
		if (scaled)
			textures.Add(image);
		return image;
	}

	public static GUIText Text(string name, string text, float x, float y, bool shown = true, bool number = false)
	{
		GUIText label = Obj(name).AddComponent<GUIText>();
		label.text = text;
		label.pixelOffset = new Vector2(x, y);
		label.enabled = shown;
		(number ? numberTexts : texts).Add(label);
		return label;
	}

	// The scene's Audio object, with the AudioControllingScript and the AdjustGUI of every GUI element
	// laid out so far; called after the scene's GUI elements.
	public static AdjustGUI Finish()
	{
		GameObject audio = Obj("Audio");
		audio.AddComponent<AudioSource>();
		AudioControllingScript sounds = audio.AddComponent<AudioControllingScript>();
		sounds.hit = Clip("hit");
		sounds.clickbutton = Clip("click");
		sounds.enginePowerDown = Clip("engine_power_down");
		sounds.engineStart = Clip("engine_start");
		AdjustGUI adjust = audio.AddComponent<AdjustGUI>();
		adjust.TextureArray = textures.ToArray();
		adjust.NumberTextArray1 = numberTexts.ToArray();
		adjust.StringTextArray2 = texts.ToArray();
		adjust.numberFont1 = Asset("number_font_large", () => new Font());
		adjust.numberFont2 = Asset("number_font_small", () => new Font());
		adjust.stringFont1 = Asset("text_font_large", () => new Font());
		adjust.stringFont2 = Asset("text_font_small", () => new Font());
		textures.Clear();
		numberTexts.Clear();
		texts.Clear();
		return adjust;
	}

	// A button that shows its glow texture while pressed and loads a scene.
	public static To_Load_Scene SceneButton(string name, string texture, float x, float y, float w, float h, string scene, GUITexture loading)
	{
		GUITexture image = Image(name, texture + "_normal", x, y, w, h);
		To_Load_Scene button = image.gameObject.AddComponent<To_Load_Scene>();
		button.texture = Tex(texture + "_glow", texture + "_normal");
		button.levelname = scene;
		button.LoadingGuiTexture = loading ?? image;
		return button;
	}
}
