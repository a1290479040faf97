// Stand-in for Android.OS: the app's one main loop runs posted callbacks at their due times,
// in real time, on the thread that the device runs it on.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
	public class Bundle
	{
	}

	public abstract class CountDownTimer
	{
		readonly long millisInFuture;
		readonly long countDownInterval;
		int cancels;

		protected CountDownTimer(long millisInFuture, long countDownInterval)
		{
			this.millisInFuture = millisInFuture;
			this.countDownInterval = countDownInterval;
		}

		public abstract void OnFinish();

		public abstract void OnTick(long millisUntilFinished);

		// The callbacks of a start run only while no Cancel has come since.
		public void Start()
		{
			int run = cancels;
			for (long after = 0; after < millisInFuture; after += countDownInterval)
			{
				long left = millisInFuture - after;
				Looper.Post(() => { if (run == cancels) OnTick(left); }, after);
			}
			Looper.Post(() => { if (run == cancels) OnFinish(); }, millisInFuture);
		}

		public void Cancel()
		{
			cancels++;
		}
	}

	internal static class Looper
	{
		static readonly List<KeyValuePair<long, Action>> queue = new List<KeyValuePair<long, Action>>();
		static readonly Stopwatch clock = Stopwatch.StartNew();
		internal static bool Quit;

		// Safe from any thread; callbacks due at the same time run in the order they were posted.
		internal static void Post(Action callback, long delayMillis)
		{
			lock (queue)
			{
				long due = clock.ElapsedMilliseconds + delayMillis;
				int index = queue.FindIndex(entry => entry.Key > due);
				queue.Insert(index < 0 ? queue.Count : index, new KeyValuePair<long, Action>(due, callback));
				Monitor.Pulse(queue);
			}
		}

		internal static void Loop()
		{
			while (!Quit)
			{
				Action callback;
				lock (queue)
				{
					long wait = queue.Count == 0 ? Timeout.Infinite : Math.Max(0, queue[0].Key - clock.ElapsedMilliseconds);
					if (wait != 0)
					{
						Monitor.Wait(queue, (int)wait);
						continue;
					}
					callback = queue[0].Value;
					queue.RemoveAt(0);
				}
				callback();
			}
		}
	}
}
