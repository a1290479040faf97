// Stand-in for Android.Graphics: images are decoded with System.Drawing and kept by their size.
using System;
using System.IO;

namespace Android.Graphics
{
	public class Bitmap
	{
		internal int Width;
		internal int Height;
	}

	public static class BitmapFactory
	{
		// null for bytes that aren't an image.
		public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
		{
			try
			{
				using (var image = new System.Drawing.Bitmap(new MemoryStream(data, offset, length)))
					return new Bitmap { Width = image.Width, Height = image.Height };
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
