/// <summary>
/// The PlayerPrefs keys that the scripts save progress under.
/// </summary>
public class gameEnum
{
	public const string Score = "Score";
	public const string LevelsUnlocked = "LevelsUnlocked";
	public const string NoAds = "NoAds";
	public const string flight21unlocked = "flight21unlocked";
	public const string flight22unlocked = "flight22unlocked";
	public const string flight23unlocked = "flight23unlocked";
	public const string flight31unlocked = "flight31unlocked";
	public const string flight32unlocked = "flight32unlocked";
	public const string flight33unlocked = "flight33unlocked";
	public const string flight41unlocked = "flight41unlocked";
	public const string flight42unlocked = "flight42unlocked";
	public const string flight43unlocked = "flight43unlocked";
	public const string flight51unlocked = "flight51unlocked";
	public const string flight52unlocked = "flight52unlocked";
	public const string flight53unlocked = "flight53unlocked";
	public const string gplusclicked = "gplusclicked";
}
