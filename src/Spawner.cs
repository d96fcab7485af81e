using UnityEngine;

/// <summary>
/// Brings a zombie every 3 seconds of game time, the first at once.
/// </summary>
public class Spawner : MonoBehaviour
{
  bool paused;
  float nextSpawnTime;

  public void Pause(bool on)
  {
    paused = on;
  }

  void Update()
  {
    if (!paused && Time.time >= nextSpawnTime)
    {
      var zombie = new GameObject("Zombie");
      zombie.tag = "Enemy";
      zombie.AddComponent<Enemy>();
      zombie.AddComponent<Animation>();
      nextSpawnTime = Time.time + 3;
    }
  }
}
