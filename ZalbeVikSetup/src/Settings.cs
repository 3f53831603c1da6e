/*
 * Holds four per-user values, with empty-string and False defaults. Each property reads and writes
 * the base indexer under its own name, so the keys must match the property names. Changes persist
 * only after the inherited Save is called.
 */
using System.Configuration;

namespace ZalbeVik
{
  /// <summary>
  /// Настройки программы-мастера пользователя, сохраняемые между запусками
  /// </summary>
  public sealed class Settings : ApplicationSettingsBase
  {
    [UserScopedSetting()]
    [DefaultSettingValue("")]
    public string SignName
    {
      get { return (string)this["SignName"]; }
      set { this["SignName"] = value; }
    }

    [UserScopedSetting()]
    [DefaultSettingValue("")]
    public string EncryptName
    {
      get { return (string)this["EncryptName"]; }
      set { this["EncryptName"] = value; }
    }

    [UserScopedSetting()]
    [DefaultSettingValue("False")]
    public bool Encrypt
    {
      get { return (bool)this["Encrypt"]; }
      set { this["Encrypt"] = value; }
    }

    [UserScopedSetting()]
    [DefaultSettingValue("False")]
    public bool Silent
    {
      get { return (bool)this["Silent"]; }
      set { this["Silent"] = value; }
    }
  }
}
