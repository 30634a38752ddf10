/*
 * Checks and item uses the rotations share: enemies around the player, targets and auras, the actions to repel, the
 * items the routine's settings name, and the running rotation's opener.
 */
using ff14bot;
using ff14bot.Managers;
using ff14bot.Objects;
using Pririnix.Models.Hotkeys;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Threading.Tasks;

namespace Pririnix
{
    public static class Helpers
    {
        private const uint WellFed = 48;
        private static int openerStep;
        private static bool openerInCombat;

        /// <summary>
        /// At least count attackable enemies within range of the player (0: the spell's range) whose direction lies in
        /// the cone where the cosine of its angle to the player's heading is at least facing.
        /// </summary>
        public static bool EnemiesNearPlayerFacing(uint spellId, int count, float range = 0, float facing = 0)
        {
            var player = Core.Player;
            var heading = new Vector3((float)Math.Sin(player.Heading), 0, (float)Math.Cos(player.Heading));
            return Enemies(spellId, range).Count(enemy =>
            {
                var direction = enemy.Location - player.Location;
                return Vector3.Dot(heading, Vector3.Normalize(new Vector3(direction.X, 0, direction.Z))) >= facing;
            }) >= count;
        }

        public static bool EnemiesNearPlayer(uint spellId, int count, float range) => Enemies(spellId, range).Count() >= count;

        public static bool EnemieNearPlayer(uint spellId) => Enemies(spellId, 0).Any();

        private static IEnumerable<GameObject> Enemies(uint spellId, float range)
        {
            if (range == 0)
                range = DataManager.GetSpellData(spellId).Range;
            return GameObjectManager.GameObjects.Where(o => o.CanAttack && o.Distance(Core.Player) <= range);
        }

        /// <summary>obj's current target is farther than distance (greater) or within it.</summary>
        public static bool TargetDistance(GameObject obj, float distance, bool greater)
        {
            if (!obj.HasTarget)
                return false;
            var targetDistance = obj.Distance(obj.CurrentTarget);
            return greater ? targetDistance > distance : targetDistance <= distance;
        }

        public static bool HasAura(GameObject obj, string name) => obj.HasAura(name);

        /// <summary>The current target is casting an action listed in the routine's RepelsSpells.</summary>
        public static bool IsRepelsSpell => Core.Player.HasTarget
            && Zero.Settings.RepelsSpells.Split(',').Select(id => id.Trim()).Contains(Core.Player.CurrentTarget.CastingSpellId.ToString());

        /// <summary>A boss has at least 20 times the player's maximum health.</summary>
        public static bool IsBoss(GameObject target) => target != null && target.MaxHealth >= 20L * Core.Player.MaxHealth;

        /// <summary>A target is worth a burst while it has at least a tenth of its health left.</summary>
        public static bool IsHpCanAttack(GameObject target) => target != null && target.CurrentHealthPercent >= 10;

        public static Task<bool> UsePotion() =>
            Task.FromResult(Core.Player.InCombat && Zero.GlobalHotkey.FlareMode != FlareModes.爆发关闭 && UseItem(Zero.Settings.PotionId));

        public static Task<bool> HpPotion() =>
            Task.FromResult(Core.Player.CurrentHealthPercent < Zero.Settings.HpPotionPct && UseItem(Zero.Settings.HpPotionId));

        public static Task<bool> UseMeal() =>
            Task.FromResult(!Core.Player.InCombat && !Core.Player.HasAura(WellFed) && UseItem(Zero.Settings.MealId));

        private static bool UseItem(int itemId)
        {
            var slot = InventoryManager.FilledSlots.FirstOrDefault(s => itemId != 0 && s.RawItemId == itemId && s.CanUse());
            if (slot == null)
                return false;
            slot.UseItem();
            return true;
        }

        /// <summary>
        /// Casts the next spell of the running rotation's opener, skipping those not learned. False while the next one
        /// can't be cast, and once the opener is done, until the player leaves combat, which starts it over.
        /// </summary>
        public static async Task<bool> ExecuteOpener()
        {
            if (openerInCombat && !Core.Player.InCombat)
                openerStep = 0;
            openerInCombat = Core.Player.InCombat;

            var opener = Zero.CurrentRotation.Opener;
            while (openerStep < opener.Count && !ActionManager.HasSpell(opener[openerStep].ID))
                openerStep++;
            if (openerStep >= opener.Count || !await opener[openerStep].Cast())
                return false;
            openerStep++;
            return true;
        }
    }
}
