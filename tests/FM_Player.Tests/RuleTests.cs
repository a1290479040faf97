/*
 * Tests the radio app's rules for the image count, the image adapter's wraparound, error reports
 * to the server and the player's error screen, using the app's own classes or a device host. Tests
 * needing a server start one with Host.Server and stop it by disposing it.
 */
using Android.Graphics;
using Xunit;

namespace FM_Player.Tests
{
	/// <summary>
	/// The rules that the features rest on, through the app's own classes in this process, or through
	/// the device where the main loop is needed.
	/// </summary>
	public class RuleTests
	{
		[Fact]
		public void GetImagesCount_IsZeroForAPageThatIsNotANumber()
		{
			ServerWS.Inicializar(RadioActivity.Intancia());
			Assert.Equal(0, ServerWS.GetImagesCount());
		}

		[Fact]
		public void ImageAdapter_StartsOnceThereIsAServer_AndWrapsAroundToTheCachedFirstImage()
		{
			ServerWS.Inicializar(RadioActivity.Intancia());
			var images = new ImageAdapter(RadioActivity.Intancia());
			// Next gives null while no server is running.
			Assert.Null(images.Next());
			using (Host.Server())
			{
				Bitmap first = images.Next();
				Assert.NotSame(first, images.Next());
				images.Next();
				// With three images, the fourth call wraps around and returns the same cached
				// Bitmap object as the first, leaving Position at 1.
				Assert.Same(first, images.Next());
				Assert.Equal(1, images.Position);
			}
		}

		[Fact]
		public void SendRadioError_IsRecordedForTheSession()
		{
			using (Host server = Host.Server())
			{
				ServerWS.Inicializar(RadioActivity.Intancia());
				// The session is read before sending, so the server's record must carry this same
				// value.
				string session = ServerWS.SessionId;
				ServerWS.SendRadioError();
				server.WaitFor("ErrorSession");
				Assert.Contains("ErrorSession(" + ServerWS.ID + ", " + session + ")", server.Output);
			}
		}

		[Fact]
		public void RadioPlayer_ShowsAnErrorWhenTheStreamBreaks()
		{
			using (Host server = Host.Server(), device = new Host("Device", "error"))
			{
				device.WaitFor("toast: Session Iniciada");
				device.Send("wait 1.5");
				device.WaitFor("\"En vivo\"");
				// Stopping the server mid-playback breaks the stream; the fourth captured screen
				// must then show the error text and Play enabled again.
				server.Dispose();
				device.Send("wait 1.5");
				string[] screens = device.Close();
				Assert.Contains("radio_txt_antena \"Error Unknown\"", screens[3]);
				Assert.Contains("radio_btn_play \"Play\" visible enabled", screens[3]);
			}
		}
	}
}
