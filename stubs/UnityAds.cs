// Stand-in for Unity Ads (UnityEngine.Advertisements): no network, an ad is ready once the SDK is
// initialised with a game id, and showing one prints a line.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		internal static string gameId;

		public static void Initialize(string gameId) => Advertisement.gameId = gameId;
		public static bool IsReady() => gameId != null;

		public static void Show()
		{
			if (IsReady()) Engine.Print("ad unity shown " + gameId);
		}
	}
}
