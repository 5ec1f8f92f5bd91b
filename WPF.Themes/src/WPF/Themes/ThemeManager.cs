/*
 * Maps a theme enum value to a WPF ResourceDictionary loaded as XAML from one of two theme
 * assemblies, and swaps it into an application's or content control's merged dictionaries. Seven
 * values resolve to lower-cased XAML file names in one assembly, and thirteen resolve to a
 * per-theme folder holding Theme.xaml in the other. The ApplyTheme extensions parse a theme name
 * string into the enum, then replace the target's merged dictionaries with the loaded one. An
 * attached string property lets XAML set a theme name, and its change callback applies the theme
 * only to ContentControl targets.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using WriteTheme;

namespace WPF.Themes
{
	public static class ThemeManager
	{
		#region POST RValues
		public const string rDllName = @"ReuxablesLegacy.dll";
		public const string rDllNamespace = @"ReuxablesLegacy";
		#endregion

		#region POST WValues
		public const string wDllName = @"WriteTheme.dll";
		public const string wDllNamespace = @"WriteTheme";
		#endregion


		/// <summary>
		/// returns theme Resource Dictionary Based off enum
		/// </summary>
		/// <param name="myEnum"></param>
		/// <returns></returns>
		public static ResourceDictionary GetThemeResourceDictionary(ThemeEnum myEnum)
		{
			// Example: ThemeEnum.Metal goes to the first loader as "metal", while
			// ThemeEnum.ShinyBlue keeps its casing as "ShinyBlue"; values matching no case return
			// null, which the ApplyTheme methods treat as no change.
			switch (myEnum)
			{
				case ThemeEnum.Candy:
				case ThemeEnum.Edge:
				case ThemeEnum.Frog:
				case ThemeEnum.Inc:
				case ThemeEnum.Mercury:
				case ThemeEnum.Metal:
				case ThemeEnum.Sleek:
					return ReuxablesLegacyLoad(rDllName, rDllNamespace, myEnum.ToString().ToLower());
				case ThemeEnum.BubbleCreme:
				case ThemeEnum.BureauBlack:
				case ThemeEnum.BureauBlue:
				case ThemeEnum.DavesGlossyControls:
				case ThemeEnum.ExpressionDark:
				case ThemeEnum.ExpressionLight:
				case ThemeEnum.ShinyBlue:
				case ThemeEnum.ShinyRed:
				case ThemeEnum.TwilightBlue:
				case ThemeEnum.UXMusingsBubblyBlue:
				case ThemeEnum.UXMusingsGreen:
				case ThemeEnum.UXMusingsRed:
				case ThemeEnum.WhistlerBlue:
					return WriteThemeLoad(wDllName, wDllNamespace, myEnum.ToString());
				default:
					return null;
			}
		}

		private static ResourceDictionary WriteThemeLoad(string dllName, string proName, string theme)
		{
			// The assembly is loaded by file name before the component URI naming it is resolved;
			// the returned reference is not otherwise used.
			Assembly currAssembly = Assembly.LoadFrom(dllName);
			// Example: proName "WriteTheme" and theme "ShinyBlue" give
			// "/WriteTheme;component/ShinyBlue/Theme.xaml"; the as-cast yields null if the XAML
			// root is not a ResourceDictionary.
			var uri = String.Format("/{0};component/{1}/Theme.xaml", proName, theme);
			return Application.LoadComponent(new Uri(uri, UriKind.Relative)) as ResourceDictionary;
		}

		private static ResourceDictionary ReuxablesLegacyLoad(string dllName, string proName, string theme)
		{
			Assembly currAssembly = Assembly.LoadFrom(dllName);
			// Example: proName "ReuxablesLegacy" and theme "metal" give
			// "/ReuxablesLegacy;component/metal.xaml", one file per theme rather than a folder.
			var uri = String.Format("/{0};component/{1}.xaml", proName, theme);
			return Application.LoadComponent(new Uri(uri, UriKind.Relative)) as ResourceDictionary;
		}

		#region WPF Helpers
		/// <summary>
		/// mainly for applicition
		/// </summary>
		/// <param name="app"></param>
		/// <param name="theme"></param>
		public static void ApplyTheme(this Application app, string theme)
		{
			// Enum.Parse here is case-sensitive and throws for a name that is not a member; a
			// numeric string parses even when undefined and then falls to the null default.
			ResourceDictionary themeResDictionary =
				GetThemeResourceDictionary((ThemeEnum)Enum.Parse(typeof(ThemeEnum), theme));

			if(themeResDictionary != null)
			{
				// Clearing first removes every merged dictionary the application had, not only an
				// earlier theme, before the new one is added.
				app.Resources.MergedDictionaries.Clear();
				app.Resources.MergedDictionaries.Add(themeResDictionary);
			}
		}

		/// <summary>
		/// mainly for content control
		/// declarative way to apply the theme... no need for a lot of code behind to switch styles 
		/// </summary>
		/// <param name="control"></param>
		/// <param name="theme"></param>
		public static void ApplyTheme(this ContentControl control, string theme)
		{
			ResourceDictionary themeResDictionary =
				GetThemeResourceDictionary((ThemeEnum)Enum.Parse(typeof(ThemeEnum), theme));

			if (themeResDictionary != null)
			{
				// Same replacement as the Application overload, but scoped to this control's own
				// resources.
				control.Resources.MergedDictionaries.Clear();
				control.Resources.MergedDictionaries.Add(themeResDictionary);
			}
		}
		#endregion


		#region DependencyProperty THEME (for all, BUT especially the ContentControl)
		//DependencyProperties
		public static readonly DependencyProperty ThemeProperty =
			DependencyProperty.RegisterAttached("Theme", typeof(string), typeof(ThemeManager),
			                                    new FrameworkPropertyMetadata(string.Empty, OnThemeChanged));

		//getter
		public static string GetTheme(DependencyObject d)
		{
			return (string) d.GetValue(ThemeProperty);
		}
		//setter
		public static void SetTheme(DependencyObject d, string value)
		{
			d.SetValue(ThemeProperty, value);
		}
		//change event for DependencyProperty
		private static void OnThemeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			string parameter = e.NewValue as string;

			// The default empty string and null are skipped, so clearing the property leaves the
			// current theme in place.
			if (string.IsNullOrEmpty(parameter)) return;
		
			// Elements that are not ContentControls accept the property but get no theme applied.
			var contentControl = d as ContentControl;

			if (contentControl != null)
			{
				ApplyTheme(contentControl, parameter);
			}

		}
		#endregion
	}
}
