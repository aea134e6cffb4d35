/*
 * Runs a timed enemy wave schedule. Update counts a timer down and, at zero, starts the SpawnWave
 * coroutine and reloads the timer from the wave gap. SpawnWave instantiates the prefab at the
 * spawn point with 1.5 second pauses. It then rewrites the enemy count, the wave gap and the enemy
 * speed for the next wave.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class vagueSpawn : MonoBehaviour
{
    public Enemy enemy;
    [SerializeField]
    private float timeBetweenWaves = 15f;
    private float countdown = 2f;


    [SerializeField]
    private Transform enemyPrefab;
    [SerializeField]
    private Transform spawnPoint;

    /// <summary>
    /// One less than the next wave's enemy count, because the loop runs from 0 to this value
    /// inclusive.
    /// </summary>
    private float nbmout = 0;

    private float waveIndex = 0;

    IEnumerator SpawnWave()
    {
        waveIndex++;
        for(int i = 0; i <= nbmout; i++)
        {
            SpawnEnemy();

            yield return new WaitForSeconds(1.5f);
        }
        if (nbmout < 4)
        {
            nbmout = nbmout + 1;
        }

        if(nbmout <= 4)
        {
            timeBetweenWaves = 20f;
        }

        if (nbmout > 4)
        {
            timeBetweenWaves = 25f;
        }

        // These >= checks are not exclusive, so every block up to the current wave runs and the
        // last one wins; at wave 10 that leaves speed 5, four enemies next wave and a 5 second
        // gap.
        if (waveIndex>= 6)
        {
            enemy.speed = 4;
            nbmout = 3;
        }

        if(waveIndex >= 7)
        {
            enemy.speed = 5.5f;
            nbmout = 1;
        }

        if(waveIndex >= 8)
        {
            timeBetweenWaves = 13f;
            enemy.speed = 4.5f;
            nbmout = 3;
        }

        if(waveIndex >= 9)
        {
            timeBetweenWaves = 25f;
            enemy.speed = 6;
            nbmout = 3;

        }

        if (waveIndex >= 10)
        {
            enemy.speed = 5f;
            nbmout = 3;
            timeBetweenWaves = 5f;
        }

        if (waveIndex >=11)
        {
            timeBetweenWaves = 10f;
        }

        if (waveIndex >= 12)
        {
            timeBetweenWaves = 20f;
            nbmout = 4;
            enemy.speed = 3;
        }

        if (waveIndex >= 13)
        {
            timeBetweenWaves = 25f;
            nbmout = 3f;
            enemy.speed = 4.5f;

        }
        if (waveIndex >= 14)
        {
            timeBetweenWaves = 9f;
            nbmout = 2f;
            enemy.speed = 5f;
        }

        if (waveIndex >= 25)
        {
            timeBetweenWaves = 12f;
            nbmout = 2f;
            enemy.speed = 6f;
        }

        if (waveIndex >= 35)
        {
            timeBetweenWaves = 12f;
            nbmout = 2f;
            enemy.speed = 7f;
        }

    }

    void Update()
    {
        if(countdown <= 0f)
        {
            // The gap read here was written at the end of the previous wave, not by the coroutine
            // just started.
            StartCoroutine(SpawnWave());
            countdown = timeBetweenWaves;
        }

        countdown -= Time.deltaTime;
    }

    void SpawnEnemy()
    {
        Instantiate(enemyPrefab, spawnPoint.position, spawnPoint.rotation);
    }
}
