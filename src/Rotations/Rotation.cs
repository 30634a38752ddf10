/*
 * One job's behaviour trees, which the routine hands to the host, and the job's opener.
 */
using Pririnix.Spells;
using System;
using System.Collections.Generic;
using TreeSharp;

namespace Pririnix.Rotations
{
    public abstract class Rotation
    {
        public abstract Composite Combat();
        public abstract Composite CombatBuff();
        public abstract Composite Heal();
        public abstract Composite PreCombatBuff();
        public abstract Composite Pull();

        /// <summary>Played in order by Helpers.ExecuteOpener at the start of a fight.</summary>
        public virtual IReadOnlyList<Spell> Opener => Array.Empty<Spell>();
    }
}
