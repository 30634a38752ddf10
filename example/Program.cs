/*
 * Starts the routine as the host would, against the host stand-in: a level-80 machinist with two enemies beside its
 * target, some heat and battery, and the two mode keys set. It ticks pre-combat, a pull, then combat, pressing the
 * rotation key and later the burst key, and prints each action cast and each mode change.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using ff14bot;
using ff14bot.Helpers;
using ff14bot.Managers;
using TreeSharp;

namespace Pririnix.Example
{
    public static class Program
    {
        public static void Main()
        {
            // A folder of its own, new each run, so every run starts from the default modes.
            JsonSettings.CharacterSettingsDirectory = Path.Combine(Path.GetTempPath(), "Pririnix.Example");
            if (Directory.Exists(JsonSettings.CharacterSettingsDirectory))
                Directory.Delete(JsonSettings.CharacterSettingsDirectory, true);

            var player = Game.Start(80);
            var target = Game.AddEnemy(0, 8);
            Game.AddEnemy(1, 9);
            Game.AddEnemy(-1, 9);
            ActionResourceManager.Machinist.Heat = 30;
            ActionResourceManager.Machinist.Battery = 60;
            Zero.GlobalHotkey.RotationKey = Keys.F1;
            Zero.GlobalHotkey.FlareKey = Keys.F2;
            Zero.GlobalHotkey.PropertyChanged += (sender, e) =>
                Console.WriteLine($"        {e.PropertyName} -> {sender.GetType().GetProperty(e.PropertyName).GetValue(sender)}");

            var zero = new Zero();
            zero.Initialize();
            Console.WriteLine($"{zero.Name}, for the {zero.Class}");
            Tick("pre-combat", zero.PreCombatBuffBehavior);
            player.CurrentTarget = target;
            Tick("pull", zero.PullBehavior);
            player.InCombat = true;
            for (var tick = 1; tick <= 10; tick++)
            {
                Press(tick == 5 ? Keys.F1 : tick == 8 ? Keys.F2 : Keys.None);
                Core.GameTime += TimeSpan.FromSeconds(2.5);
                Tick("heal", zero.HealBehavior);
                Tick("buff", zero.CombatBuffBehavior);
                Tick("combat", zero.CombatBehavior);
            }
        }

        private static void Press(Keys key)
        {
            if (key == Keys.None)
                return;
            Console.WriteLine($"        press {key}");
            HotkeyManager.Press(key, ModifierKeys.None);
        }

        private static void Tick(string behaviour, Composite tree)
        {
            var before = ActionManager.Casts.Count;
            tree.Tick(null);
            foreach (var spell in ActionManager.Casts.Skip(before))
                Console.WriteLine($"{Core.GameTime.TotalSeconds,6:0.0}s {behaviour,-10} {spell.Name}");
        }
    }
}
