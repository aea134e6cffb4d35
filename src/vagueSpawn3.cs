/*
 * Runs a wave schedule on the same pattern. Update counts down from 27 seconds, then repeatedly
 * starts SpawnWave and reloads the countdown from the wave gap. Each wave instantiates the prefab
 * at the spawn point with 2 second pauses. A cascade of wave checks then rewrites the next wave's
 * enemy count, the gap, and the speed on the enemy reference, which must be assigned before wave 3
 * ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class vagueSpawn3 : MonoBehaviour
{
    public Enemy3 enemy;
    [SerializeField]
    private float timeBetweenWaves = 22f;
    private float countdown = 27f;


    [SerializeField]
    private Transform enemyPrefab;
    [SerializeField]
    private Transform spawnPoint;

    private float nbmout = 0;

    private float waveIndex = 0;

    IEnumerator SpawnWave()
    {
        waveIndex++;
        for(int i = 0; i <= nbmout; i++)
        {
            SpawnEnemy();

            yield return new WaitForSeconds(2);
        }
        // Waves 1 to 3 spawn one, two and three enemies; the block for wave 3 then resets the
        // count to 0, so wave 4 spawns one.
        if (nbmout < 3)
        {
            nbmout = nbmout + 1;
        }

        // Later blocks override earlier ones because every >= test up to the current wave passes;
        // at wave 9 the result is speed 7, three enemies next wave and a 6 second gap.
        if (waveIndex >= 3)
        {
            timeBetweenWaves = 18f;
            enemy.speed = 5f;
            nbmout = 0;
        }

        if (waveIndex >= 4)
        {
            nbmout = 0;
            enemy.speed = 8;
        }

        if(waveIndex >=5)
        {
            nbmout = 3;
            enemy.speed = 5;
        }

        if (waveIndex >= 6)
        {
            nbmout = 2;
            enemy.speed = 6;
            timeBetweenWaves = 9f;
        }

        if (waveIndex >= 7)
        {
            nbmout = 0;
            enemy.speed = 7;
            timeBetweenWaves = 18f;
        }

        if (waveIndex >= 8)
        {
            nbmout = 3;
            enemy.speed = 7;
            timeBetweenWaves = 24f;
        }

        if (waveIndex >= 9)
        {
            nbmout = 2;
            enemy.speed = 7;
            timeBetweenWaves = 6;
        }

        if (waveIndex >= 10)
        {
            nbmout = 2;
            enemy.speed = 7;
            timeBetweenWaves = 18f;
        }

        if (waveIndex >= 11)
        {
            nbmout = 1;
            enemy.speed = 5;
            timeBetweenWaves = 24f;
        }

        if (waveIndex >= 12)
        {
            nbmout = 2;
            enemy.speed = 7;
            timeBetweenWaves = 18f;
        }

        if (waveIndex >= 13)
        {
            nbmout = 2;
            enemy.speed = 7;
            timeBetweenWaves = 14f;
        }

        if (waveIndex >= 14)
        {
            nbmout = 1;
            enemy.speed = 9f;
            timeBetweenWaves = 20f;
        }

        if (waveIndex >= 15)
        {
            nbmout = 2;
            enemy.speed = 7;
            timeBetweenWaves = 24f;
        }

        if (waveIndex >= 16)
        {
            nbmout = 0;
            enemy.speed = 8f;
            timeBetweenWaves = 10f;
        }

        if (waveIndex >= 17)
        {
            nbmout = 2;
            enemy.speed = 6f;
            timeBetweenWaves = 24f;
        }

        if (waveIndex >= 18)
        {
            nbmout = 3;
            enemy.speed = 6f;
            timeBetweenWaves = 24f;
        }

        if (waveIndex >= 19)
        {
            nbmout = 3f;
            enemy.speed = 7f;
            timeBetweenWaves = 24f;
        }

        // From wave 25 on this is the fixed setting: four enemies per wave at speed 8, 18 seconds
        // apart.
        if (waveIndex >= 25)
        {
            nbmout = 3f;
            enemy.speed = 8f;
            timeBetweenWaves = 18f;
        }


    }

    void Update()
    {
        if(countdown <= 0f)
        {
            StartCoroutine(SpawnWave());
            // A new wave can start while an earlier coroutine is still spawning, as running
            // coroutines are never stopped here.
            countdown = timeBetweenWaves;
        }

        countdown -= Time.deltaTime;
    }

    void SpawnEnemy()
    {
        Instantiate(enemyPrefab, spawnPoint.position, spawnPoint.rotation);
    }
}
