/*
 * Connects the game to a Google Play Games leaderboard through Unity's Social API. Initialize
 * activates the Play Games platform when needed and starts sign-in. Reporting and showing scores
 * happen only when the local user is signed in. Every call uses the single BOARD_ID constant, and
 * Req_Get_BestScore and Req_Update_BestScore adapt the leaderboard calls to the ulong scores the
 * rest of the game passes around.
 */
using UnityEngine;

// Class LBManager -> 리더보드 연결 매니져
public class LBManager : MonoBehaviour {
	
	[Header("REQUEST/EVENT")]
	public REQUEST m_REQUEST;
	public EVENT m_EVENT;
	
	[Header("Reference Class")]
	public CustomGUI_Ctrl m_cCustomGUICtrl;
	public GameOverGUI_Ctrl m_cGameOverGUICtrl;

	const string BOARD_ID = "YOUR_LEADERBOARD_ID";
	
	public void Initialize()
	{
		try
		{
			// 리더보드 사용 인증 여부 확인
			if(!Social.localUser.authenticated)
			{
				Debug.Log("=================[mosquito]!localuser");
				// Activate makes Play Games the Social.Active platform, which ShowLeaderBoard
				// later casts to; an already signed-in user skips this block.
				GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder().Build();
				// Initialize and activate the platform
				GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);
				GooglePlayGames.PlayGamesPlatform.Activate();
			}
			
			// authenticated and registers a callback to determine the result of the authentication.
			Social.localUser.Authenticate(HandleAuthenticate);
		}
		catch(System.Exception ex)
		{
			// Any exception during setup or the start of sign-in is only logged, which leaves the
			// user unauthenticated, so reporting and showing the board are skipped.
			Debug.Log("=================[mosquito]Social Manager Initialize fail : " + ex.ToString());
		}
	}
	
	void HandleAuthenticate(bool success)
	{
		Debug.Log("=================[mosquito]result");
		if(success)
		{
			Debug.Log("=================[mosquito]result success");
			Social.CreateLeaderboard();
			Social.CreateLeaderboard().id = BOARD_ID;
		}
		else
		{
			Debug.Log("=================[mosquito]result fail");
		}
	}
	
	public void reportScore(int score)
	{
		// Report progress
		if(Social.localUser.authenticated)
		{
			Debug.Log("=================[mosquito]Report score : " + score);
			Social.ReportScore(score, BOARD_ID,(bool success) => {
				Debug.Log("=================[mosquito]" + (success ? "Reported score to leaderboard successfully ("+score+")" : "Failed to report score"));
			});
		}
	}
	
	public void ShowLeaderBoard()
	{
		if(Social.localUser.authenticated)
		{
			Debug.Log("[Lucky Life]ShowLeaderBoard" );
			((GooglePlayGames.PlayGamesPlatform) Social.Active).ShowLeaderboardUI(BOARD_ID);
		}
		else
		{
			Debug.Log("[Lucky Life]Not Loded Social.localUser.authenticated");
		}
	}
	
	/* Load Highscore */
	public static string LoadHighScore()
	{
		string _localScore = null;
		// _localScore is set only inside the callback, from the first score whose userID matches
		// the local user. The value returned is whatever it holds when LoadScores returns.
		Social.LoadScores(BOARD_ID, (UnityEngine.SocialPlatforms.IScore[] scores) => {
			if(scores.Length > 0)
			{
				foreach (UnityEngine.SocialPlatforms.IScore score in scores)
				{
					if(score.userID == Social.localUser.id)
					{
						_localScore = score.formattedValue;
						break;
					}
				}
			}
			Debug.Log("=================[mosquito]No scores loaded");
		});
		
		/* Return highscore back to method */
		Debug.Log("=================[mosquito]Best Score string is : " + _localScore);
		return _localScore;
	}
	
	public ulong Req_Get_BestScore()
	{
		ulong result = 0;
		
		string strBestScore = LoadHighScore ();
		
		// Converts the loaded score text; no score loaded (null) gives 0.
		long nData = System.Convert.ToInt64(strBestScore);
		result = (ulong)nData;
		
		Debug.Log("=================[mosquito]Best Score is : " + result);
		
		return result;
	}
	
	public void Req_Update_BestScore(ulong BestScore)
	{
		// Convert.ToInt32 throws OverflowException for scores above int.MaxValue.
		reportScore(System.Convert.ToInt32(BestScore));
	}
	
	public void Req_Activate_LeaderBoard()
	{
		ShowLeaderBoard();
	}
}
