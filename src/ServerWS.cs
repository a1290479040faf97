/*
 * A static gateway to the server. Inicializar must run first, because it stores the context and
 * builds the service and image URLs from resources. A SOAP proxy is created on first use. The
 * device ID, session id and user name are kept in static fields once fetched. Image data comes
 * over plain HTTP downloads. Failures are caught and turned into defaults such as "", 0, null or
 * "-1".
 */
using System;
using Android.Content;
using Android.Provider;
using Android.Graphics;

using FM_Player.WS;


namespace FM_Player
{
	public static class ServerWS
	{
		static Context context;
		static proxy ws;
		static string Url;
		static string Url_WS;
		static string Url_Img;
		static string sessionid;
		static string _ID;

		public static void Inicializar(Context ctx)
		{
			context = ctx;
			string path = context.Resources.GetString(Resource.String.WS_Path);
			string img = context.Resources.GetString(Resource.String.WS_Img);
			Url = "http://" + IP + "/" + path;
			Url_WS = Url + "proxy.asmx";
			Url_Img = Url + img;
		}

		public static string ID
		{
			get
			{
				try
				{
					if (string.IsNullOrEmpty(_ID))
					{
						// Once the ID is non-empty it is kept. A failure, such as reading before
						// Inicializar sets the context, returns the current value, which may be
						// null.
						_ID = Settings.Secure.GetString(context.ContentResolver, Settings.Secure.AndroidId);
					}
				}
				catch (Exception){}
				return _ID;
			}
		}

		public static string IP
		{
			get{ return context.Resources.GetString(Resource.String.WS_IP); }
		}

		public static bool Ping()
		{
			// Ping always returns true, so the checks in OpenWS and GetData always pass.
			return true;
		}

		private static bool OpenWS()
		{
			// The proxy is built once, and its Url is set only then, so a later Inicializar does
			// not change it.
			if (ws == null)
			{
				ws = new proxy();
				try
				{
					ws.Url = Url_WS;
				}
				catch (Exception){}
				
			}
			return Ping();
		}

		public static string SessionId
		{
			get
			{
				if (string.IsNullOrEmpty(sessionid))
				{
					// "-1" is the value sent to RunSession, and the one returned when the call
					// fails. A failed call leaves no session, so the next read tries again.
					sessionid = "-1";
					if (OpenWS())
					{
						try
						{
							sessionid = ws.RunSession(ID, sessionid);
						}
						catch (Exception)
						{
							sessionid = null;
							return "-1";
						}
					}
				}
				return sessionid;
			}
		}

		static string username = "";
		public static string UserName
		{
			get
			{
				// A null or empty name is fetched again on every read, and a non-empty one is kept
				// for good.
				if (string.IsNullOrEmpty(username))
				{
					try
					{
						if (OpenWS())
						{
							username = ws.GetName(ID);
						}
					}
					catch (Exception) { }
				}
				return username;
			}
		}

		public static int GetImagesCount()
		{
			int count = 0;
			try
			{
				// The page body must parse as an Int16; for example, "5" gives 5. The empty page
				// that GetData returns on failure fails to parse and yields 0.
				count = Convert.ToInt16(GetData(Url_Img + "cartelera.aspx"));
			}
			catch (Exception){}
			return count;
		}

		public static string GetData(string page)
		{
			if (!Ping())
				return "";
			string data = "";
			try
			{
				using (System.Net.WebClient webClient = new System.Net.WebClient())
				{
					byte[] myDataBuffer = webClient.DownloadData(page);
					// The body is decoded as UTF-8.
					data = System.Text.Encoding.UTF8.GetString(myDataBuffer);
				}
			}
			catch (Exception)
			{
				// On failure the page is empty.
				data = "";
			}
			return data;
		}

		public static Bitmap GetImage(string fileimage)
		{
			string urlPage = Url_Img + fileimage;
			Bitmap image = null;
			try
			{
				using (System.Net.WebClient webClient = new System.Net.WebClient())
				{
					byte[] myDataBuffer = webClient.DownloadData(urlPage);
					// An empty body gives null. DecodeByteArray also returns null when the bytes
					// are not a decodable image.
					if (myDataBuffer != null && myDataBuffer.Length > 0)
					{
						image = BitmapFactory.DecodeByteArray(myDataBuffer, 0, myDataBuffer.Length);
					}
				}
			}
			catch (Exception){}	
			return image;
		}

		public static void SendRadioError()
		{
			try
			{
				// This uses the stored sessionid field rather than SessionId, so it never starts a
				// session itself.
				if (OpenWS())
					ws.ErrorSession(ID, sessionid);
			}
			catch (Exception){}
		}
		
		public static string SendMensaje(string msg)
		{
			string result = "MENSAJE NO ENVIADO";
			try
			{
				if (OpenWS())
				{
					// Reading SessionId here may first start a session. Any failure returns the
					// fallback text.
					result = ws.SendMessenger(ID, SessionId, msg);
				}
			}
			catch {}
			return result;
		}

		public static string SignUp(string name, string email)
		{
			try
			{
				if (OpenWS())
				{
					ws.SignUp(ID, name, email);
				}
			}
			catch {}
			// The SignUp call's own result is not used. The returned UserName is fetched again if
			// it was empty, and Dialog_SignUp treats a non-empty value as success.
			return UserName;
		}
	}
}
