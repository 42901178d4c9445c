namespace FMUpdate
{
	/// <summary>
	/// The launcher's version text, from its assembly version.
	/// </summary>
	public static class AppInfo
	{
		public static string AppVersion
		{
			get { return typeof(AppInfo).Assembly.GetName().Version.ToString(); }
		}
	}
}
