#:project ../src/PermanentMountainChallenge.csproj
// The host's part: loads the plugin, starts a run, plays a stage per argument (shrines used).
using RoR2;

new ExamplePlugin.PermanentMountainChallenge().Awake();
new Run().Start();
foreach(var shrines in args)
{
  var teleporter = new TeleporterInteraction();
  teleporter.OnEnable();
  teleporter.shrineBonusStacks += int.Parse(shrines);
  teleporter.BeginCharging();
  Console.WriteLine($"shrine stacks: {teleporter.shrineBonusStacks}, bonus rewards: {teleporter.bossGroup.bonusRewardCount}");
}
