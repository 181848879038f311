/*
 * Click handler that calls the turn-match manager's AcceptFromInbox.
 */
using UnityEngine;

namespace xLib.Google.PlayGames.MultiTurn
{
    public class ButtonInbox : MonoBehaviour
    {
        public void OnClick()
        {
            MnTurnMatch.AcceptFromInbox();
        }
    }
}
