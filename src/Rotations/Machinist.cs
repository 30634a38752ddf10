/*
 * Picks and casts one ability per behaviour-tree tick for a gun-wielding job. The framework calls
 * Combat, CombatBuff, Heal, PreCombatBuff and Pull, and each returns a TreeSharp tree of
 * coroutines that report true when they have acted. Combat handles weaponskills: it spends an
 * active Reassemble buff first, then overheat shots, then tools and the three-step combo.
 * CombatBuff handles off-global actions such as heat spenders, burst cooldowns and the turret,
 * gated by the combo timer, the heat gauge and tool cooldowns. Hotkey modes (Modes.单体,
 * FlareModes.爆发关闭) and MachinistSettings switch these branches on or off.
 */
using Buddy.Coroutines;
using ff14bot;
using ff14bot.Enums;
using ff14bot.Managers;
using Pririnix;
using Pririnix.Models.Hotkeys;
using Pririnix.Models.Jobs;
using Pririnix.Spells;
using System;
using System.Threading.Tasks;
using TreeSharp;
using Pririnix.Spells.Main;
using System.ComponentModel;

namespace Pririnix.Rotations
{
    public sealed partial class Machinist : Rotation, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public override Composite Combat()
        {
            // Children run in order and the first that succeeds ends the tick, so the order is the
            // priority. When the Opener setting is on, a successful opener blocks everything below
            // it. ReassembleActive comes first so that a live Reassemble buff is spent before any
            // plain combo shot can use it up.
            return new PrioritySelector(
                new Decorator(ret => MachinistSettings.Opener, new ActionRunCoroutine(async ret => await Helpers.ExecuteOpener())),
                new Decorator(
                    new PrioritySelector(
                        new ActionRunCoroutine(async ret => await ReassembleActive()),
                        new ActionRunCoroutine(async ret => await Crossbow()),
                        new ActionRunCoroutine(async ret => await HeatBlast()),
                        new ActionRunCoroutine(async ret => await IsOverheat()),
                        new ActionRunCoroutine(async ret => await Bioblaster()),
                        new ActionRunCoroutine(async ret => await Drill()),
                        new ActionRunCoroutine(async ret => await HotShot()),
                        new ActionRunCoroutine(async ret => await SpreadShot()),
                        new ActionRunCoroutine(async ret => await CleanShot()),
                        new ActionRunCoroutine(async ret => await SlugShot()),
                        new ActionRunCoroutine(async ret => await SplitShot())
                    )));
        }
        /// <summary>
        /// Chocobo upkeep and the opener come before any damage cooldown. Hypercharge is tried
        /// before Wildfire, so Wildfire only gets a turn on ticks where Hypercharge has declined.
        /// </summary>
        public override Composite CombatBuff()
        {
            return new PrioritySelector(
                new Decorator(
                    new PrioritySelector(
                        new ActionRunCoroutine(async ret => await Zero.SummonChocobo()),
                        new ActionRunCoroutine(async ret => await Zero.ChocoboStance())
                        )),
                new Decorator(ret => MachinistSettings.Opener, new ActionRunCoroutine(async ret => await Helpers.ExecuteOpener())),
                new Decorator(
                    new PrioritySelector(
                        new ActionRunCoroutine(async ret => await Helpers.UsePotion()),
                        new ActionRunCoroutine(async ret => await Helpers.HpPotion()),
                        new ActionRunCoroutine(async ret => await Hypercharge()),
                        new ActionRunCoroutine(async ret => await Wildfire()),
                        new ActionRunCoroutine(async ret => await Reassemble()),
                        new ActionRunCoroutine(async ret => await BarrelStabilizer()),
                        new ActionRunCoroutine(async ret => await Ricochet()),
                        new ActionRunCoroutine(async ret => await GaussRound()),
                        new ActionRunCoroutine(async ret => await RookAutoturret())
                        )));
        }
        public override Composite Heal()
        {
            // Second Wind is the only heal, and it only fires below the configured health percent.
            return new ActionRunCoroutine(async ret => await SecondWind());
        }
        public override Composite PreCombatBuff()
        {
            // Runs in order before combat starts. Meals and Arm's Length come before Peloton, and
            // each step declines when its setting or condition is not met.
            return new PrioritySelector(
                new ActionRunCoroutine(async ret => await Zero.SummonChocobo()),
                new ActionRunCoroutine(async ret => await Helpers.UseMeal()),
                new ActionRunCoroutine(async ret => await ArmsLength()),
                new ActionRunCoroutine(async ret => await Peloton())
                );
        }
        public override Composite Pull()
        {
            // Pull uses the same tree as Combat, so the opener and rotation also run on the first
            // hit.
            return Combat();
        }

        #region Settings
        public static MachinistModel MachinistSettings => MachinistModel.Instance;
        #endregion
        #region Spells
        private static MachinistSpells MySpells { get; } = new MachinistSpells();
        #endregion
        #region Async
        private async Task<bool> SplitShot()
        {
            // Base combo step; it is tried last in Combat, so it only fires when nothing ranked
            // higher acted.
            var SpellToCast = Core.Player.ClassLevel >= 54 ? MySpells.HeatedSplitShot : MySpells.SplitShot;
            return await SpellToCast.Cast();
        }
        private async Task<bool> SlugShot()
        {
            var SpellToCast = Core.Player.ClassLevel >= 60 ? MySpells.HeatedSlugShot : MySpells.SlugShot;
            // Only continues the combo when the last action's name matches SplitShot or its heated
            // form; otherwise it declines and SplitShot below it runs.
            return (ActionManager.LastSpell.Name == MySpells.SplitShot.Name || ActionManager.LastSpell.Name == MySpells.HeatedSplitShot.Name) && await SpellToCast.Cast();
        }
        private async Task<bool> CleanShot()
        {
            var SpellToCast = Core.Player.ClassLevel >= 64 ? MySpells.HeatedCleanShot : MySpells.CleanShot;
            // Third combo step, gated on the last action's name matching SlugShot or its heated form.
            return (ActionManager.LastSpell.Name == MySpells.SlugShot.Name || ActionManager.LastSpell.Name == MySpells.HeatedSlugShot.Name) && await SpellToCast.Cast();
        }
        private async Task<bool> HotShot()
        {
            // Uses Air Anchor once it is learned, otherwise Hot Shot.
            Spell SpellToCast = ActionManager.HasSpell(MySpells.AirAnchor.ID)
                ? MySpells.AirAnchor
                : MySpells.HotShot;

            // Since && binds tighter than ||, the first clause means a combo is running with under
            // 4 left. Example: ComboTimeLeft 2.5 declines so the combo can finish, while 0 (no
            // combo) or 10 allows the cast. It also declines while overheated or while aura 1946
            // is present.
            if (ActionManager.ComboTimeLeft < 4 && ActionManager.ComboTimeLeft != 0 || ActionResourceManager.Machinist.OverheatRemaining > TimeSpan.Zero || Core.Player.HasMyAura(1946))
            {
                return false;
            }
            return await SpellToCast.Cast();

        }
        public async Task<bool> HeatBlast()
        {
            var SpellToCast = MySpells.Heatblast;
            return await SpellToCast.Cast();
        }
        public async Task<bool> IsOverheat()
        {
            // Returns true while overheated. Combat treats that as success, so Bioblaster, Drill,
            // HotShot and the combo never run during overheat.
            if (ActionResourceManager.Machinist.OverheatRemaining > TimeSpan.Zero)
            {
                return await Task.FromResult(true);
            }
            return await Task.FromResult(false);
        }
        public async Task<bool> Drill()
        {
            // True when enough facing enemies stand in Crossbow's cone and the mode is not
            // Modes.单体, or when aura 1946 is present together with the 3-unit target distance
            // check. In either case Drill is skipped below.
            bool TargetAoeCheck = Helpers.EnemiesNearPlayerFacing(MySpells.Crossbow.ID, AoECount, 0f, 0.9f) && Zero.GlobalHotkey.RotationMode != Modes.单体 || Core.Player.HasMyAura(1946) && Helpers.TargetDistance(Core.Player, 3, true);
            var FirstSpell = MySpells.Drill;

            if (ActionManager.ComboTimeLeft < 4 && ActionManager.ComboTimeLeft != 0 || ActionResourceManager.Machinist.OverheatRemaining > TimeSpan.Zero || TargetAoeCheck)
            {
                return false;
            }

            // With FlareMode not 爆发关闭 and Reassemble ready, Drill is held back, so Reassemble can
            // go on first and ReassembleActive can then spend the buff on Drill.
            return (Zero.GlobalHotkey.FlareMode == FlareModes.爆发关闭 || MySpells.Reassemble.Cooldown() > 0) && await FirstSpell.Cast();

        }
        private async Task<bool> ReassembleActive()
        {
            // While the buff is up this method returns true on every path, so Combat does nothing
            // else until the buff is spent.
            if (ReassembleBuff)
            {
                if (Helpers.EnemiesNearPlayerFacing(MySpells.SpreadShot.ID, AoECount, 0f, 0.8f))
                {
                    // An AoE pack takes priority. True is returned even if the cast fails, which
                    // keeps the buff for the next tick.
                    await MySpells.SpreadShot.Cast();
                    return true;
                }

                if (ActionManager.HasSpell(MySpells.Drill.ID))
                {
                    if (await MySpells.Drill.Cast())
                    {
                        return true;
                    }
                }

                if (ActionManager.HasSpell(MySpells.AirAnchor.ID))
                {
                    if (await MySpells.AirAnchor.Cast())
                    {
                        return true;
                    }
                }

                // If Drill is more than 2500 from ready, or not learned, the buff goes to Clean
                // Shot (the heated form when learned). Example: Drill at 4000 casts Clean Shot,
                // while Drill at 1800 falls through and just waits.
                if (MySpells.Drill.Cooldown() > 2500 || !ActionManager.HasSpell(MySpells.Drill.ID))
                {
                    var mySpell = ActionManager.HasSpell(MySpells.HeatedCleanShot.ID) ? MySpells.HeatedCleanShot : MySpells.CleanShot;
                    await mySpell.Cast();
                    return true;
                }

                return true;
            }

            return false;
        }
        private async Task<bool> SpreadShot()
        {
            var SpellToCast = MySpells.SpreadShot;
            // Needs a non-单体 mode and at least AoECount facing enemies. Sitting above CleanShot
            // and SlugShot, it replaces the single-target combo in packs.
            return Zero.GlobalHotkey.RotationMode != Modes.单体 && Helpers.EnemiesNearPlayerFacing(MySpells.SpreadShot.ID, AoECount) && await SpellToCast.Cast();
        }
        private async Task<bool> Crossbow()
        {
            // AoE overheat shot. It sits before HeatBlast, so in packs it replaces Heat Blast
            // during overheat.
            return ActionResourceManager.Machinist.OverheatRemaining > TimeSpan.Zero && Zero.GlobalHotkey.RotationMode != Modes.单体 && Helpers.EnemiesNearPlayerFacing(MySpells.Crossbow.ID, AoECount) && await MySpells.Crossbow.Cast();
        }
        private async Task<bool> Bioblaster()
        {
            // Declines when a combo has under 6 left, during overheat, or in Modes.单体.
            if (ActionManager.ComboTimeLeft < 6 && ActionManager.ComboTimeLeft != 0 || ActionResourceManager.Machinist.OverheatRemaining > TimeSpan.Zero || Zero.GlobalHotkey.RotationMode == Modes.单体)
            {
                return false;
            }
            // Same hold as Drill: while Reassemble is ready in burst mode, Bioblaster waits.
            if (Zero.GlobalHotkey.FlareMode == FlareModes.爆发关闭 || MySpells.Reassemble.Cooldown() > 0)
            {
                if (Helpers.EnemiesNearPlayerFacing(MySpells.Bioblaster.ID, AoECount))
                {
                    if (await MySpells.Bioblaster.Cast())
                    {
                        // A successful cast ends the tick. Its damage over time lands on the
                        // enemies, so there is no aura on the player to wait for.
                        return true;
                    }
                }
            }



            return false;
        }
        private async Task<bool> Wildfire()
        {
            Spell firstSpell = ActionManager.HasSpell(MySpells.AirAnchor.ID)
                ? MySpells.AirAnchor
                : MySpells.HotShot;

            // Declines if aura 1946 or the Reassemble aura (851, the one ReassembleBuff checks) is
            // up, or a combo has under 12 left. It also declines when Drill (if learned) or the
            // Air Anchor/Hot Shot pick comes off cooldown within 7000, so tool shots are not
            // squeezed out of the window.
            if (Core.Player.HasMyAura(1946) || ActionManager.ComboTimeLeft < 12 && ActionManager.ComboTimeLeft != 0 || Core.Player.HasMyAura(851) || MySpells.Drill.Cooldown() < 7000 && ActionManager.HasSpell(MySpells.Drill.ID) || firstSpell.Cooldown() < 7000)
            {
                return false;
            }

            // Needs at least 50 heat and fails when EnemiesNearPlayer reports enough enemies
            // within 10.
            if (ActionResourceManager.Machinist.Heat >= 50 && !Helpers.EnemiesNearPlayer(MySpells.Wildfire.ID, AoECount, 10))
            {
                if (await MySpells.Wildfire.Cast(null, 0))
                {
                    // After Wildfire lands, waits up to 3 s on Hypercharge.MustCast, then up to 2
                    // s for overheat to start, and returns whether it did.
                    if (await Coroutine.Wait(3000, () => MySpells.Hypercharge.MustCast()))
                    {
                        return await Coroutine.Wait(2000, () => ActionResourceManager.Machinist.OverheatRemaining > TimeSpan.Zero);
                    }
                }
            }
            return false;
        }
        private async Task<bool> Flamethrower()
        {
            if (!MovementManager.IsMoving)
            {
                if (await MySpells.Flamethrower.Cast())
                {
                    return await Coroutine.Wait(3000, () => Core.Player.HasAura(MySpells.Flamethrower.Name));
                }
            }
            return false;
        }
        private async Task<bool> Hypercharge()
        {
            // Burst mode must not be 爆发关闭 and aura 1946 must be absent.
            if (Core.Player.HasAura(1946) || Zero.GlobalHotkey.FlareMode == FlareModes.爆发关闭)
            {
                return false;
            }

            if (ActionManager.ComboTimeLeft < 10 && ActionManager.ComboTimeLeft != 0)
            {
                return false;
            }

            // The AoE path: with 50+ heat and enough facing enemies within 12, it casts at once
            // and skips the tool-cooldown checks below.
            if (ActionResourceManager.Machinist.Heat >= 50 && Helpers.EnemiesNearPlayerFacing(MySpells.Hypercharge.ID, AoECount, 12f, 0.9f))
            {
                if (await MySpells.Hypercharge.Cast())
                {
                    return await Coroutine.Wait(3000, () => ActionResourceManager.Machinist.OverheatRemaining > TimeSpan.Zero);
                }
            }
            // The single-target path waits if Reassemble is up or if Wildfire or Drill come off
            // cooldown within 7000, or Air Anchor within 7500, when each is learned.
            if (Core.Player.HasMyAura(851) || MySpells.Wildfire.Cooldown() < 7000 && ActionManager.HasSpell(MySpells.Wildfire.ID) || MySpells.Drill.Cooldown() < 7000 && ActionManager.HasSpell(MySpells.Drill.ID) || MySpells.AirAnchor.Cooldown() < 7500 && ActionManager.HasSpell(MySpells.AirAnchor.ID))
            {
                return false;
            }

            if (ActionResourceManager.Machinist.Heat >= 50)
            {
                if (await MySpells.Hypercharge.Cast())
                {
                    // Success means overheat actually started within 3 s, not just that the cast
                    // was accepted.
                    return await Coroutine.Wait(3000, () => ActionResourceManager.Machinist.OverheatRemaining > TimeSpan.Zero);
                }
            }
            return false;
        }
        public async Task<bool> Reassemble()
        {
            // Declines when the setting is off, during overheat, with aura 1946, or when a combo
            // has under 4 left.
            if (!MachinistSettings.Reassemble || ActionResourceManager.Machinist.OverheatRemaining > TimeSpan.Zero || (ActionManager.ComboTimeLeft < 4 && ActionManager.ComboTimeLeft != 0 || Core.Player.HasMyAura(1946)))
            {
                return false;
            }
            // Fires when Drill's cooldown is below SplitShot.Cooldown(true) and no greater than
            // SplitShot.Cooldown(). The buff then appears just as Drill can be cast, and
            // ReassembleActive spends it there.
            if (ActionManager.HasSpell(MySpells.Drill.ID) && MySpells.Drill.Cooldown() < MySpells.SplitShot.Cooldown(true) && MySpells.SplitShot.Cooldown() >= MySpells.Drill.Cooldown())
            {
                if (await MySpells.Reassemble.Cast(null, 0))
                {
                    return await Coroutine.Wait(1000, () => ReassembleBuff);
                }
            }

            if (ActionManager.HasSpell(MySpells.AirAnchor.ID) && MySpells.AirAnchor.Cooldown() < MySpells.SplitShot.Cooldown(true) && MySpells.SplitShot.Cooldown() >= MySpells.AirAnchor.Cooldown())
            {
                if (await MySpells.Reassemble.Cast(null, 0))
                {
                    return await Coroutine.Wait(1000, () => ReassembleBuff);
                }
            }

            // At levels without Drill and Air Anchor, it fires right after Slug Shot, so
            // ReassembleActive spends the buff on Clean Shot.
            if (!ActionManager.HasSpell(MySpells.AirAnchor.ID) && !ActionManager.HasSpell(MySpells.Drill.ID) && ActionManager.LastSpell.Name == MySpells.SlugShot.Name)
            {
                if (await MySpells.Reassemble.Cast(null, 0))
                {
                    return await Coroutine.Wait(1000, () => ReassembleBuff);
                }
            }

            return false;
        }
        private async Task<bool> BarrelStabilizer()
        {
            // Only used below 50 heat, the threshold the heat spenders here use.
            if (MachinistSettings.BarrelStabilizer && ActionResourceManager.Machinist.Heat < 50 && await MySpells.BarrelStabilizer.Cast())
            {
                return true;
            }

            return false;
        }
        private async Task<bool> RookOverdrive()
        {
            if (ActionResourceManager.Machinist.SummonRemaining > TimeSpan.FromSeconds(3) && Zero.GlobalHotkey.FlareMode == FlareModes.爆发关闭 && await MySpells.RookOverdrive.Cast())
            {
                return true;
            }
            return false;
        }
        private async Task<bool> RookAutoturret()
        {
            // Automaton Queen replaces Rook Autoturret once learned.
            var SpellToCast = ActionManager.HasSpell(MySpells.AutomatonQueen.ID) ? MySpells.AutomatonQueen : MySpells.RookAutoturret;

            // Needs the setting, battery at or above AutomatonQueenPct, and FlareMode 爆发关闭.
            if (MachinistSettings.AutomatonQueen && ActionResourceManager.Machinist.Battery >= MachinistSettings.AutomatonQueenPct && Zero.GlobalHotkey.FlareMode == FlareModes.爆发关闭 && await SpellToCast.Cast())
            {
                return true;
            }

            return false;
        }
        private async Task<bool> SecondWind()
        {
            if (MachinistSettings.SecondWind && Core.Player.CurrentHealthPercent < MachinistSettings.SecondWindPct && await MySpells.Role.SecondWind.Cast())
            {
                return true;
            }

            return false;
        }
        public async Task<bool> Peloton()
        {
            // Only out of combat: it needs no current target, Peloton not already active, and an
            // enemy within the spell's range per Helpers.EnemieNearPlayer.
            if (MachinistSettings.Peloton && !Helpers.HasAura(Core.Player, MySpells.Role.Peloton.Name) && !Core.Player.HasTarget && Helpers.EnemieNearPlayer(MySpells.Role.Peloton.ID) && await MySpells.Role.Peloton.Cast(null, 0))
            {
                return true;
            }

            return false;
        }
        private static async Task<bool> ArmsLength()
        {
            // Also needs Helpers.IsRepelsSpell, and it runs only from PreCombatBuff.
            if (MachinistSettings.ArmsLength && Helpers.IsRepelsSpell && await MySpells.Role.ArmsLength.Cast())
            {
                return true;
            }

            return false;
        }
        #endregion
        #region Calcs
        /// <summary>
        /// The enemy count every AoE check uses. It is 3 unless CustomAoE is on, in which case
        /// CustomAoECount is used as set, for example 2.
        /// </summary>
        private static int AoECount => !Zero.Settings.CustomAoE ? 3 : Zero.Settings.CustomAoECount;
        private static double FlamethrowerCooldown => MySpells.Flamethrower.Cooldown();
        private static double WildfireCooldown => MySpells.Wildfire.Cooldown();
        private static double BarrelCooldown => MySpells.BarrelStabilizer.Cooldown();
        private static bool Overheated => ActionResourceManager.Machinist.Heat >= 50;
        private static bool UseFlamethrower => Helpers.EnemiesNearPlayerFacing(8, AoECount, 2.7f);
        /// <summary>
        /// Checks the Reassemble aura by id. ReassembleActive keys off it, and Reassemble waits up
        /// to 1 s for it to appear after casting.
        /// </summary>
        private static bool ReassembleBuff => Core.Player.HasAura(851);
        private static bool UseWildfire => MachinistSettings.Wildfire && (Helpers.IsBoss(Core.Player.CurrentTarget) || HpCanAttack);
        private static bool HpCanAttack => Helpers.IsHpCanAttack(Core.Player.CurrentTarget) || Helpers.IsBoss(Core.Player.CurrentTarget);
        private static bool TurretExists => Core.Player.Pet != null;
        private static float TurretDistance
        {
            get
            {
                if (!TurretExists || !Core.Player.HasTarget || !Core.Player.CurrentTarget.CanAttack)
                {
                    return 0f;
                }
                return Core.Player.Pet.Distance(Core.Player.CurrentTarget) - Core.Player.CurrentTarget.CombatReach;
            }
        }
        #endregion
    }
}
