// Stand-in for the phone's ad bridge, which can't be had here: it writes "banner".
using System;

/// <summary>
/// Shows ad banners.
/// </summary>
public static class OSHookBridge
{
  public static void TryToShowBanner()
  {
    Console.WriteLine("banner");
  }
}
