/// <summary>
/// Draws 5000 blink times and checks that the distinct values are exactly the 28 listed, in sorted
/// order.
/// </summary>
public class staticRandomTests {
	[Fact]
	public void blink_time_returns_every_value_of_its_list_and_nothing_else() {
		var seen = Enumerable.Range(0, 5000).Select(_ => staticRandom.GetBlinkTime()).Distinct().Order();
		Assert.Equal([0.2f, 0.4f, 0.6f, 0.8f, 1f, 1.2f, 1.4f, 1.8f, 2f, 2.1f, 2.2f, 2.3f, 2.4f, 2.5f, 2.6f, 2.7f, 2.8f, 2.9f, 3f, 3.1f,
			3.2f, 3.3f, 3.4f, 3.5f, 3.6f, 3.7f, 3.8f, 4f], seen);
	}
}
