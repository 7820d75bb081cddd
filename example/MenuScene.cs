/*
 * Builds the menu scene in code. The Games object comes first, then an atlas with one 200-by-80
 * sprite per GUNS value 0–11, then StoreFps1 with its Weapon, Shop, Setting, Map and Rank panels,
 * and finally the level-info, gift and message panels. Nearly every store button's click goes to
 * StoreFps1.OnClick. Btn, Slider and Sprite read the static store and atlas fields, so those are
 * assigned before any of these helpers are called.
 */
using UnityEngine;

/// <summary>
/// The menu scene (index 0), built in code: the Games object, the store and its panels, the
/// menu, coins, hostage level panel, gifts and messages. Art is blank placeholders.
/// </summary>
public static class MenuScene
{
	/// <summary>
	/// Both fields are static and are read by the helpers when each widget is made, so each
	/// listener binds to the store that exists at that moment.
	/// </summary>
	static StoreFps1 store;
	static UIAtlas atlas;

	static GameObject Obj(string name, Transform parent)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent;
		return go;
	}

	static Transform T(string name, Transform parent)
	{
		return Obj(name, parent).transform;
	}

	static UILabel Label(string name, Transform parent)
	{
		return Obj(name, parent).AddComponent<UILabel>();
	}

	/// <summary>
	/// Every sprite gets the shared atlas and a fixed 200-by-80 size, the same size each atlas
	/// sprite is added with.
	/// </summary>
	static UISprite Sprite(string name, Transform parent, string spriteName)
	{
		UISprite s = Obj(name, parent).AddComponent<UISprite>();
		s.atlas = atlas;
		s.spriteName = spriteName;
		s.width = 200;
		s.height = 80;
		return s;
	}

	static UISlider Slider(string name, Transform parent, string onChange)
	{
		UISlider s = Obj(name, parent).AddComponent<UISlider>();
		// A null name adds no listener, as with the Progress slider.
		if (onChange != null)
			s.onChange.Add(new EventDelegate(store, onChange));
		return s;
	}

	// A store button: NGUI runs StoreFps1.OnClick with UIButton.current set to it.
	static GameObject Btn(string name, Transform parent)
	{
		GameObject go = Obj(name, parent);
		go.AddComponent<UIButton>().onClick.Add(new EventDelegate(store, "OnClick"));
		return go;
	}

	/// <summary>
	/// Unlike Btn, this uses BtnClick with any target object and handler name.
	/// </summary>
	static GameObject Msg(string name, Transform parent, GameObject target, string functionName)
	{
		GameObject go = Obj(name, parent);
		BtnClick b = go.AddComponent<BtnClick>();
		b.target = target;
		b.functionName = functionName;
		return go;
	}

	// The Games object every scene has: GameR and the menu's sounds.
	public static GameObject Games()
	{
		GameObject games = Obj("Games", null);
		games.tag = "Games";
		// The AudioSource is added here because map scenes' GameSoundResPlayR takes it from this
		// object in Awake.
		games.AddComponent<AudioSource>();
		games.AddComponent<GameR>();
		GameSoundResR sound = games.AddComponent<GameSoundResR>();
		sound.buyBullet = new AudioClip("buyBullet");
		sound.equip = new AudioClip("equip");
		sound.buttonClick = new AudioClip("buttonClick");
		return games;
	}

	public static void Build()
	{
		Games();

		Transform root = T("UI Root", null);
		atlas = Obj("Atlas", root).AddComponent<UIAtlas>();
		// Each sprite is named with the ToString of GUNS values 0 to 11, and the weapon rows below
		// look their sprites up the same way.
		for (int i = 0; i < 12; i++)
			atlas.AddSprite(((GUNS)i).ToString(), 200, 80);

		// This is created before any Btn call, since each button binds its click to store.
		store = Obj("StoreFps1", root).AddComponent<StoreFps1>();
		Transform st = store.transform;

		Transform menu = T("Menu", root);
		MenuFps1 menuFps1 = Obj("MenuFps1", root).AddComponent<MenuFps1>();
		menuFps1.menu = menu.gameObject;
		store.wpBtn = Btn("weaponBtn", menu).transform;
		store.shopBtn = Btn("ShopBtn", menu).transform;
		store.mapBtn = Btn("LevelBtn", menu).transform;
		store.setBtn = Btn("SettingBtn", menu).transform;
		store.rankBtn = Btn("rankBtn", menu).transform;
		Btn("CoinsBtn", menu);
		Btn("ACBtn", menu);
		Btn("TaskBtn", menu);
		Btn("Game1Btn", menu);
		Btn("DHModeBtn", menu);
		CommonUI common = Obj("CommonUI", root).AddComponent<CommonUI>();
		common.coins = Label("Coins", menu);
		// The store and CommonUI write to the same coins label.
		store.coins = common.coins;

		store.storeFps1 = Obj("Store", st);
		Transform sp = store.storeFps1.transform;
		Btn("ExitBtn", sp);

		// Weapons
		Transform wp = T("Weapon", sp);
		store.wpFps1 = wp.gameObject;
		store.wpName = Label("WpName", wp);
		store.weapon = Sprite("Weapon", wp, "AK47");
		store.power = Label("Power", wp);
		store.frate = Label("Frate", wp);
		store.clips = Label("Clips", wp);
		store.buyBtn = Btn("BuyBtn", wp);
		store.price = Label("WpPrice", wp);
		store.buyClipBtn = Btn("BuyClipBtn", wp);
		store.clipPrice = Label("ClipPrice", store.buyClipBtn.transform);
		store.equipBtn = Btn("EquipBtn", wp);
		store.equip = Obj("Equiped", wp);
		// Eleven rows are built, using GUNS values 0 to 10; WeaponW1 shows the sprite of (GUNS)0.
		store.wpList = new Transform[11];
		for (int i = 0; i < 11; i++)
		{
			Transform w = Btn("WeaponW" + (i + 1), wp).transform;
			Label("Name", w);
			Label("Price", T("Price", w));
			Sprite("Sprite", w, ((GUNS)i).ToString());
			Obj("lock", w);
			store.wpList[i] = w;
		}

		// Shop
		Transform shop = T("Shop", sp);
		store.shopFps1 = shop.gameObject;
		Btn("FreeCBtn", shop);
		Btn("FreeCoinsBtn", shop);
		store.wVFreeCoinsBtn = Btn("WVFreeCoinsBtn", shop);

		// Settings
		Transform set = T("Setting", sp);
		store.setFps1 = set.gameObject;
		store.sensitivity = Slider("Sensitivity", set, "SensitivityChange");
		store.sensitivityValue = Label("SensitivityValue", set);
		store.smoothSpeedSlider = Slider("SmoothSpeed", set, "SmoothSpeedChange");
		store.smoothSpeedLabel = Label("SmoothSpeedValue", set);
		store.defense = Label("Defense", set);
		store.input = Label("Input", set);
		Btn("Reset", set);
		Btn("Upgrade", set);

		// Maps, modes and levels
		Transform map = T("Map", sp);
		store.mapFps1 = map.gameObject;
		// store.maps holds each mission's "Selected" child, not the mission button.
		store.maps = new Transform[5];
		for (int i = 0; i < 5; i++)
		{
			Transform m = Btn("mission0" + (i + 1), map).transform;
			store.maps[i] = T("Selected", m);
			Label("Result", T("lock COIN", m));
		}
		string[] modeBtns = { "01CompetitiveBtn", "02BreakBombBtn", "03RescueHostageBtn", "03ZombieBtn" };
		store.modes = new Transform[4];
		store.selectModes = new Transform[3];
		// All four mode buttons go into modes, but only the first three have a Selected marker,
		// which fits the three-element selectModes.
		for (int i = 0; i < 4; i++)
		{
			store.modes[i] = Btn(modeBtns[i], map).transform;
			if (i < 3)
				store.selectModes[i] = T("Selected", store.modes[i]);
		}
		store.modeDesc = Label("ModeDesc", map);
		store.mode = Label("Mode", map);
		store.m4a1Obj = Obj("M4A1Reward", map);
		store.m249Obj = Obj("M249Reward", map);
		store.allGunsObj = Obj("AllGunsReward", map);
		store.rewordObj = Obj("Reward", map);
		store.level = T("Levels", map);
		// Each of the fifteen level buttons has a Num1 label, a Background sprite and three Stars
		// children.
		for (int i = 1; i <= 15; i++)
		{
			Transform l = Btn("Level" + i, store.level).transform;
			Label("Num1", l);
			Sprite("Background", l, "");
			for (int s = 1; s <= 3; s++)
				Obj("Stars" + s, l);
		}
		store.lr = T("LR", map);
		Btn("PreBtn", store.lr);
		Btn("NextBtn", store.lr);
		store.gangsterAndAiSet = T("GangsterAndAi", map);
		Btn("Add", store.gangsterAndAiSet);
		Btn("Reduce", store.gangsterAndAiSet);
		store.eCount = Label("ECount", store.gangsterAndAiSet);
		store.eAiSlider = Slider("AiSlider", store.gangsterAndAiSet, "AiSliderChange");
		Btn("PlayBtn", map);

		// Rank
		Transform rank = T("Rank", sp);
		store.rankFps1 = rank.gameObject;
		store.levelModes = new UILabel[4];
		store.customModes = new UILabel[4];
		store.hostageModes = new UILabel[4];
		// These three arrays are filled in step; hostageModes takes the labels named ZombieMode1
		// to ZombieMode4.
		for (int i = 0; i < 4; i++)
		{
			store.levelModes[i] = Label("LevelMode" + (i + 1), rank);
			store.customModes[i] = Label("CustomMode" + (i + 1), rank);
			store.hostageModes[i] = Label("ZombieMode" + (i + 1), rank);
		}
		for (int i = 1; i <= 5; i++)
		{
			Transform m = T("Map" + i, rank);
			// Every Map group gets buttons named Map1Mode1 to Map1Mode3, whatever the value of i.
			for (int k = 1; k <= 3; k++)
				Btn("Map1Mode" + k, m);
		}

		// The Progress slider has no listener and starts hidden.
		store.slider = Slider("Progress", root, null);
		store.slider.gameObject.SetActive(false);

		// Hostage mode's level panel
		LevelInfoFps1 li = Obj("LevelInfo", root).AddComponent<LevelInfoFps1>();
		li.levelInfo = Obj("LevelInfoPanel", li.transform);
		li.info = Label("Info", li.levelInfo.transform);
		// Go and Back share LevelInfoBtnResponse, which tells them apart by name.
		Msg("GoBtn", li.levelInfo.transform, li.gameObject, "LevelInfoBtnResponse");
		Msg("BackBtn", li.levelInfo.transform, li.gameObject, "LevelInfoBtnResponse");

		// Gifts
		GiftUI gift = Obj("GiftUI", root).AddComponent<GiftUI>();
		gift.giftUI = Obj("Gift", gift.transform);
		gift.giftScale = gift.giftUI.AddComponent<TweenScale>();
		Msg("Close", gift.giftUI.transform, gift.gameObject, "GiftBtnResponse");
		Msg("Get", gift.giftUI.transform, gift.gameObject, "GiftBtnResponse");
		GameObject giftIcon = Obj("LiBao", menu);
		// The LiBao icon calls gift.ShowGiftUI directly and is the only entry in liBaoObj.
		giftIcon.AddComponent<UIButton>().onClick.Add(new EventDelegate(gift, "ShowGiftUI"));
		gift.liBaoObj = new GameObject[] { giftIcon };

		NewPGiftUI newp = Obj("NewPGiftUI", root).AddComponent<NewPGiftUI>();
		newp.newpGiftUI = Obj("NewPGift", newp.transform);
		newp.newpGiftScale = newp.newpGiftUI.AddComponent<TweenScale>();
		Msg("Close", newp.newpGiftUI.transform, newp.gameObject, "NewPGiftBtnResponse");
		Msg("Get", newp.newpGiftUI.transform, newp.gameObject, "NewPGiftBtnResponse");
		newp.libaoObj = Obj("NewGift", menu);
		// The delegate reads NewPGiftUI.newpGiftUIScript when clicked, not the newp built here.
		newp.libaoObj.AddComponent<UIButton>().onClick.Add(new EventDelegate(delegate { NewPGiftUI.newpGiftUIScript.ShowNewPGiftUI(true); }));

		ShowMessage msg = Obj("ShowMessage", root).AddComponent<ShowMessage>();
		msg.label = Label("Msg", msg.transform);
	}
}
