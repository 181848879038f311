// Stand-in for the Google Play Games plug-in, a sign-in service and a game's server, not rebuilt:
// sign-in succeeds for a local player, the screens print what they would show, and turn-based
// matches are made here; the inbox holds what the host puts there.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance = new PlayGamesPlatform();
        public TurnBasedMultiplayerClient TurnBased = new TurnBasedMultiplayerClient();

        public void Authenticate(Action<bool> callback) { callback(true); }
        public void ShowAchievementsUI() { Debug.Log("Play Games: achievements screen"); }
        public void ShowLeaderboardUI(string leaderboardId) { Debug.Log("Play Games: leaderboard screen " + leaderboardId); }
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class TurnBasedMatch
    {
        public string MatchId;
        public uint Variant;
    }

    public class TurnBasedMultiplayerClient
    {
        public List<TurnBasedMatch> inbox = new List<TurnBasedMatch>();
        int made;

        public void CreateWithInvitationScreen(uint minOpponents, uint maxOpponents, uint variant, Action<bool, TurnBasedMatch> callback)
        {
            TurnBasedMatch match = new TurnBasedMatch();
            match.MatchId = "match" + ++made;
            match.Variant = variant;
            callback(true, match);
        }

        public void AcceptFromInbox(Action<bool, TurnBasedMatch> callback)
        {
            if (inbox.Count == 0)
            {
                callback(false, null);
                return;
            }
            TurnBasedMatch match = inbox[0];
            inbox.RemoveAt(0);
            callback(true, match);
        }
    }
}
