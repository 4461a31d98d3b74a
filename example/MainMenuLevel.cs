// The objects of the main menu level, "MainMenuUI", as the editor's level holds them.
using UnityEngine;

/// <summary>
/// Builds the main menu level in code: Art and Style make named textures and styles, and Build
/// creates the level's objects and fills each script's fields with them.
/// </summary>
public static class MainMenuLevel
{
	/// <summary>
	/// Returns a new Texture2D whose only set value is the given name, so scripts and printed
	/// output can tell the textures apart only by that name.
	/// </summary>
	public static Texture2D Art(string name)
	{
		Texture2D t = new Texture2D();
		t.name = name;
		return t;
	}

	/// <summary>
	/// Pairs a normal and a hover background by name; for example, Style("quit") gives a style
	/// named "quit" with backgrounds "quit" and "quit hover".
	/// </summary>
	private static GUIStyle Style(string name)
	{
		GUIStyle s = new GUIStyle();
		s.name = name;
		s.normal.background = Art(name);
		s.hover.background = Art(name + " hover");
		return s;
	}

	public static void Build()
	{
		GameObject cam = new GameObject("Main Camera");
		// The tag is what lets Camera.main, which searches enabled cameras tagged "MainCamera",
		// return this camera.
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 10, 0);

		GameObject background = new GameObject("Background");
		GUIMAINSCREENSS screen = background.AddComponent<GUIMAINSCREENSS>();
		screen.gui = background.AddComponent<GUITexture>();
		screen.gui.texture = Art("title background");

		GameObject fader = new GameObject("Fade");
		FadeInScript fadeIn = fader.AddComponent<FadeInScript>();
		fadeIn.gui = fader.AddComponent<GUITexture>();
		fadeIn.gui.texture = Art("black");
		fadeIn.waitTime = 0.5f;

		GameObject titleFade = new GameObject("Title Fade");
		FadeInTitle fadeTitle = titleFade.AddComponent<FadeInTitle>();
		fadeTitle.gui = titleFade.AddComponent<GUITexture>();
		fadeTitle.gui.texture = Art("black");
		fadeTitle.delay = new float[] { 4, 4 };
		fadeTitle.max = 2;

		GameObject movie = new GameObject("Title Movie");
		movie.AddComponent<MeshRenderer>();
		TitlePlay play = movie.AddComponent<TitlePlay>();
		play.movTexture = new MovieTexture();
		play.movTexture.name = "title movie";
		play.tester = new float[5];

		GameObject title = new GameObject("Title Screen");
		title.AddComponent<IntoTheGame>();
		TitleScreenGUI gui = title.AddComponent<TitleScreenGUI>();
		FadeInScriptNew fade = title.AddComponent<FadeInScriptNew>();
		fade.fadeTexture = Art("black");
		gui.cust = Style("start");
		gui.cust2 = Style("character");
		gui.cust3 = Style("options");
		gui.cust4 = Style("quit");
		gui.cust5 = Style("continue");
		gui.cust6 = Style("cust6");
		gui.cust7 = Style("about");
		gui.cust8 = Style("about panel");
		gui.areU = Style("are you sure");
		gui.yes = Style("yes");
		gui.no = Style("no");
		gui.whiteCust = Style("white line");
		// The order of names matches cust to cust5. Each index gets three textures, so index 3
		// receives "quit", "quit hover" and "quit grey". These loops write indexes 0 to 4 of
		// normal, hover and grey, 0 to 9 of OptionsCust and 0 to 5 of textEff, so those arrays
		// must already be that long.
		string[] names = { "start", "character", "options", "quit", "continue" };
		for (int i = 0; i < 5; i++) {
			gui.normal[i] = Art(names[i]);
			gui.hover[i] = Art(names[i] + " hover");
			gui.grey[i] = Art(names[i] + " grey");
		}
		string[] boxes = { "music box", "sound box", "antialiasing box", "resolution box", "quality box", "back", "default", "minus", "plus", "narrator box" };
		for (int i = 0; i < boxes.Length; i++)
			gui.OptionsCust[i] = Style(boxes[i]);
		string[] labels = { "music", "sound", "antialiasing", "resolution", "quality", "narrator" };
		// Each label is its own object, for example "music label". Program prints only enabled
		// GUITexts whose text is not empty, so a label appears only once a script writes into it.
		for (int i = 0; i < labels.Length; i++) {
			GameObject label = new GameObject(labels[i] + " label");
			gui.textEff[i] = label.AddComponent<GUIText>();
		}
		// The field gets the same array object that QualitySettings holds, not a copy.
		gui.qualLevs = QualitySettings.names;
		gui.areYouSure = Art("are you sure");
	}
}
