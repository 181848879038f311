/*
 * Click handler asking the social manager to show the leaderboard named by key.
 */
namespace xLib.xSocial
{
    using UnityEngine;

    public class ButtonLeaderboard : MonoBehaviour
    {
        public string key;

        public void OnClick()
        {
            Singleton<MnSocial>.ins.ShowLeaderBoard(key);
        }
    }
}
