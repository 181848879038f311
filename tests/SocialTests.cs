/*
 * Checks the social buttons against the Play Games classes used here, which print what a screen
 * would show. It also checks the turn-based match buttons against MnTurnMatch's current match.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine;
using xLib;
using xLib.Google.PlayGames.MultiTurn;
using xLib.xSocial;
using Xunit;

public class SocialTests : SceneTest
{
    [Fact]
    public void SocialButtonsSignInAndOpenScreens()
    {
        GameObject gameObject = new GameObject("social");
        gameObject.AddComponent<MnSocial>();
        ButtonLeaderboard leaderboard = gameObject.AddComponent<ButtonLeaderboard>();
        leaderboard.key = "best_lap";

        // The three clicks print in order: the login result, the achievements screen, then the
        // leaderboard screen with its key.
        string printed = Printed(delegate
        {
            gameObject.AddComponent<ButtonLogin>().OnClick();
            gameObject.AddComponent<ButtonAchievement>().OnClick();
            leaderboard.OnClick();
        });
        Assert.Equal("Login: True\nPlay Games: achievements screen\nPlay Games: leaderboard screen best_lap\n", printed);
    }

    [Fact]
    public void TurnMatchButtonsCreateAndAcceptMatches()
    {
        GameObject gameObject = new GameObject("match");
        MnTurnMatch manager = gameObject.AddComponent<MnTurnMatch>();
        ButtonTurnMatch create = gameObject.AddComponent<ButtonTurnMatch>();
        create.variant = 3;

        create.OnClick();
        Assert.Equal(3u, manager.match.Variant);
        TurnBasedMatch created = manager.match;
        // With an empty inbox the click leaves the created match in place, and once an invitation
        // is in the inbox the click makes it the current match.
        gameObject.AddComponent<ButtonInbox>().OnClick();
        Assert.Same(created, manager.match);

        TurnBasedMatch invitation = new TurnBasedMatch();
        PlayGamesPlatform.Instance.TurnBased.inbox.Add(invitation);
        gameObject.GetComponent<ButtonInbox>().OnClick();
        Assert.Same(invitation, manager.match);
    }
}
