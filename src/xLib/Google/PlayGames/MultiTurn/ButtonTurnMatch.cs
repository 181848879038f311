/*
 * Click handler that starts a turn-based match with this button's variant. It writes the variant
 * into the match manager singleton before calling CreateNewMatch.
 */
using UnityEngine;

namespace xLib.Google.PlayGames.MultiTurn
{
    public class ButtonTurnMatch : MonoBehaviour
    {
        public uint variant = 1;
        public uint minOpponent = 1;
        public uint maxOpponent = 1;

        public void OnClick()
        {
            Singleton<MnTurnMatch>.ins.variant = variant;
            MnTurnMatch.CreateNewMatch();
        }
    }
}
