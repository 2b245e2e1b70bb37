// Stand-in for the device plug-ins: DisplayMetricsAndroid (screen pixels and dpi) and OSHookBridge (the
// device account's e-mail), read from the device settings (StandIns.Settings: DEVICE_SCREEN, DEVICE_DPI,
// ACCOUNT_EMAIL).
using StandIns;

public static class DisplayMetricsAndroid
{
	public static int WidthPixels { get { return Settings.ScreenWidth; } }
	public static int HeightPixels { get { return Settings.ScreenHeight; } }
	public static float XDPI { get { return Settings.Dpi; } }
	public static float YDPI { get { return Settings.Dpi; } }
}

public static class OSHookBridge
{
	public static string getEmails () { return Settings.AccountEmail; }
}
