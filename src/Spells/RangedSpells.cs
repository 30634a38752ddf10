namespace Pririnix.Spells
{
    /// <summary>The physical ranged role's actions, by game action id.</summary>
    public class RangedSpells
    {
        public Spell SecondWind { get; } = new Spell(7541);
        public Spell ArmsLength { get; } = new Spell(7548);
        public Spell Peloton { get; } = new Spell(7557);
    }
}
