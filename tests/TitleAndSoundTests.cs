/*
 * Tests sound playback, the title menu and the ending screen by building objects in a test scene,
 * advancing frames with Frames and pressing keys with Key. Each test then checks the playing clip,
 * the cursor position, the credit image or the current Scene name.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TitleAndSoundTests : SceneTest
{
    [Fact]
    public void SoundManagerPlaysNamedClipsAndStaysSingle()
    {
        var audio = NewSoundManager();
        var second = new GameObject("SoundManager2").AddComponent<SoundManager>();
        // A second SoundManager is expected to compare equal to null, as Unity's overloaded ==
        // does for a destroyed object, leaving Instance single.
        Assert.True(second == null);
        Frames(1);
        var sm = SoundManager.Instance;

        sm.SelectBGM("ボス戦");
        Assert.Equal("11_BT", audio.clip.name);
        Assert.True(audio.isPlaying);
        // An unknown BGM name is expected to fall back to the "03_UM" clip, and an unknown sound
        // effect to "pinpon01".
        sm.SelectBGM("nothing");
        Assert.Equal("03_UM", audio.clip.name);

        sm.SEPlay("ジャンプ");
        sm.SEPlay("nothing");
        Assert.Equal(new[] { "ジャンプ_レトロジャンプ", "pinpon01" }, audio.oneShotsPlayed.Select(c => c.name));
    }

    [Fact]
    public void TitleMenuMovesTheCursorShowsTheCreditAndStartsTheGame()
    {
        var audio = NewSoundManager();
        var cursor = new GameObject("Cursor");
        cursor.AddComponent<RectTransform>();
        var image = cursor.AddComponent<UnityEngine.UI.Image>();
        var title = new GameObject("TitleManager").AddComponent<TitleManager>();
        title.GamePlayScene = "Tutorial";
        title.CursorObj = cursor;
        title.CreditImageObj = new GameObject("Credit");
        title.StartY = -100f;
        title.CreditY = -200f;
        Frames(1);
        Assert.Equal("23_BT", audio.clip.name);
        Assert.False(title.CreditImageObj.activeSelf);

        // Up at the top stays at StartY, and two Downs stop at CreditY, so the cursor has only
        // these two positions.
        Key(KeyCode.UpArrow);
        Assert.Equal(-100f, cursor.transform.localPosition.y);
        Key(KeyCode.DownArrow);
        Key(KeyCode.DownArrow);
        Assert.Equal(-200f, cursor.transform.localPosition.y);
        Key(KeyCode.Return);
        Assert.True(title.CreditImageObj.activeSelf);
        // A second Return hides the credit again, and neither Return changes the scene.
        Key(KeyCode.Return);
        Assert.False(title.CreditImageObj.activeSelf);
        Assert.Equal("Test", Scene);

        // The cursor blinks: its alpha rises to 1, turns back down to 0 and rises again.
        var alphas = new List<float>();
        for (int i = 0; i < 120; i++)
        {
            Frames(1);
            alphas.Add(image.color.a);
        }
        Assert.All(alphas, a => Assert.InRange(a, 0f, 1f));
        int top = alphas.IndexOf(alphas.Max()), bottom = alphas.IndexOf(alphas.Min());
        Assert.Equal(1f, alphas[top], 3);
        Assert.Equal(0f, alphas[bottom], 3);
        // The indices top - 5 and bottom + 5 must stay within the 120 samples.
        Assert.True(top < bottom && alphas[top - 5] < alphas[top] && alphas[bottom + 5] > alphas[bottom]);

        Key(KeyCode.UpArrow);
        Key(KeyCode.Return);
        Assert.Equal("Tutorial", Scene);
    }

    [Fact]
    public void ReturnInTheEndingGoesBackToTitle()
    {
        new GameObject("Titleretrn").AddComponent<Titleretrn>();
        Frames(1);
        Assert.Equal("Test", Scene);
        Key(KeyCode.Return);
        Assert.Equal("Title", Scene);
    }
}
