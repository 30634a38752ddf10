/*
 * The routine class the host loads. Initialize creates the rotation for the player's job and registers the two mode
 * hotkeys; the behaviours hand on to that rotation's trees.
 */
using ff14bot;
using ff14bot.AClasses;
using ff14bot.Enums;
using ff14bot.Managers;
using Pririnix.Models;
using Pririnix.Models.Hotkeys;
using Pririnix.Rotations;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Input;
using TreeSharp;

namespace Pririnix
{
    /// <summary>
    /// The host calls Initialize once before ticking. Until then, CurrentRotation is null and every
    /// behaviour property returns null.
    /// </summary>
    public class Zero : CombatRoutine
    {
        public override string Name => "Pririnix";
        public override ClassJobType Class => ClassJobType.Machinist;

        public static ZeroModel Settings => ZeroModel.Instance;
        public static GlobalHotkeyModel GlobalHotkey => GlobalHotkeyModel.Instance;
        /// <summary>The rotation for the player's job; null for a job it has none for.</summary>
        public static Rotation CurrentRotation { get; private set; }

        public override void Initialize()
        {
            // The rotation is chosen by job only when Initialize runs, so a later job change keeps
            // the old rotation until Initialize runs again.
            CurrentRotation = Core.Player.CurrentJob == ClassJobType.Machinist ? new Machinist() : null;
            // The key pair is read now, so later key changes in GlobalHotkeyModel take no effect
            // until Initialize runs again. The mode itself is read when the key fires.
            RegisterHotkey("Pririnix.RotationMode", GlobalHotkey.RotationKey, GlobalHotkey.RotationMKey, () => GlobalHotkey.RotationMode = Next(GlobalHotkey.RotationMode));
            RegisterHotkey("Pririnix.FlareMode", GlobalHotkey.FlareKey, GlobalHotkey.FlareMKey, () => GlobalHotkey.FlareMode = Next(GlobalHotkey.FlareMode));
        }

        private static void RegisterHotkey(string name, Keys key, ModifierKeys modifiers, Action callback)
        {
            if (key != Keys.None)
                HotkeyManager.Register(name, key, modifiers, callback);
        }

        /// <summary>The member after mode, back to the first after the last.</summary>
        private static T Next<T>(T mode) where T : Enum
        {
            var modes = (T[])Enum.GetValues(typeof(T));
            // Enum.GetValues orders members by value. With Modes, 单体 is index 1, and (1 + 1) % 2 =
            // 0 gives 智能. An undefined value gets index -1 and so yields the first member.
            return modes[(Array.IndexOf(modes, mode) + 1) % modes.Length];
        }

        /// <summary>
        /// Each read asks the rotation's Combat again, so the host gets whatever it returns at that
        /// moment.
        /// </summary>
        public override Composite CombatBehavior => CurrentRotation?.Combat();
        public override Composite CombatBuffBehavior => CurrentRotation?.CombatBuff();
        public override Composite HealBehavior => CurrentRotation?.Heal();
        public override Composite PreCombatBuffBehavior => CurrentRotation?.PreCombatBuff();
        public override Composite PullBehavior => CurrentRotation?.Pull();

        /// <summary>
        /// Returns true only when it asked the host to summon. The setting being off, a chocobo
        /// already out, or no summon allowed all give false.
        /// </summary>
        public static Task<bool> SummonChocobo()
        {
            if (!Settings.SummonChocobo || ChocoboManager.Summoned || !ChocoboManager.CanSummon)
                return Task.FromResult(false);
            ChocoboManager.Summon();
            return Task.FromResult(true);
        }

        public static Task<bool> ChocoboStance()
        {
            // Returns false with no chocobo out or with the stance already matching, so once the
            // stance is set, later ticks do nothing.
            if (!ChocoboManager.Summoned || ChocoboManager.Stance == Settings.ChocoboStance)
                return Task.FromResult(false);
            ChocoboManager.Stance = Settings.ChocoboStance;
            return Task.FromResult(true);
        }
    }
}
