using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Play
{
    [Fact]
    public void G1_DeathmatchRound_EnemyComesAtSpawnPoint_SpearBreaksIt_ScoreRises_NextAfterWaveDelay()
    {
        Deathmatch();
        enemy first = Foe();
        Assert.Contains(first.transform.position, Scenes.SpawnPoints);
        Assert.Equal("0", oyunkontrol.instance.vurulansayitext.text);

        Throw(first.transform.position + new Vector3(0, -0.65f));
        CannonController cannon = Player().GetComponent<CannonController>();
        Assert.Equal(0f, cannon.beklemeFill.fillAmount);
        Until(() => !first.canli, 3);
        Assert.Equal("1", oyunkontrol.instance.vurulansayitext.text);
        Assert.Equal(1f, cannon.beklemeFill.fillAmount, 3);

        Frames(2.5f);
        Assert.Null(Foe());
        Until(() => Foe() != null, 1);
        NoExceptions();
    }
}
