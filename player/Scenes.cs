// Builds what Unity's scene and prefab files would hold: the scenes Intro, Title, Main and intro2,
// the Resources prefabs soundSource and LoadVars, the prefabs the Main scene's fields hold, the
// buttons (BoxCollider + UIButtonMessage) and the animation clips with the events the scripts expect.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Registers named builders with Host rather than building anything here: two Resources
	/// factories and four scene functions that create their objects when called.
	/// </summary>
	public static void Register()
	{
		Host.AddResource("soundSource", () =>
		{
			soundSource s = Obj("soundSource").AddComponent<soundSource>();
			// Every public AudioClip field of soundSource gets a clip whose name is the field's
			// name.
			foreach (FieldInfo f in typeof(soundSource).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
				f.SetValue(s, new AudioClip { name = f.Name });
			return s.gameObject;
		});
		Host.AddResource("LoadVars", () =>
		{
			LoadVars v = Obj("LoadVars").AddComponent<LoadVars>();
			v.en = new Font { name = "en" };
			v.kr = new Font { name = "kr" };
			v.jp = new Font { name = "jp" };
			return v.gameObject;
		});
		Host.AddScene("Intro", Intro);
		Host.AddScene("Title", Title);
		Host.AddScene("Main", MainScene);
		Host.AddScene("intro2", () => Fill(Obj("Intro2").AddComponent<Intro2>()));
	}

	static void Intro()
	{
		GameObject title = Obj("title");
		IntroManger intro = title.AddComponent<IntroManger>();
		intro.title = title;
		intro.sizeObj = new GameObject[0];
		// The clip's only event sends swordSnd to the title object once 1 of its 1.2 seconds have
		// played.
		Clip(title, "IntroAnim", 1.2f, (1f, "swordSnd"));
	}

	static void Title()
	{
		GameObject t = Obj("TitleManager");
		TitleManager title = t.AddComponent<TitleManager>();
		title.sizeObj = new GameObject[0];
		// The test buttons hang under a parent at y -3000. While it stays there, OnScreen sees
		// them past the 1000 bound and click reports them as off screen.
		title.testBtns = Obj("testBtns", t, 0, -3000);
		title.testMode = Button("testModeBtn", title.testBtns, t, "setTest", 0, 200);
		Button("resetBtn", title.testBtns, t, "reset", 0, 100);
		Button("tutoResetBtn", title.testBtns, t, "tutoReset", 0, 0);
		Button("addSoulBtn", title.testBtns, t, "addSoul", 0, -100);
		Button("addStageBtn", title.testBtns, t, "addStage", 0, -200);
		Button("startBtn", t, t, "StartPlay", 0, -400);
		Button("rBtn", t, t, "rClick", 300, 500);
		Button("lBtn", t, t, "lClick", -300, 500);
		// Fill runs last so it only adds children for fields left null above; testBtns and
		// testMode keep the objects made here.
		Fill(title);
	}

	static void MainScene()
	{
		GameObject g = Obj("GameManager");
		GameManager gm = g.AddComponent<GameManager>();
		GameObject game = Obj("Panel_Game");
		GameObject effects = Obj("Panel_Effect");

		GameObject skillEffect = Prefab("SkillEffect", typeof(UITexture), typeof(SkillEffect));
		GameObject changeEffect = Prefab("ChangeEffect", typeof(UITexture), typeof(SkillEffect));
		// Index 0 stays null so that heroes[n] is hero n; entries 1 to 5 are the prefabs from
		// Hero.
		GameObject[] heroes = Enumerable.Range(0, 6).Select(n => n == 0 ? null : Hero(n, skillEffect, changeEffect)).ToArray();
		// Only hero 1 is placed in the scene, as an instance inside Panel_Game renamed hero_1.
		// Heroes 2 to 5 reach GameManager as prefabs.
		gm.hero_1 = ((GameObject)UnityEngine.Object.Instantiate(heroes[1])).GetComponent<Hero_script>();
		gm.hero_1.name = "hero_1";
		gm.hero_1.transform.parent = game.transform;
		gm.hero_1.transform.localPosition = new Vector3(-10, 277, 0);
		gm.hero2 = heroes[2]; gm.hero3 = heroes[3]; gm.hero4 = heroes[4]; gm.hero5 = heroes[5];
		gm.HeroPanel = game;
		gm.effectPanel = effects;

		// The monster's prefabs are set before Fill, so Fill leaves them and fills only what is
		// still null.
		Monster_Script monster = Obj("Monster", game, 150, 300).AddComponent<Monster_Script>();
		monster.demageTxt = Prefab("DamageTxt", typeof(UILabel), typeof(DemageEffect));
		monster.hitEffect = Prefab("HitEffect", typeof(UITexture), typeof(DemageEffect));
		Fill(monster);
		Clip(monster.gameObject, "Monster_Hit", 0.3f, (0f, "imgHit"), (0.2f, "resetImg"));
		Clip(monster.gameObject, "Monster_Die", 0.8f, (0.2f, "imgDie_1"), (0.6f, "imgDie_2"));
		gm.monster = monster;
		gm.bossEff = Clip(Obj("BossEffect", game), "BossEffect", 1.5f).gameObject;
		// Clip returns the Animation it used and reuses an existing one, so the outer call adds
		// SpwanHide to the same component that holds SpwanShow.
		gm.monster_Spwan = Clip(Clip(Obj("MonsterSpawn", game), "SpwanShow", 1f).gameObject, "SpwanHide", 1f).gameObject;
		gm.monster_Spwan_Effect = Clip(Obj("SpawnEffect", game), "SpwanEffect", 0.5f).gameObject;
		gm.itemBox = Add<UISprite>("itemBox", game, 0, 200).gameObject;

		GameObject levelUp = Obj("LevelUp");
		levelUp.AddComponent<LevelUpEffect>();
		Add<UITexture>("LevelUpEffect", levelUp);
		gm.levelUpEffect = Host.Asset(levelUp);
		gm.getEffect = Prefab("GetEffect", typeof(UITexture), typeof(GetGoldEffect));
		gm.earthQueke = Prefab("EarthQuake", typeof(UITexture), typeof(EarthQuest));
		gm.getGoldCount = Prefab("GoldCount", typeof(UILabel), typeof(GetGoldEffect));
		gm.getItemEffect = Prefab("GetItemEffect", typeof(UITexture), typeof(GetGoldEffect));
		gm.touchEff = Prefab("TouchEffect", typeof(UITexture), typeof(GetGoldEffect));
		gm.getGoldPrefab = Prefab("GetGold", typeof(UISprite), typeof(GetGold));

		IceBall ice = Obj("IceBall").AddComponent<IceBall>();
		ice.img_1 = Add<UITexture>("img_1", ice.gameObject).gameObject;
		ice.img_2 = Clip(Obj("img_2", ice.gameObject), "IceBall2", 1f).gameObject;
		Clip(ice.gameObject, "IceBall", 0.6f, (0.5f, "nextAni"));
		gm.iceBall = Host.Asset(ice.gameObject);

		GameObject thief = Obj("thief");
		Fill(thief.AddComponent<ThiefScript>());
		thief.AddComponent<BoxCollider>();
		// The thief is clickable through its BoxCollider, but its UIButtonMessage gets only the
		// function name getGem and no target, unlike the objects made by Button.
		thief.AddComponent<UIButtonMessage>().functionName = "getGem";
		gm.thief = Host.Asset(thief);
		gm.thiefItem = Host.Asset(Fill(Obj("ThiefItem").AddComponent<ThiefItem>()).gameObject);

		GameObject getItem = Obj("GetItem");
		getItem.AddComponent<UISprite>();
		getItem.AddComponent<GetItem>();
		foreach (string clip in new[] { "GetWeaponAnim", "GetArmorAnim", "GetSoulAnim", "GetShopToWeapon", "GetShopToArmor", "GetPusionToWeapon", "GetPusionToArmor", "GiftWeaponAnim", "GiftArmorAnim" })
			Clip(getItem, clip, 1f, (1f, "remove"));
		gm.getItemPrefab = Host.Asset(getItem);

		GiftItem gift = Obj("GiftItem").AddComponent<GiftItem>();
		gift.img = Add<UISprite>("img", gift.gameObject);
		Clip(gift.img.gameObject, "GiftGetAni", 0.9f);
		gm.giftPrefab = Host.Asset(Fill(gift).gameObject);

		// Panel_Top is a root at y 500, and its buttons are placed relative to it: gift at (-300,
		// -100) ends at (-300, 400), and pauseBtn ends at (320, 560).
		GameObject top = Obj("Panel_Top", null, 0, 500);
		gm.gift = Button("gift", top, g, "getGift", -300, -100).gameObject;
		gm.ads = Button("adsBtn", top, g, "viewAds", 300, -100).gameObject;
		Button("pauseBtn", top, g, "backToMenu", 320, 60);
		Button("questBtn", top, g, "openQuest", 200, 60);
		Button("collectBtn", top, g, "openCollection", 80, 60);

		GameObject menu = Obj("Panel_Menu", null, 0, -560);
		string[] menuNames = { "1_HeroBtn", "2_WeaponBtn", "3_SoulBtn", "4_ShopBtn", "5_ArmorBtn" };
		// The five menu buttons run from x -300 to 300 in steps of 150 at the panel's y -560, and
		// all send menuClick to the GameManager object.
		gm.menuBtns = menuNames.Select((m, i) => Button(m, menu, g, "menuClick", -300 + 150 * i, 0)).ToArray();
		foreach (UISprite b in gm.menuBtns)
			foreach (string clip in new[] { "AddItemMotion", "AddArmorMotion", "AddSoulMotion" }) Clip(b.gameObject, clip, 0.5f);

		Panel_UI_back back = Obj("Panel_UI_back", null, 0, 560).AddComponent<Panel_UI_back>();
		// Face n sits at x -300 + 120 (n - 1), from -300 to 180. Each is filled and gets a
		// SkillReadyOn clip, plus a collider and a useSkill message with no target.
		HeroSkill[] faces = Enumerable.Range(1, 5).Select(n =>
		{
			HeroSkill face = Fill(Add<HeroSkill>("face_" + n, back.gameObject, -300 + 120 * (n - 1), 0));
			Clip(face.gameObject, "SkillReadyOn", 0.5f);
			face.gameObject.AddComponent<BoxCollider>();
			face.gameObject.AddComponent<UIButtonMessage>().functionName = "useSkill";
			return face;
		}).ToArray();
		back.face_1 = faces[0]; back.face_2 = faces[1]; back.face_3 = faces[2]; back.face_4 = faces[3]; back.face_5 = faces[4];
		gm.UIBack = back;

		gm.tap = Fill(Add<TapPower>("TapPower", null, 0, 450));

		Panel_Tuto tuto = Obj("Panel_Tuto").AddComponent<Panel_Tuto>();
		tuto.manager = gm;
		// nextBtn sends next to the tutorial panel itself. Fill(tuto) comes afterwards, so manager
		// and nextBtn stay as set.
		tuto.nextBtn = Button("nextBtn", tuto.gameObject, tuto.gameObject, "next", 250, -200).gameObject;
		gm.tutorial = Fill(tuto);

		Panel_Quest quest = Obj("Panel_Quest").AddComponent<Panel_Quest>();
		// Panel_Quest.init writes countTxt[i] for all twelve counters, so it needs the twelve
		// labels count_1 to count_12 made here.
		quest.countTxt = Widgets<UILabel>(quest.gameObject, "count_", 12);
		Button("closeBtn", quest.gameObject, g, "closeQuest", 300, 500);
		gm.quest = quest;

		Panel_GetItem getItemPanel = Obj("Panel_GetItem").AddComponent<Panel_GetItem>();
		getItemPanel.effPanel = effects;
		getItemPanel.getItemEffect = gm.getItemEffect;
		getItemPanel.getItemPrefab = gm.getItemPrefab;
		gm.getItemPanel = Fill(getItemPanel).gameObject;

		Panel_stageClear next = Obj("Panel_stageClear").AddComponent<Panel_stageClear>();
		next.manager = gm;
		next.bg = Add<UISprite>("bg", next.gameObject);
		Clip(next.bg.gameObject, "NextStage", 1f);
		gm.nextPanel = next.gameObject;

		gm.heroPanel = HeroPanel(gm, heroes);
		// Panel_Enchant is created before the item panels because ItemPanel stores it as their
		// enchantPanel. Its own fields are set and filled further down, once those panels exist.
		Panel_Enchant enchant = Obj("Panel_Enchant").AddComponent<Panel_Enchant>();
		Panel_Item items = ItemPanel<Panel_Item, WeaponList>("Panel_Item", "WeaponRow", gm, enchant);
		Panel_Item_Armor armor = ItemPanel<Panel_Item_Armor, ArmorList>("Panel_Item_armor", "ArmorRow", gm, enchant);
		Button("changeBtn", items.equipPanel, items.gameObject, "changeItem", 200, -450);
		// changeBtn is added after ItemPanel has built equipPanel, then fetched back from that
		// parent by name, so the name and the lookup must match.
		items.changeBtn = items.equipPanel.transform.FindChild("changeBtn").gameObject;
		armor.changeObj = Obj("changeObj", armor.equipPanel);
		Fill(armor);
		Panel_Change change = Obj("Panel_Change").AddComponent<Panel_Change>();
		change.itemPanel = items;
		// Panel_Change.change reads the hero from character 9 of the button's name, right after
		// the nine characters of changeTo_, so changeTo_4 gives 4. init enables heroBtns[i] for
		// hero i + 1, so the order 1 to 5 matters.
		change.heroBtns = Enumerable.Range(1, 5).Select(n => Button("changeTo_" + n, change.gameObject, change.gameObject, "change", -300 + 150 * (n - 1), 0).gameObject).ToArray();
		Button("closeBtn", change.gameObject, change.gameObject, "close", 300, 200);
		items.changePanel = change.gameObject;
		// Fill(items) waits until changeBtn and changePanel are set, so it does not replace them
		// with placeholders.
		Fill(items);
		gm.itemPanel = items.gameObject;
		gm.armorPanel = armor.gameObject;

		enchant.weaponPanel = items;
		enchant.armorPanel = armor;
		enchant.getItem = getItemPanel;
		enchant.manager = gm;
		enchant.item_1_bg = Clip(Obj("item_1_bg", enchant.gameObject), "Enchant_Item1", 0.5f).gameObject;
		enchant.item_2_bg = Clip(Obj("item_2_bg", enchant.gameObject), "Enchant_Item2", 0.5f).gameObject;
		enchant.enchantBtn = Button("enchantBtn", enchant.gameObject, enchant.gameObject, "enchant", 200, -300);
		Button("cancelBtn", enchant.gameObject, enchant.gameObject, "cancel", -200, -300);
		Fill(enchant);

		gm.soulPanel = SoulPanel(gm);
		gm.shopPanel = ShopPanel(gm);
		gm.collectPanel = CollectPanel();
		gm.pausePanel = PausePanel();

		gm.buyCompletePanel = Obj("buyCompletePanel", null, 1000, 2000);
		Button("confirmBtn", gm.buyCompletePanel, g, "buyCompleteConfirm");
		// The buy-complete panel sits at (1000, 2000), which OnScreen counts as off screen, and is
		// also set inactive.
		gm.buyCompletePanel.SetActive(false);
		// The exit panel stays active but sits at y 2000, past OnScreen's 1000 bound, so clicks on
		// its buttons report off screen until it is moved.
		gm.exitPanel = Obj("exitPanel", null, 0, 2000);
		Button("exitBtn", gm.exitPanel, g, "exit", -150, 0);
		Button("exitCancelBtn", gm.exitPanel, g, "exitCancel", 150, 0);

		// Fill only handles widget and GameObject fields, so these arrays are set to empty here
		// rather than left null.
		gm.sizeObj = new GameObject[0];
		gm.posObj = new GameObject[0];
		gm.sizeSprite = new UISprite[0];
		gm.mat = Enumerable.Range(0, 4).Select(i => new Material { name = "mat_" + i }).ToArray();
		Fill(gm);
	}

	static GameObject Hero(int n, GameObject skillEffect, GameObject changeEffect)
	{
		Hero_script hero = Obj("hero_" + n).AddComponent<Hero_script>();
		hero.bodys = new[] { Add<UITexture>("body_1", hero.gameObject), Add<UITexture>("body_2", hero.gameObject) };
		hero.skillEffect = skillEffect;
		hero.changeEffect = changeEffect;
		Fill(hero);
		GameObject h = hero.gameObject;
		Clip(h, "Hero_" + n + "_Attack", 0.5f, (0.25f, "attackEffect"), (0.5f, "attackEnd"));
		// Hero 1's skill is a 0.4 s clip that reuses attackEffect. Any other hero gets a 0.8 s
		// clip: hero 3, for example, sends useSkill3 at 0.3 s and useSkill_3_End at 0.8 s.
		if (n == 1) Clip(h, "Hero_1_Skill", 0.4f, (0.2f, "attackEffect"), (0.4f, "useSkill_1_End"));
		else Clip(h, "Hero_" + n + "_Skill", 0.8f, (0.3f, "useSkill" + n), (0.8f, "useSkill_" + n + "_End"));
		Clip(h, "Hero_" + n + "_Run", 0.5f);
		Clip(h, "Hero_" + n + "_Idle", 1f);
		// MainScene keeps whatever Host.Asset gives back here in its heroes array.
		return Host.Asset(h);
	}

	static GameObject HeroPanel(GameManager gm, GameObject[] heroes)
	{
		Panel_Hero panel = Obj("Panel_Hero").AddComponent<Panel_Hero>();
		GameObject p = panel.gameObject;
		panel.manager = gm;
		panel.scroll = Obj("heroScroll", p);
		panel.scroll.AddComponent<UIScrollView>();
		panel.parent = Obj("heroList", panel.scroll);
		panel.parent.AddComponent<UIGrid>();

		Char_Status row = Obj("HeroRow").AddComponent<Char_Status>();
		// These row buttons target the row itself, so the Char_Status on the same object receives
		// addAttckClick, addSkillClick and showStatus.
		row.attUpBtn = Button("attUpBtn", row.gameObject, row.gameObject, "addAttckClick", 250, 0);
		row.skillUpBtn = Button("skillUpBtn", row.gameObject, row.gameObject, "addSkillClick", 250, -90);
		Button("statusBtn", row.gameObject, row.gameObject, "showStatus", -250, 0);
		panel.listPrefab = Host.Asset(Fill(row).gameObject);

		Panel_Status status = Obj("Panel_Status", p).AddComponent<Panel_Status>();
		status.hero1 = heroes[1]; status.hero2 = heroes[2]; status.hero3 = heroes[3]; status.hero4 = heroes[4]; status.hero5 = heroes[5];
		status.weapon = Fill(Add<WeaponList>("weapon", status.gameObject, -88, -400));
		status.armor = Fill(Add<ArmorList>("armor", status.gameObject, -88, -498));
		// Two objects are named closeBtn: this one under Panel_Status and one directly under
		// Panel_Hero. The path Panel_Hero/closeBtn matches both, and Find prefers the depth 2 one
		// when both are on screen.
		Button("closeBtn", status.gameObject, p, "hideHeroStatus", 300, 500);
		panel.statusPanel = Fill(status);
		Button("closeBtn", p, p, "close", 330, 520);
		return p;
	}

	/// <summary>
	/// Set assigns fields by name, so both panel types need a public field for each name used
	/// below; otherwise GetField returns null and the SetValue call throws.
	/// </summary>
	static P ItemPanel<P, L>(string name, string rowName, GameManager gm, Panel_Enchant enchant) where P : MonoBehaviour where L : MonoBehaviour
	{
		P panel = Obj(name).AddComponent<P>();
		GameObject p = panel.gameObject;
		GameObject scroll = Obj("itemScroll", p, -300, -150);
		scroll.AddComponent<SpringPanel>();
		GameObject list = Obj("itemList", scroll);
		list.AddComponent<UIGrid>();
		GameObject row = Obj(rowName);
		Fill(row.AddComponent<L>());
		row.AddComponent<BoxCollider>();
		row.AddComponent<UIButtonMessage>().functionName = "selectWeapon";
		GameObject equip = Obj("equipPanel", p);
		Set(panel, "manager", gm);
		Set(panel, "enchantPanel", enchant);
		Set(panel, "scroll", scroll.AddComponent<UIScrollView>());
		Set(panel, "itemList", list);
		Set(panel, "itemPrefab", Host.Asset(row));
		Set(panel, "equipPanel", equip);
		// Tab n sits at x -300 + 150 (n - 1), y 300, and sends chageList to the panel.
		Set(panel, "btns", Enumerable.Range(1, 5).Select(n => Button("heroTab_" + n, p, p, "chageList", -300 + 150 * (n - 1), 300)).ToArray());
		Set(panel, "btnTxt", Widgets<UILabel>(equip, "btnTxt_", 3));
		Button("equipBtn", equip, p, "itemEquip", 200, -250);
		Button("sellBtn", equip, p, "sellItem", 200, -350);
		Set(panel, "enchantBtn", Button("enchantBtn", equip, p, "itemEnchant", 0, -450));
		return panel;
	}

	static GameObject SoulPanel(GameManager gm)
	{
		Panel_Soul soul = Obj("Panel_Soul").AddComponent<Panel_Soul>();
		GameObject s = soul.gameObject;
		soul.manager = gm;
		soul.runeCost = Widgets<UILabel>(s, "runeCost_", 4);
		soul.runeLevel = Widgets<UILabel>(s, "runeLevel_", 4);
		soul.runeScript = Widgets<UILabel>(s, "runeScript_", 4);
		soul.runeCostImg = Widgets<UISprite>(s, "runeCostImg_", 4);
		soul.buyBtns = Widgets<UILabel>(s, "buyTxt_", 10);
		soul.buyArmorTxt = Widgets<UILabel>(s, "buyArmorTxt_", 3);
		soul.buyArmorScript = Widgets<UILabel>(s, "buyArmorScript_", 3);
		soul.buyWeaponTxt = Widgets<UILabel>(s, "buyWeaponTxt_", 3);
		soul.buyWeaponScript = Widgets<UILabel>(s, "buyWeaponScript_", 3);
		soul.scroll = Obj("soulScroll", s);
		soul.scroll.AddComponent<SpringPanel>();
		// Each box holds its own buy button, buyBtn_1 to buyBtn_4, so a path such as
		// powBox/buyBtn_2 tells them apart. All four boxes cost 0.
		soul.goldBox = Box<BtnEnableCheck_Soul>("tapBox", soul.scroll, "buyBtn_1", s, "addTap", 0, 300);
		soul.powBox = Box<BtnEnableCheck_Soul>("powBox", soul.scroll, "buyBtn_2", s, "buyRune", 0, 200);
		soul.criBox = Box<BtnEnableCheck_Soul>("criBox", soul.scroll, "buyBtn_3", s, "buyRune", 0, 100);
		soul.criPowBox = Box<BtnEnableCheck_Soul>("criPowBox", soul.scroll, "buyBtn_4", s, "buyRune", 0, 0);
		for (int i = 1; i <= 3; i++)
		{
			// Weapon buys sit at x 250 and armor buys at x -250, one row every 100 units down, so
			// i = 2 puts both at y -200.
			Button("buyWpn_" + i, soul.scroll, s, "buyItem", 250, -100 * i);
			Button("buyArm_" + i, soul.scroll, s, "buyArmor", -250, -100 * i);
		}
		soul.returnBtn = Button("returnBtn", soul.scroll, s, "returnHome", 0, -450);
		soul.returnPanel = Obj("returnPanel", s);
		Button("returnOkBtn", soul.returnPanel, s, "returnOk", -150, -300);
		Button("closeReturnBtn", soul.returnPanel, s, "closeReturn", 150, -300);
		return Fill(soul).gameObject;
	}

	static GameObject ShopPanel(GameManager gm)
	{
		Panel_Shop shop = Obj("Panel_Shop").AddComponent<Panel_Shop>();
		GameObject s = shop.gameObject;
		shop.manager = gm;
		shop.scroll = Obj("shopScroll", s);
		shop.scroll.AddComponent<SpringPanel>();
		shop.ListPanel = Obj("shopList", shop.scroll, -300, 300);
		shop.ListPanel.AddComponent<UIGrid>();
		GameObject[] hires = new[] { 100, 500, 1000, 2000 }.Select((cost, i) =>
		{
			Char_Hire hire = Obj("0_Char" + (i + 2) + "_Hire", shop.ListPanel).AddComponent<Char_Hire>();
			hire.shop = shop;
			hire.btn = Button("hireBtn", hire.gameObject, hire.gameObject, "hire", 0, -50);
			// Fill creates the hire row's costTxt, which then shows the price from the list: the
			// third row, 0_Char4_Hire, shows 1000.
			Fill(hire).costTxt.text = cost.ToString();
			return hire.gameObject;
		}).ToArray();
		shop.hire_2 = hires[0]; shop.hire_3 = hires[1]; shop.hire_4 = hires[2]; shop.hire_5 = hires[3];
		// All four shop boxes name their button buyBtn_1, so only the box name in a path such as
		// luckyBox/buyBtn_1 separates them. Only autoSkillBox has a cost, 50.
		shop.autoSkillBtn = Box<BtnEnableCheck>("autoSkillBox", shop.scroll, "buyBtn_1", s, "autoSkill", 0, 150, 50);
		shop.lockyBtn = Box<BtnEnableCheck>("luckyBox", shop.scroll, "buyBtn_1", s, "luckyUp", 0, 50);
		shop.autoGetBtn = Box<BtnEnableCheck>("autoGetBox", shop.scroll, "buyBtn_1", s, "autoGetUp", 0, -50);
		shop.goldBox = Box<BtnEnableCheck>("runeBox", shop.scroll, "buyBtn_1", s, "buyRune", 0, -150);
		for (int i = 1; i <= 5; i++) Button("buyGem_" + i, shop.scroll, s, "buyGem", -300 + 150 * (i - 1), -250);
		Button("buyGoldBtn", shop.scroll, s, "buyGold", -250, -350);
		// ToArray forces the lazy Select to run; its result is dropped. Without it the three
		// weapon boxes (costs 50, 200 and 500 at x 0, 150 and 300) would never be built.
		new[] { 50, 200, 500 }.Select((cost, i) => Box<BtnEnableCheck>("weaponBox_" + (i + 1), shop.scroll, "buyWpn_" + (i + 1), s, "buyItem", 150 * i, -350, cost)).ToArray();
		shop.gemTxt = Widgets<UILabel>(s, "gemTxt_", 5);
		shop.buyTxt = Widgets<UILabel>(s, "buyTxt_", 7);
		shop.hireTxt = Widgets<UILabel>(s, "hireTxt_", 4);
		shop.skill = Widgets<UILabel>(s, "skillTxt_", 4);
		return Fill(shop).gameObject;
	}

	static GameObject CollectPanel()
	{
		Panel_collect collect = Obj("Panel_collect").AddComponent<Panel_collect>();
		GameObject c = collect.gameObject;
		collect.icons = Enumerable.Range(0, 36).Select(i =>
		{
			// Icon i goes to column i % 6 and row i / 6 of a 6 by 6 grid with 100 units between
			// cells, so icon_8 (i = 7) lands at (-200, 200).
			UISprite icon = Add<UISprite>("icon_" + (i + 1), c, -300 + 100 * (i % 6), 300 - 100 * (i / 6));
			Add<UILabel>("Label", icon.gameObject);
			Add<UISprite>("bg", icon.gameObject);
			return icon.gameObject;
		}).ToArray();
		collect.btns = Enumerable.Range(1, 7).Select(n => Button("btn_" + n, c, c, "change", -330 + 110 * (n - 1), 450)).ToArray();
		Button("closeBtn", c, c, "close", 300, 550);
		Button("menuBackBtn", c, c, "closeToBtn", 0, -550);
		return c;
	}

	static GameObject PausePanel()
	{
		Panel_pause pause = Obj("Panel_pause").AddComponent<Panel_pause>();
		GameObject p = pause.gameObject;
		pause.bgm = Button("bgmBtn", p, p, "setBgm", -150, 300);
		pause.snd = Button("sndBtn", p, p, "setSnd", 150, 300);
		pause.backBtn = Button("backBtn", p, p, "back", 0, -400).gameObject;
		string[][] buttons = { new[] { "leaderBtn", "openLeader" }, new[] { "achieveBtn", "openAchive" }, new[] { "shareBtn", "share" },
			new[] { "rateBtn", "rate" }, new[] { "facebookBtn", "facebook" }, new[] { "saveBtn", "dataSave" }, new[] { "loadBtn", "dataLoad" }, new[] { "closeBtn", "close" } };
		// Buttons alternate between x -150 and 150 and drop 100 every pair from y 150, so saveBtn,
		// the sixth, lands at (150, -50).
		for (int i = 0; i < buttons.Length; i++) Button(buttons[i][0], p, p, buttons[i][1], -150 + 300 * (i % 2), 150 - 100 * (i / 2));
		return Fill(pause).gameObject;
	}

	// ---- building blocks ----

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject go = new GameObject(name);
		// Unity's bool conversion treats a null parent as false, so the object stays a root. The
		// position is set after parenting, so x and y are relative to the parent.
		if (parent) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	static T Add<T>(string name, GameObject parent, float x = 0, float y = 0) where T : Component
	{
		return Obj(name, parent, x, y).AddComponent<T>();
	}

	static GameObject Prefab(string name, params Type[] components)
	{
		GameObject go = Obj(name);
		foreach (Type t in components) go.AddComponent(t);
		return Host.Asset(go);
	}

	static UISprite Button(string name, GameObject parent, GameObject target, string function, float x = 0, float y = 0)
	{
		UISprite sprite = Add<UISprite>(name, parent, x, y);
		// This BoxCollider is what the player's click checks: once it is disabled, click reports
		// the button as not responding instead of sending OnClick.
		sprite.gameObject.AddComponent<BoxCollider>();
		UIButtonMessage message = sprite.gameObject.AddComponent<UIButtonMessage>();
		message.target = target;
		message.functionName = function;
		return sprite;
	}

	/// <summary>A shop box: the enable check (cost) with its buy button, which holds a Cost label.</summary>
	static GameObject Box<C>(string name, GameObject parent, string buttonName, GameObject target, string function, float x, float y, int cost = 0) where C : MonoBehaviour
	{
		GameObject box = Obj(name, parent, x, y);
		UISprite button = Button(buttonName, box, target, function);
		Add<UILabel>("Cost", button.gameObject);
		// C must declare public fields named btn and cost, and cost must accept a boxed int.
		Set(box.AddComponent<C>(), "btn", button);
		Set(box.GetComponent<C>(), "cost", cost);
		return box;
	}

	static T[] Widgets<T>(GameObject parent, string prefix, int count) where T : UIWidget
	{
		// Names count from 1, so a count of 4 with prefix runeCost_ makes runeCost_1 to
		// runeCost_4, all at the parent's origin.
		return Enumerable.Range(1, count).Select(i => Add<T>(prefix + i, parent)).ToArray();
	}

	static Animation Clip(GameObject go, string name, float length, params (float, string)[] events)
	{
		// An existing Animation is reused so one object can hold several clips; AddClip replaces
		// any clip that has the same name.
		Animation a = go.GetComponent<Animation>() ?? go.AddComponent<Animation>();
		a.AddClip(name, length, events);
		return a;
	}

	static void Set(object target, string field, object value) { target.GetType().GetField(field).SetValue(target, value); }

	/// <summary>Gives each unset public widget or GameObject field its own child object, named after the field.</summary>
	static T Fill<T>(T script) where T : Component
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			// Fields that are already set are left alone, which is why callers set their own
			// fields before calling Fill.
			if (f.GetValue(script) != null) continue;
			// Only widget and GameObject fields get a child; a null field of any other type, such
			// as an array, stays null. A null UILabel field costTxt becomes a child named costTxt
			// that holds a UILabel.
			if (typeof(UIWidget).IsAssignableFrom(f.FieldType)) f.SetValue(script, Obj(f.Name, script.gameObject).AddComponent(f.FieldType));
			else if (f.FieldType == typeof(GameObject)) f.SetValue(script, Obj(f.Name, script.gameObject));
		}
		return script;
	}

}
