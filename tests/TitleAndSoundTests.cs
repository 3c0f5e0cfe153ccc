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
        Assert.True(second == null);
        Frames(1);
        var sm = SoundManager.Instance;

        sm.SelectBGM("ボス戦");
        Assert.Equal("11_BT", audio.clip.name);
        Assert.True(audio.isPlaying);
        sm.SelectBGM("nothing");
        Assert.Equal("03_UM", audio.clip.name);

        sm.SEPlay("ジャンプ");
        sm.SEPlay("nothing");
        Assert.Equal(new[] { "ジャンプ_レトロジャンプ", "pinpon01" }, audio.oneShotsPlayed.Select(c => c.name));
    }
}
