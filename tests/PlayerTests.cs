using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
    [Fact]
    public void WalkingMovesAndFacesThePlayerAndJumpingWorksOnlyFromTheGround()
    {
        var audio = NewSoundManager();
        var player = NewPlayer();
        var pc = player.GetComponent<PlayerController>();
        pc.move_speed = 2;
        pc.jump_power = 5;
        var ground = new GameObject("Ground") { tag = "Ground" };
        var anim = player.GetComponent<Animator>();
        var rb = player.GetComponent<Rigidbody2D>();
        Frames(1);
        Assert.Equal("03_UM", audio.clip.name);

        Touch(player, ground);
        EngineHost.Press(KeyCode.LeftArrow);
        Frames(1);
        Assert.Equal(-0.2f, player.transform.position.x, 4);
        Assert.Equal(-1f, player.transform.localScale.x);
        Assert.True(anim.GetBool("Run_Light"));
        Assert.Empty(audio.oneShotsPlayed);
        Frames(4);
        Assert.Equal(new[] { "歩く音_足音(草、草原)" }, audio.oneShotsPlayed.Select(c => c.name));
        EngineHost.Release(KeyCode.LeftArrow);

        Key(KeyCode.Space);
        Assert.Equal(5f, rb.velocity.y, 4);
        Assert.Equal("ジャンプ_レトロジャンプ", audio.oneShotsPlayed.Last().name);

        // In the air, rising: no second jump, and no running animation while walking.
        Touch(player, ground, "OnCollisionExit2D");
        EngineHost.Press(KeyCode.RightArrow);
        Key(KeyCode.Space);
        Assert.Equal(5f, rb.velocity.y, 4);
        Assert.Equal(2, audio.oneShotsPlayed.Count);
        Assert.Equal(1f, player.transform.localScale.x);
        Assert.False(anim.GetBool("Run_Light"));
    }

    [Fact]
    public void PlayerCarriesOneItemRaisesTheWallWithItAndThrowsIt()
    {
        var audio = NewSoundManager();
        var player = NewPlayer();
        var pc = player.GetComponent<PlayerController>();
        pc.THpowerx = 3f;
        pc.THpowery = 4f;
        var wall = new GameObject("Wall") { tag = "Wall" };
        pc.gm = wall.AddComponent<GimmickWall>();
        var item = new GameObject("Stick") { tag = "Item" };
        var other = new GameObject("Stick2") { tag = "Item" };
        Frames(1);

        Touch(player, wall);
        Assert.False(pc.gm.move);
        Touch(player, item);
        Assert.Same(player.transform.Find("hands"), item.transform.parent);
        Assert.Equal("Untagged", item.tag);
        Assert.Equal("物を拾った_アイテム発見", audio.oneShotsPlayed.Single().name);
        Touch(player, other);
        Assert.Null(other.transform.parent);

        Touch(player, wall);
        Assert.True(pc.gm.move);
        Frames(1);
        Assert.True(wall.transform.position.y > 0f);

        // Thrown while walking left.
        Item.isGetTutoKeyItem = true;
        EngineHost.Press(KeyCode.LeftArrow);
        Key(KeyCode.F);
        Assert.Null(item.transform.parent);
        Assert.Equal(new Vector2(-3f, 4f), item.GetComponent<Rigidbody2D>().velocity);
        Assert.Equal("投げる音_ポイ捨て", audio.oneShotsPlayed.Last().name);
        Assert.False(PlayerController.flg);
        Assert.False(Item.isGetTutoKeyItem);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ResetKeyClearsEveryFlagAndLoadsTitle(bool boss)
    {
        NewSoundManager();
        NewPlayer(boss);
        new GameObject("PlayerManager").AddComponent<PlayerManager>();
        SetFlags(true);
        Frames(1);
        Assert.False(PlayerManager.isTutoDoor || PlayerManager.isFootDoor || PlayerManager.isFootClear
            || PlayerManager.isArmDoor || PlayerManager.isArmClear || PlayerManager.isBrainDoor);
        Assert.True(Item.isGetTutoKeyItem);

        SetFlags(true);
        Key(KeyCode.R);
        AssertFlags(false);
        Assert.Equal("Title", Scene);
    }

    [Fact]
    public void BossFightPlayerPlaysTheBossMusicAndThrowsBossBalls()
    {
        var audio = NewSoundManager();
        var player = NewPlayer(boss: true);
        var pc = player.GetComponent<PlayerControlleBoss>();
        pc.THpowerx = 2f;
        pc.THpowery = 3f;
        pc.jump_power = 5;
        var ball = new GameObject("Ball") { tag = "Item" };
        Frames(1);
        Assert.Equal("11_BT", audio.clip.name);

        Touch(player, ball);
        Assert.Same(player.transform.Find("hands"), ball.transform.parent);
        Assert.Equal("BossTama", ball.tag);
        Key(KeyCode.F);
        Assert.Null(ball.transform.parent);
        Assert.Equal(new Vector2(2f, 3f), ball.GetComponent<Rigidbody2D>().velocity);

        // The jump is one push, the same at any frame time.
        Key(KeyCode.Space);
        Assert.Equal(5f, player.GetComponent<Rigidbody2D>().velocity.y);
    }
}
