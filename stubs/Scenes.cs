// Stand-in for the Unity scene files, which are not written: builds each scene that the code loads, and LevelFail,
// with the objects that the scripts' public fields and GameObject.Find need. The example and the tests open scenes through it.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	public const string First = "Boot";
	public static readonly Dictionary<string, Action> All = new Dictionary<string, Action> {
		{ First, () => new GameObject ("GameConfigs").AddComponent<GameConfigs> () },
		{ "Loading", () => new GameObject ("Loading").AddComponent<Loading> () },
		{ "Menu", Menu },
		{ "LevelSelection", LevelSelection },
		{ "Store", () => Canvas () },
		{ "MainLevel", MainLevel },
		{ "PreLevelComplete", PreLevelComplete },
		{ "LevelFail", LevelFail },
	};

	// The scene's buttons, whose On Click calls ButtonActions.
	static GameObject Canvas () {
		GameObject canvas = new GameObject ("Canvas");
		canvas.AddComponent<ButtonActions> ();
		return canvas;
	}

	static GameObject At (string name, float x, float y) {
		GameObject o = new GameObject (name);
		o.transform.localPosition = new Vector3 (x, y, 0);
		return o;
	}

	static void Menu () {
		MenuAnim anim = Canvas ().AddComponent<MenuAnim> ();
		anim.Title = At ("Title", 0, 150);
		anim.PlayBtn = At ("PlayBtn", 0, 0);
		anim.MoreBtn = At ("MoreBtn", 0, -100);
	}

	static void LevelSelection () {
		Canvas ().AddComponent<AndroidInApps> ();
		At ("Levels", 0, 0);
		for (int level = 1; level <= 25; level++) At ("Level" + level, 0, 0).AddComponent<Button> ();
	}

	static void MainLevel () {
		LevelEndPoints ends = new GameObject ("LevelEndPoints").AddComponent<LevelEndPoints> ();
		ends.EndPointTruck = At ("EndPointTruck", 0, 0);
		ends.Level1EndPoint = At ("Level1EndPoint", 120, 4);
		ends.Level1EndPoint.transform.rotation = new Quaternion (0, 0.7071f, 0, 0.7071f);
		new GameObject ("FinishTrigger").AddComponent<CheckLvlComplete> ();
		new GameObject ("PauseBtn").AddComponent<PauseBtn> ().PausePage = At ("PausePage", 0, 0);
	}

	static void PreLevelComplete () {
		LevelCompleteAnim anim = Canvas ().AddComponent<LevelCompleteAnim> ();
		anim.NextBtn = At ("NextBtn", 150, 0);
		anim.RetryBtn = At ("RetryBtn", 0, 0);
		anim.HomeBtn = At ("HomeBtn", -150, 0);
	}

	static void LevelFail () {
		LevelFailAnims anim = Canvas ().AddComponent<LevelFailAnims> ();
		anim.RetryBtn = At ("RetryBtn", 150, 0);
		anim.StoreBtn = At ("StoreBtn", 0, 0);
		anim.HomeBtn = At ("HomeBtn", -150, 0);
	}
}
