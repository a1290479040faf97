// Stand-in for Android.App: activities on one stack, started and finished (then destroyed) in
// place, and dialog fragments shown above the activity that opened them.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public string Theme { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
	}

	public class Activity : Context
	{
		internal static readonly List<Activity> Stack = new List<Activity>();
		internal View Content;
		internal DialogFragment Shown;

		protected internal virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		public void SetContentView(int layoutResID)
		{
			Content = new LayoutInflater(this).Inflate(layoutResID, null, false);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return Content.FindViewById<T>(id);
		}

		protected internal virtual void OnDestroy()
		{
		}

		public virtual void Finish()
		{
			// Removal and OnDestroy happen at once, with no pause or stop first, while Android
			// destroys a finished activity later on its main loop.
			if (Stack.Remove(this))
				OnDestroy();
		}

		// Finishes the activity started for a result with this code; nothing here starts one.
		public void FinishActivity(int requestCode)
		{
		}

		public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
		{
			return false;
		}

		public FragmentManager FragmentManager
		{
			get { return new FragmentManager { Activity = this }; }
		}
	}

	public class FragmentManager
	{
		internal Activity Activity;

		public FragmentTransaction BeginTransaction()
		{
			return new FragmentTransaction { Activity = Activity };
		}
	}

	public class FragmentTransaction
	{
		internal Activity Activity;
	}

	public class Dialog
	{
		public Window Window { get; } = new Window();
	}

	public class DialogFragment
	{
		Activity activity;
		View view;

		public Dialog Dialog { get; private set; }

		public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return null;
		}

		public virtual void OnActivityCreated(Bundle savedInstanceState)
		{
			Dialog.Window.Content = view;
		}

		public void Show(FragmentTransaction transaction, string tag)
		{
			activity = transaction.Activity;
			Dialog = new Dialog();
			// The view is built inside Show, while Android builds it after the transaction commits
			// later.
			view = OnCreateView(new LayoutInflater(activity), null, null);
			OnActivityCreated(null);
			activity.Shown = this;
		}

		public void Dismiss()
		{
			if (activity.Shown == this)
				activity.Shown = null;
		}
	}
}
