using System;
using System.Linq;
using Xunit;

public class SpawnerTests
{
    // Each enemy spawned in the example's scene before `seconds`: its time to a tenth of a second,
    // within a few frames, and the enemy speed then.
    private static (double time, float speed)[] Play(Type spawner, float seconds) =>
        Program.Play(spawner, seconds).Select(spawn => (Math.Round(spawn.time, 1), spawn.speed)).ToArray();

    [Fact]
    public void VagueSpawnGrowsItsWavesThenSpeedsUpAfterWaveSix()
    {
        var spawns = Play(typeof(vagueSpawn), 118);

        Assert.Equal(new[] { 2, 17, 18.5, 37, 38.5, 40 }, spawns.Where(spawn => spawn.time < 50).Select(spawn => spawn.time));
        Assert.Equal((117, 4), spawns.First(spawn => spawn.speed != 0));
    }

    [Fact]
    public void VagueSpawn2WaitsLongThenSendsOneFasterEnemy()
    {
        Assert.Equal(new (double, float)[] { (42, 0), (79, 0), (82, 0), (116, 2.5f) }, Play(typeof(vagueSpawn2), 117));
    }

    [Fact]
    public void VagueSpawn3GrowsToThreeThenSendsSingleFastEnemies()
    {
        Assert.Equal(
            new (double, float)[] { (27, 0), (49, 0), (51, 0), (71, 0), (73, 0), (75, 0), (93, 5), (111, 8) },
            Play(typeof(vagueSpawn3), 112));
    }
}
