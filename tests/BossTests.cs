using System.Linq;
using UnityEngine;
using Xunit;

public class BossTests : SceneTest
{
    [Fact]
    public void BossMovesTurnsBackAtItsBoundAndShootsBalls()
    {
        BossManager.setBossTimer = false;
        BossManager.setballTimer = false;
        var boss = new GameObject("Boss");
        var bm = boss.AddComponent<BossManager>();
        bm.BossSpeed = 1f;
        bm.BossBoundLeft = -3f;
        bm.BossBallObj = new GameObject("BossBall");
        bm.ball_offset = new Vector3(0f, -1f, 0f);

        var xs = Enumerable.Range(0, 5).Select(i => { Frames(1); return boss.transform.position.x; }).ToArray();
        Assert.Equal(new[] { -1f, -2f, -3f, -3f, -2f }, xs);
        Assert.Equal(-5f, boss.transform.position.y);

        // A ball within 1.5 s, where the boss stood then.
        for (int i = 0; i < 15 && GameObject.Find("BossBall(Clone)") == null; i++) Frames(1);
        Assert.Equal(new[] { boss.transform.position + bm.ball_offset }, TakeClones("BossBall"));
    }

    [Fact]
    public void BossBallsRiseTurnIntoItemsOnTheGroundAndVanish()
    {
        var ball = new GameObject("Ball");
        var rb = ball.AddComponent<Rigidbody2D>();
        ball.AddComponent<BossBallManager>();
        ball.AddComponent<BossTama_Taghenkou>();
        var tama = new GameObject("Tama");
        tama.AddComponent<BossTamaDestroy>();
        Frames(1);
        Assert.Equal(0.000005f, rb.velocity.y);
        Assert.InRange(rb.velocity.x, -0.05f, 0.05f);

        Touch(ball, new GameObject("Wall"));
        Assert.Equal("Untagged", ball.tag);
        Touch(ball, new GameObject("Ground") { tag = "Ground" });
        Assert.Equal("Item", ball.tag);

        Frames(28);
        Assert.False(tama == null);
        Frames(3);
        Assert.True(tama == null);
        Frames(85);
        Assert.False(ball == null);
        Frames(10);
        Assert.True(ball == null);
    }

    [Theory]
    [InlineData(true, true, false, "Crea4")]
    [InlineData(true, false, true, "Crea3")]
    [InlineData(false, true, false, "Crea2")]
    [InlineData(false, false, true, "Crea1")]
    public void EachHitTakesAHeartAndTheBossFallsToTheEndingOfTheProgress(bool armClear, bool footClear, bool brainDoor, string ending)
    {
        var hearts = new GameObject("ShowHeartCanvas").AddComponent<ShowHeart>();
        hearts.Heart = Enumerable.Range(0, 5).Select(i => new GameObject("Heart" + i)).ToArray();
        var boss = new GameObject("Boss");
        boss.AddComponent<BossGekiha>();
        var tama = new GameObject("Tama") { tag = "BossTama" };
        Frames(1);
        PlayerManager.isArmClear = armClear;
        PlayerManager.isFootClear = footClear;
        PlayerManager.isBrainDoor = brainDoor;
        Item.isGetArmKeyItem = true;

        for (int i = 0; i < 4; i++) Touch(boss, tama);
        Touch(boss, new GameObject("Stone"));
        Frames(1);
        Assert.Equal(1, ShowHeart.Heartnum);
        Assert.Equal(new[] { true, false, false, false, false }, hearts.Heart.Select(h => h.activeSelf));
        Assert.Equal("Test", Scene);

        Touch(boss, tama);
        Frames(1);
        Assert.Equal(ending, Scene);
        AssertFlags(false);
    }
}
