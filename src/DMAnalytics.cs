/*
 * Exposes static analytics entry points whose bodies are all empty, so every Init, Track, SetTrait
 * and SetDemoProperty call returns without doing anything. Traits gathers string keys for user
 * properties.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace DorleRa
{	
    class DMAnalytics
    {
    	private static string ID; 
    	public static string HSContactID; 
    	
		/// <summary>
		/// Trait keys are static fields that are not readonly, so any code can reassign them.
		/// </summary>
		public class Traits {
			public static string email = "email";
			public static string cryptoLicenseId = "licenseid_crypto";
			public static string ppLicenseId = "licenseid_pp";
			public static string userName = "username";
			public static string name = "name";
			public static string machineName = "machinename";
			public static string hsId = "hs_contact_id";
		}

		/// <summary>
		/// The ResultBuffer arguments are accepted but never read.
		/// </summary>
		public static void InitElec(ResultBuffer rbArgs) { }
		public static void InitHVAC(ResultBuffer rbArgs) { }
        public static void InitPhoto(ResultBuffer rbArgs) { }
		public static void InitPlumb(ResultBuffer rbArgs) { }
		public static void SetDemoProperty(bool demo) { }
		public static void TrackElec(ResultBuffer rbArgs) { }
		public static void TrackHVAC(ResultBuffer rbArgs) { }
		public static void TrackPhoto(ResultBuffer rbArgs) { }
		public static void TrackPlumb(ResultBuffer rbArgs) { }
		public static void SetTrait(string trait, string value) { }
		public static void Track(string eventName) { }
	}
}
