/*
 * Drives the in-game HUD and the pause flow around GamePlayTask. Every frame Update refreshes the
 * countdown and kill counter. When GamePlayTask reports the task done or failed, it shows the
 * matching panel and pauses play through PauseGame. PauseGame(true) freezes time, disables the
 * running Animation components and pauses the tagged enemies, the spawner and player control, and
 * it records what it touched. PauseGame(false) restores exactly those. The button handlers hide
 * their panel, try to show a banner, advance or reset GamePlayTask, and unpause.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public enum TouchPosition
{
  Top,
  Middle,
  Bottom,
  TopLeft,
  TopRight,
  MiddleLeft,
  MiddleRight,
  BottomLeft,
  BottomRight
}

public class MenuManager : MonoBehaviour
{
  UILabel[] labels;
  UILabel currentTaskLabel;
  UIPanel[] panels;
  public GameObject taskDonePanel;
  public GameObject taskFailedPanel;
  public GameObject timeLabel;
  /// <summary>
  /// Static and shared: it stops DrawGUI from pausing again once the panel has already been shown.
  /// </summary>
  public static bool isPaused = false;

  /// <summary>
  /// PauseGame(true) fills these lists with only the components it disabled, so resuming re-enables
  /// just those; they are null after resuming.
  /// </summary>
  List<Animation> animationComponents;
  List<Enemy> enemyComponents;
  Spawner spawner;
  GameObject player;

  void Start()
  {
    GamePlayTask.Init();
    player = GameObject.FindGameObjectWithTag("Player");
    labels = FindObjectsOfType<UILabel>();
    int i = 0;
    // A linear search that stops at the first label with that name; currentTaskLabel stays unset
    // if none matches.
    while (i < labels.Length && labels[i].name != "CurrentTaskLabel")
    {
      i++;
    }
    if (i < labels.Length && labels[i].name == "CurrentTaskLabel")
    {
      currentTaskLabel = labels[i];
    }
    spawner = GameObject.Find("Spawner").GetComponent<Spawner>();
  }

  TimeSpan t;
  void Update()
  {
    DrawGUI();
    if (Input.GetKeyDown(KeyCode.Escape))
    {
      
    }
  }

  private void DrawGUI()
  {
    t = GamePlayTask.checkCurrentTaskTime();
    // For example, with timeForKill 90 and 75 seconds elapsed, the label reads "00 : 15".
    var remains = TimeSpan.FromSeconds(GamePlayTask.timeForKill) - t;
    timeLabel.GetComponent<UILabel>().text = remains.Minutes.ToString("D2") + " : " + remains.Seconds.ToString("D2");
  
    DrawTask();
    // The pause branch of PauseGame has no yield, so isPaused becomes true before StartCoroutine
    // returns; this branch therefore fires once and not on every frame.
    if (GamePlayTask.isTaskDone && !GamePlayTask.isTaskFailed && !isPaused)
    {
      DrawTaskDone();
      StartCoroutine(PauseGame(true));
    }
    // If both flags are set, only the failure panel appears.
    if (GamePlayTask.isTaskFailed && !isPaused)
    {
      DrawTaskFailed();
      StartCoroutine(PauseGame(true));
    }
  }

  private void DrawTask()
  {
    currentTaskLabel.text = "KILLED " + GamePlayTask.killedZombies + "/" + GamePlayTask.zombiesToKill;

  }

  private void DrawTaskDone()
  {
    taskDonePanel.SetActive(true);
  }

  public void DrawTaskFailed()
  {
    taskFailedPanel.SetActive(true);
  }

  public void ProcessNextLevelButton()
  { 
    taskDonePanel.SetActive(false);
    OSHookBridge.TryToShowBanner();
    GamePlayTask.NextLevel();
    StartCoroutine(PauseGame(false));
  }

  public void ProcessNewGameButton()
  {
    taskFailedPanel.SetActive(false);
    OSHookBridge.TryToShowBanner();
    GamePlayTask.Init();
    StartCoroutine(PauseGame(false));
    Application.LoadLevel("Level");
  }

  IEnumerator PauseGame(bool on)
  {
    isPaused = on;
    // With timeScale at 0, time-scaled motion stops, but Update still runs, so the HUD keeps
    // refreshing.
    Time.timeScale = on ? 0 : 1;

    if (on)
    {
      var objects = FindObjectsOfType(typeof(Animation));
      animationComponents = new List<Animation>();
      foreach (var obj in objects)
      {
        var anim = (Animation) obj;
        if (anim != null && anim.enabled)
        {
          animationComponents.Add(anim);
          anim.enabled = false;
        }
      } 
      var enemies = GameObject.FindGameObjectsWithTag("Enemy");
      enemyComponents = new List<Enemy>();

      foreach (var enemy in enemies)
      {
        var enemyScript = enemy.GetComponent<Enemy>();
        if (enemyScript != null)
        {
          enemyComponents.Add(enemyScript);
          enemyScript.Pause(true);
        }
      }

      spawner.Pause(true);

      player.GetComponent<CharacterMotor>().canControl = false;
      player.GetComponent<FPSInputController>().enabled = false;

    }
    else
    {
      // isPaused and timeScale are already reset above; the components themselves are restored one
      // frame later.
      yield return 0;
      foreach (var anim in animationComponents)
      {
        anim.enabled = true;
      }
      foreach (var enemy in enemyComponents)
      {
        enemy.Pause(false);
      }
      animationComponents = null;
      enemyComponents = null;
      spawner.Pause(false);

      player.GetComponent<CharacterMotor>().canControl = true;
      player.GetComponent<FPSInputController>().enabled = true;

    }
  }

}
