using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FM_Player.Tests
{
	/// <summary>
	/// Each feature through the device, one device a test with its own ANDROID_ID, since ServerWS
	/// keeps its state for the process; a new server for each test that needs one. Screens count
	/// from the welcome screen, then the radio screen as it opens.
	/// </summary>
	public class FeatureTests
	{
		[Fact]
		public void Launch_OpensRadioScreenAfterWelcomeScreen()
		{
			string[] screens = Host.Device("launch");
			Assert.StartsWith("WelcomeActivity\n", screens[0]);
			Assert.StartsWith("RadioActivity\n", screens[1]);
		}

		[Fact]
		public void Radio_PlaysTheStreamAndStops()
		{
			using (Host.Server())
			{
				string[] screens = Host.Device("radio", "wait 1.5", "tap radio_btn_stop", "wait 1");
				Assert.Contains("radio_txt_antena \"En vivo\"", screens[2]);
				Assert.Contains("radio_btn_play \"Play\" visible disabled", screens[2]);
				Assert.Contains("radio_btn_stop \"Stop\" visible enabled", screens[2]);
				Assert.Contains("radio_img_antena visible enabled ic_antena_on", screens[2]);
				Assert.Contains("radio_txt_antena \"En espera\"", screens[4]);
				Assert.Contains("radio_btn_play \"Play\" visible enabled", screens[4]);
				Assert.Contains("radio_img_antena visible enabled ic_antena_off", screens[4]);
			}
			// A slow stream keeps the screen answering while it opens.
			using (Host.Server("3"))
			{
				// With the stream held back 3 s, screen 2 is answered while the stream is still
				// opening, and screen 3 after it has begun.
				string[] screens = Host.Device("slow", "wait 0", "wait 4");
				Assert.Contains("radio_txt_antena \"Buscando señal...\"", screens[2]);
				Assert.Contains("radio_txt_antena \"En vivo\"", screens[3]);
			}
		}

		[Fact]
		public void Session_ToastShowsTheServersNumber()
		{
			using (Host.Server())
				Assert.Contains("toast: Session Iniciada 1\n", string.Concat(Host.Device("session")));
			// With no server at first, the session is asked for again once there is one.
			using (var device = new Host("Device", "retry"))
			{
				device.WaitFor("toast: Session Iniciada -1");
				using (Host server = Host.Server())
				{
					device.Send("tap radio_btn_comment", "type txt_messenger_text Hola", "tap btn_messenger_send");
					server.WaitFor("SendMessenger");
					// The server logs the arguments in order: id, sessionid, then msg. Session 1
					// therefore means the device got its session from the new server.
					Assert.Contains("SendMessenger(retry, 1, Hola)", server.Output);
				}
			}
		}

		[Fact]
		public void Billboard_ShowsTheNextImageElevenTicksLater()
		{
			using (Host.Server())
			{
				string[] screens = Host.Device("billboard", "wait 10.5", "wait 1.1");
				Assert.Contains("radio_image visible enabled bitmap 320x200", screens[2]);
				Assert.Contains("radio_image visible enabled bitmap 240x160", screens[3]);
			}
		}

		[Fact]
		public void SignUp_ClosesOnAConfirmedName_AndTheDeviceIsGreeted()
		{
			using (Host.Server())
			{
				string[] screens = Host.Device("signup", "tap radio_btn_signup", "tap sup_btn_signup",
					"type sup_txt_nombre Ana", "tap sup_btn_signup");
				Assert.Contains("radio_btn_signup \"Registrarse\" visible", screens[2]);
				Assert.Contains("-- Dialog_SignUp", screens[3]);
				// Screen 3 follows the tap with no name typed, so the dialog stays open; screen 5
				// follows the tap after typing Ana.
				Assert.DoesNotContain("-- Dialog_SignUp", screens[5]);
				Assert.Contains("radio_txt_usuario \"Hola Ana\"", screens[5]);
				Assert.Contains("radio_btn_signup \"Registrarse\" invisible", screens[5]);
				// A second device with the same id, against the same running server, is greeted at
				// once, because the server keeps names by id in memory.
				screens = Host.Device("signup", "wait 0");
				Assert.Contains("radio_txt_usuario \"Hola Ana\"", screens[2]);
				Assert.Contains("radio_btn_signup \"Registrarse\" invisible", screens[2]);
			}
		}

		[Fact]
		public void Message_ShowsTheServersReply_OrThatItWasNotSent()
		{
			string[] commands = { "tap radio_btn_comment", "tap btn_messenger_send", "type txt_messenger_text Hola", "tap btn_messenger_send" };
			using (Host.Server())
			{
				string[] screens = Host.Device("message", commands);
				Assert.Contains("-- Dialog_Send", screens[3]);
				// A toast is printed during its command's Run, before that command's "== " line.
				// So the reply to the last send ends screen 4, and screen 5 shows the dialog
				// closed.
				Assert.Contains("toast: Mensaje 1 recibido\n", screens[4]);
				Assert.DoesNotContain("-- Dialog_Send", screens[5]);
			}
			Assert.Contains("toast: MENSAJE NO ENVIADO\n", Host.Device("message", commands)[4]);
		}

		[Fact]
		public void BackKey_ClosesRadioScreen_AndEndsItsStreamAndTimer()
		{
			using (Host server = Host.Server(), device = new Host("Device", "back"))
			{
				device.WaitFor("toast: Session Iniciada");
				device.Send("back");
				// Serve prints left /radio when writing the stream fails once the device has
				// dropped it.
				server.WaitFor("left /radio");
				Assert.Contains("left /radio", server.Output);
				device.Send("wait 12");
				// Screen 2 follows back and lists no activity. The 12 s wait outlasts the
				// billboard's step of about 11 s, so the lack of any request for 2.jpg shows that
				// the timer ended.
				Assert.StartsWith("closed\n", device.Close()[2]);
				Assert.DoesNotContain("2.jpg", server.Output);
			}
		}
	}
}
