// Stand-in for the GreedyGame in-game ads SDK (not rebuilt): fetching and removing floating ad units and
// removing ad heads just print. GreedyGame.Commons and GreedyGame.Runtime.Common are only named by the game.
using UnityEngine;

namespace GreedyGame.Commons { class Placeholder { } }
namespace GreedyGame.Runtime.Common { class Placeholder { } }

namespace GreedyGame.Runtime
{
	public class GreedyAdManager
	{
		static GreedyAdManager inst;
		public static GreedyAdManager Instance { get { return inst ??= new GreedyAdManager (); } }
		public void RemoveAllAdHead () { Debug.Log ("[greedygame] ad heads removed"); }
	}
}

public static class GreedyCampaignLoader
{
	public const string FLOAT_SELECT_MODE = "float-select-mode", FLOAT_IN_GAME = "float-in-game", FLOAT_DRINK_BREAK = "float-drink-break",
		FLOAT_LOST_WIN = "float-lost-win", FLOAT_DAILY_REWARD = "float-daily-reward";

	public static void FetchFloat (string unitId) { Debug.Log ("[greedygame] fetch float " + unitId + ": no campaign"); }

	public static void RemoveAllFloat () { Debug.Log ("[greedygame] floats removed"); }
}
