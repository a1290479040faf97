using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Provider;

namespace FM_Player
{
	/// <summary>
	/// Rotates server images named 1.jpg up to Count.jpg. Position is 1-based, and bitmaps are
	/// cached in the order they were downloaded.
	/// </summary>
	public class ImageAdapter
	{
		Context context;
		List<Bitmap> images;
		int position;

		int count_image = -1;
		public ImageAdapter(Context ctx)
		{
			context = ctx;
			images = new List<Bitmap>();
		}

		public int Count
		{
			get
			{
				// The count is fetched only once. A 0 from a failed request stays for the
				// adapter's whole life.
				if (count_image == -1)
				{
					count_image = ServerWS.GetImagesCount();
				}
				return count_image;
			}
		}

		public int Position
		{
			get{ return position; }
		}

		public Bitmap Current()
		{
			Bitmap image = null;
			if (Count <= 0)
				return null;

			// A position past the cache has not been downloaded yet.
			if (Position > images.Count)
			{
				image = ServerWS.GetImage(Position + ".jpg");
				if (image != null)
				{
					images.Add(image);
				}
			}
			else
			{
				image = images[position - 1];
			}
			return image;
		}

		public Bitmap Next()
		{
			position++;
			if (position > Count)
				position = 1;
			return Current();
		}
	}
}
