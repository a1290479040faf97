using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FM_Player.Tests
{
	/// <summary>
	/// Each job through the device, one device a test with its own ANDROID_ID, since ServerWS
	/// keeps its state for the process.
	/// </summary>
	public class JobTests
	{
		[Fact]
		public void Launch_OpensRadioScreenAfterWelcomeScreen()
		{
			string[] screens = Host.Device("launch", "wait 4.5");
			Assert.StartsWith("WelcomeActivity\n", screens[0]);
			Assert.StartsWith("RadioActivity\n", screens[1]);
		}

		[Fact]
		public void BackKey_ClosesRadioScreen()
		{
			string[] screens = Host.Device("back", "wait 4.5", "back");
			Assert.StartsWith("RadioActivity\n", screens[1]);
			Assert.StartsWith("closed\n", screens[2]);
		}
	}
}
