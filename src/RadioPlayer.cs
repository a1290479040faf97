/*
 * Wraps a MediaPlayer that streams the URL from the Radio_Streaming_Path resource and reports each
 * status change as text through eventSendMensaje. Play resets the player and prepares it
 * asynchronously. player_Prepared then starts playback and sets Encendido, buffering updates
 * report percentages, and errors set Error. Stop returns to Apagado. Release frees the player,
 * after which Stop returns at once.
 */
using System;
using Android.Media;
using Android.Content;
using Android.OS;

namespace FM_Player
{
	public delegate void MensajeHanded(string mensaje);

	public enum enumPlayerStatus
	{
		Apagado,
		Encendido,
		Error
	}

	public class RadioPlayer
	{
		public event MensajeHanded eventSendMensaje;

		Context context;
		MediaPlayer player;
		
		public RadioPlayer(Context ctx)
		{
			context = ctx;
			url = ctx.Resources.GetString(Resource.String.Radio_Streaming_Path);
			estado = enumPlayerStatus.Apagado;

			player = new MediaPlayer ();
			player.BufferingUpdate += new EventHandler<MediaPlayer.BufferingUpdateEventArgs> (player_BufferingUpdate);
			player.Error += new EventHandler<MediaPlayer.ErrorEventArgs> (player_Error);
			player.Prepared += new EventHandler (player_Prepared);
		}
		
		string url;
		enumPlayerStatus estado;
		public enumPlayerStatus Estado{ get{ return estado; } }
		
		/// <summary>
		/// The state returned is read before preparation ends, because Encendido is set later in
		/// player_Prepared.
		/// </summary>
		public enumPlayerStatus Play()
		{
			try 
			{
				SendMensaje(context.Resources.GetString(Resource.String.Radio_Status_Search));
				player.Reset ();
				player.SetDataSource (url);
				// PrepareAsync returns at once: player_Prepared starts the stream when it is ready,
				// and a stream that can't be opened comes to player_Error.
				player.PrepareAsync ();
			} 
			catch (Exception) 
			{
				// Stop then resets the state to Apagado and sends Waiting, so Play returns Apagado
				// here. The NoConnection text, sent last, is the one listeners are left with.
				estado = enumPlayerStatus.Error;
				Stop();
				SendMensaje(context.Resources.GetString(Resource.String.Radio_Status_NoConnection));
			}
			return estado;
		}
		
		public void Stop()
		{
			// After Release the player is null, and Stop does nothing.
			if (player == null)
				return;
			player.Reset ();
			player.Stop ();
			estado = enumPlayerStatus.Apagado;
			SendMensaje(context.Resources.GetString(Resource.String.Radio_Status_Waiting));
		}
		
		public void Release()
		{
			player.Release ();
			player = null;
		}
		
		void player_Error (object sender, MediaPlayer.ErrorEventArgs e)
		{
			// An error code whose text contains -38 only reports Waiting and keeps the state. Any
			// other code sets Error and shows the code after the error text.
			if (!(e.What.ToString ().Contains ("-38")))
			{
				estado = enumPlayerStatus.Error;
				SendMensaje(context.Resources.GetString(Resource.String.Radio_Status_Error) + e.What.ToString ());
				return;
			}
			SendMensaje(context.Resources.GetString(Resource.String.Radio_Status_Waiting));
		}

		void player_BufferingUpdate (object sender, MediaPlayer.BufferingUpdateEventArgs e)
		{
			// Example: 45 shows the Buffer text followed by "45%". At 100 the Playing text is
			// shown instead.
			if (e.Percent < 100)
				SendMensaje(context.Resources.GetString(Resource.String.Radio_Status_Buffer) + e.Percent + "%");
			else
				SendMensaje(context.Resources.GetString(Resource.String.Radio_Status_Playing));
		}

		void player_Prepared (object sender, EventArgs e)
		{
			SendMensaje(context.Resources.GetString(Resource.String.Radio_Status_Search));
			player.Start ();
			estado = enumPlayerStatus.Encendido;
			SendMensaje(context.Resources.GetString(Resource.String.Radio_Status_Buffering));
		}
		
		void SendMensaje (string txt)
		{
			// With no listener, messages are dropped.
			if (eventSendMensaje != null)
				eventSendMensaje.Invoke (txt);
		}
	}
}
