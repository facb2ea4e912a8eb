/*
 * Shares in editor mode and then in device mode, checking each time for one screen-sized PNG named
 * by date and time in the data folder. In the editor the file's path is logged; otherwise it goes
 * to an Android intent.
 */
using SkiaSharp;
using UnityEngine;

public class shereTests : start {
	[Fact]
	public void share_saves_the_screen_and_hands_its_file_to_the_activity() {
		scene.Build();
		foreach (var editor in new[] { true, false }) {
			Application.isEditor = editor;
			var logged = Run("share onShare");
			var file = Directory.GetFiles(Application.persistentDataPath, "*.png").Single();
			Assert.Matches(@"/\d{4}-\d\d-\d\d-\d{6}\.png$", file);
			var png = SKBitmap.Decode(file);
			Assert.Equal((Screen.width, Screen.height), (png.Width, png.Height));
			if (editor)
				Assert.Equal(file + "\n", logged);
			else
				Assert.Contains("putExtra(android.content.Intent.EXTRA_STREAM, android.net.Uri.parse(file://" + file + "))", logged);
			// Deleting the file lets Single find exactly one PNG on the next pass.
			File.Delete(file);
		}
		Assert.EndsWith("currentActivity.startActivity(android.content.Intent)\n", log.ToString());
	}
}
