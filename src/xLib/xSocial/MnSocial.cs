namespace xLib.xSocial
{
    using GooglePlayGames;
    using UnityEngine;

    /// <summary>
    /// Sign-in, the achievements screen and the leaderboards, through the Play Games services.
    /// </summary>
    public class MnSocial : Singleton<MnSocial>
    {
        public void Login()
        {
            PlayGamesPlatform.Instance.Authenticate(delegate (bool success) { Debug.Log("Login: " + success); });
        }

        public void ShowAchievement(string key)
        {
            PlayGamesPlatform.Instance.ShowAchievementsUI();
        }

        public void ShowLeaderBoard(string key)
        {
            PlayGamesPlatform.Instance.ShowLeaderboardUI(key);
        }
    }
}
