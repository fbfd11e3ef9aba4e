namespace RalveLia
{
	using System;
	using Microsoft.Win32;
	
	/// <summary>
	/// Verify the environment for OS features
	/// </summary>
	internal class OSEnvironment
	{
		/// <summary>
		/// Designer do not support static constructor. just put a private constructor	
		/// </summary>
		private OSEnvironment()
		{}
		
		/// <summary>
		/// Verifies if the application is running on a windows operating system 
		/// supporting 16 bit color output (hicolor).
		/// </summary>
		public static bool SupportsHiColorImages
		{
			get
			{
				OperatingSystem os = System.Environment.OSVersion;

				// Requires NT 5.1 or later, so 6.0 and 10.0 count as well.
				if (os.Platform == PlatformID.Win32NT && os.Version >= new Version(5, 1))
					return true;

				return false;
			}
		}

		/// <summary>
		/// Verifies if the operating system is running on XP mode
		/// </summary>
		public static bool IsXPTheme
		{
			get
			{
				// Reads the current user's theme settings; a missing key means no XP theme. The key
				// is closed when the check ends.
				using (RegistryKey themeKey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\ThemeManager"))
				{
					if (themeKey != null)
					{
						// Only the three listed color schemes count, compared case-insensitively; any
						// other or missing ColorName returns false.
						if ("1" == (string)themeKey.GetValue("ThemeActive"))
						{
							string color = (string)themeKey.GetValue("ColorName");

							if (color != null)
							{
								if (string.Compare(color, "NormalColor", true) == 0)
									return true;

								if (string.Compare(color, "HomeStead", true) == 0)
									return true;

								if (string.Compare(color, "Metallic", true) == 0)
									return true;
							}
						}
					}
				}

				return false;
			}
		}
	}
}
