/*
 * Drives a wave schedule from a per-frame countdown that starts the SpawnWave coroutine and
 * reloads itself from the wave gap. SpawnWave spawns the prefab at the spawn point with 3 second
 * pauses, then sets the next wave's enemy count, gap and speed. The first wave comes after 42
 * seconds, since countdown is not serialized and always starts there.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class vagueSpawn2 : MonoBehaviour
{
    public Enemy2 enemy;
    [SerializeField]
    private float timeBetweenWaves = 37f;
    private float countdown = 42f;


    [SerializeField]
    private Transform enemyPrefab;
    [SerializeField]
    private Transform spawnPoint;

    private float nbmout = 0;

    private float waveIndex = 0;

    IEnumerator SpawnWave()
    {
        waveIndex++;
        // Spawns nbmout + 1 enemies; with at most four enemies and 3 second waits, a wave takes up
        // to 12 seconds.
        for(int i = 0; i <= nbmout; i++)
        {
            SpawnEnemy();

            yield return new WaitForSeconds(3);
        }
        // The increment only shapes wave 2, which spawns two enemies; from the end of wave 2 on, a
        // later block overwrites nbmout every time.
        if (nbmout < 2)
        {
            nbmout = nbmout + 1;
        }

        if (waveIndex >= 2)
        {
            enemy.speed = 2.5f;
            nbmout = 0;
        }

        if (waveIndex >= 3)
        {
            enemy.speed = 3;
            nbmout = 1;
        }

        if(waveIndex >= 4)
        {
            enemy.speed = 3;
            nbmout = 2;
        
        }

        if (waveIndex >= 5)
        {
            enemy.speed = 3.5f;
            nbmout = 1;
        }

        if (waveIndex >= 6)
        {
            enemy.speed = 2.5f;
            nbmout = 3;
            timeBetweenWaves = 18f;
        }

        if (waveIndex >= 7)
        {
            enemy.speed = 4;
            nbmout = 0;
            timeBetweenWaves = 37f;
        }

        if (waveIndex >= 8)
        {
            enemy.speed = 3;
            nbmout = 2;
        }

        if (waveIndex >= 9)
        {
            enemy.speed = 3.5f;
            nbmout = 2;
        }

        if (waveIndex >= 10)
        {
            enemy.speed = 5f;
            nbmout = 0;
            timeBetweenWaves = 20f;
        }

        if (waveIndex >= 11)
        {
            enemy.speed = 4;
            nbmout = 2;
            timeBetweenWaves = 29f;
        }

        if (waveIndex >= 12)
        {
            enemy.speed = 3.5f;
            nbmout = 3;
            timeBetweenWaves = 37f;
        }

        if (waveIndex >= 13)
        {
            enemy.speed = 4f;
            nbmout = 1;
            timeBetweenWaves = 13f;
        }

        // Waves 13 to 17 end with speed 4, two enemies next and a 13 second gap; from wave 18 the
        // speed is 5, and from wave 25 each wave also spawns three.
        if (waveIndex >= 18)
        {
            enemy.speed = 5f;
            nbmout = 1;
            timeBetweenWaves = 13f;
        }

        if (waveIndex >= 25)
        {
            enemy.speed = 5f;
            nbmout = 2;
            timeBetweenWaves = 13f;
        }
    }

    void Update()
    {
        if(countdown <= 0f)
        {
            // StartCoroutine runs the coroutine up to its first yield, so the first enemy of the
            // wave appears in this same frame.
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
