// Stand-in for the OBMENO ads SDK, which is not to be had: no ads and no network. Each call only
// logs one line naming itself and the game state.
using UnityEngine;

public enum GameState { MENU, GAME_PLAY, LEVEL_COMPLETE, LEVEL_FAIL }

public class OBMENOAdsManager : MonoBehaviour
{
	public static OBMENOAdsManager Instance;

	GameState state;

	void Awake()
	{
		Instance = this;
	}

	public void ShowAd(GameState state) => Log("ShowAd", this.state = state);

	public void ShowPopupAd(GameState state) => Log("ShowPopupAd", this.state = state);

	public void Share() => Log("Share", state);

	public void ShowMoreGames() => Log("ShowMoreGames", state);

	static void Log(string call, GameState state) => Debug.Log("ads: " + call + " " + state);
}
