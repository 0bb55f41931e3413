// Stand-in for Mono.Android's Android.Graphics, Android.Graphics.Drawables, Android.Media, Android.Net,
// Android.Util and the platform's own resource ids (Android.Resource). Bitmaps keep only their size, read
// from the PNG header of the app's drawable.
using System.IO;
using Android.Content.Res;

namespace Android.Graphics
{
	public class Bitmap : Java.Lang.Object
	{
		internal Bitmap(int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; }

		public int Height { get; }

		public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
		{
			// Only the new size is kept, while Android also scales the source pixels, with
			// filtering when filter is true.
			return new Bitmap(dstWidth, dstHeight);
		}
	}

	public static class BitmapFactory
	{
		public class Options : Java.Lang.Object
		{
			public bool InJustDecodeBounds { get; set; }

			public int OutWidth { get; set; }
		}

		public static Bitmap DecodeResource(Resources res, int id, Options opts = null)
		{
			var header = new byte[24];
			using (var stream = res.Open(id)) {
				// A resource that is not a PNG throws InvalidDataException here, whereas Android's
				// DecodeResource returns null for data it cannot decode.
				if (stream.Read(header, 0, header.Length) != header.Length || header[1] != 'P' || header[2] != 'N' || header[3] != 'G') {
					throw new InvalidDataException("Not a PNG drawable");
				}
			}
			var bitmap = new Bitmap(BigEndian(header, 16), BigEndian(header, 20));
			if (opts == null) {
				return bitmap;
			}
			opts.OutWidth = bitmap.Width;
			return opts.InJustDecodeBounds ? null : bitmap;
		}

		private static int BigEndian(byte[] bytes, int offset)
		{
			return bytes[offset] << 24 | bytes[offset + 1] << 16 | bytes[offset + 2] << 8 | bytes[offset + 3];
		}
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object
	{
	}

	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable(Bitmap bitmap)
		{
			Bitmap = bitmap;
		}

		public Bitmap Bitmap { get; }
	}
}

namespace Android.Media
{
	public enum RingtoneType
	{
		Notification = 2
	}

	public static class RingtoneManager
	{
		public static Android.Net.Uri GetDefaultUri(RingtoneType type)
		{
			return new Android.Net.Uri("content://settings/system/notification_sound");
		}
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		private readonly string text;

		internal Uri(string text)
		{
			this.text = text;
		}

		public override string ToString() => text;
	}
}

namespace Android.Util
{
	/// <summary>HomeActivity imports Android.Util and calls nothing in it; this keeps the namespace.</summary>
	public static class Log
	{
	}
}

namespace Android
{
	public static class Resource
	{
		public static class Dimension
		{
			public const int NotificationLargeIconWidth = 17104901;
			public const int NotificationLargeIconHeight = 17104902;
		}

		public static class Style
		{
			public const int TextAppearanceLarge = 16973890;
		}
	}
}
