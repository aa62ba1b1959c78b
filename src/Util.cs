public static class Util
{
	/// <summary>
	/// Seconds as "HH:MM:SS", two digits each
	/// </summary>
	public static string SecondsToHMS(int seconds)
	{
		return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
	}
}
