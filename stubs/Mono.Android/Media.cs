// Stand-in for Android.Media: the player opens its source by HTTP and reads the stream for the
// main loop without playing sound; its events come on the loop as Android's do.
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Android.OS;

namespace Android.Media
{
	public class MediaPlayer
	{
		const int BufferSize = 8000;
		string url;
		WebRequest request;
		Stream stream;
		int buffered;

		public event EventHandler<BufferingUpdateEventArgs> BufferingUpdate;
		public event EventHandler<ErrorEventArgs> Error;
		public event EventHandler Prepared;

		// Back to Idle; an open stream is closed.
		public void Reset()
		{
			if (request != null)
				request.Abort();
			url = null;
			request = null;
			stream = null;
		}

		public void SetDataSource(string path)
		{
			if (url != null)
				throw new InvalidOperationException("SetDataSource called in a state other than Idle");
			url = path;
		}

		// Opens the source without blocking the loop; Prepared, or Error when it can't be opened,
		// comes on the loop.
		public void PrepareAsync()
		{
			WebRequest opening = request = WebRequest.Create(url);
			opening.GetResponseAsync().ContinueWith(response => Looper.Post(() => Opened(opening, response), 0));
		}

		void Opened(WebRequest opening, Task<WebResponse> response)
		{
			if (opening != request)
				return;
			if (response.Status != TaskStatus.RanToCompletion)
			{
				Raise(MediaError.Unknown);
				return;
			}
			stream = response.Result.GetResponseStream();
			buffered = 0;
			Prepared?.Invoke(this, EventArgs.Empty);
		}

		public void Start()
		{
			Read(stream);
		}

		// Stop in Idle is an invalid operation: Android reports it as error -38.
		public void Stop()
		{
			if (stream == null)
			{
				Raise((MediaError)(-38));
				return;
			}
			request.Abort();
			stream = null;
		}

		// The stream is closed, and no more events come.
		public void Release()
		{
			Reset();
			BufferingUpdate = null;
			Error = null;
			Prepared = null;
		}

		// Each chunk is read without blocking the loop, and handled on it.
		void Read(Stream source)
		{
			byte[] chunk = new byte[4096];
			source.ReadAsync(chunk, 0, chunk.Length).ContinueWith(read => Looper.Post(() => Received(source, read), 0));
		}

		void Received(Stream source, Task<int> read)
		{
			if (source != stream)
				return;
			if (read.Status != TaskStatus.RanToCompletion || read.Result == 0)
			{
				request.Abort();
				stream = null;
				Raise(MediaError.Unknown);
				return;
			}
			if (buffered < BufferSize)
			{
				buffered = Math.Min(BufferSize, buffered + read.Result);
				BufferingUpdate?.Invoke(this, new BufferingUpdateEventArgs(buffered * 100 / BufferSize));
			}
			Read(source);
		}

		void Raise(MediaError what)
		{
			Looper.Post(() => Error?.Invoke(this, new ErrorEventArgs(what)), 0);
		}

		public class BufferingUpdateEventArgs : EventArgs
		{
			internal BufferingUpdateEventArgs(int percent)
			{
				Percent = percent;
			}

			public int Percent { get; }
		}

		public class ErrorEventArgs : EventArgs
		{
			internal ErrorEventArgs(MediaError what)
			{
				What = what;
			}

			public MediaError What { get; }
		}
	}

	public enum MediaError
	{
		Unknown = 1
	}
}
