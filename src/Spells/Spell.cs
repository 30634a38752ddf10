/*
 * One game action, known by its id. Its name and recast come from the host's spell data when they are read, so the
 * static spell lists can be built before that data is there.
 */
using Buddy.Coroutines;
using ff14bot;
using ff14bot.Managers;
using ff14bot.Objects;
using System.Threading.Tasks;

namespace Pririnix.Spells
{
    public class Spell
    {
        public Spell(uint id) { ID = id; }

        public uint ID { get; }
        public string Name => DataManager.GetSpellData(ID).Name;

        /// <summary>
        /// Casts on the target, by default the player's current target, else the player, when the host allows it; then
        /// waits up to wait ms (0: not at all) for it to stand as the last action.
        /// </summary>
        public async Task<bool> Cast(GameObject target = null, int wait = 1000)
        {
            target = target ?? Core.Player.CurrentTarget ?? Core.Player;
            if (!ActionManager.CanCast(ID, target) || !ActionManager.DoAction(ID, target))
                return false;
            return wait == 0 || await Coroutine.Wait(wait, () => ActionManager.LastSpell.ID == ID);
        }

        /// <summary>Ms left on the recast, or with adjusted the whole adjusted recast time.</summary>
        public double Cooldown(bool adjusted = false)
        {
            var data = DataManager.GetSpellData(ID);
            return (adjusted ? data.AdjustedCooldown : data.Cooldown).TotalMilliseconds;
        }

        /// <summary>Asks the host for the action at once, with no checks, and returns its answer.</summary>
        public bool MustCast() => ActionManager.DoAction(ID, Core.Player.CurrentTarget ?? Core.Player);
    }
}
