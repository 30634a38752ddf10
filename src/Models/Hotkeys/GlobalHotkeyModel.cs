/*
 * The two modes a player switches in a fight, and the key pairs that switch them, kept as BlueMageModel keeps its own:
 * a Windows Forms key and a WPF modifier.
 */
using ff14bot.Helpers;
using Pririnix.Common;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;
using System.Windows.Input;

namespace Pririnix.Models.Hotkeys
{
    /// <summary>
    /// Saved to its own JSON file. Zero reads the two key pairs once in Initialize, and its hotkeys
    /// flip the two modes through these setters.
    /// </summary>
    public class GlobalHotkeyModel : BaseSettings
    {
        /// <summary>
        /// The path uses the settings directory in effect when Instance is created, so that
        /// directory has to be set before the class is first used, as Program does.
        /// </summary>
        private GlobalHotkeyModel() : base(JsonSettings.CharacterSettingsDirectory + "/Pririnix/GlobalHotkeyModel.json") { }
        public static GlobalHotkeyModel Instance { get; set; } = new GlobalHotkeyModel();

        /// <summary>
        /// Like every property here, an unchanged value returns at once with no event and no save,
        /// while a new one is stored, announced and saved. Pressing the rotation key, for example,
        /// moves 智能 to 单体 and rewrites the file.
        /// </summary>
        [Setting][DefaultValue(Modes.智能)]public Modes RotationMode { get { return rotationMode; } set { if (rotationMode == value) return; rotationMode = value; RaisePropertyChangedEvent(nameof(RotationMode)); } }
        [Setting][DefaultValue(FlareModes.爆发开启)]public FlareModes FlareMode { get { return flareMode; } set { if (flareMode == value) return; flareMode = value; RaisePropertyChangedEvent(nameof(FlareMode)); } }
        /// <summary>
        /// With Keys.None this mode gets no hotkey, since Zero.RegisterHotkey skips it.
        /// </summary>
        [Setting][DefaultValue(Keys.None)]public Keys RotationKey { get { return rotationKey; } set { if (rotationKey == value) return; rotationKey = value; RaisePropertyChangedEvent(nameof(RotationKey)); } }
        [Setting][DefaultValue(ModifierKeys.None)]public ModifierKeys RotationMKey { get { return rotationModifierKey; } set { if (rotationModifierKey == value) return; rotationModifierKey = value; RaisePropertyChangedEvent(nameof(RotationMKey)); } }
        [Setting][DefaultValue(Keys.None)]public Keys FlareKey { get { return flareKey; } set { if (flareKey == value) return; flareKey = value; RaisePropertyChangedEvent(nameof(FlareKey)); } }
        [Setting][DefaultValue(ModifierKeys.None)]public ModifierKeys FlareMKey { get { return flareModifierKey; } set { if (flareModifierKey == value) return; flareModifierKey = value; RaisePropertyChangedEvent(nameof(FlareMKey)); } }

        private Modes rotationMode;
        private FlareModes flareMode;
        private Keys rotationKey;
        private ModifierKeys rotationModifierKey;
        private Keys flareKey;
        private ModifierKeys flareModifierKey;
    }
}
