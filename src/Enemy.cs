using UnityEngine;

/// <summary>
/// A zombie: a click kills it unless paused.
/// </summary>
public class Enemy : MonoBehaviour
{
  bool paused;

  public void Pause(bool on)
  {
    paused = on;
  }

  void OnMouseDown()
  {
    if (!paused)
    {
      GamePlayTask.ZombieKilled();
      Destroy(gameObject);
    }
  }
}
