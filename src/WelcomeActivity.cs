using Android.App;
using Android.OS;

namespace FM_Player
{
	/// <summary>
	/// The welcome screen. After a 3 s countdown the radio screen opens and this one finishes.
	/// </summary>
	[Activity (Label = "FM RIO 2.0", MainLauncher = true, Theme="@android:style/Theme.Black.NoTitleBar.Fullscreen", ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
	public class WelcomeActivity : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.WelcomeUI);
			new CuentaAtras(3000, 1000, this, RadioActivity.Intancia()).Start();
		}
	}
}
