/*
 * Carries a Mountain shrine stack count from stage to stage. Each teleporter that enables gets the
 * count added to its shrine stacks and boss rewards. When charging begins, the count is updated
 * from that teleporter's total. A new run resets it to the configured start.
 */
using BepInEx;
using RoR2;

namespace ExamplePlugin
{
  [BepInPlugin(MODGUID, MODNAME, MODVERSION)]
  public class PermanentMountainChallenge : BaseUnityPlugin
  {
    public const string MODNAME = "Permanent Mountain Challenge";
    public const string MODVERSION = "1.0.0";
    public const string MODGUID = "com.SampleModder.PermanentMountainChallenge";

    public static int startingShrineCount;
    public static int mountainShrineCount;
    public static bool hardcoreMode;

    public void Awake()
    {
      mountainShrineCount = Config.Bind("Starting Shrine Stacks", "Starting Shrine Stacks", 0, "How many stacks of mountainshrine should the game begin with?").Value;
      // Kept apart so each run start can restore the configured value after mountainShrineCount
      // grows.
      startingShrineCount = mountainShrineCount;
      hardcoreMode = Config.Bind("Hardcore Mode Enabled?", "Shrine Hardcore Mode", false, "Should hardcore mode be enabled? (Shrine count doubles every stage)").Value;
      Run.onRunStartGlobal += Run_onRunStartGlobal;
      TeleporterInteraction.onTeleporterBeginChargingGlobal += TeleporterInteraction_onTeleporterBeginChargingGlobal;
      On.RoR2.TeleporterInteraction.OnEnable += TeleporterInteraction_OnEnable;
    }

    private void TeleporterInteraction_onTeleporterBeginChargingGlobal(TeleporterInteraction obj)
    {
      // Normal mode sets the count to the teleporter's total; hardcore adds that total. Example:
      // count 2, stacks 3 gives 3 normally, 5 in hardcore.
      mountainShrineCount += hardcoreMode ? obj.shrineBonusStacks : obj.shrineBonusStacks - mountainShrineCount;
    }

    private void TeleporterInteraction_OnEnable(On.RoR2.TeleporterInteraction.orig_OnEnable orig, RoR2.TeleporterInteraction self)
    {
      // A zero count leaves the teleporter untouched.
      if(mountainShrineCount > 0)
      {
        self.shrineBonusStacks += mountainShrineCount;
        self.bossGroup.bonusRewardCount += mountainShrineCount;
        self.NetworkshowExtraBossesIndicator = true;
      }
      orig(self);
    }

    private void Run_onRunStartGlobal(Run obj)
    {
      mountainShrineCount = startingShrineCount;
    }
  }
}
