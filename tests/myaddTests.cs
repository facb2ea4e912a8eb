/*
 * Serves an ad image and link through the test ad server and checks when the popup shows. Ad
 * writes a JPEG of the given width and 300 high into the served folder. Shown rebuilds the scene
 * and reports whether parentPopup ended up active.
 */
using SkiaSharp;
using UnityEngine;

public class myaddTests : start {
	static void Ad(int width) =>
		File.WriteAllBytes(adFiles + "/myadd/cardriver2.jpg", new SKBitmap(width, 300).Encode(SKEncodedImageFormat.Jpeg, 50).ToArray());

	static bool Shown() {
		scene.Build();
		return scene.Get("parentPopup").activeSelf;
	}

	[Fact]
	public void every_third_launch_shows_a_wide_ad_that_opens_its_address() {
		Directory.CreateDirectory(adFiles + "/myadd");
		File.WriteAllText(adFiles + "/myadd/cardriver2.txt", "market://ad");
		Ad(600);
		// With a fresh addcount, only the third launch shows the ad.
		Assert.Equal([false, false, true], new[] { Shown(), Shown(), Shown() });
		var popup = Get<UITexture>("addPopup");
		Assert.Equal((600, 600, 300), (popup.mainTexture.width, popup.width, popup.height));
		Assert.False(scene.Get("smartButton").activeSelf);
		scene.Command("myadd addClose");
		Assert.False(scene.Get("parentPopup").activeSelf);
		Assert.Equal("OpenURL market://ad\n", Run("myadd addPopupClick"));

		Ad(500);
		PlayerPrefs.SetInt("addcount", 0);
		Assert.False(Shown());
		Ad(600);
		File.Delete(adFiles + "/myadd/cardriver2.txt");
		PlayerPrefs.SetInt("addcount", 0);
		Assert.False(Shown());
	}
}
