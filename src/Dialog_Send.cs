/*
 * A dialog that takes a typed message and sends it through ServerWS.SendMensaje. Before closing,
 * it passes the server's reply to listeners in OnSendMenssengerEventArgs. The click handler is
 * attached in OnCreateView, so sending is possible only once the view is inflated.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using FM_Player.WS;



namespace FM_Player
{
	public class OnSendMenssengerEventArgs : EventArgs
	{
		string mensaje;
		public string Mensaje
		{
			get{ return mensaje; }
			set{ mensaje = value; }
		}

		public OnSendMenssengerEventArgs (string mens)
		{
			mensaje = mens;
		}
	}

	public class Dialog_Send : DialogFragment
	{
		public event EventHandler<OnSendMenssengerEventArgs> mOnSendMenssengerComplete;
		
		EditText txt_mensaje;
		Button btn_send;
		
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView (inflater, container, savedInstanceState);
			View view = inflater.Inflate (Resource.Layout.dialog_send_messeger, container, false);

			txt_mensaje = view.FindViewById<EditText> (Resource.Id.txt_messenger_text);
			btn_send = view.FindViewById<Button> (Resource.Id.btn_messenger_send);
			btn_send.Click += new EventHandler (btn_send_Click);

			return view;
		}

		void btn_send_Click (object sender, EventArgs e)
		{
			// With an empty box nothing is sent and the dialog stays open.
			if (txt_mensaje.Text == "")
				return;
			
			string result = ServerWS.SendMensaje(txt_mensaje.Text);
			txt_mensaje.Text = "";

			// Listeners get the server's reply, or SendMensaje's fallback text when the call
			// failed, not the typed message.
			mOnSendMenssengerComplete.Invoke(this, new OnSendMenssengerEventArgs(result));
			Dismiss();
		}
	}

}
