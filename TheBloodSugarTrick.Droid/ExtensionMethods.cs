/*
 * Extensions used by the activities: finding views by resource name, flattening a view tree into
 * its leaves, padding text with newlines, and rendering HTML strings into TextViews with clickable
 * links.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Text.Method;
using Android.Views;
using Android.Widget;

namespace TheBloodSugarTrick.Droid
{
	public static class ExtensionMethods
	{
		public static View FindViewWithResourceName (this Activity activity, string resourceName)
		{
			// GetIdentifier returns 0 for a name that has no id resource.
			var resourceId = activity.Resources.GetIdentifier (resourceName, "id", activity.PackageName);
			return activity.FindViewById (resourceId);
		}

		public static List<View> GetLeafViews (this ViewGroup viewGroup)
		{
			var sublist = new List<View> ();
			for (int i = 0; i < viewGroup.ChildCount; i++) {
				View view = viewGroup.GetChildAt (i);
				var nestedViewGroup = view as ViewGroup;
				// Nested groups are searched but never added themselves, so the result holds only
				// non-group views, in depth-first child order.
				if (nestedViewGroup != null) {
					sublist.AddRange (GetLeafViews (nestedViewGroup));
				} else {
					sublist.Add(view);
				}
			}
			return sublist;
		}

		public static void AddIfNotDuplicate<T> (this List<T> list, T item)
		{
			if (!list.Contains (item)) {
				list.Add (item);
			}
		}

		public static int NumberOfNewlines (this string str)
		{
			// Counts newlines by splitting: "a\nb\n" splits into three parts, which gives 2.
			return str.Split ('\n').Length - 1;
		}

		public static string WithAddedNewlines (this string str, int numberOfNewlines)
		{
			var newlineString = string.Empty;
			// A count of zero or less appends nothing.
			for (uint i = 0; i < numberOfNewlines; i++) {
				newlineString += "\n";
			}
			return str + newlineString;
		}

		public static void SetHtmlAsFormattedText (this TextView textView, string html)
		{
			textView.TextFormatted = HtmlConverter.ConvertHtmlToFormattedText (textView.Context, html);
			textView.MovementMethod = LinkMovementMethod.Instance;
		}

		public static void SetHtmlAsFormattedText (this TextView textView, int htmlStringResourceId)
		{
			var html = textView.Resources.GetString (htmlStringResourceId);
			SetHtmlAsFormattedText (textView, html);
		}
	}
}
