/*
 * Starts a turn-based match from the invitation screen or takes one from the inbox, and keeps the
 * match the callback reports. Both static calls go through ins, so the component must have woken
 * first.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;

namespace xLib.Google.PlayGames.MultiTurn
{
    /// <summary>
    /// Turn-based matches through the Play Games services; keeps the match that comes back.
    /// </summary>
    public class MnTurnMatch : Singleton<MnTurnMatch>
    {
        public uint variant;
        public TurnBasedMatch match;

        public static void CreateNewMatch()
        {
            // At least one and at most one opponent, with this component's variant.
            PlayGamesPlatform.Instance.TurnBased.CreateWithInvitationScreen(1, 1, ins.variant, ins.OnMatch);
        }

        public static void AcceptFromInbox()
        {
            PlayGamesPlatform.Instance.TurnBased.AcceptFromInbox(ins.OnMatch);
        }

        void OnMatch(bool success, TurnBasedMatch value)
        {
            // A failed call keeps the previous match.
            if (!success) return;
            match = value;
        }
    }
}
