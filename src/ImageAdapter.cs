using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Provider;

namespace FM_Player
{
	/// <summary>
	/// Rotates server images named 1.jpg up to Count.jpg. Position is 1-based, and each position
	/// keeps its bitmap in the cache, or null when its download failed.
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
				// The count is fetched until a request gives images. A 0 from a failed request
				// is asked again on the next read.
				if (count_image <= 0)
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
			// With no images the rotation starts again at 1, as the cache does.
			if (Count <= 0)
			{
				position = 0;
				return null;
			}

			// A position past the cache has not been downloaded yet.
			if (Position > images.Count)
			{
				image = ServerWS.GetImage(Position + ".jpg");
				images.Add(image);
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
