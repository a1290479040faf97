// Stand-in for Android.Widget: views hold their text and image; a toast is handed to the device.
using System;
using System.IO;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Widget
{
	public class TextView : View
	{
		public string Text { get; set; } = "";
	}

	public class EditText : TextView
	{
	}

	public class Button : TextView
	{
	}

	public class ImageView : View
	{
		// A drawable's name or a bitmap's size.
		internal string Image;

		public void SetImageResource(int resId)
		{
			Image = Path.GetFileNameWithoutExtension(Context.Resources.File(resId));
		}

		public void SetImageBitmap(Bitmap bm)
		{
			Image = "bitmap " + bm.Width + "x" + bm.Height;
		}
	}

	public class Toast
	{
		internal static Action<string> Shown = delegate { };
		string text;

		public static Toast MakeText(Context context, string text, ToastLength duration)
		{
			return new Toast { text = text };
		}

		public void Show()
		{
			Shown(text);
		}
	}

	public enum ToastLength
	{
		Long = 1
	}
}
