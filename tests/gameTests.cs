/*
 * Drives the built scene with the same commands the example reads and checks the pause panel, the
 * turning platform, the lift, the rate panel and the angle button. Each test rebuilds the scene
 * first. Run returns what its commands logged. Sent gives the error line that SendMessage logs
 * when an object, body by default, has no method for a message, so a message that reaches the car
 * shows up here as that line.
 */
using UnityEngine;

public class gameTests : start {
	static string Sent(string message, string to = "body") => $"Error: SendMessage {message} has no receiver on {to}!\n";

	static float Angle(string name) => scene.Get(name).transform.rotation.eulerAngles.y;

	[Fact]
	public void pause_panel_shows_hides_and_messages_the_body() {
		scene.Build();
		Assert.Equal(Sent("HardBreak"), Run("pause clickPause"));
		Assert.True(scene.Get("pausePanel").activeSelf);
		Assert.Equal(Sent("playCont") + Sent("resetGame") + "LoadLevel startmenu\n", Run("pause playClick", "pause resetGame", "pause goMenu"));
		Assert.False(scene.Get("pausePanel").activeSelf);
		scene.Get("body").SetActive(false);
		// Once body is inactive, resetGame is expected to log nothing at all.
		Assert.Equal("", Run("pause resetGame"));
	}

	[Fact]
	public void platform_carries_the_car_round_to_its_angle_once() {
		scene.Build();
		var car = scene.Get("body").transform;
		Assert.Equal(Sent("resetCenter"), Run("enter platform collider"));
		Assert.Same(scene.Get("platformObj").transform, car.parent);
		Run("wait 10");
		// Ten seconds after entry the platform is at about 60 degrees, which is about 6 degrees a
		// second toward the 90 set in Build.
		Assert.InRange(Angle("platformObj"), 60, 60.5);
		Assert.Equal(Angle("platformObj"), Angle("engellerObj"));
		// Leaving and entering again does not turn it past 90, and the car ends with no parent.
		Run("wait 10", "exit platform collider", "enter platform collider", "wait 1");
		Assert.InRange(Angle("platformObj"), 90, 90.2);
		Assert.Null(car.parent);
	}

	[Fact]
	public void lift_rises_after_its_delay_on_the_first_entry_only() {
		scene.Build();
		var lift = scene.Get("lift").transform;
		Run("enter lift collider", "wait 1.9");
		Assert.Equal(Vector3.zero, lift.localPosition);
		Run("wait 1.2");
		Assert.Equal(new Vector3(0, 10, 0), lift.localPosition);
		Run("enter lift collider");
		Assert.Equal(new Vector3(0, 10, 0), lift.localPosition);
	}

	[Fact]
	public void rate_panel_closes_or_stores_and_opens_the_store() {
		scene.Build();
		Run("rtus closePanel");
		Assert.False(scene.Get("rtus").activeSelf);
		scene.Build();
		Assert.Equal("OpenURL market://details?id=com.examplestudio.cardriver2\n", Run("rtus Goo"));
		Assert.Equal(11, PlayerPrefs.GetInt("RTUS"));
		Assert.False(scene.Get("rtus").activeSelf);
	}

	[Fact]
	public void angle_button_click_reaches_its_target() {
		scene.Build();
		Assert.Equal(Sent("SetDistance", "camera"), Run("angleButton OnClick"));
	}
}
