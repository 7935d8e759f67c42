/// <summary>
/// The second spawner of scenes 7, 12 and 17, with its own prefab: the same as EnemySpawner.
/// </summary>
public class EnemySpawner1 : EnemySpawner {
}
