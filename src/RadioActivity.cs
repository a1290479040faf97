/*
 * The main portrait screen. It plays the stream, reflects player status on its buttons and
 * antenna, and rotates server images. A one-second timer restarts itself and steps through
 * start-up: it first starts playback, then sets up ServerWS, shows the first image, the user name
 * and a session toast. After that it changes the image every eleven ticks. The sign-up and message
 * dialogs are opened from buttons, and their completion events refresh the name or show the reply.
 */
using System;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Content;
using Android.Media;
using Android.Provider;


namespace FM_Player
{
	[Activity (Label = "FM RIO 2.0", LaunchMode = Android.Content.PM.LaunchMode.SingleInstance, Theme="@android:style/Theme.Black.NoTitleBar.Fullscreen", ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]			
	public class RadioActivity : Activity
	{
		static RadioActivity intancia;
		/// <summary>
		/// Returns one static instance, created with new on the first call and reused afterwards.
		/// </summary>
		public static RadioActivity Intancia()
		{
			if (intancia == null)
				intancia = new RadioActivity();
			return intancia;
		}
		
		RadioPlayer radio;
		ImageAdapter images;
		
		Button btn_play;
		Button btn_stop;
		ImageView icon_antena;
		TextView txt_antena;
		
		TextView txt_name;
		TextView txt_user;
		Button btn_comment;
		Button btn_signup;
		
		ImageView foto;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.radio);
			Inicializar();
			
			txt_antena.Text = Resources.GetString(Resource.String.Radio_Status_Search);
			radio = new RadioPlayer(this);
			radio.eventSendMensaje += new MensajeHanded(radio_eventSendMensaje);
			
			images = new ImageAdapter(this);
			
			// Both the length and the interval are 1000 ms, so eventFinish fires about once a
			// second, and the handler restarts the timer each time.
			timer_session = new MyCountDown(1000, 1000);
			timer_session.eventFinish += new EventHandler(timer_session_eventFinish);
			timer_session.Start();
		}

		MyCountDown timer_session;
		/// <summary>
		/// Phase counter for the timer: -2 and -1 are the two start-up steps, then 0 to 10 count
		/// the ticks between images.
		/// </summary>
		int count = -2;
		void timer_session_eventFinish (object sender, EventArgs e)
		{
			// Trace: the first tick sees -2 and starts the radio, then count becomes -1; the
			// second tick runs set-up and count becomes 0. Ticks then raise it to 11, which resets
			// it to 0 and shows the next image. So images change on the second tick, then on the
			// thirteenth, and so on.
			if (count == -2)
				radio.Play();
			if (count == -1)
			{
				// ServerWS must be initialised before Set_Image and Set_Name, because the image
				// count, images and user name all use the URLs and context it sets.
				ServerWS.Inicializar(this);
				Set_Image();
				Set_Name();
				// Reading SessionId here also opens the session on the server the first time it is
				// read.
				Toast.MakeText(this, "Session Iniciada " + ServerWS.SessionId, ToastLength.Long).Show();
			}

			count++;
			if (count > 10)
			{
				count = 0;
				Set_Image();
			}
			
			timer_session.Start();
		}
		

		void radio_eventSendMensaje (string mensaje)
		{
			// Every status message refreshes the controls: Play is enabled only while the player
			// is not Encendido, and Stop only while it is.
			bool encendido = radio.Estado == enumPlayerStatus.Encendido;
			btn_play.Enabled = !encendido;
			btn_stop.Enabled = encendido;
			icon_antena.SetImageResource(encendido ? Resource.Drawable.ic_antena_on : Resource.Drawable.ic_antena_off);
			txt_antena.Text = mensaje;
		}

		/// <summary>
		/// The timer restarts itself on every tick, so it is cancelled here, and the player is
		/// released.
		/// </summary>
		protected override void OnDestroy()
		{
			timer_session.Cancel();
			radio.Release();
			base.OnDestroy();
		}

		void Set_Image()
		{
			// Next returns null when there are no images or the download failed, and then the logo
			// is shown instead.
			Bitmap image = images.Next();
			if (image != null)
				foto.SetImageBitmap(image);
			else
				foto.SetImageResource(Resource.Drawable.logo);
			Set_Image_On();
		}
		
		void Set_Image_On()
		{
		}
		
		void Set_Image_Off()
		{	
		}
		
		void Set_Name()
		{
			// UserName asks the server again while it is empty, so each call here retries until a
			// name is known.
			if (!ServerWS.UserName.Equals(""))
			{
				try
				{
					txt_user.Text = "Hola " + ServerWS.UserName;
					btn_comment.Visibility = ViewStates.Visible;
					btn_signup.Visibility = ViewStates.Invisible;
				}
				catch (Exception){}
			}
			else
			{
				// Without a name, the comment and sign-up buttons are both shown.
				btn_comment.Visibility = ViewStates.Visible;
				btn_signup.Visibility = ViewStates.Visible;
			}
		}

		void btn_signup_Click (object sender, EventArgs e)
		{
			var transaction = FragmentManager.BeginTransaction();
			Dialog_SignUp signUpDialog = new Dialog_SignUp();
			signUpDialog.Show(transaction, "Registro");
			// Subscribing after Show still catches completion, because the event is raised only
			// from a later button click.
			signUpDialog.mOnSignUpComplete += signUpDialog_mOnSignUpComplete;
		}

		void signUpDialog_mOnSignUpComplete (object sender, OnSignUpEventArgs e)
		{
			// SignUp has already cached the name, so this shows the greeting and hides the sign-up
			// button.
			Set_Name();
		}

		public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
		{
			// Back closes the screen through this class's Finish, and then the key still goes on
			// to the base handling.
			if (e.KeyCode == Keycode.Back)
			   Finish();
			return base.OnKeyDown(keyCode, e);
		}

		void Inicializar()
		{
			btn_play = FindViewById<Button>(Resource.Id.radio_btn_play);
			btn_play.Click += (d, e) => 
			{ 
				radio.Play();
			};
			
			btn_stop = FindViewById<Button>(Resource.Id.radio_btn_stop);
			btn_stop.Click += (d, e) => 
			{
				radio.Stop();
			};

			icon_antena = FindViewById<ImageView>(Resource.Id.radio_img_antena);
			txt_antena = FindViewById<TextView>(Resource.Id.radio_txt_antena);

			foto = FindViewById<ImageView>(Resource.Id.radio_image);
			foto.SetImageResource (Resource.Drawable.logo);

			txt_name = FindViewById<TextView>(Resource.Id.radio_txt_name);
			txt_user = FindViewById<TextView>(Resource.Id.radio_txt_usuario);

			btn_signup = FindViewById<Button> (Resource.Id.radio_btn_signup);
			// Sign-up and comment stay hidden until Set_Name decides, after the timer's set-up
			// step.
			btn_signup.Visibility = ViewStates.Invisible;
			btn_signup.Click += new EventHandler (btn_signup_Click);

			btn_comment = FindViewById<Button> (Resource.Id.radio_btn_comment);
			btn_comment.Visibility = ViewStates.Invisible;
			btn_comment.Click += (sender, e) => {
				var transaction = FragmentManager.BeginTransaction ();

				Dialog_Send dialogFragment = new Dialog_Send ();
				dialogFragment.mOnSendMenssengerComplete += dialogFragment_mOnSendMenssengerComplete;
				dialogFragment.Show (transaction, "dialog fragment");
			};

		}

		void dialogFragment_mOnSendMenssengerComplete (object sender, OnSendMenssengerEventArgs e)
		{
			Toast.MakeText(this, e.Mensaje, ToastLength.Long).Show();
		}
		
		/// <summary>
		/// This Finish hides Activity.Finish inside this class: it closes the activity and then
		/// calls FinishActivity with request code -1.
		/// </summary>
		void Finish()
		{
			base.Finish();
			FinishActivity(-1);
		}
	}
}
