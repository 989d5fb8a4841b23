// Stands in for the BepInEx loader and the game, which are not to be had here.
using System;
using System.IO;
using System.Reflection;

namespace BepInEx
{
  public class BepInPlugin : Attribute
  {
    public string GUID;

    public BepInPlugin(string guid, string name, string version)
    {
      GUID = guid;
    }
  }

  public class BaseUnityPlugin
  {
    protected Configuration.ConfigFile Config;

    public BaseUnityPlugin()
    {
      Config = new Configuration.ConfigFile(Path.Combine("BepInEx", "config", GetType().GetCustomAttribute<BepInPlugin>().GUID + ".cfg"));
    }
  }
}

namespace BepInEx.Configuration
{
  public class ConfigEntry<T>
  {
    public T Value;
  }

  public class ConfigFile
  {
    private readonly string path;

    public ConfigFile(string path)
    {
      this.path = path;
    }

    // Reads the key's "Key = Value" line, or appends the setting with its default.
    public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
    {
      Directory.CreateDirectory(Path.GetDirectoryName(path));
      // Matches the key in any section, not only the given one, unlike BepInEx, which binds a
      // setting by its section and key together.
      var line = File.Exists(path) ? Array.Find(File.ReadAllLines(path), l => l.Split('=')[0].Trim() == key) : null;
      if(line == null)
      {
        File.AppendAllText(path, $"[{section}]\n## {description}\n{key} = {defaultValue}\n\n");
      }
      return new ConfigEntry<T> { Value = line == null ? defaultValue : (T)Convert.ChangeType(line.Split('=')[1].Trim(), typeof(T)) };
    }
  }
}

namespace RoR2
{
  public class Run
  {
    public static event Action<Run> onRunStartGlobal;

    public void Start()
    {
      onRunStartGlobal?.Invoke(this);
    }
  }

  public class BossGroup
  {
    public int bonusRewardCount;
  }

  public class TeleporterInteraction
  {
    public static event Action<TeleporterInteraction> onTeleporterBeginChargingGlobal;
    public int shrineBonusStacks;
    public BossGroup bossGroup = new BossGroup();
    public bool NetworkshowExtraBossesIndicator;

    public void OnEnable()
    {
      // The original passed to the hook does nothing here, whereas in the game it runs the
      // teleporter's own OnEnable.
      On.RoR2.TeleporterInteraction.OnEnable?.Invoke(self => { }, this);
    }

    public void BeginCharging()
    {
      onTeleporterBeginChargingGlobal?.Invoke(this);
    }
  }
}

namespace On.RoR2
{
  public static class TeleporterInteraction
  {
    public delegate void orig_OnEnable(global::RoR2.TeleporterInteraction self);
    public delegate void hook_OnEnable(orig_OnEnable orig, global::RoR2.TeleporterInteraction self);
    public static hook_OnEnable OnEnable;
  }
}
