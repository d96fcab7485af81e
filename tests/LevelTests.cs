/*
 * Drives the level through the player loop in 0.25 s frames and checks labels, panels and controls
 * after kills, a finished task and a timeout.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
  public LevelTests()
  {
    // xUnit makes a new instance per test, but these statics outlive it, so each test resets them;
    // Time.time keeps growing, so only elapsed time matters.
    MenuManager.isPaused = false;
    Time.timeScale = 1;
    Application.levels["Level"] = Level.Load;
    Application.LoadLevel("Level");
    Frames(1);
  }

  static void Frames(int count)
  {
    for (var i = 0; i < count; i++)
    {
      Application.Frame(0.25f);
    }
  }

  static string Text(string label)
  {
    return GameObject.Find(label).GetComponent<UILabel>().text;
  }

  static void Kill()
  {
    GameObject.FindGameObjectWithTag("Enemy").SendMessage("OnMouseDown");
  }

  [Fact]
  public void CountdownAndKills()
  {
    // 300 frames of 0.25 s are 75 s, and the 90 s level-1 limit leaves 15.
    Frames(300);
    Assert.Equal("00 : 15", Text("TimeLabel"));
    Kill();
    Frames(1);
    Assert.Equal("KILLED 1/5", Text("CurrentTaskLabel"));
  }

  [Fact]
  public void TaskDoneThenNextLevel()
  {
    // 80 frames are 20 s; with a spawn in the first frame and one every 3 s, seven zombies exist,
    // so two remain after five kills.
    Frames(80);
    for (var i = 0; i < 5; i++)
    {
      Kill();
    }
    var zombies = GameObject.FindGameObjectsWithTag("Enemy");
    var idle = zombies[0].GetComponent<Animation>();
    var walking = zombies[1].GetComponent<Animation>();
    idle.enabled = false;
    Frames(1);
    var panel = GameObject.Find("TaskDonePanel");
    var motor = GameObject.Find("Player").GetComponent<CharacterMotor>();
    Assert.True(panel.activeSelf);
    Assert.False(motor.canControl);
    Assert.False(walking.enabled);
    // Enemy ignores clicks while paused, so the count should stay at 5.
    Kill();
    Assert.Equal(5, GamePlayTask.killedZombies);
    GameObject.Find("Menu").SendMessage("ProcessNextLevelButton");
    Frames(1);
    Assert.False(panel.activeSelf);
    Assert.Equal("KILLED 0/10", Text("CurrentTaskLabel"));
    Assert.True(motor.canControl);
    Assert.True(walking.enabled);
    Assert.False(idle.enabled);
  }

  [Fact]
  public void TimeRunsOutThenNewGame()
  {
    var menu = GameObject.Find("Menu");
    // 360 frames reach 90 s, where checkCurrentTaskTime sets isTaskFailed.
    Frames(360);
    Assert.True(GameObject.Find("TaskFailedPanel").activeSelf);
    menu.SendMessage("ProcessNewGameButton");
    Frames(1);
    Assert.NotSame(menu, GameObject.Find("Menu"));
    Assert.Equal("01 : 30", Text("TimeLabel"));
    Assert.Equal("KILLED 0/5", Text("CurrentTaskLabel"));
  }
}
