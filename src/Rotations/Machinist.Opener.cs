/*
 * The rest of the Machinist rotation: the two oGCDs that CombatBuff spends whenever the host allows, and the opener.
 */
using Pririnix.Spells;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Pririnix.Rotations
{
    public sealed partial class Machinist
    {
        public override IReadOnlyList<Spell> Opener { get; } = new[]
        {
            MySpells.Reassemble, MySpells.AirAnchor, MySpells.GaussRound, MySpells.Ricochet, MySpells.Drill,
            MySpells.BarrelStabilizer, MySpells.HeatedSplitShot, MySpells.HeatedSlugShot, MySpells.Wildfire,
            MySpells.HeatedCleanShot, MySpells.Hypercharge, MySpells.Heatblast,
        };

        private static Task<bool> Ricochet() => MySpells.Ricochet.Cast();
        private static Task<bool> GaussRound() => MySpells.GaussRound.Cast();
    }
}
