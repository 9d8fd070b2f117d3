// The game's one scene, "scene 2D_2", built in code as the engine would load it: blank placeholder
// objects carrying the game's own scripts, their fields wired as the scene wires them.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class GameScene {

	public const string Name = "scene 2D_2";

	// Registers the builder with the engine, so Application.LoadLevel builds it again, and loads it.
	public static void Load() {
		EngineHost.Register(Name, Build);
		Application.LoadLevel(Name);
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true) {
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	static UILabel Label(string name, GameObject parent, string text = "") {
		UILabel label = Obj(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	// A square of two triangles, for the placeholder scenery.
	static Mesh Square() {
		Mesh mesh = new Mesh();
		mesh.vertices = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(1, 1, 0), new Vector3(0, 1, 0) };
		mesh.SetTriangles(new[] { 0, 1, 2, 0, 2, 3 }, 0);
		return mesh;
	}

	public static void Build() {
		// The bike, its wheels and the cameras.
		GameObject bike = Obj("Bigfoot");
		bike.AddComponent<Rigidbody2D>().isKinematic = true;
		bike.AddComponent<PolygonCollider2D>();
		CarController2D motor = bike.AddComponent<CarController2D>();
		bike.AddComponent<CountRotations>();
		bike.AddComponent<RagDollBackForce>();
		bike.AddComponent<CharacterCollisionScript>();
		bike.AddComponent<CharacterMovement>().player = Obj("Rider", bike);
		GameObject backWheel = Obj("BackWheel");
		backWheel.AddComponent<CircleCollider2D>();
		backWheel.AddComponent<CollisionScript>().CarControllerRef = motor;
		Obj("FrontWheel").AddComponent<CircleCollider2D>();

		GameObject mainCamera = Obj("MainCamera");
		mainCamera.transform.localPosition = new Vector3(0, 0, -10);
		mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<CameraFollow2D>().cameraTarget = bike;
		Obj("BikeCamera").AddComponent<BikeFollow>().targetBike = bike.transform;
		Obj("FollowCamera").AddComponent<SmoothFollow>().target = bike.transform;

		GameObject scenery = Obj("Scenery");
		scenery.AddComponent<CombineChildren>();
		Material rock = new Material(), grass = new Material();
		rock.name = "Rock";
		grass.name = "Grass";
		for (int i = 0; i < 3; i++) {
			GameObject piece = Obj("Piece" + i, scenery);
			piece.transform.localPosition = new Vector3(2 * i, 0, 0);
			piece.AddComponent<MeshFilter>().sharedMesh = Square();
			piece.AddComponent<MeshRenderer>().material = i < 2 ? rock : grass;
		}

		// Managers.
		AdManager ads = Obj("AdManager").AddComponent<AdManager>();
		ads.appKey = "example-app-key";
		GameManagerScript gameManager = Obj("GameManager").AddComponent<GameManagerScript>();
		gameManager.MotorRef = motor;
		ScoreKeeper scoreKeeper = Obj("ScoreKeeper").AddComponent<ScoreKeeper>();
		Obj("IAPManager").AddComponent<AdandIAPManager>().scoreKeeper = scoreKeeper;
		Obj("FaceBook").AddComponent<FaceBookAPI>();
		LocalNotify notify = Obj("Notify").AddComponent<LocalNotify>();
		notify.time = 86400;
		notify.title = "Off-road bike";
		notify.subTitle = "Your bike is waiting";
		notify.tickerText = "Ride again";
		notify.request = 1;
		Obj("SetterGetter").AddComponent<SetterGetterScript>();
		Obj("Finish").AddComponent<InstansiateFinishPoint>().FinishPoint = Obj("FinishPoint");

		// The menus, each screen a child of UIRoot.
		GameObject root = Obj("UIRoot");
		BikeExtremeScript game = root.AddComponent<BikeExtremeScript>();
		AudioSource music = game._AudioSource = root.AddComponent<AudioSource>();
		game.GameManagerScriptRef = gameManager;
		GameObject menu = game.Main_Menu = Obj("Menu", root);
		GameObject strip = game.Level_Menu = Obj("Level_Menu", root, false);
		// The shop comes before the world level screen, so with both up the back key closes the
		// shop first.
		GameObject shop = game.Shop_HUD = Obj("Shop", root, false);
		GameObject worldLevel = game.WorldLevelHUD = Obj("WorldLevel", root, false);
		GameObject options = game.Options_HUD = Obj("Options", root, false);
		GameObject highScore = game.HighScore_HUD = Obj("HighScore", root, false);
		game.Google_Service = Obj("GoogleServices", root, false);
		game.Bg = Obj("Background", root);
		GameObject gamePlay = game.GamePlayHUD = Obj("GamePlay", root, false);
		game.PauseButtonObj = Obj("PauseButton", gamePlay);
		GameObject hold = Obj("Hold", gamePlay, false);
		GameObject pause = game.PauseHUD = Obj("Pause", root, false);
		GameObject loading = Obj("Loading", root, false);
		game.LevelComplete_HUD = Obj("LevelComplete", root, false);
		game.WorldComplete_HUD = Obj("WorldComplete", root, false);
		GameObject outOfCoins = Obj("OutOfCoins", root, false);
		GameObject levelFail = Obj("LevelFail", root, false);
		game.messageLabel = Label("Message", root);
		highScore.AddComponent<HighScoreScript>().MenuHUD = menu;

		// The world strip: seven worlds on a panel that a spring slides.
		DragObjectsScript drag = strip.AddComponent<DragObjectsScript>();
		GameObject panel = Obj("Worlds", strip);
		drag.gamepanel = panel.AddComponent<UIPanel>();
		panel.AddComponent<SpringPanel>();
		drag.Jungle = Obj("Jungle", panel);
		drag.Snow = Obj("Snow", panel);
		drag.Desert = Obj("Desert", panel);
		drag.Volcano = Obj("Volcano", panel);
		drag.Beach = Obj("Beach", panel);
		drag.City = Obj("City", panel);
		drag.Rugged = Obj("Rugged", panel);
		drag.SelectedWorldLevelHUD = worldLevel;
		drag.MenuHUD = menu;

		// The world level screen: a panel a world, in the order WorldLevelScript reads them, then
		// the Play button shared by their level panels.
		worldLevel.AddComponent<WorldLevelScript>().SelectWorldHUD = strip;
		GameObject play = Obj("Play");
		foreach (string world in new[] { "World5", "World3", "World1", "World2", "World4", "World6", "World7" }) {
			GameObject levels = Obj("Levels", Obj(world, worldLevel, false));
			levels.AddComponent<UISprite>();
			for (int i = 1; i <= 5; i++)
				Obj("Level" + i, levels).AddComponent<UISprite>();
			LevelsScript levelsScript = levels.AddComponent<LevelsScript>();
			levelsScript.GamePlayHUD = gamePlay;
			levelsScript.Hold_HUD = hold;
			levelsScript.LoadingHUD = loading;
			levelsScript.PlayButtonObj = play;
			levelsScript.GameManagerScriptRef = gameManager;
		}
		play.transform.parent = worldLevel.transform;

		GamePlayScript gamePlayScript = gamePlay.AddComponent<GamePlayScript>();
		gamePlayScript.PauseHUD = pause;
		gamePlayScript.MotorRef = motor;
		PauseScript pauseScript = pause.AddComponent<PauseScript>();
		pauseScript.GamePlayHUD = gamePlay;
		pauseScript.OptionHUD = options;
		pauseScript.MotorRef = motor;
		pauseScript._AudioSource = music;

		levelFail.AddComponent<GameOverScript>();
		GameOverFailedScript failed = levelFail.AddComponent<GameOverFailedScript>();
		failed.levelAlreadyCleared = Obj("Cleared", levelFail, false);
		failed.levelNotCleared = Obj("NotCleared", levelFail, false);

		ShopScript shopScript = shop.AddComponent<ShopScript>();
		shopScript.Menu_HUD = menu;
		shopScript.Level_HUD = worldLevel;
		shopScript.ShopTab = Obj("ShopTab", shop);
		shopScript.EarnTab = Obj("EarnTab", shop, false);
		shopScript.OutOfCoins_HUD = outOfCoins;
		shopScript.GamePlay_HUD = gamePlay;
		shopScript.LevelFail_HUD = levelFail;
		shopScript.scrMgr = scoreKeeper;
		shopScript.coinLabel = Label("Coins", shop);
		shopScript.likeLabel = Label("Like", shopScript.EarnTab, "LIKE");
		shopScript.shopBtnImage = Obj("ShopImage", shop, false);
		shopScript.earnBtnImage = Obj("EarnImage", shop);
		shopScript.priceLabel = new[] { GameConstants.IAP_PACKOFCOINS_A, GameConstants.IAP_PACKOFCOINS_B, GameConstants.IAP_PACKOFCOINS_C,
			GameConstants.IAP_PACKOFCOINS_D, GameConstants.IAP_PACKOFCOINS_E }.Select(id => Label(id, shopScript.ShopTab)).ToArray();
		shopScript.coinLabelLevelHUD = Label("LevelCoins", worldLevel);
		shopScript.buyLabel1 = Label("Buy", levelFail, "BUY");
		shopScript.videoLabel1 = Label("Video", levelFail, "VIDEO");
	}
}
