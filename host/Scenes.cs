// The scenes and prefabs that the engine's editor would hold, built as the game's scripts expect
// them: every field that a script reads is wired here. Art is loaded under names of the host's
// choosing (Img/scene/NAME and Img/cell/NAME); a missing file is a blank placeholder.
using System;
using UnityEngine;

/// <summary>
/// Each builder makes new objects every time it is called; nothing built here is cached or shared
/// between loads.
/// </summary>
static class Scenes
{
	// The camera sees 6.4 by 11.36 units, so a popup's collider of this size covers the screen.
	const float ScreenW = 6.4f;
	/// <summary>
	/// A camera size of 5.68, half of ScreenH, is what the tests expect on a portrait screen.
	/// </summary>
	const float ScreenH = 11.36f;

	public static void Register()
	{
		// These two scenes hold only their script object: Make adds no renderer, so they draw
		// nothing.
		Scene("startTemp", () => Make("startTemp", null, 0, 0, 0).AddComponent<startTemp>());
		Scene("title", Title);
		Scene("StageSelect", StageSelect);
		Scene("main5_5", Game);
		Scene("init", () => Make("init", null, 0, 0, 0).AddComponent<init>());

		// The prefab keeps the name back_10_10 while Board draws it with Img/back_5_5.
		Player.AddPrefab("back_10_10", Board);
		Player.AddPrefab("baseCell", Cell);
		// Null art leaves the renderer with no sprite until a script sets one.
		Player.AddPrefab("game_num", () => Picture("game_num", null, 0, 0, 0, null).AddComponent<num_cell>().gameObject);
		// The only prefab whose art comes from outside Img/scene and Img/cell.
		Player.AddPrefab("cursorBar", () => Picture("cursorBar", null, 0, 0, 0, "Img/cursor_5"));
		Player.AddPrefab("TextPrefab", () => Text("TextPrefab", null, 0, 0, 0).gameObject);
		Player.AddPrefab("btn_base", () => Collider(Picture("btn_base", null, 0, 0, 0, null), 0.9f, 0.9f).AddComponent<GameBtn>().gameObject);
		Player.AddPrefab("cmCheckMenu", VideoOffer);
		Player.AddPrefab("firework", Firework);
		Player.AddPrefab("stageBtn", () => Collider(Picture("stageBtn", null, 0, 0, 0, null), 1.1f, 1.1f).AddComponent<stagebtn>().gameObject);
		Player.AddPrefab("frame", () => Picture("frame", null, 0, 0, 0, null).AddComponent<stageFrame>().gameObject);
	}

	/// <summary>
	/// Every scene gets its camera first, so cameraFit's Awake has run before the builder adds
	/// anything. The printed line is what the tests match scenes by.
	/// </summary>
	static void Scene(string name, Action build)
	{
		Player.AddScene(name, () =>
		{
			Console.WriteLine("scene " + name);
			// At z -10 the camera is farther away than every popup, the nearest of which sits near
			// z -9.
			GameObject cam = Make("Main Camera", null, 0, 0, -10);
			cam.AddComponent<Camera>();
			cam.AddComponent<cameraFit>();
			build();
		});
	}

	/// <summary>
	/// Given a parent, x, y and z are relative to it; SetParent with false leaves them as given.
	/// </summary>
	static GameObject Make(string name, GameObject parent, float x, float y, float z)
	{
		GameObject go = new GameObject(name);
		if(parent != null) go.transform.SetParent(parent.transform, false);
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// An object with a SpriteRenderer; art "" loads Img/scene/NAME, null leaves it empty.
	/// </summary>
	static GameObject Picture(string name, GameObject parent, float x, float y, float z, string art = "")
	{
		GameObject go = Make(name, parent, x, y, z);
		go.AddComponent<SpriteRenderer>().sprite = art == null ? null : Resources.Load<Sprite>(art == "" ? "Img/scene/" + name : art);
		return go;
	}

	static GameObject Collider(GameObject go, float w, float h)
	{
		go.AddComponent<BoxCollider2D>().size = new Vector2(w, h);
		return go;
	}

	static TextMesh Text(string name, GameObject parent, float x, float y, float z)
	{
		return Make(name, parent, x, y, z).AddComponent<TextMesh>();
	}

	static GameObject Button(string name, GameObject parent, float x, float y, float z, float w, float h)
	{
		// The collider's w by h is the tap area, whatever the size of the sprite.
		return Collider(Picture(name, parent, x, y, z), w, h).AddComponent<clickBtn>().gameObject;
	}

	/// <summary>
	/// A two-state button showing Img/scene/NAME_on or NAME_off.
	/// </summary>
	static GameObject Toggle(string name, GameObject parent, float x, float y, float z, float w, float h)
	{
		// The object first shows Img/scene/NAME; the on and off pictures are only handed to
		// onoffBtn.
		onoffBtn btn = Collider(Picture(name, parent, x, y, z), w, h).AddComponent<onoffBtn>();
		btn.onPic = Resources.Load<Sprite>("Img/scene/" + name + "_on");
		btn.offPic = Resources.Load<Sprite>("Img/scene/" + name + "_off");
		return btn.gameObject;
	}

	/// <summary>
	/// A popup's own object: its picture and a full-screen collider nearer than what it covers.
	/// </summary>
	static GameObject Popup(string name, GameObject parent, float z)
	{
		return Collider(Picture(name, parent, 0, 0, z), ScreenW, ScreenH);
	}

	static void Title()
	{
		title t = Make("title", null, 0, 0, 0).AddComponent<title>();
		t.btn_start = Button("btn_start", null, 0, -2.5f, 0, 2.4f, 0.8f);
		t.mainMenu = Make("mainMenu", null, 0, 0, 0);
		// Kept in this order. continue_off lies on btn_continue at the same y, 0.1 nearer.
		t.btn_start2 = new GameObject[] {
			Button("btn_newgame", t.mainMenu, 0, -1.2f, 0, 2.4f, 0.8f),
			Button("btn_continue", t.mainMenu, 0, -2.2f, 0, 2.4f, 0.8f),
			Button("btn_tutorial", t.mainMenu, 0, -3.2f, 0, 2.4f, 0.8f),
			Button("btn_option", t.mainMenu, 0, -4.2f, 0, 2.4f, 0.8f),
			Picture("continue_off", t.mainMenu, 0, -2.2f, -0.1f)
		};
		t.logo = Picture("logo", null, 0, 2, 0);
		t.logo_en = Picture("logo_en", null, 0, 2, 0);
		// Both popups at -5 cover the title; the offline popup at -8 is nearer still and covers
		// them too.
		t.settingMenuObj = Options(null, -5);
		t.tutorialObj = Tutorial(null, -5);
		t.retry_menu = Offline(-8);
	}

	static GameObject Options(GameObject parent, float z)
	{
		GameObject popup = Popup("option_menu", parent, z);
		settingMenu m = popup.AddComponent<settingMenu>();
		// Children sit at -0.1 relative to the popup, so they are hit before its full-screen
		// collider.
		m.header_pic = Picture("header_pic", popup, 0, 3.5f, -0.1f);
		m.bgm_btn_on = Toggle("bgm_btn_on", popup, -1, 1.5f, -0.1f, 1.6f, 0.8f);
		m.bgm_btn_off = Toggle("bgm_btn_off", popup, 1, 1.5f, -0.1f, 1.6f, 0.8f);
		m.se_pic = Picture("se_pic", popup, 0, 0.5f, -0.1f);
		m.se_btn_on = Toggle("se_btn_on", popup, -1, -0.5f, -0.1f, 1.6f, 0.8f);
		m.se_btn_off = Toggle("se_btn_off", popup, 1, -0.5f, -0.1f, 1.6f, 0.8f);
		m.back_btn = Button("back_btn", popup, 0, -3, -0.1f, 2.4f, 0.8f);
		return popup;
	}

	static GameObject Tutorial(GameObject parent, float z)
	{
		GameObject popup = Popup("tutorial_menu", parent, z);
		tutorial m = popup.AddComponent<tutorial>();
		m.basePage = Picture("basePage", popup, 0, 0, -0.1f);
		m.header_menu0 = Picture("header_menu0", popup, 0, 4.5f, -0.2f);
		m.btn_menu1 = Button("btn_menu1", popup, 0, 2, -0.2f, 3, 0.8f);
		m.btn_menu2 = Button("btn_menu2", popup, 0, 1, -0.2f, 3, 0.8f);
		m.btn_menu3 = Button("btn_menu3", popup, 0, 0, -0.2f, 3, 0.8f);
		m.btn_menu4 = Button("btn_menu4", popup, 0, -1, -0.2f, 3, 0.8f);
		m.btn_back1 = Button("btn_back1", popup, 0, -3, -0.2f, 2.4f, 0.8f);
		m.text_menu1 = Picture("text_menu1", popup, 0, 0, -0.3f);
		m.text_menu2 = Picture("text_menu2", popup, 0, 0, -0.3f);
		m.text_menu3 = Picture("text_menu3", popup, 0, 0, -0.3f);
		m.text_menu4 = Picture("text_menu4", popup, 0, 0, -0.3f);
		// Each header is a child of its text page, so it hides with that page. World z is the
		// popup's z minus 0.3 minus 0.1, the same depth as btn_back2.
		m.header_menu1 = Picture("header_menu1", m.text_menu1, 0, 4.5f, -0.1f);
		m.header_menu2 = Picture("header_menu2", m.text_menu2, 0, 4.5f, -0.1f);
		m.header_menu3 = Picture("header_menu3", m.text_menu3, 0, 4.5f, -0.1f);
		m.header_menu4 = Picture("header_menu4", m.text_menu4, 0, 4.5f, -0.1f);
		m.btn_back2 = Button("btn_back2", popup, 0, -4, -0.4f, 2.4f, 0.8f);
		return popup;
	}

	/// <summary>
	/// The offline popup, shown over the scene while there is no network.
	/// </summary>
	static GameObject Offline(float z)
	{
		GameObject popup = Popup("retry_menu", null, z);
		netCheckMenu m = popup.AddComponent<netCheckMenu>();
		m.btn_retry = Button("btn_retry", popup, 0, -1.5f, -0.1f, 2.4f, 0.8f);
		m.loading_pic = Picture("loading_pic", popup, 0, 0.5f, -0.2f);
		return popup;
	}

	static void StageSelect()
	{
		stageSelect s = Make("stageSelect", null, 0, 0, 0).AddComponent<stageSelect>();
		s.btn_back = Button("btn_back", null, -2.3f, 4.6f, 0, 1.4f, 0.7f);
		s.complete_pic = Picture("complete_pic", null, 0.4f, 4.6f, 0);
		s.AllStageText = Text("AllStageText", null, 2.2f, 4.6f, 0);
		s.btn_5 = Toggle("btn_5", null, -2.25f, 3.2f, 0, 1.4f, 0.7f);
		s.btn_10 = Toggle("btn_10", null, -0.75f, 3.2f, 0, 1.4f, 0.7f);
		s.btn_15 = Toggle("btn_15", null, 0.75f, 3.2f, 0, 1.4f, 0.7f);
		s.btn_20 = Toggle("btn_20", null, 2.25f, 3.2f, 0, 1.4f, 0.7f);
		s.btn_pageBack = Button("btn_pageBack", null, -2.3f, -3.4f, 0, 1, 0.8f);
		s.pageText = Text("pageText", null, 0, -3.4f, 0);
		s.btn_pageNext = Button("btn_pageNext", null, 2.3f, -3.4f, 0, 1, 0.8f);
		// The preview popup at -5 lies in front of the stage buttons at z 0.
		s.check_menu = Popup("check_menu", null, -5);
		checkMenu m = s.check_menu.AddComponent<checkMenu>();
		m.btn_close = Button("btn_close", s.check_menu, 2.4f, 4.4f, -0.1f, 0.8f, 0.8f);
		m.btn_start = Button("btn_start", s.check_menu, 0, -3.5f, -0.1f, 2.4f, 0.8f);
		// Null art: the preview's picture is set per stage.
		m.quizPic = Picture("quizPic", s.check_menu, 0, 1, -0.1f, null);
		m.quizName = Text("quizName", s.check_menu, 0, -1.5f, -0.1f);
	}

	static void Game()
	{
		initMainGame g = Make("initMainGame", null, 0, 0, 0).AddComponent<initMainGame>();
		g.menu_back = Button("menu_back", null, -2.4f, -4.6f, 0, 1.2f, 0.7f);
		// The sub-popups at -1 relative sit at world z -6, in front of the menu's buttons at -5.1.
		g.menu_obj = Popup("menu_obj", null, -5);
		popMenu p = g.menu_obj.AddComponent<popMenu>();
		p.btn_menu = new GameObject[] {
			Button("btn_reset", g.menu_obj, 0, 2.4f, -0.1f, 3, 0.8f),
			Button("btn_rechoose", g.menu_obj, 0, 1.2f, -0.1f, 3, 0.8f),
			Button("btn_howto", g.menu_obj, 0, 0, -0.1f, 3, 0.8f),
			Button("btn_options", g.menu_obj, 0, -1.2f, -0.1f, 3, 0.8f),
			Button("btn_totitle", g.menu_obj, 0, -2.4f, -0.1f, 3, 0.8f)
		};
		p.btn_close = Button("btn_close", g.menu_obj, 2.4f, 4.4f, -0.1f, 0.8f, 0.8f);
		p.setting_menu = Options(g.menu_obj, -1);
		p.tutorial_menu = Tutorial(g.menu_obj, -1);
		p.yesno_menu = Popup("yesno_menu", g.menu_obj, -1);
		yesnoMenu q = p.yesno_menu.AddComponent<yesnoMenu>();
		q.btn_yesno = new GameObject[] {
			Button("btn_yes", p.yesno_menu, -1.2f, -1, -0.1f, 1.6f, 0.8f),
			Button("btn_no", p.yesno_menu, 1.2f, -1, -0.1f, 1.6f, 0.8f)
		};
		q.text = new GameObject[] {
			Picture("text_initialize", p.yesno_menu, 0, 1, -0.1f),
			Picture("text_rechoice", p.yesno_menu, 0, 1, -0.1f),
			Picture("text_backtotitle", p.yesno_menu, 0, 1, -0.1f)
		};
		// A tutorial opened from the menu reaches world z -6.4 (-5 - 1 - 0.4); the offline popup
		// at -9 must still lie nearer.
		g.retry_menu = Offline(-9);
	}

	/// <summary>
	/// The board: base_init with the cursor's cancel area, the quiz label and the clear screen.
	/// </summary>
	static GameObject Board()
	{
		GameObject board = Picture("back_10_10", null, 0, 0, 0, "Img/back_5_5");
		base_init b = board.AddComponent<base_init>();
		// The cancel area (-0.02) and the label (-0.01) sit just in front of the board. The clear
		// screen at -1, with its words at -1.1 and -1.2, covers them.
		b.cusorCancelArea = Collider(Picture("cusorCancelArea", board, 0, 0, -0.02f), 1.2f, 0.8f);
		b.cusorCancelArea.AddComponent<colAera>();
		b.quizTitle = Text("quizTitle", board, 0, 0, -0.01f).gameObject;
		b.clearBG = Picture("clearBG", board, 0, 0, -1);
		b.clearWord1 = Picture("clearWord1", board, 0, 3.6f, -1.1f);
		b.clearWord2 = Picture("clearWord2", board, 0, -3.3f, -1.1f);
		b.clearTitleBase = Picture("clearTitleBase", board, 0, -4.2f, -1.1f);
		b.clearTitle = Text("clearTitle", board, 0, -4.2f, -1.2f).gameObject;
		return board;
	}

	static GameObject Cell()
	{
		GameObject go = Collider(Picture("baseCell", null, 0, 0, 0, null), 0.6f, 0.6f);
		cell c = go.AddComponent<cell>();
		c.tempState = Picture("tempState", go, 0, 0, -0.01f, null);
		// tempBase and tempNo share the 0.2, 0.2 offset, the number drawn 0.01 nearer.
		c.tempBase = Picture("tempBase", go, 0.2f, 0.2f, -0.02f, "Img/cell/tempBase");
		c.tempNo = Text("tempNo", go, 0.2f, 0.2f, -0.03f).gameObject;
		c.checkOn = Picture("checkOn", go, 0, 0, -0.01f, "Img/cell/checkOn");
		c.checkFrame = Picture("checkFrame", go, 0, 0, -0.02f, "Img/cell/checkFrame");
		c.cell_state_pic = new Sprite[] {
			Resources.Load<Sprite>("Img/cell/blank"),
			Resources.Load<Sprite>("Img/cell/pen"),
			Resources.Load<Sprite>("Img/cell/pin"),
			Resources.Load<Sprite>("Img/cell/memo"),
			Resources.Load<Sprite>("Img/cell/answer")
		};
		return go;
	}

	/// <summary>
	/// The popup that offers a video or the paid version.
	/// </summary>
	static GameObject VideoOffer()
	{
		// No parent and z 0: where the popup ends up is set by the position passed to Instantiate.
		GameObject popup = Popup("cmCheckMenu", null, 0);
		cmStartCheck m = popup.AddComponent<cmStartCheck>();
		m.btn_playCm = Button("btn_playCm", popup, 0, -1, -0.1f, 2.4f, 0.8f);
		m.btn_link2PayVer = Button("btn_link2PayVer", popup, 0, -2.2f, -0.1f, 2.4f, 0.8f);
		m.btn_close = Button("btn_close", popup, 2.4f, 4.4f, -0.1f, 0.8f, 0.8f);
		return popup;
	}

	static GameObject Firework()
	{
		GameObject go = Picture("firework", null, 0, 0, 0);
		go.AddComponent<firework>();
		// The Animation is added with no clips.
		go.AddComponent<Animation>();
		return go;
	}
}
