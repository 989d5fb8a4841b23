/*
 * Each case drives the plugin's hooks in the game's order (run start, teleporter enable, charge
 * begin) and checks the count after one extra shrine stack.
 */
#:package xunit.v3@3.2.2
#:project ../src/PermanentMountainChallenge.csproj
// Plays a stage through the plugin, from a settings file with a start of 2.
using ExamplePlugin;
using RoR2;
using Xunit;

public class PluginTests
{
  // Loaded once: its handlers are static.
  static PluginTests()
  {
    // The stub builds the settings path relative to the working directory, so moving into a fresh
    // temp folder makes the plugin read only the file written below.
    Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
    Directory.CreateDirectory("BepInEx/config");
    File.WriteAllText("BepInEx/config/" + PermanentMountainChallenge.MODGUID + ".cfg", "Starting Shrine Stacks = 2\n");
    new PermanentMountainChallenge().Awake();
  }

  [Theory]
  [InlineData(false, 3)]
  [InlineData(true, 5)]
  public void CarriesTheCountOn(bool hardcore, int carried)
  {
    PermanentMountainChallenge.hardcoreMode = hardcore;
    PermanentMountainChallenge.mountainShrineCount = 9;
    new Run().Start();
    var teleporter = new TeleporterInteraction();
    teleporter.OnEnable();
    // Expects the file's start of 2 here even though the count was set to 9 above.
    Assert.Equal(2, teleporter.bossGroup.bonusRewardCount);
    teleporter.shrineBonusStacks++;
    teleporter.BeginCharging();
    // Expects 3 in normal mode and 5 in hardcore mode.
    Assert.Equal(carried, PermanentMountainChallenge.mountainShrineCount);
  }
}
