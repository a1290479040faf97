// Stand-in for Android.Provider: the device's id comes from the environment variable ANDROID_ID.
using System;
using Android.Content;

namespace Android.Provider
{
	public class Settings
	{
		public static class Secure
		{
			public const string AndroidId = "android_id";

			public static string GetString(ContentResolver resolver, string name)
			{
				if (name != AndroidId)
					return null;
				return Environment.GetEnvironmentVariable("ANDROID_ID") ?? "0123456789abcdef";
			}
		}
	}
}
