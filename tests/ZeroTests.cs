/*
 * Drives the Machinist routine through Zero as the host would. Each test starts from reset models
 * in the temporary folder, a player from Game.Start who is in combat with one enemy targeted, and
 * an initialized Zero. It then sets game state and ticks one of Zero's behaviour trees. Tick
 * advances game time by one GCD before each tick so that cooldowns in the stub run down, and it
 * reports only what that tick cast by comparing ActionManager.Casts before and after. Learn
 * narrows what CanCast allows, so a test can force the choice it checks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using ff14bot;
using ff14bot.Enums;
using ff14bot.Managers;
using ff14bot.Objects;
using Pririnix.Example;
using Pririnix.Models.Hotkeys;
using Pririnix.Models.Jobs;
using Pririnix.Spells;
using Pririnix.Spells.Main;
using TreeSharp;
using Xunit;

namespace Pririnix.Tests
{
    /// <summary>The Machinist rotation through Zero, as the host runs it: Initialize, then ticks of a behaviour.</summary>
    public class ZeroTests
    {
        private static readonly MachinistSpells Mch = new MachinistSpells();
        private readonly LocalPlayer player;
        /// <summary>
        /// xUnit builds a new ZeroTests object for each test, so each test gets a new Zero; the
        /// models it reads are static and are reset in the constructor.
        /// </summary>
        private readonly Zero zero = new Zero();

        public ZeroTests()
        {
            // Deletes the settings folder and rebuilds the models, so no test sees another test's
            // settings or files.
            TempSettings.ResetRoutineModels();
            player = Game.Start(80);
            player.CurrentTarget = Game.AddEnemy(0, 10);
            player.InCombat = true;
            // Initialize must come after the player is set up, because the trees it builds depend
            // on the job: AnotherJobGetsNoMachinistTrees gets null trees after switching to
            // Paladin.
            zero.Initialize();
        }

        private static void Learn(params Spell[] spells)
        {
            // Clearing first means only the given actions are learned, so HasSpell, and with it
            // CanCast, refuses every other one.
            ActionManager.Learned.Clear();
            ActionManager.Learned.UnionWith(spells.Select(s => s.ID));
        }

        /// <summary>A GCD of game time passes, then the behaviour ticks once; returns the names of what it cast.</summary>
        private static string[] Tick(Composite behaviour)
        {
            // Cooldown is LastCast plus the recast minus Core.GameTime, so an action whose recast
            // is at most 2.5 s is ready again by this tick.
            Core.GameTime += TimeSpan.FromSeconds(2.5);
            // Casts only grows, so the names after this count are exactly what this tick cast.
            var before = ActionManager.Casts.Count;
            behaviour.Tick(null);
            return ActionManager.Casts.Skip(before).Select(s => s.Name).ToArray();
        }

        /// <summary>
        /// With all six learned, level 80 picks the heated combo and level 50 the plain one; the
        /// fourth tick wraps round to the first step.
        /// </summary>
        [Theory]
        [InlineData(80u, "Heated Split Shot", "Heated Slug Shot", "Heated Clean Shot")]
        [InlineData(50u, "Split Shot", "Slug Shot", "Clean Shot")]
        public void PullThenCombatPlayTheComboOfThePlayersLevel(uint level, string first, string second, string third)
        {
            player.ClassLevel = level;
            Learn(Mch.SplitShot, Mch.SlugShot, Mch.CleanShot, Mch.HeatedSplitShot, Mch.HeatedSlugShot, Mch.HeatedCleanShot);
            Assert.Equal(new[] { first }, Tick(zero.PullBehavior));
            Assert.Equal(new[] { second }, Tick(zero.CombatBehavior));
            Assert.Equal(new[] { third }, Tick(zero.CombatBehavior));
            Assert.Equal(new[] { first }, Tick(zero.CombatBehavior));
        }

        [Fact]
        public void CombatSpendsReassembledOnDrill()
        {
            // With the Reassembled aura on the player, the next combat tick casts Drill.
            player.Auras.Add(new Aura(851, "Reassembled", player));
            Assert.Equal(new[] { Mch.Drill.Name }, Tick(zero.CombatBehavior));
        }

        [Fact]
        public void OverheatShootsHeatBlastAtOneEnemyAndAutoCrossbowIntoAPack()
        {
            Game.Overheat(8);
            Assert.Equal(new[] { Mch.Heatblast.Name }, Tick(zero.CombatBehavior));
            // After Game.Overheat, one target gets Heat Blast; with two more enemies added, the
            // same state gets Auto Crossbow instead.
            Game.AddEnemy(1, 9);
            Game.AddEnemy(-1, 9);
            Assert.Equal(new[] { Mch.Crossbow.Name }, Tick(zero.CombatBehavior));
        }

        [Fact]
        public void SpreadShotNeedsTheAoECountInFrontAndMode智能()
        {
            Learn(Mch.SpreadShot, Mch.HeatedSplitShot);
            // With these two extra enemies and the default AoE setting, Heated Split Shot comes
            // out. A custom count of 2 switches to Spread Shot, and with the custom count off a
            // third added enemy is needed.
            Game.AddEnemy(1, 9);
            Game.AddEnemy(0, -9);
            Assert.Equal(new[] { Mch.HeatedSplitShot.Name }, Tick(zero.CombatBehavior));
            Zero.Settings.CustomAoE = true;
            Zero.Settings.CustomAoECount = 2;
            Assert.Equal(new[] { Mch.SpreadShot.Name }, Tick(zero.CombatBehavior));
            Zero.Settings.CustomAoE = false;
            Game.AddEnemy(-1, 9);
            Assert.Equal(new[] { Mch.SpreadShot.Name }, Tick(zero.CombatBehavior));
            // Mode 单体 keeps to the single-target action even with the pack present.
            Zero.GlobalHotkey.RotationMode = Modes.单体;
            Assert.Equal(new[] { Mch.HeatedSplitShot.Name }, Tick(zero.CombatBehavior));
        }

        [Fact]
        public void BioblasterWithBurstOffTakesThePacksTickAlone()
        {
            Learn(Mch.Bioblaster, Mch.SpreadShot);
            Game.AddEnemy(1, 9);
            Game.AddEnemy(-1, 9);
            Zero.GlobalHotkey.FlareMode = FlareModes.爆发关闭;
            var start = Core.GameTime;
            Assert.Equal(new[] { Mch.Bioblaster.Name }, Tick(zero.CombatBehavior));
            // The clock moved only by Tick's 2.5 s; Coroutine.Wait would have added 100 ms per
            // check, so Bioblaster was cast without any wait.
            Assert.Equal(start + TimeSpan.FromSeconds(2.5), Core.GameTime);
        }

        [Fact]
        public void HyperchargeAtFiftyHeatInBurstWithTheToolsFarFromReady()
        {
            Learn(Mch.Hypercharge, Mch.Drill, Mch.AirAnchor, Mch.Wildfire);
            // Casting each tool now starts its recast at the current game time, so the tools are
            // far from ready during the ticks below.
            foreach (var tool in new[] { Mch.Drill, Mch.AirAnchor, Mch.Wildfire })
                ActionManager.DoAction(tool.ID, null);
            ActionResourceManager.Machinist.Heat = 50;
            Zero.GlobalHotkey.FlareMode = FlareModes.爆发关闭;
            // With 50 heat, nothing is cast while burst is off; once burst is on, Hypercharge
            // comes out.
            Assert.Empty(Tick(zero.CombatBuffBehavior));
            Zero.GlobalHotkey.FlareMode = FlareModes.爆发开启;
            Assert.Equal(new[] { Mch.Hypercharge.Name }, Tick(zero.CombatBuffBehavior));
        }

        [Fact]
        public void BarrelStabilizerUnderFiftyHeatAndTheOtherOGCDsWhenReady()
        {
            Learn(Mch.BarrelStabilizer, Mch.Ricochet, Mch.GaussRound);
            ActionResourceManager.Machinist.Heat = 50;
            // At 50 heat Barrel Stabilizer is passed over and Ricochet goes; at 40 Barrel
            // Stabilizer is cast, and the tick after gives Gauss Round.
            Assert.Equal(new[] { Mch.Ricochet.Name }, Tick(zero.CombatBuffBehavior));
            ActionResourceManager.Machinist.Heat = 40;
            Assert.Equal(new[] { Mch.BarrelStabilizer.Name }, Tick(zero.CombatBuffBehavior));
            Assert.Equal(new[] { Mch.GaussRound.Name }, Tick(zero.CombatBuffBehavior));
        }

        [Fact]
        public void AutomatonQueenAtTheBatterySettingWithBurstOff()
        {
            Learn(Mch.AutomatonQueen);
            MachinistModel.Instance.AutomatonQueenPct = 60;
            ActionResourceManager.Machinist.Battery = 60;
            // Battery at the 60 setting still casts nothing under the default flare mode; with
            // burst off, 50 is too low and 60 casts Automaton Queen.
            Assert.Empty(Tick(zero.CombatBuffBehavior));
            Zero.GlobalHotkey.FlareMode = FlareModes.爆发关闭;
            ActionResourceManager.Machinist.Battery = 50;
            Assert.Empty(Tick(zero.CombatBuffBehavior));
            ActionResourceManager.Machinist.Battery = 60;
            Assert.Equal(new[] { Mch.AutomatonQueen.Name }, Tick(zero.CombatBuffBehavior));
        }

        [Fact]
        public void CombatBuffUsesThePotionInBurstOnly()
        {
            var potions = new BagSlot { RawItemId = 27786, Count = 2 };
            InventoryManager.FilledSlots.Add(potions);
            Zero.Settings.PotionId = 27786;
            Zero.GlobalHotkey.FlareMode = FlareModes.爆发关闭;
            Tick(zero.CombatBuffBehavior);
            // UseItem lowers Count by one, so the count shows whether the potion was used: it
            // stays at 2 with burst off and drops to 1 with burst on.
            Assert.Equal(2u, potions.Count);
            Zero.GlobalHotkey.FlareMode = FlareModes.爆发开启;
            Tick(zero.CombatBuffBehavior);
            Assert.Equal(1u, potions.Count);
        }

        [Fact]
        public void CombatBuffSummonsTheChocoboThenSetsItsStance()
        {
            ChocoboManager.CanSummon = true;
            Tick(zero.CombatBuffBehavior);
            // CanSummon alone summons nothing while SummonChocobo is off.
            Assert.False(ChocoboManager.Summoned);
            Zero.Settings.SummonChocobo = true;
            Tick(zero.CombatBuffBehavior);
            Assert.True(ChocoboManager.Summoned);
            // The summoning tick leaves the stance as it was, so it differs from the setting; the
            // next tick sets it.
            Assert.NotEqual(Zero.Settings.ChocoboStance, ChocoboManager.Stance);
            Tick(zero.CombatBuffBehavior);
            Assert.Equal(Zero.Settings.ChocoboStance, ChocoboManager.Stance);
        }

        [Fact]
        public void HealCastsSecondWindBelowItsPercentWhileItIsOn()
        {
            player.CurrentHealth = 25000;
            // At 25000 health nothing is cast; at 15000 Second Wind goes only while the SecondWind
            // switch is on.
            Assert.Empty(Tick(zero.HealBehavior));
            player.CurrentHealth = 15000;
            MachinistModel.Instance.SecondWind = false;
            Assert.Empty(Tick(zero.HealBehavior));
            MachinistModel.Instance.SecondWind = true;
            Assert.Equal(new[] { Mch.Role.SecondWind.Name }, Tick(zero.HealBehavior));
        }

        [Fact]
        public void PreCombatBuffCastsPelotonWithNoTargetAndAnEnemyNear()
        {
            player.InCombat = false;
            // Out of combat but with a target, Peloton is not cast; clearing the target lets it go
            // while the enemy added in the constructor is still there.
            Assert.Empty(Tick(zero.PreCombatBuffBehavior));
            player.CurrentTarget = null;
            Assert.Equal(new[] { Mch.Role.Peloton.Name }, Tick(zero.PreCombatBuffBehavior));
        }

        [Fact]
        public void PreCombatBuffEatsTheMealWhenNotWellFed()
        {
            player.InCombat = false;
            var meals = new BagSlot { RawItemId = 4745, Count = 2 };
            InventoryManager.FilledSlots.Add(meals);
            Zero.Settings.MealId = 4745;
            player.Auras.Add(new Aura(48, "Well Fed", player));
            // A Well Fed aura on the player stops the meal; once the auras are cleared, one meal
            // is eaten and the count goes from 2 to 1.
            Tick(zero.PreCombatBuffBehavior);
            Assert.Equal(2u, meals.Count);
            player.Auras.Clear();
            Tick(zero.PreCombatBuffBehavior);
            Assert.Equal(1u, meals.Count);
        }

        [Fact]
        public void PreCombatBuffCastsArmsLengthWhileTheTargetCastsARepelledAction()
        {
            // The repelled list is a comma-separated string with a space after the comma. A cast
            // of 9999 is not in it and brings nothing, while 5678 brings Arm's Length; the player
            // stays in combat throughout.
            Zero.Settings.RepelsSpells = "1234, 5678";
            player.CurrentTarget.CastingSpellId = 9999;
            Assert.Empty(Tick(zero.PreCombatBuffBehavior));
            player.CurrentTarget.CastingSpellId = 5678;
            Assert.Equal(new[] { Mch.Role.ArmsLength.Name }, Tick(zero.PreCombatBuffBehavior));
        }

        [Fact]
        public void TheOpenerPlaysItsLearnedSpellsInOrderThenTheRotationAndStartsOverAfterCombat()
        {
            MachinistModel.Instance.Opener = true;
            var learned = new[] { Mch.Reassemble, Mch.GaussRound, Mch.Ricochet, Mch.Drill, Mch.HeatedSplitShot, Mch.HeatedSlugShot, Mch.HeatedCleanShot };
            Learn(learned);
            // With the opener on, each learned opener action comes once per tick in this order,
            // then the rotation resumes with Heated Split Shot.
            foreach (var spell in learned)
                Assert.Equal(new[] { spell.Name }, Tick(zero.CombatBehavior));
            Assert.Equal(new[] { Mch.HeatedSplitShot.Name }, Tick(zero.CombatBehavior));

            // After leaving combat and two minutes of game time, the opener starts over, so the
            // next pull begins with Reassemble again.
            player.InCombat = false;
            Core.GameTime += TimeSpan.FromMinutes(2);
            Assert.Equal(new[] { Mch.Reassemble.Name }, Tick(zero.PullBehavior));
        }

        [Fact]
        public void AnotherJobGetsNoMachinistTrees()
        {
            player.CurrentJob = ClassJobType.Paladin;
            zero.Initialize();
            Assert.Null(zero.CombatBehavior);
            Assert.Null(zero.CombatBuffBehavior);
        }

        [Fact]
        public void ModeKeysMoveTheModesAndSaveThem()
        {
            // No hotkey is registered before the keys are set.
            Assert.Empty(HotkeyManager.Hotkeys);
            Zero.GlobalHotkey.RotationKey = Keys.F1;
            Zero.GlobalHotkey.FlareKey = Keys.F2;
            Zero.GlobalHotkey.FlareMKey = ModifierKeys.Control;
            // Initialize runs again so that the newly set keys are registered.
            zero.Initialize();

            HotkeyManager.Press(Keys.F1, ModifierKeys.None);
            // F2 matches only with Control, the modifier set as FlareMKey.
            HotkeyManager.Press(Keys.F2, ModifierKeys.Control);
            // A fresh model reads the file, showing that each press saved the new mode.
            var saved = TempSettings.New<GlobalHotkeyModel>();
            Assert.Equal(Modes.单体, saved.RotationMode);
            Assert.Equal(FlareModes.爆发关闭, saved.FlareMode);
            // A second F1 press moves the rotation mode on from 单体 to 智能.
            HotkeyManager.Press(Keys.F1, ModifierKeys.None);
            Assert.Equal(Modes.智能, Zero.GlobalHotkey.RotationMode);
        }
    }
}
