using System.Linq;
using UnityEngine;
using Xunit;

public class KeyAndDoorTests : SceneTest
{
    [Fact]
    public void KeysOnTheirPedestalsOpenTheDoorsAndLightTheBackground()
    {
        var audio = NewSoundManager();
        var bg = new GameObject("BGManager").AddComponent<BGManager>();
        bg.BackgroundLineObj = new GameObject("BackgroundLine");
        var line = bg.BackgroundLineObj.AddComponent<SpriteRenderer>();
        Sprite normal = bg.NormalBG = new Sprite(), half = bg.HalfYellowBG = new Sprite(), yellow = bg.YellowBG = new Sprite();
        var player = new GameObject("Player");
        player.AddComponent<Item>();
        player.AddComponent<Pedestal>();
        var names = new[] { "TutoKey", "FootKey", "ArmKey", "BrainKey", "FootClear", "ArmClear" };
        var doors = new[] { "isTutoDoor", "isFootDoor", "isArmDoor", "isBrainDoor", "isFootClear", "isArmClear" };
        var keys = names.Select(n => new GameObject(n + "Item") { tag = "Item" }).ToArray();
        var pedestals = names.Select(n => new GameObject(n + "Pedestal")).ToArray();
        Frames(1);
        Assert.Same(normal, line.sprite);

        // A pedestal touched without its key changes nothing.
        Touch(player, keys[0]);
        Assert.True(Item.isGetTutoKeyItem);
        Touch(player, pedestals[1]);
        Assert.False(PlayerManager.isFootDoor);
        Assert.Null(keys[0].transform.parent);
        Assert.Empty(audio.oneShotsPlayed);

        void Place(int i, Sprite background)
        {
            PlayerController.flg = true;
            Touch(player, keys[i]);
            Assert.True((bool)typeof(Item).GetField("isGet" + names[i] + "Item").GetValue(null));
            Touch(player, pedestals[i]);
            Assert.True((bool)typeof(PlayerManager).GetField(doors[i]).GetValue(null));
            Assert.Same(pedestals[i].transform, keys[i].transform.parent);
            Assert.Equal(new Vector3(0f, 1f, 0f), keys[i].transform.localPosition);
            Assert.Equal("Untagged", keys[i].tag);
            Assert.Equal("台座に置いた_ベルのゲームクリア音", audio.oneShotsPlayed.Last().name);
            Assert.False(PlayerController.flg);
            Assert.False(Item.isGetTutoKeyItem || Item.isGetFootKeyItem || Item.isGetArmKeyItem
                || Item.isGetBrainKeyItem || Item.isGetFootClearItem || Item.isGetArmClearItem);
            Assert.Same(background, line.sprite);
        }
        Place(0, normal);
        Place(1, normal);
        Place(2, normal);
        Place(4, yellow);
        Place(5, half);
        Place(3, yellow);
        SetFlags(false);
        Place(3, half);
        Place(5, yellow);
    }

    [Theory]
    [InlineData("TutoDoor", "isTutoDoor", "Foot")]
    [InlineData("FootDoor", "isFootDoor", "Doutai_Stage")]
    [InlineData("ArmDoor", "isArmDoor", "Toubu_Stage")]
    public void AnOpenDoorLoadsTheNextStage(string name, string flag, string stage)
    {
        var audio = NewSoundManager();
        var player = new GameObject("Player");
        player.AddComponent<Collider2D>();
        player.AddComponent<Door>();
        var door = new GameObject(name);
        door.AddComponent<Collider2D>();
        Frames(1);

        Trigger(player, door);
        Frames(1);
        Assert.Equal("Test", Scene);
        Assert.Empty(audio.oneShotsPlayed);

        typeof(PlayerManager).GetField(flag).SetValue(null, true);
        Trigger(player, door);
        Assert.Equal("扉が開いた_第四隔壁開放", audio.oneShotsPlayed.Single().name);
        Frames(1);
        Assert.Equal(stage, Scene);
    }

    [Fact]
    public void TutorialTextShowsTheControlsThenThrowingAndGoesWhenTheDoorOpens()
    {
        var text = new GameObject("TutoText");
        var t = text.AddComponent<UnityEngine.UI.Text>();
        text.AddComponent<TutoText>().t = t;
        var tutoThrow = new GameObject("TutoThrow");
        tutoThrow.AddComponent<TutoThrow>();
        TutoThrow.isTutoThrow = true;
        Frames(1);
        Assert.Equal("AD or Arrow : Walk\nSpace : Jump\nR : All Reset", t.text);

        Touch(tutoThrow, new GameObject("Stick"));
        Frames(1);
        Assert.StartsWith("AD or Arrow", t.text);
        Touch(tutoThrow, new GameObject("Player") { tag = "Player" });
        Frames(1);
        Assert.Equal("F : Throw", t.text);

        PlayerManager.isTutoDoor = true;
        Frames(1);
        Assert.True(text == null);
    }
}
