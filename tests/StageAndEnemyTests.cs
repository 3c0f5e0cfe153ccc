using System.Linq;
using UnityEngine;
using Xunit;

public class StageAndEnemyTests : SceneTest
{
    [Fact]
    public void CameraFollowsThePlayerFromAbove()
    {
        var player = new GameObject("Player") { tag = "Player" };
        player.transform.position = new Vector3(2f, 1f, 0f);
        var camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0f, 0f, -10f);
        camera.AddComponent<CameraController>();
        Frames(1);
        Assert.Equal(new Vector3(2f, 4f, -10f), camera.transform.position);
    }

    [Fact]
    public void EnemiesActOnlyWhileTheMainCameraSeesThemAndFaceThePlayer()
    {
        var player = new GameObject("Player");
        player.transform.position = new Vector3(10f, 0f, 0f);
        var shooter = new GameObject("Shooter").AddComponent<MobKoudou02>();
        shooter.obj = new GameObject("Bullet");
        var chaser = new GameObject("Chaser").AddComponent<MobKoudou03>();
        chaser.m_target = player.transform;
        var facing = new GameObject("Facing");
        var anim = facing.AddComponent<Animator>();
        facing.AddComponent<Tekinomuki>();
        var camera = new GameObject("Camera");
        camera.AddComponent<Camera>();

        Frames(50);
        Assert.Empty(TakeClones("Bullet"));
        Assert.Equal(0f, chaser.transform.position.x);
        Assert.True(anim.GetBool("tuisekibeemenem"));

        camera.tag = "MainCamera";
        Frames(49);
        Assert.Empty(TakeClones("Bullet"));
        Assert.InRange(chaser.transform.position.x, 0.1f, 10f);
        Frames(1);
        Assert.Equal(new[] { new Vector3(0f, 1f, 0f) }, TakeClones("Bullet"));

        player.transform.position = new Vector3(-10f, 0f, 0f);
        Frames(1);
        Assert.False(anim.GetBool("tuisekibeemenem"));
    }

    [Fact]
    public void BuildersLayFloorsBackgroundsAndWalls()
    {
        var floor = new GameObject("Floor");
        floor.transform.localScale = new Vector3(2f, 1f, 1f);
        var fc = new GameObject("FloorCreate").AddComponent<FloorCreate>();
        fc.floor = floor;
        fc.background_bg = new GameObject("BG");
        fc.Floor_Until = 3;
        var wc = new GameObject("WallCreate").AddComponent<WallCreate>();
        wc.target = new GameObject("Block");
        wc.Floor_Until = 3;
        wc.Floor_X = 5f;
        wc.Floor_Y = 1f;
        Frames(1);

        Assert.Equal(new[] { new Vector3(0f, 0f), new Vector3(2f, 0f), new Vector3(4f, 0f) }, TakeClones("Floor"));
        Assert.Equal(new[] { new Vector3(0f, 10f), new Vector3(2f, 10f), new Vector3(4f, 10f) }, TakeClones("BG"));
        var blocks = TakeClones("Block");
        Assert.All(blocks, p => Assert.Equal(5f, p.x));
        Assert.Equal(new[] { 1f, 1.9f, 2.8f }, blocks.Select(p => System.MathF.Round(p.y, 3)));
    }

    [Fact]
    public void MovingFloorCarriesItsRiderAndTurnsBack()
    {
        var floor = new GameObject("Floor");
        floor.AddComponent<Collider2D>();
        var yuka = floor.AddComponent<IdousuruYuka>();
        yuka.speed_Left = new Vector3(0.5f, 0f, 0f);
        yuka.distance_Left = new Vector3(1f, 0f, 0f);
        var rider = new GameObject("Rider");
        rider.AddComponent<Collider2D>();
        rider.transform.position = new Vector3(0f, 1f, 0f);

        Trigger(floor, rider);
        var xs = Enumerable.Range(0, 3).Select(i => { Frames(1); return (floor.transform.position.x, rider.transform.position.x); }).ToArray();
        Assert.Equal(new[] { (0.5f, 0.5f), (1f, 1f), (0.5f, 0.5f) }, xs);

        Trigger(floor, rider, "OnTriggerExit2D");
        Frames(1);
        Assert.Equal(0f, floor.transform.position.x);
        Assert.Equal(0.5f, rider.transform.position.x);
    }

    [Fact]
    public void SeesawDropsAWeightOnEachTrigger()
    {
        var seesaw = new GameObject("Seesaw");
        seesaw.AddComponent<Collider2D>();
        var s = seesaw.AddComponent<Seesaw>();
        s.weight = new GameObject("Weight");
        s.weight_pos_x = 3f;
        s.weight_pos_y = 4f;
        var player = new GameObject("Player");
        player.AddComponent<Collider2D>();
        Frames(1);

        Trigger(seesaw, player);
        Trigger(seesaw, player);
        Assert.Equal(new[] { new Vector3(3f, 4f, 0f), new Vector3(3f, 4f, 0f) }, TakeClones("Weight"));
    }

    [Fact]
    public void GameObjectManagerHidesAndShowsItsObjectInCycles()
    {
        Time.deltaTime = 1f;
        var target = new GameObject("Block");
        var manager = new GameObject("Manager").AddComponent<GameObjectManager>();
        manager.myObject = target;
        Frames(3);
        Assert.True(target.activeSelf);
        Frames(1);
        Assert.False(target.activeSelf);
        Frames(3);
        Assert.True(target.activeSelf);
        Frames(3);
        Assert.Equal(0f, manager.time);
        Assert.True(target.activeSelf);
        Frames(4);
        Assert.False(target.activeSelf);
    }

    [Fact]
    public void PickUpsBecomeItemsOnTheGroundOrVanish()
    {
        var player = new GameObject("Player") { tag = "Player" };
        var ground = new GameObject("Ground") { tag = "Ground" };
        var drop = new GameObject("Drop");
        drop.AddComponent<Rigidbody2D>();
        drop.AddComponent<DropItem>();
        var heal = new GameObject("Heal");
        heal.AddComponent<HealDestroy>();
        var timed = new GameObject("Timed");
        timed.AddComponent<Destroy>();
        Frames(1);

        Touch(drop, player);
        Touch(heal, ground);
        Assert.Equal("Untagged", drop.tag);
        Assert.False(heal == null);
        Touch(drop, ground);
        Touch(heal, player);
        Assert.Equal("Item", drop.tag);
        Assert.Null(drop.GetComponent<Rigidbody2D>());
        Assert.True(heal == null);

        Frames(18);
        Assert.False(timed == null);
        Frames(3);
        Assert.True(timed == null);
    }
}
