/*
 * Holds the asset paths of the app fonts and stores the terms-accepted flag in a private
 * shared-preferences file.
 */
using Android.Content;

namespace DiabHosp.Android
{
	public static class Settings
	{
		public const string AppFont = "Content/css/PTN57F.ttf";
		public const string AppFontBold = "Content/css/PTN77F.ttf";

		private static ISharedPreferences settings = global::Android.App.Application.Context.GetSharedPreferences("DiabHospSettings", FileCreationMode.Private);
		private const string keyIsContrattoAccettato = "IsContrattoAccettato";

		public static bool IsContrattoAccettato
		{
			get
			{
				// Returns false when the key has never been written.
				return settings.GetBoolean(keyIsContrattoAccettato, false);
			}
			set 
			{
				var settingsEditor = settings.Edit();
				settingsEditor.PutBoolean(keyIsContrattoAccettato, value);
				// Commit writes synchronously, so the value is stored before navigation continues.
				settingsEditor.Commit();
			}
		}
	}
}
