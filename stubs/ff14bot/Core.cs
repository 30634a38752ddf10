/*
 * Stand-in for the bot host program, which is not to be had here: the player, the objects around it, the host's
 * enums and the routine base class, holding only what Pririnix calls. Game state is what the example or a test sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using ff14bot.Enums;
using ff14bot.Objects;
using TreeSharp;

namespace ff14bot
{
    public static class Core
    {
        public static LocalPlayer Player { get; set; }
        /// <summary>The game clock: the driver moves it between ticks, and Coroutine.Wait moves it while it waits.</summary>
        public static TimeSpan GameTime { get; set; }
    }
}

namespace ff14bot.Objects
{
    public class Aura
    {
        public Aura(uint id, string name, GameObject caster) { Id = id; Name = name; Caster = caster; }
        public uint Id { get; }
        public string Name { get; }
        public GameObject Caster { get; }
    }

    public class GameObject
    {
        public Vector3 Location { get; set; }
        /// <summary>Radians; the object faces (sin, 0, cos) of it.</summary>
        public float Heading { get; set; }
        public bool CanAttack { get; set; }
        public float CombatReach { get; set; }
        public uint CurrentHealth { get; set; }
        public uint MaxHealth { get; set; }
        public float CurrentHealthPercent => MaxHealth == 0 ? 0 : 100f * CurrentHealth / MaxHealth;
        /// <summary>The action it is casting, 0 when none.</summary>
        public uint CastingSpellId { get; set; }
        public GameObject CurrentTarget { get; set; }
        public bool HasTarget => CurrentTarget != null;
        public List<Aura> Auras { get; } = new List<Aura>();
        public bool HasAura(uint id) => Auras.Any(a => a.Id == id);
        public bool HasAura(string name) => Auras.Any(a => a.Name == name);
        public bool HasMyAura(uint id) => Auras.Any(a => a.Id == id && a.Caster == Core.Player);
        public float Distance(GameObject other) => Vector3.Distance(Location, other.Location);
    }

    public class LocalPlayer : GameObject
    {
        public uint ClassLevel { get; set; }
        public ClassJobType CurrentJob { get; set; }
        public bool InCombat { get; set; }
        public GameObject Pet { get; set; }
    }
}

namespace ff14bot.Enums
{
    public enum ClassJobType { Adventurer, Paladin, Machinist }

    public enum CompanionStance { Free, Defender, Attacker, Healer, Follow }
}

namespace ff14bot.AClasses
{
    /// <summary>What the host loads: it calls Initialize once, then ticks the behaviours it needs.</summary>
    public abstract class CombatRoutine
    {
        public abstract string Name { get; }
        public abstract ClassJobType Class { get; }
        public abstract void Initialize();
        public abstract Composite CombatBehavior { get; }
        public abstract Composite CombatBuffBehavior { get; }
        public abstract Composite HealBehavior { get; }
        public abstract Composite PreCombatBuffBehavior { get; }
        public abstract Composite PullBehavior { get; }
    }
}
