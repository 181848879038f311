/*
 * Checks the saved-data tables, SvSettings and ExtArray by building values in memory and asserting
 * what comes back, with a StSerializer round trip wherever the stored form matters. The tables
 * grow sub tables on Get. SvSettings is checked both through its property setters with Load and
 * through its SerializationInfo constructor.
 */
using System.Runtime.Serialization;
using UnityEngine;
using xLib;
using xLib.Save;
using xLib.Serialization;
using xLib.Serialization.Generic;
using xLib.Serialization.Table;
using Xunit;

public class SavedDataTests : SceneTest
{
    [Fact]
    public void TablesKeepSubTablesThroughMergeAddAndRoundTrip()
    {
        TableByte bytes = new TableByte();
        bytes.Get(2).SetValue(1, 10);
        bytes.SetValue(0, 3);
        TableByte other = new TableByte();
        other.Get(3).SetValue(0, 7);
        bytes.Merge(other);
        // With true, 3 - 5 stops at 0 instead of wrapping, while the sub-table values 10 and the
        // merged 7 become 5 and 2.
        bytes.AddToAllValues(-5, true);
        bytes = (TableByte)StSerializer.Deserialize(StSerializer.Serialize(bytes));
        Assert.Equal(0, bytes.GetValue(0));
        Assert.Equal(5, bytes.Get(2).GetValue(1));
        Assert.Equal(2, bytes.Get(3).GetValue(0));
        // No slot of subTable is left null after it grew through Get(2) and the merge of index 3.
        Assert.All(bytes.subTable, Assert.NotNull);

        TableUShort shorts = new TableUShort();
        shorts.Get(1).SetValue(2, 500);
        // With false the sum wraps: 500 - 501 ends at 65535, checked after a round trip, and the
        // sub table at index 1 changes too.
        shorts.AddToAllValues(-501, false);
        TableBool bools = new TableBool();
        bools.Get(1).SetValue(4, true);
        // Merging a table with its own round-tripped copy adds no sub tables: Get(1) grew the
        // array to two, and it stays two.
        bools.Merge((TableBool)StSerializer.Deserialize(StSerializer.Serialize(bools)));
        Assert.Equal(ushort.MaxValue, ((TableUShort)StSerializer.Deserialize(StSerializer.Serialize(shorts))).Get(1).GetValue(2));
        Assert.True(bools.Get(1).GetValue(4));
        Assert.False(bools.Get(1).GetValue(9));
        Assert.Equal(2, bools.subTable.Length);
    }

    [Fact]
    public void TableItemFindsPrefabThroughIndexRefs()
    {
        TableItem table = new TableItem();
        table.subTable = new TableItem[] { new TableItem() };
        GameObject car = new GameObject("car"), truck = new GameObject("truck");
        table.items = new GameObject[] { car, truck };
        // indexRefs maps an ID to a slot in items: ID 0 reads indexRefs[0] = 1 and gives truck,
        // and ID 1 reads 0 and gives car.
        table.indexRefs = new byte[] { 1, 0 };

        Assert.Same(table.subTable[0], table.Get(0));
        Assert.Null(table.Get(1));
        Assert.Equal(1, table.GetIndexOfID(0));
        Assert.Same(truck, table.GetPrefabOfID(0));
        Assert.Same(car, table.GetPrefabOfID(1));
    }

    [Fact]
    public void SvSettingsRaiseSaveAndLoadBack()
    {
        OnStringInt onControl = Make("control").AddComponent<OnStringInt>();
        onControl.key = "SettingOnControl";
        int handedOn = -1, raised = 0;
        onControl.onSet.AddListener(delegate (int value) { handedOn = value; });
        onControl.gameObject.SetActive(true);
        SvSettings.onMusic = delegate (float value) { raised++; };

        SvSettings settings = new SvSettings();
        settings.Music = 0.5f;
        // Setting the same music value twice raises onMusic once, and Control hands 2 to the
        // OnStringInt registered under SettingOnControl.
        settings.Music = 0.5f;
        settings.Control = 2;
        settings.Camera = 1;
        Assert.Equal(1, raised);
        Assert.Equal(2, handedOn);

        // A new instance's Load reads back the three values set above, and Effect, never set,
        // stays 1.
        SvSettings loaded = new SvSettings();
        loaded.Load();
        Assert.Equal(0.5f, loaded.Music);
        Assert.Equal(2, loaded.control);
        Assert.Equal(1, loaded.Camera);
        Assert.Equal(1f, loaded.Effect);
    }

    [Fact]
    public void MissingNameOnLoadKeepsDefault()
    {
        SerializationInfo info = new SerializationInfo(typeof(SvSettings), new FormatterConverter());
        info.AddValue("music", 0.25f);
        // Only music is in the info, so the constructor keeps effect at its default of 1.
        SvSettings settings = new SvSettings(info, new StreamingContext());
        Assert.Equal(0.25f, settings.music);
        Assert.Equal(1f, settings.effect);

        byte[] values = { 1, 200 };
        // The merge overwrites from the start and keeps the rest: { 1, 200 } with { 5 } gives { 5,
        // 200 }, and Get outside the array, at 2 or -1, gives 0.
        ExtArray.MergeArray(ref values, new byte[] { 5 });
        Assert.Equal(new byte[] { 5, 200 }, values);
        Assert.Equal(0, ExtArray.Get(values, 2));
        Assert.Equal(0, ExtArray.Get(values, -1));
    }
}
