/*
 * Gives each Machinist action a Spell built only from its game action id, with the role's actions
 * grouped under Role. Because Spell reads name and recast from the host's data only when asked,
 * these objects can exist before that data is loaded.
 */
namespace Pririnix.Spells.Main
{
    /// <summary>Machinist actions by game action id, and the role's through Role.</summary>
    public class MachinistSpells
    {
        /// <summary>
        /// The role actions live in their own RangedSpells instance.
        /// </summary>
        public RangedSpells Role { get; } = new RangedSpells();
        public Spell SplitShot { get; } = new Spell(2866);
        public Spell SlugShot { get; } = new Spell(2868);
        public Spell CleanShot { get; } = new Spell(2873);
        public Spell HotShot { get; } = new Spell(2872);
        public Spell SpreadShot { get; } = new Spell(2870);
        public Spell GaussRound { get; } = new Spell(2874);
        public Spell Reassemble { get; } = new Spell(2876);
        public Spell Wildfire { get; } = new Spell(2878);
        public Spell Ricochet { get; } = new Spell(2890);
        public Spell RookAutoturret { get; } = new Spell(2864);
        /// <summary>
        /// 7410 and, further down, 16497 are the two actions that the example's Game makes the host
        /// refuse while the overheat time is zero or less.
        /// </summary>
        public Spell Heatblast { get; } = new Spell(7410);
        public Spell HeatedSplitShot { get; } = new Spell(7411);
        public Spell HeatedSlugShot { get; } = new Spell(7412);
        public Spell HeatedCleanShot { get; } = new Spell(7413);
        public Spell BarrelStabilizer { get; } = new Spell(7414);
        public Spell RookOverdrive { get; } = new Spell(7415);
        public Spell Flamethrower { get; } = new Spell(7418);
        public Spell Hypercharge { get; } = new Spell(17209);
        public Spell Crossbow { get; } = new Spell(16497);
        public Spell Drill { get; } = new Spell(16498);
        public Spell Bioblaster { get; } = new Spell(16499);
        public Spell AirAnchor { get; } = new Spell(16500);
        public Spell AutomatonQueen { get; } = new Spell(16501);
    }
}
