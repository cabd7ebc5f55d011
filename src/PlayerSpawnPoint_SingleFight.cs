using UnityEngine;

public class PlayerSpawnPoint_SingleFight : MonoBehaviour
{
    public GameObject EnemySpawnPoint;
    public GameObject[] defaultPlayers;
    public GameObject[] defaultEnemies;
    public static int randomEnemyArrayNumber;
    public static int indexOfEnemy;
    public static int[,] randomEnemy2dArray = { { 1, 0, 2, 3 }, { 3, 2, 1, 0 }, { 0, 2, 1, 3 }, { 2, 1, 3, 0 } };
    public static int count = 0;

    private void Awake()
    {

    }

    void Start()
    {
        // Statics survive scene reloads. Count is 0 only at first start, after lose() or after a
        // win over the order's last enemy, so only then is a new order picked.
        if (count == 0)
        {
            // Integer Range excludes its max, giving rows 0 to 3.
            randomEnemyArrayNumber = UnityEngine.Random.Range(0, 4);
            indexOfEnemy = randomEnemy2dArray[randomEnemyArrayNumber, count];
        }
        loadPlayer(PlayerPrefs.GetInt("playerNumber"));
    }

    public static void win()
    {
        count++;
        // Wrapping after the order's last entry lets each of its enemies be fought in turn.
        if (count == randomEnemy2dArray.GetLength(1))
        {
            count = 0;
        }
        indexOfEnemy = randomEnemy2dArray[randomEnemyArrayNumber, count];
    }
    public static void lose()
    {
        count = 0;
    }


    private void loadPlayer(int num)
    {
        var player = Instantiate(defaultPlayers[num]);
        player.transform.position = this.transform.position;

        var enemy = Instantiate(defaultEnemies[indexOfEnemy]);
        enemy.transform.position = EnemySpawnPoint.transform.position;
    }
}
