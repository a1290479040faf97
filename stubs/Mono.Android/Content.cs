// Stand-in for Android.Content: a context's resources are read from the app's Resources folder,
// beside its assembly, by the names of its FM_Player.Resource class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content.Res;

namespace Android.Content
{
	public class Context
	{
		Resources resources;

		public Resources Resources
		{
			get { return resources ?? (resources = new Resources(GetType())); }
		}

		public ContentResolver ContentResolver
		{
			get { return new ContentResolver(); }
		}

		public void StartActivity(Type type)
		{
			Activity activity = (Activity)Activator.CreateInstance(type);
			Activity.Stack.Add(activity);
			// The new activity is created and its OnCreate run at once, inside the caller, whereas
			// Android starts it later on the main loop.
			activity.OnCreate(null);
		}
	}

	public class ContentResolver
	{
	}
}

namespace Android.Content.PM
{
	public enum LaunchMode
	{
		SingleInstance = 3
	}

	public enum ScreenOrientation
	{
		Portrait = 1
	}
}

namespace Android.Content.Res
{
	public class Resources
	{
		readonly Dictionary<int, string> names = new Dictionary<int, string>();
		readonly string folder;

		internal Resources(Type app)
		{
			Type resource = app.Assembly.GetType(app.Namespace + ".Resource", true);
			foreach (Type kind in resource.GetNestedTypes())
				foreach (FieldInfo field in kind.GetFields())
					names[(int)field.GetValue(null)] = kind.Name.ToLower() + "/" + field.Name;
			folder = Path.Combine(Path.GetDirectoryName(new Uri(app.Assembly.CodeBase).LocalPath), "Resources");
		}

		// "kind/name", as "layout/radio"; an unknown id throws.
		internal string Name(int id)
		{
			return names[id];
		}

		internal int Id(string name)
		{
			return names.First(n => n.Value == name).Key;
		}

		// The file of a layout or drawable, whatever its extension.
		internal string File(int id)
		{
			string[] name = Name(id).Split('/');
			string file = Directory.GetFiles(Path.Combine(folder, name[0]), name[1] + ".*").FirstOrDefault();
			if (file == null)
				throw new FileNotFoundException("Resource not found: " + Name(id));
			return file;
		}

		public string GetString(int id)
		{
			string name = Name(id);
			foreach (string file in Directory.GetFiles(Path.Combine(folder, "values"), "*.xml"))
				foreach (XElement value in XDocument.Load(file).Root.Elements("string"))
					if ("string/" + (string)value.Attribute("name") == name)
						return value.Value;
			// A missing string throws KeyNotFoundException here, where Android throws
			// Resources.NotFoundException.
			throw new KeyNotFoundException("Resource not found: " + name);
		}
	}
}
