/*
 * Drives the reset flow from a ButtonReset through the MnPopup warning window and checks saved
 * data across a simulated restart. Popup wires the window and both texts before it activates its
 * root. NextStartGet loads a second copy of the scripts' assembly, so StPlayerPrefs' statics run
 * again as they would on the next launch.
 */
using System.Reflection;
using System.Runtime.Loader;
using UnityEngine;
using UnityEngine.UI;
using xLib;
using xLib.Save;
using xLib.Tool.Button;
using Xunit;

public class ResetTests : SceneTest
{
    static MnPopup Popup()
    {
        // Make leaves the root inactive, so the window and both texts are assigned before
        // SetActive(true) at the end lets the popup's Awake run.
        MnPopup popup = Make("popup").AddComponent<MnPopup>();
        popup.window = Make("window", popup.transform);
        popup.window.SetActive(false);
        popup.textHeaderWindow = popup.window.AddComponent<Text>();
        popup.textInfoWindow = Make("info", popup.window.transform).AddComponent<Text>();
        popup.gameObject.SetActive(true);
        return popup;
    }

    // The next start of the program: a fresh copy of the scripts, with statics not yet run.
    static MethodInfo NextStartGet()
    {
        // A separate AssemblyLoadContext gives this copy its own statics, and Get is then found by
        // name and called through reflection.
        Assembly game = new AssemblyLoadContext("next start").LoadFromAssemblyPath(typeof(StPlayerPrefs).Assembly.Location);
        return game.GetType(typeof(StPlayerPrefs).FullName).GetMethod("Get");
    }

    [Fact]
    public void AcceptedResetQuitsAndDeletesAllDataAtNextStart()
    {
        MnPopup popup = Popup();
        ButtonReset button = new GameObject("reset").AddComponent<ButtonReset>();
        StPlayerPrefs.Set("progress", new byte[] { 7 });

        button.TryReset();
        Assert.True(popup.window.activeSelf);
        Assert.Equal("Warning", popup.textHeaderWindow.text);
        Assert.Equal("All saved data will be deleted, and the game will close.", popup.textInfoWindow.text);
        popup.OnAcceptWindow();
        Assert.False(popup.window.activeSelf);
        // Step returns false after an accepted reset and true after a cancel, which is how these
        // tests see the program stop.
        Assert.False(Host.Step(0.1f));

        // In the fresh copy, Get of the old key yields null and the xResetAll key is gone, and Set
        // and Get in this load keep working afterwards.
        Assert.Null(NextStartGet().Invoke(null, new object[] { "progress" }));
        Assert.False(PlayerPrefs.HasKey("xResetAll"));
        StPlayerPrefs.Set("progress", new byte[] { 1 });
        Assert.Equal(new byte[] { 1 }, StPlayerPrefs.Get("progress"));
    }

    [Fact]
    public void CanceledResetClosesWindowAndKeepsData()
    {
        MnPopup popup = Popup();
        StPlayerPrefs.Set("progress", new byte[] { 7 });
        new GameObject("reset").AddComponent<ButtonReset>().TryReset();
        popup.OnCancelWindow();

        Assert.False(popup.window.activeSelf);
        Assert.True(Host.Step(0.1f));
        Assert.Equal(new byte[] { 7 }, NextStartGet().Invoke(null, new object[] { "progress" }));
    }
}
