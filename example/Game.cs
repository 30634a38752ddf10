/*
 * The host's part of the game for the example and the tests: the Machinist actions' data, and a new game with a
 * machinist of a given level standing at the origin, facing +Z.
 */
using System;
using System.Numerics;
using ff14bot;
using ff14bot.Enums;
using ff14bot.Managers;
using ff14bot.Objects;

namespace Pririnix.Example
{
    public static class Game
    {
        private const uint HeatBlast = 7410, AutoCrossbow = 16497;

        // id, name, range, recast in seconds, level it is learned at
        private static readonly (uint Id, string Name, float Range, double Recast, uint Level)[] Actions =
        {
            (2866, "Split Shot", 25, 2.5, 1), (2868, "Slug Shot", 25, 2.5, 2), (2872, "Hot Shot", 25, 40, 4),
            (7541, "Second Wind", 0, 120, 8), (2876, "Reassemble", 0, 55, 10), (2874, "Gauss Round", 25, 30, 15),
            (2870, "Spread Shot", 12, 2.5, 18), (7557, "Peloton", 20, 5, 20), (2873, "Clean Shot", 25, 2.5, 26),
            (17209, "Hypercharge", 0, 10, 30), (7548, "Arm's Length", 0, 120, 32), (HeatBlast, "Heat Blast", 25, 1.5, 35),
            (2864, "Rook Autoturret", 0, 6, 40), (7415, "Rook Overdrive", 25, 15, 40), (2878, "Wildfire", 25, 120, 45),
            (2890, "Ricochet", 25, 30, 50), (AutoCrossbow, "Auto Crossbow", 12, 1.5, 52), (7411, "Heated Split Shot", 25, 2.5, 54),
            (16498, "Drill", 25, 20, 58), (7412, "Heated Slug Shot", 25, 2.5, 60), (7413, "Heated Clean Shot", 25, 2.5, 64),
            (7414, "Barrel Stabilizer", 0, 120, 66), (7418, "Flamethrower", 8, 60, 70), (16499, "Bioblaster", 12, 20, 72),
            (16500, "Air Anchor", 25, 40, 76), (16501, "Automaton Queen", 0, 6, 80),
        };

        /// <summary>Clears the game and puts a machinist of the given level in it, with the actions of that level learned.</summary>
        public static LocalPlayer Start(uint level)
        {
            Core.GameTime = TimeSpan.Zero;
            DataManager.Spells.Clear();
            ActionManager.Learned.Clear();
            ActionManager.Casts.Clear();
            ActionManager.LastSpell = new SpellData(0, "", 0, TimeSpan.Zero);
            ActionManager.ComboTimeLeft = 0;
            foreach (var action in Actions)
            {
                DataManager.Spells[action.Id] = new SpellData(action.Id, action.Name, action.Range, TimeSpan.FromSeconds(action.Recast));
                if (action.Level <= level)
                    ActionManager.Learned.Add(action.Id);
            }
            ActionResourceManager.Machinist.Heat = 0;
            ActionResourceManager.Machinist.Battery = 0;
            ActionResourceManager.Machinist.SummonRemaining = TimeSpan.Zero;
            Overheat(0);
            MovementManager.IsMoving = false;
            GameObjectManager.GameObjects.Clear();
            InventoryManager.FilledSlots.Clear();
            ChocoboManager.CanSummon = ChocoboManager.Summoned = false;
            ChocoboManager.Stance = CompanionStance.Free;
            HotkeyManager.Hotkeys.Clear();
            return Core.Player = new LocalPlayer { ClassLevel = level, CurrentJob = ClassJobType.Machinist, MaxHealth = 50000, CurrentHealth = 50000 };
        }

        public static GameObject AddEnemy(float x, float z)
        {
            var enemy = new GameObject { Location = new Vector3(x, 0, z), CanAttack = true, CombatReach = 1, MaxHealth = 2000000, CurrentHealth = 2000000 };
            GameObjectManager.GameObjects.Add(enemy);
            return enemy;
        }

        /// <summary>Sets the overheat time left; the game refuses Heat Blast and Auto Crossbow outside it.</summary>
        public static void Overheat(double seconds)
        {
            ActionResourceManager.Machinist.OverheatRemaining = TimeSpan.FromSeconds(seconds);
            ActionManager.Refused.Clear();
            if (seconds <= 0)
                ActionManager.Refused.UnionWith(new[] { HeatBlast, AutoCrossbow });
        }
    }
}
