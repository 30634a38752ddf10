/*
 * Stand-in for the bot host program's managers, which are not to be had here: actions and their data, the job
 * gauge, movement, bags, the chocobo, hotkeys and the objects around, holding only what Pririnix calls. Game state is
 * what the example or a test sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using ff14bot.Enums;
using ff14bot.Objects;

namespace ff14bot.Managers
{
    public class SpellData
    {
        public SpellData(uint id, string name, float range, TimeSpan recast) { ID = id; Name = name; Range = range; AdjustedCooldown = recast; }
        public uint ID { get; }
        public string Name { get; }
        public float Range { get; }
        /// <summary>The recast time.</summary>
        public TimeSpan AdjustedCooldown { get; }
        internal TimeSpan? LastCast { get; set; }
        /// <summary>What is left of the recast since the last cast.</summary>
        public TimeSpan Cooldown
        {
            get
            {
                var left = LastCast + AdjustedCooldown - Core.GameTime;
                return left > TimeSpan.Zero ? left.Value : TimeSpan.Zero;
            }
        }
    }

    public static class DataManager
    {
        public static Dictionary<uint, SpellData> Spells { get; } = new Dictionary<uint, SpellData>();
        public static SpellData GetSpellData(uint id) => Spells.TryGetValue(id, out var spell) ? spell : null;
    }

    public static class ActionManager
    {
        public static HashSet<uint> Learned { get; } = new HashSet<uint>();
        /// <summary>Actions the game refuses just now, such as Heat Blast outside overheat.</summary>
        public static HashSet<uint> Refused { get; } = new HashSet<uint>();
        /// <summary>Every action cast, in order.</summary>
        public static List<SpellData> Casts { get; } = new List<SpellData>();
        public static SpellData LastSpell { get; set; } = new SpellData(0, "", 0, TimeSpan.Zero);
        public static float ComboTimeLeft { get; set; }

        public static bool HasSpell(uint id) => Learned.Contains(id);
        public static bool CanCast(uint id, GameObject target) => HasSpell(id) && !Refused.Contains(id) && DataManager.GetSpellData(id).Cooldown == TimeSpan.Zero;

        public static bool DoAction(uint id, GameObject target)
        {
            if (!CanCast(id, target))
                return false;
            LastSpell = DataManager.GetSpellData(id);
            LastSpell.LastCast = Core.GameTime;
            Casts.Add(LastSpell);
            return true;
        }
    }

    public static class ActionResourceManager
    {
        public static class Machinist
        {
            public static int Heat { get; set; }
            public static int Battery { get; set; }
            public static TimeSpan OverheatRemaining { get; set; }
            public static TimeSpan SummonRemaining { get; set; }
        }
    }

    public static class MovementManager
    {
        public static bool IsMoving { get; set; }
    }

    public static class GameObjectManager
    {
        public static List<GameObject> GameObjects { get; } = new List<GameObject>();
    }

    public class BagSlot
    {
        public uint RawItemId { get; set; }
        public uint Count { get; set; }
        public bool CanUse() => Count > 0;
        public void UseItem() => Count--;
    }

    public static class InventoryManager
    {
        public static List<BagSlot> FilledSlots { get; } = new List<BagSlot>();
    }

    public static class ChocoboManager
    {
        public static bool CanSummon { get; set; }
        public static bool Summoned { get; set; }
        public static CompanionStance Stance { get; set; }
        public static void Summon() => Summoned = true;
    }

    public class Hotkey
    {
        public Keys Key { get; set; }
        public ModifierKeys Modifiers { get; set; }
        public Action Callback { get; set; }
    }

    public static class HotkeyManager
    {
        public static Dictionary<string, Hotkey> Hotkeys { get; } = new Dictionary<string, Hotkey>();

        public static void Register(string name, Keys key, ModifierKeys modifiers, Action callback) =>
            Hotkeys[name] = new Hotkey { Key = key, Modifiers = modifiers, Callback = callback };

        /// <summary>The player presses a key: each hotkey registered for it runs.</summary>
        public static void Press(Keys key, ModifierKeys modifiers)
        {
            foreach (var hotkey in Hotkeys.Values.Where(h => h.Key == key && h.Modifiers == modifiers).ToList())
                hotkey.Callback();
        }
    }
}
