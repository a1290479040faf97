// Stand-in for Android.Views: views are built from the app's .axml layouts and kept as a tree;
// nothing is drawn.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Android.Content;
using Android.Widget;

namespace Android.Views
{
	public class View
	{
		internal int Id;
		internal Context Context;
		internal readonly List<View> Children = new List<View>();

		public event EventHandler Click;

		public bool Enabled { get; set; } = true;

		public ViewStates Visibility { get; set; }

		public T FindViewById<T>(int id) where T : View
		{
			if (Id == id)
				return (T)this;
			foreach (View child in Children)
			{
				T found = child.FindViewById<T>(id);
				if (found != null)
					return found;
			}
			return null;
		}

		// A tap on an invisible or disabled view does nothing.
		internal void Tap()
		{
			if (Enabled && Visibility == ViewStates.Visible && Click != null)
				Click(this, EventArgs.Empty);
		}
	}

	public class ViewGroup : View
	{
	}

	public class LayoutInflater
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
		readonly Context context;

		internal LayoutInflater(Context context)
		{
			this.context = context;
		}

		// The app inflates with no root to attach to.
		public View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			// The root and attachToRoot arguments are ignored and the built view is returned
			// unattached, whereas Android adds it to a given root when attachToRoot is true.
			return Build(XDocument.Load(context.Resources.File(resource)).Root);
		}

		View Build(XElement element)
		{
			View view;
			switch (element.Name.LocalName)
			{
				case "Button": view = new Button(); break;
				case "EditText": view = new EditText(); break;
				case "TextView": view = new TextView(); break;
				case "ImageView": view = new ImageView(); break;
				// Every other tag, layouts included, becomes a plain ViewGroup; Android builds the
				// named class and fails on an unknown one.
				default: view = new ViewGroup(); break;
			}
			view.Context = context;
			string id = (string)element.Attribute(android + "id");
			string text = (string)element.Attribute(android + "text");
			string src = (string)element.Attribute(android + "src");
			if (id != null)
				view.Id = context.Resources.Id("id/" + id.Substring(id.IndexOf('/') + 1));
			if (text != null)
				((TextView)view).Text = text.StartsWith("@string/") ? context.Resources.GetString(context.Resources.Id(text.Substring(1))) : text;
			if (src != null)
				((ImageView)view).SetImageResource(context.Resources.Id(src.Substring(1)));
			foreach (XElement child in element.Elements())
				view.Children.Add(Build(child));
			return view;
		}
	}

	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4
	}

	public enum Keycode
	{
		Back = 4
	}

	public class KeyEvent
	{
		internal KeyEvent(Keycode keyCode)
		{
			KeyCode = keyCode;
		}

		public Keycode KeyCode { get; }
	}

	public enum WindowFeatures
	{
		NoTitle = 1
	}

	public class Window
	{
		internal View Content;

		public WindowManagerLayoutParams Attributes { get; } = new WindowManagerLayoutParams();

		public bool RequestFeature(WindowFeatures featureId)
		{
			if (Content != null)
				throw new InvalidOperationException("requestFeature() must be called before adding content");
			return true;
		}
	}

	public class WindowManagerLayoutParams
	{
		public int WindowAnimations { get; set; }
	}
}
