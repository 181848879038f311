/*
 * Click handler that calls the social manager's Login.
 */
namespace xLib.xSocial
{
    using UnityEngine;

    public class ButtonLogin : MonoBehaviour
    {
        public void OnClick()
        {
            Singleton<MnSocial>.ins.Login();
        }
    }
}
