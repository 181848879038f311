/*
 * Feeds MnShowcase a local JSON list of two entries and checks how an InfoShowcase panel shows the
 * entry at its index. Showcase writes the file and gives the manager two frames to load it. It
 * then builds the panel with a Text, an OpenURL and two sprite loaders.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using xLib.Tool;
using xLib.xProject;
using Xunit;

public class ShowcaseTests : SceneTest
{
    static InfoShowcase Showcase(byte index)
    {
        string data = Path.Combine(AppContext.BaseDirectory, "Data");
        string json = Path.Combine(data, "showcase.json");
        // The second entry points its images at wide.png and tall.png in the Data folder, while
        // the first has the plain string x for both.
        File.WriteAllText(json, "[{\"textName\":\"Rally\",\"url\":\"http://127.0.0.1/rally\",\"image0\":\"x\",\"image1\":\"x\"},"
            + "{\"textName\":\"Drift\",\"url\":\"http://127.0.0.1/drift\",\"image0\":\"file://" + data + "/wide.png\",\"image1\":\"file://" + data + "/tall.png\"}]");
        new GameObject("showcase").AddComponent<MnShowcase>().url = new Uri(json).AbsoluteUri;
        Run(2);

        InfoShowcase info = new GameObject("info").AddComponent<InfoShowcase>();
        info.index = index;
        info.textName = info.gameObject.AddComponent<Text>();
        info.openURL = info.gameObject.AddComponent<OpenURL>();
        info.loadSprite = new WwwLoadSprite[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject slot = new GameObject("image" + i);
            slot.AddComponent<Image>();
            info.loadSprite[i] = slot.AddComponent<WwwLoadSprite>();
        }
        return info;
    }

    [Fact]
    public void PanelShowsEntryOpensItsUrlAndLoadsItsImages()
    {
        InfoShowcase info = Showcase(1);
        info.Setup();
        // Two frames let both sprites load, and wide.png is checked by width and tall.png by
        // height, 4 pixels each.
        Run(2);

        Assert.Equal("Drift", info.textName.text);
        Assert.Equal("Open URL: http://127.0.0.1/drift\n", Printed(info.openURL.Open));
        Assert.Equal(4, info.loadSprite[0].GetComponent<Image>().sprite.texture.width);
        Assert.Equal(4, info.loadSprite[1].GetComponent<Image>().sprite.texture.height);
    }

    [Fact]
    public void IndexPastTheListLeavesPanelAsItWas()
    {
        InfoShowcase info = Showcase(2);
        // Index 2 is past the two entries, so Setup changes nothing: the text and url stay empty
        // and no sprite is set.
        info.Setup();
        Run(2);

        Assert.Equal("", info.textName.text);
        Assert.Equal("", info.openURL.url);
        Assert.Null(info.loadSprite[0].GetComponent<Image>().sprite);
    }
}
