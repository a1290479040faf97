// The host's part of the Android stand-in, a phone without a screen: it starts the app's
// launcher activity, plays a person's taps, typing and back key read from standard input
// (tap NAME, type NAME TEXT, back, wait SECONDS), and prints the screen after each, and when
// another activity comes on top.
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Device
{
	static class Program
	{
		static Activity top;

		static void Main()
		{
			Type launcher = typeof(FM_Player.Resource).Assembly.GetTypes().First(type => type.GetCustomAttributes(typeof(ActivityAttribute), false).Cast<ActivityAttribute>().Any(activity => activity.MainLauncher));
			Toast.Shown = text => Console.WriteLine("toast: " + text);
			Looper.Post(() =>
			{
				new Context().StartActivity(launcher);
				Watch();
			}, 0);
			new Thread(() =>
			{
				string line;
				while ((line = Console.ReadLine()) != null)
				{
					string[] words = line.Split(new[] { ' ' }, 3);
					if (words[0] == "wait")
						Thread.Sleep((int)(double.Parse(words[1], CultureInfo.InvariantCulture) * 1000));
					Looper.Post(() =>
					{
						Run(words);
						Print();
					}, 0);
				}
				Looper.Post(() => Looper.Quit = true, 0);
			}).Start();
			Looper.Loop();
		}

		static void Run(string[] words)
		{
			Activity activity = Activity.Stack.LastOrDefault();
			if (activity == null)
				return;
			if (words[0] == "back")
			{
				if (activity.Shown != null)
					activity.Shown.Dismiss();
				else
				{
					// The result of OnKeyDown is ignored: the activity is finished whenever it is
					// still on the stack afterwards. On Android, an override that returns true for
					// the back key keeps the activity open.
					activity.OnKeyDown(Keycode.Back, new KeyEvent(Keycode.Back));
					if (Activity.Stack.Contains(activity))
						activity.Finish();
				}
			}
			if (words[0] != "tap" && words[0] != "type")
				return;
			View view = Find(activity, words[1]);
			if (view == null)
				Console.WriteLine("no view " + words[1]);
			else if (words[0] == "tap")
				view.Tap();
			else
				((TextView)view).Text = words.Length > 2 ? words[2] : "";
		}

		// In the shown dialog first, then in the activity.
		static View Find(Activity activity, string name)
		{
			var field = typeof(FM_Player.Resource.Id).GetField(name);
			if (field == null)
				return null;
			int id = (int)field.GetValue(null);
			View dialog = activity.Shown == null ? null : activity.Shown.Dialog.Window.Content.FindViewById<View>(id);
			return dialog ?? activity.FindViewById<View>(id);
		}

		static void Watch()
		{
			if (Activity.Stack.LastOrDefault() != top)
				Print();
			Looper.Post(Watch, 100);
		}

		static void Print()
		{
			top = Activity.Stack.LastOrDefault();
			Console.WriteLine("== " + string.Join(" ", Activity.Stack.Select(activity => activity.GetType().Name).DefaultIfEmpty("closed")));
			if (top == null)
				return;
			Print(top, top.Content);
			if (top.Shown != null)
			{
				Console.WriteLine("-- " + top.Shown.GetType().Name);
				Print(top, top.Shown.Dialog.Window.Content);
			}
		}

		static void Print(Activity activity, View view)
		{
			if (view.Id != 0)
			{
				TextView text = view as TextView;
				ImageView image = view as ImageView;
				Console.WriteLine(activity.Resources.Name(view.Id).Substring(3)
					+ (text == null ? "" : " \"" + text.Text + "\"")
					+ (view.Visibility == ViewStates.Visible ? " visible" : " invisible")
					+ (view.Enabled ? " enabled" : " disabled")
					+ (image == null || image.Image == null ? "" : " " + image.Image));
			}
			foreach (View child in view.Children)
				Print(activity, child);
		}
	}
}
