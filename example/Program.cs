// Plays the host's part that the Unity engine has in the game: loads a scene with one wave spawner,
// fills its serialized fields as the engine's loader does, and runs its frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program
{
    // 1/64 s, a power of two, so that frames add up to whole seconds exactly.
    private const float frame = 1f / 64;

    public static int Main(string[] args)
    {
        var spawner = args.Length == 2 ? typeof(vagueSpawn).Assembly.GetType(args[0]) : null;
        if (spawner == null)
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- vagueSpawn|vagueSpawn2|vagueSpawn3 <seconds>");
            return 1;
        }
        foreach (var (time, position, speed) in Play(spawner, float.Parse(args[1], CultureInfo.InvariantCulture)))
        {
            Console.WriteLine($"{time:0.00} s: enemy at {position}, speed {speed}");
        }
        return 0;
    }

    /// <summary>Each enemy that the spawner instantiates: when, where, and the enemy speed then.</summary>
    public static IEnumerable<(double time, Vector3 position, float speed)> Play(Type spawner, float seconds)
    {
        var scene = new Scene();
        var behaviour = scene.Add((MonoBehaviour)Activator.CreateInstance(spawner));
        var enemyField = Field(behaviour, "enemy");
        var enemy = Activator.CreateInstance(enemyField.FieldType);
        enemyField.SetValue(behaviour, enemy);
        Field(behaviour, "enemyPrefab").SetValue(behaviour, new Transform());
        Field(behaviour, "spawnPoint").SetValue(behaviour, new Transform { position = new Vector3(0, 0, 10) });
        var speed = enemy.GetType().GetField("speed");

        while (scene.time < seconds)
        {
            var spawned = scene.objects.Count;
            scene.Step(frame);
            foreach (var clone in scene.objects.GetRange(spawned, scene.objects.Count - spawned))
            {
                yield return (scene.time, clone.position, (float)speed.GetValue(enemy));
            }
        }
    }

    private static FieldInfo Field(object behaviour, string name) =>
        behaviour.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
}
