/*
 * One character's options for the routine as a whole: the AoE count, the chocobo, items, and the enemy actions that
 * call for Arm's Length. An item id of 0 means the item is not used.
 */
using ff14bot.Enums;
using ff14bot.Helpers;
using Pririnix.Common;
using System.ComponentModel;
using System.Configuration;

namespace Pririnix.Models
{
    /// <summary>
    /// Shared by every job. Helpers and Zero read it through Zero.Settings, and each change is
    /// announced and saved to its own file.
    /// </summary>
    public class ZeroModel : BaseSettings
    {
        private ZeroModel() : base(JsonSettings.CharacterSettingsDirectory + "/Pririnix/ZeroModel.json") { }
        public static ZeroModel Instance { get; set; } = new ZeroModel();

        [Setting][DefaultValue(false)]public bool CustomAoE { get { return customAoE; } set { if (customAoE == value) return; customAoE = value; RaisePropertyChangedEvent(nameof(CustomAoE)); } }
        [Setting][DefaultValue(3)]public int CustomAoECount { get { return customAoECount; } set { if (customAoECount == value) return; customAoECount = value; RaisePropertyChangedEvent(nameof(CustomAoECount)); } }
        /// <summary>
        /// Zero.SummonChocobo only summons while this is on and no chocobo is out.
        /// </summary>
        [Setting][DefaultValue(false)]public bool SummonChocobo { get { return summonChocobo; } set { if (summonChocobo == value) return; summonChocobo = value; RaisePropertyChangedEvent(nameof(SummonChocobo)); } }
        /// <summary>
        /// Defaults to Healer. Zero.ChocoboStance switches a summoned chocobo to this stance
        /// whenever its current stance differs.
        /// </summary>
        [Setting][DefaultValue(CompanionStance.Healer)]public CompanionStance ChocoboStance { get { return chocoboStance; } set { if (chocoboStance == value) return; chocoboStance = value; RaisePropertyChangedEvent(nameof(ChocoboStance)); } }
        /// <summary>
        /// Helpers.UseMeal uses this item only out of combat and without the WellFed aura. With 0,
        /// no slot matches, because UseItem requires a nonzero id.
        /// </summary>
        [Setting][DefaultValue(0)]public int MealId { get { return mealId; } set { if (mealId == value) return; mealId = value; RaisePropertyChangedEvent(nameof(MealId)); } }
        /// <summary>
        /// Helpers.UsePotion uses this item only in combat and while FlareMode is not 爆发关闭.
        /// </summary>
        [Setting][DefaultValue(0)]public int PotionId { get { return potionId; } set { if (potionId == value) return; potionId = value; RaisePropertyChangedEvent(nameof(PotionId)); } }
        [Setting][DefaultValue(0)]public int HpPotionId { get { return hpPotionId; } set { if (hpPotionId == value) return; hpPotionId = value; RaisePropertyChangedEvent(nameof(HpPotionId)); } }
        /// <summary>
        /// The test is strictly below this value. At 30, a 50000-health player at 15000 (exactly
        /// 30%) drinks nothing, while at 14999 it uses HpPotionId.
        /// </summary>
        [Setting][DefaultValue(30)]public int HpPotionPct { get { return hpPotionPct; } set { if (hpPotionPct == value) return; hpPotionPct = value; RaisePropertyChangedEvent(nameof(HpPotionPct)); } }
        /// <summary>Action ids, comma separated.</summary>
        [Setting][DefaultValue("")]public string RepelsSpells { get { return repelsSpells; } set { if (repelsSpells == value) return; repelsSpells = value; RaisePropertyChangedEvent(nameof(RepelsSpells)); } }

        private bool customAoE;
        private int customAoECount;
        private bool summonChocobo;
        private CompanionStance chocoboStance;
        private int mealId;
        private int potionId;
        private int hpPotionId;
        private int hpPotionPct;
        /// <summary>
        /// Helpers.IsRepelsSpell splits this on commas, trims each part and matches it as text
        /// against the target's CastingSpellId.
        /// </summary>
        private string repelsSpells;
    }
}
