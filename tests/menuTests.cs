/*
 * Launches the menu scene again and again, each test in its own data folder, and checks through
 * PlayerPrefs, the page objects and the log what the menu does at launch and on each button. Pages
 * turns the four pages' active flags into a string, such as 1000 when page01 alone is shown. Label
 * reads the rate-us label's text and height together with the stored rateus value.
 */
using UnityEngine;

public class menuTests : start {
	/// <summary>
	/// These are the two states of the rate-us label: text, height and stored rateus value. An odd
	/// launch is expected to give site and an even one rate.
	/// </summary>
	static (string, int, int) site = ("www.examplestudio.example", 40, 1), rate = ("! rate us !\r\n* * * * *", 101, 0);

	static (string, int, int) Label(menu m) => (m.rateus.text, m.rateus.height, PlayerPrefs.GetInt("rateus"));

	static string Pages(menu m) => string.Concat(new[] { m.page01, m.page02, m.page03, m.page04 }.Select(p => p.activeSelf ? 1 : 0));

	[Fact]
	public void launch_shows_page01_plays_music_and_counts_the_launches() {
		PlayerPrefs.SetInt("appnextCount", 3);
		for (int launch = 1; launch <= 4; launch++) {
			var m = Launch();
			// With appnextCount preset to 3, moneyEnable is expected only from the fourth launch
			// on, while opencount rises by one with each launch.
			Assert.Equal(("1000", true, launch, launch > 3), (Pages(m), m.music.isPlaying, PlayerPrefs.GetInt("opencount"), statics.moneyEnable));
			Assert.Equal(launch % 2 == 1 ? site : rate, Label(m));
		}
		// All three counters are expected back at 0; the defaults of 9 make a missing key fail the
		// sum.
		Assert.Equal(0, PlayerPrefs.GetInt("admobCount", 9) + PlayerPrefs.GetInt("appnextCount") + PlayerPrefs.GetInt("chartboostCount", 9));
		Assert.Contains("Analytics: tracking\nAnalytics: screen MainMenu\n", log.ToString());

		PlayerPrefs.SetInt("MUSIC", 1);
		var menu = Launch();
		Assert.False(menu.music.isPlaying);
		// With MUSIC at 1 the music stays off, and the loader is expected to be active 2.3 s later
		// and gone 0.2 s after that.
		Engine.Run(2.3f);
		Assert.True(menu.loader.activeSelf);
		Engine.Run(0.2f);
		Assert.False(menu.loader.activeSelf);
	}

	[Fact]
	public void buttons_switch_pages_log_and_quit() {
		var m = Launch();
		foreach (var step in "StartClick 0001 levelBack 1000 CustomizeClick 0100 CustomizeClose 1000 SettingClick 0010 SettingExit 1000".Split(' ').Chunk(2)) {
			m.SendMessage(step[0]);
			Assert.Equal(step[1], Pages(m));
		}
		Assert.Equal("yes\nQuit\n", Run("menu levelclick", "menu ExitClick"));
	}

	[Fact]
	public void rate_us_opens_the_link_of_its_label_then_swaps() {
		var m = Launch();
		Assert.Equal("OpenURL http://www.examplestudio.example\n", Run("menu goWebSite"));
		Assert.Equal(rate, Label(m));
		Assert.Equal("OpenURL market://details?id=com.examplestudio.cardriver2\n", Run("menu goWebSite"));
		Assert.Equal(site, Label(m));
	}

	[Fact]
	public void links_open_their_addresses_and_info_closes() {
		var m = Launch();
		foreach (var button in "moregame GoFacebook BuyNowBaby easyPlay openInfo faceClick twitClick edinClick closeInfo".Split(' '))
			m.SendMessage(button);
		Assert.EndsWith(string.Join("\n", "OpenURL market://search?q=pub:ExampleStudio", "OpenURL market://search?q=examplestudio",
			"Analytics: event Main Menu, Car Driver (Pro), Click, 0", "OpenURL market://details?id=com.examplestudio.cardriver2ex",
			"Analytics: event Main Menu, Car Driver (Easy), Click, 0", "OpenURL market://details?id=com.examplestudio.cardriver2ex",
			"OpenURL market://details?id=com.examplestudio.cardriver3", "OpenURL https://www.facebook.com/examplestudio",
			"OpenURL https://twitter.com/ExampleStudio", "OpenURL https://www.linkedin.com/in/examplestudio\n"), log.ToString());
		Assert.False(m.infoPopup.activeSelf);
	}

	[Fact]
	public void music_switch_starts_the_track_only_when_stopped() {
		Launch();
		Assert.Equal("", Run("menu changeMusic true"));
		Assert.Equal("Music: stop\nMusic: play\n", Run("menu changeMusic false", "menu changeMusic true"));
	}
}
