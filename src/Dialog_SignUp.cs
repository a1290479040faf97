/*
 * A dialog with no title bar and its own animation that collects a name and an email and registers
 * them through ServerWS.SignUp. SignUp returns the user name the server holds for this device. A
 * non-empty reply raises mOnSignUpComplete with the typed name and email and closes the dialog. An
 * empty reply keeps the dialog open, so the user can try again.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using FM_Player.WS;


namespace FM_Player
{
	public class OnSignUpEventArgs : EventArgs
	{
		string mName;
		string mEmail;

		public string FirstName {
			get{ return mName; }
			set{ mName = value; }
		}

		public string Email {
			get{ return mEmail; }
			set{ mEmail = value; }
		}

		public OnSignUpEventArgs(string name, string email)
		{ 
			FirstName = name;
			Email = email;
		}
	}

	class Dialog_SignUp : DialogFragment 
	{
		EditText txtName;
		EditText txtEmail;

		Button btnSignUp;

		public event EventHandler<OnSignUpEventArgs> mOnSignUpComplete;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView (inflater, container, savedInstanceState);
			View view = inflater.Inflate (Resource.Layout.dialog_sign_up, container, false);

			txtName = view.FindViewById<EditText> (Resource.Id.sup_txt_nombre);
			txtEmail = view.FindViewById<EditText> (Resource.Id.sup_txt_email);
			btnSignUp = view.FindViewById<Button> (Resource.Id.sup_btn_signup);
			btnSignUp.Click += new EventHandler (btnSignUp_Click);

			return view;
		}

		void btnSignUp_Click (object sender, EventArgs e)
		{
			// The reply is the stored user name, not an acknowledgement, so success means the
			// server now knows a name for this device.
			string result = ServerWS.SignUp(txtName.Text, txtEmail.Text);
			if (result != "")
			{
				mOnSignUpComplete.Invoke(this, new OnSignUpEventArgs(txtName.Text, txtEmail.Text));
				Dismiss();
			}
		}

		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			// RequestFeature has to run before the base call builds the dialog's content, while
			// the animation style can be set afterwards.
			Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
			base.OnActivityCreated(savedInstanceState);
			Dialog.Window.Attributes.WindowAnimations = Resource.Style.dialog_animation;
		}
		
	}	
}
