/*
 * Click handler asking the social manager to show the achievement named by key.
 */
namespace xLib.xSocial
{
    using UnityEngine;

    public class ButtonAchievement : MonoBehaviour
    {
        public string key;

        public void OnClick()
        {
            Singleton<MnSocial>.ins.ShowAchievement(key);
        }
    }
}
