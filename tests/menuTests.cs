using UnityEngine;

public class menuTests : start
{
	static string Pages(menu m) => string.Concat(new[] { m.page01, m.page02, m.page03, m.page04 }.Select(p => p.activeSelf ? 1 : 0));

	[Fact]
	public void launch_shows_page01_plays_music_and_counts_the_launches()
	{
		PlayerPrefs.SetInt("appnextCount", 3);
		for (int launch = 1; launch <= 4; launch++)
		{
			var m = Launch();
			Assert.Equal("1000", Pages(m));
			Assert.True(m.music.isPlaying);
			Assert.Equal(launch, PlayerPrefs.GetInt("opencount"));
			Assert.Equal(launch > 3, statics.moneyEnable);
			Assert.Equal(launch % 2 == 1 ? "www.examplestudio.example" : "! rate us !\r\n* * * * *", m.rateus.text);
			Assert.Equal(launch % 2 == 1 ? 40 : 101, m.rateus.height);
		}
		Assert.Equal(0, PlayerPrefs.GetInt("admobCount", 9) + PlayerPrefs.GetInt("appnextCount") + PlayerPrefs.GetInt("chartboostCount", 9));
		Assert.Contains("Analytics: tracking", log.ToString());
		Assert.Contains("Analytics: screen MainMenu", log.ToString());

		PlayerPrefs.SetInt("MUSIC", 1);
		var menu = Launch();
		Assert.False(menu.music.isPlaying);
		Engine.Run(2.3f);
		Assert.True(menu.loader.activeSelf);
		Engine.Run(0.2f);
		Assert.False(menu.loader.activeSelf);
	}

	[Fact]
	public void buttons_switch_pages_log_and_quit()
	{
		var m = Launch();
		(string message, string pages)[] steps = [
			("StartClick", "0001"), ("levelBack", "1000"), ("CustomizeClick", "0100"), ("CustomizeClose", "1000"),
			("SettingClick", "0010"), ("SettingExit", "1000")];
		foreach (var (message, pages) in steps)
		{
			m.SendMessage(message);
			Assert.Equal(pages, Pages(m));
		}
		m.SendMessage("levelclick");
		m.SendMessage("ExitClick");
		Assert.EndsWith("yes\nQuit\n", log.ToString());
	}

	[Fact]
	public void rate_us_opens_the_link_of_its_label_then_swaps()
	{
		var m = Launch();
		m.SendMessage("goWebSite");
		Assert.EndsWith("OpenURL http://www.examplestudio.example\n", log.ToString());
		Assert.Equal(("! rate us !\r\n* * * * *", 101, 0), (m.rateus.text, m.rateus.height, PlayerPrefs.GetInt("rateus")));
		m.SendMessage("goWebSite");
		Assert.EndsWith("OpenURL market://details?id=com.examplestudio.cardriver2\n", log.ToString());
		Assert.Equal(("www.examplestudio.example", 40, 1), (m.rateus.text, m.rateus.height, PlayerPrefs.GetInt("rateus")));
	}

	[Fact]
	public void links_open_their_addresses_and_info_closes()
	{
		var m = Launch();
		foreach (var button in "moregame GoFacebook BuyNowBaby easyPlay openInfo faceClick twitClick edinClick closeInfo".Split(' '))
			m.SendMessage(button);
		Assert.EndsWith(string.Join("\n",
			"OpenURL market://search?q=pub:ExampleStudio",
			"OpenURL market://search?q=examplestudio",
			"Analytics: event Main Menu, Car Driver (Pro), Click, 0",
			"OpenURL market://details?id=com.examplestudio.cardriver2ex",
			"Analytics: event Main Menu, Car Driver (Easy), Click, 0",
			"OpenURL market://details?id=com.examplestudio.cardriver2ex",
			"OpenURL market://details?id=com.examplestudio.cardriver3",
			"OpenURL https://www.facebook.com/examplestudio",
			"OpenURL https://twitter.com/ExampleStudio",
			"OpenURL https://www.linkedin.com/in/examplestudio\n"), log.ToString());
		Assert.False(m.infoPopup.activeSelf);
	}

	[Fact]
	public void music_switch_starts_the_track_only_when_stopped()
	{
		var m = Launch();
		m.SendMessage("changeMusic", true);
		Assert.Single(log.ToString().Split('\n'), "Music: play");
		m.SendMessage("changeMusic", false);
		Assert.False(m.music.isPlaying);
		m.SendMessage("changeMusic", true);
		Assert.True(m.music.isPlaying);
	}
}
