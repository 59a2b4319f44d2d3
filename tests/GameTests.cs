/*
 * Drives the gameplay scene through the host's text commands and checks what the player sees and
 * where the camera ends up. In mode 0, the plain screen, buttons are clicked; in mode 1, the
 * headset, a button fires after two seconds of gaze. The tests cover the walk and stop toggles,
 * gaze fill timing, where the walk halts, pausing and time scale, the way back to the menu scene
 * and the follower that tracks the camera.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class GameTests : Session {
	/// <summary>
	/// These are properties, so each read searches again; after a scene change Game is null.
	/// </summary>
	static GamePlay Game => Object.FindObjectOfType<GamePlay>();
	static Vector3 Player => Game.Camera.transform.position;
	static Image Image(string name) => GameObject.Find(name).GetComponent<Image>();

	[Fact]
	public void PlainModeShowsTheSimpleCanvasAndRestartsFrozenTime(){
		// Time is frozen first to show that entering the game sets the scale back to 1.
		Time.timeScale = 0;
		Play(0, "click Enter");
		Assert.False(Game.Camera.VRModeEnabled);
		Assert.False(GameObject.Find("CardboardReticle").GetComponent<MeshRenderer>().enabled);
		Assert.NotNull(GameObject.Find("SimpleCanvas"));
		Assert.Null(GameObject.Find("VrCanvas"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void HeadsetModeShowsTheVrCanvas(){
		Play(1, "click Enter");
		Assert.True(Game.Camera.VRModeEnabled);
		Assert.True(GameObject.Find("CardboardReticle").GetComponent<MeshRenderer>().enabled);
		Assert.NotNull(GameObject.Find("VrCanvas"));
		Assert.Null(GameObject.Find("SimpleCanvas"));
	}

	[Fact]
	public void ClicksOnWalkAndStopToggleTheWalkAndTheirImages(){
		Play(0, "click Enter", "click Walk");
		Assert.True(Game.canPlayerWalk);
		Assert.False(Image("Walk").enabled);
		Assert.True(Image("Stop").enabled);
		Feed("click Stop");
		Assert.False(Game.canPlayerWalk);
		Assert.True(Image("Walk").enabled);
		Assert.False(Image("Stop").enabled);
	}

	[Fact]
	public void GazeFillsWalkInTwoSecondsAndFiresItOnce(){
		Play(1, "click Enter", "enter Walk", "wait 1.9");
		Assert.False(Game.canPlayerWalk);
		// Gaze fills at half a second's worth per second: 1.9 s of a 2 s fill gives 0.95.
		Assert.InRange(Image("Walk").fillAmount, 0.9f, 0.99f);
		Feed("wait 0.2");
		Assert.True(Game.canPlayerWalk);
		Assert.False(Image("Walk").enabled || Image("WalkIcon").enabled);
		Assert.True(Image("Stop").enabled && Image("StopIcon").enabled);
		Feed("wait 0.5");
		// A fill below 0.6 half a second after firing shows it did not stay full and fire again.
		Assert.True(Image("Walk").fillAmount < 0.6f);
	}

	[Fact]
	public void LookingAwayDrainsTheFillAtOneASecond(){
		Play(1, "click Enter", "enter Walk", "wait 1", "leave Walk", "wait 0.3");
		// One second of gaze gives 0.5, and 0.3 s of draining leaves 0.2.
		Assert.InRange(Image("Walk").fillAmount, 0.17f, 0.21f);
	}

	[Fact]
	public void GazeOnStopStopsTheWalkOnce(){
		Play(1, "click Enter", "enter Walk", "wait 2.1", "leave Walk", "enter Stop", "wait 2.1");
		Assert.False(Game.canPlayerWalk);
		Assert.True(Image("Walk").enabled && Image("WalkIcon").enabled);
		Assert.False(Image("Stop").enabled || Image("StopIcon").enabled);
		Feed("wait 0.5");
		Assert.True(Image("Stop").fillAmount < 0.6f);
	}

	[Fact]
	public void TheWalkStopsWithinOneUnitOfTheFence(){
		Play(0, "click Enter", "click Walk", "wait 3");
		// Repeating the same range after another second shows the walk has stopped, not just
		// slowed.
		Assert.InRange(Player.z, 3.9f, 3.95f);
		Feed("wait 1");
		Assert.InRange(Player.z, 3.9f, 3.95f);
		Assert.False(Object.FindObjectOfType<AutoMotion>().canWalk);
	}

	[Fact]
	public void TheWalkFollowsTheHeadAndStopsBesideSomethingElse(){
		Play(0, "click Enter", "turn 90");
		// The rock sits on the player's new heading at camera height, two units along x.
		new GameObject("Rock").AddComponent<BoxCollider>().transform.position = new Vector3(2, 1.6f, 0);
		Feed("click Walk", "wait 1.2", "click Stop", "wait 2");
		// After the 90-degree turn the walk runs along x with z unchanged, and it halts just short
		// of the rock even though Stop was clicked later.
		Assert.InRange(Player.x, 1.8f, 1.85f);
		Assert.Equal(0, Player.z, 3);
	}

	[Fact]
	public void PauseTogglesTimeAndTheDialogueAndResumesFromAnyScale(){
		Play(0, "click Enter", "click Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(GameObject.Find("PauseDialogue"));
		Feed("click Pause");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("PauseDialogue"));
		// A scale other than 0 or 1 is expected to count as paused: the click sets 1 and leaves
		// the dialogue closed.
		Time.timeScale = 0.5f;
		Feed("click Pause");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("PauseDialogue"));
	}

	[Fact]
	public void GazeOnPauseFreezesTheGameAndGazeOnPlayResumesIt(){
		Play(1, "click Enter", "enter Pause", "wait 2.1", "leave Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(GameObject.Find("vrPausePanel"));
		Assert.Null(GameObject.Find("vrButtons"));
		Feed("enter Menu", "wait 1", "leave Menu", "wait 0.6");
		// One second of gaze gives 0.5, and 0.6 s of draining takes it to about zero.
		Assert.True(Image("MenuIcon").fillAmount < 0.05f);
		// The gaze fill on Play advances even with the time scale at 0, so gaze timing cannot
		// depend on scaled time.
		Feed("enter Play", "wait 2.1");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("vrPausePanel"));
		Assert.NotNull(GameObject.Find("vrButtons"));
	}

	[Theory]
	[InlineData(0, "click Pause", "click Back")]
	[InlineData(0, "key escape")]
	[InlineData(1, "enter Pause", "wait 2.1", "leave Pause", "enter Menu", "wait 2.1")]
	public void BackEscapeAndMenuLoadThePreviousScene(int mode, params string[] lines){
		Play(mode, "click Enter");
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		Feed(lines);
		// The extra wait lets the scene load requested by the previous lines take effect.
		Feed("wait 0.02");
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		Assert.Null(Game);
	}

	[Fact]
	public void TheMenuExitOnlyLogs(){
		Play(0, "click Exit");
		// Exit only prints "Exit"; the menu scene stays loaded.
		Assert.Contains("Exit\n", Output);
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
	}

	[Fact]
	public void TheFollowerKeepsItsHeightAndTakesTheHeadsYawOnly(){
		Play(0, "click Enter", "turn 90", "click Walk", "wait 1", "click Stop");
		// Pitch and roll are added alongside the yaw so that the check below can show the follower
		// drops them.
		Camera.main.transform.eulerAngles = new Vector3(30, 45, 10);
		Feed("wait 0.02");
		Transform follower = GameObject.Find("Follower").transform;
		Assert.Equal((Player.x, 20f, Player.z), (follower.position.x, follower.position.y, follower.position.z));
		Assert.Equal((0f, 45f, 0f), (follower.eulerAngles.x, follower.eulerAngles.y, follower.eulerAngles.z));
	}
}
