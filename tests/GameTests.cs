// Each test builds a scene as the example does and drives it frame by frame with typed input, with
// PlayerPrefs in a file of its own. The engine's state is static, so all tests stay in this one
// class, which xunit does not run in parallel.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : IDisposable {

	string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");

	public GameTests() {
		PlayerPrefs.path = prefs;
		Application.quitRequested = false;
	}

	public void Dispose() {
		File.Delete(prefs);
	}

	static GameObject Find(string name) {
		return Engine.objects.First(o => o.name == name);
	}

	static string Coins() {
		return Find("Coins").components.OfType<TextMesh>().First().text;
	}

	static string[] Hidden() {
		return Engine.objects.Where(o => !o.activeSelf).Select(o => o.name).ToArray();
	}

	static void AssertAt(string name, float x, float y) {
		Vector3 position = Find(name).transform.position;
		Assert.Equal(x, position.x, 3);
		Assert.Equal(y, position.y, 3);
		Assert.Equal(0, position.z, 3);
	}

	[Fact]
	public void ShopShowsSavedBalance() {
		Program.Load(1);
		Assert.Equal("0", Coins());
		PlayerPrefs.SetInt("Coins", 42);
		Program.Load(1);
		Assert.Equal("42", Coins());
	}

	[Fact]
	public void KeyAAddsCoinsThatSurviveRestart() {
		Program.Load(1);
		Program.Step("key A");
		Program.Step("");
		Assert.Equal("100", Coins());
		PlayerPrefs.path = prefs;
		Program.Load(1);
		Assert.Equal("100", Coins());
	}

	[Fact]
	public void EscapeQuits() {
		Program.Load(1);
		Program.Step("key Escape");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void BackLoadsLevelZero() {
		Program.Load(1);
		Program.Step("click BackButton");
		Assert.Equal(0, Application.levelRequested);
	}

	[Fact]
	public void BuyingSpendsCoinsOnlyWhenThereAreEnough() {
		PlayerPrefs.SetInt("Coins", 3);
		Program.Load(1);
		Program.Step("click Gun2");
		Assert.Equal("0", Coins());
		Assert.Equal(new[] { "Gun2" }, Hidden());
		Assert.Equal(1, PlayerPrefs.GetInt("Gun2"));
		Program.Step("click Glass4Buy");
		Assert.Equal("0", Coins());
		Assert.Equal(new[] { "Gun2" }, Hidden());
		Assert.Equal(0, PlayerPrefs.GetInt("Glass4"));
	}

	// Scene 1 is the shop (BuyItems), scene 0 the editing scene (CheckItems).
	[Theory, InlineData(1), InlineData(0)]
	public void OwnedItemsAreHiddenAtStart(int scene) {
		string[] owned = { "Glass1", "Hat3", "Smoke7", "Jewel0", "Text5" };
		foreach (string key in owned) {
			PlayerPrefs.SetInt(key, 1);
		}
		Program.Load(scene);
		Assert.Equal(owned, Hidden());
	}

	// The camera shows 60 pixels a unit, with the screen's centre at the world's origin.
	[Fact]
	public void DraggingMovesOnlyItemsWithTheMouse() {
		Program.Load(0);
		Program.Step("down 50 545");
		Program.Step("move 110 485");
		Program.Step("up 110 485");
		AssertAt("Glass0", -5, 3);
		Program.Step("move 300 300");
		AssertAt("Glass0", -5, 3);
		Program.Step("down 730 90");
		Program.Step("move 600 100");
		AssertAt("Board", 5.5f, -3.5f);
	}
}
