/*
 * Holds one shared, per-character set of options for the blue mage routine. These are a rotation
 * mode, a hotkey split into a Windows Forms key and a WPF modifier, one on/off switch per ability,
 * and two health percentages. The base class receives a JSON file path when the object is
 * constructed. Every property setter compares the incoming value with its backing field; only when
 * they differ does it store the value and call OnSettingChanged with the matching SettingNames
 * entry. The constructor is private, so callers read and write through the static Instance instead
 * of creating their own objects.
 */
using ff14bot;
using ff14bot.Helpers;
using System.Configuration;
using System.ComponentModel;
using Pririnix.Models.Roles;
using System.Windows.Forms;
using System.Windows.Input;

namespace Pririnix.Models.Jobs
{
    /// <summary>Blue mage settings, stored and saved in the character settings directory</summary>
    public class BlueMageModel : CasterSettings, IRoutineSettings
    {
        /// <summary>
        /// Private, so the only object this class creates is the one assigned to Instance. The path
        /// is joined by plain concatenation with a forward slash. The result is BlueMageModel.json
        /// inside a Pririnix subfolder of whatever CharacterSettingsDirectory returns when the
        /// static initializer runs.
        /// </summary>
        private BlueMageModel() : base(JsonSettings.CharacterSettingsDirectory + "/Pririnix/BlueMageModel.json") { }
        /// <summary>
        /// Built once, by the static initializer, the first time the type is used. The setter is
        /// public, so other code may swap in another object, and anything holding the earlier
        /// reference keeps reading that object's values.
        /// </summary>
        public static BlueMageModel Instance { get; set; } = new BlueMageModel();

        /// <summary>
        /// Every property below follows this pattern. The early return on an equal value means a
        /// redundant assignment, such as setting RotationMode to the mode it already holds, never
        /// reaches OnSettingChanged. DefaultValue only records 最强力循环 as metadata and assigns
        /// nothing by itself.
        /// </summary>
        [Setting][DefaultValue(BlueMageRotationModes.最强力循环)]public BlueMageRotationModes RotationMode { get { return rotationMode; } set { if (rotationMode == value) return; rotationMode = value; OnSettingChanged(SettingNames.RotationMode); } }
        /// <summary>
        /// The hotkey's main key is a Windows Forms Keys value, declared default Keys.None. The
        /// modifier lives in a separate property, so a full key combination is only known by
        /// reading both.
        /// </summary>
        [Setting][DefaultValue(Keys.None)]public Keys RotationKey { get { return rotationKey; } set { if (rotationKey == value) return; rotationKey = value; OnSettingChanged(SettingNames.RotationKey); } }
        /// <summary>
        /// The property is named RotationMKey but backed by rotationModifierKey. Its type is the
        /// WPF ModifierKeys, not the Keys modifier flags, so the two halves of the hotkey come from
        /// different UI libraries. The notification passes SettingNames.RotationMKey, matching the
        /// property name rather than the field.
        /// </summary>
        [Setting][DefaultValue(ModifierKeys.None)]public ModifierKeys RotationMKey { get { return rotationModifierKey; } set { if (rotationModifierKey == value) return; rotationModifierKey = value; OnSettingChanged(SettingNames.RotationMKey); } }
        /// <summary>
        /// This switch and WhiteWindPct are independent properties. Turning WhiteWind off leaves
        /// the stored percentage untouched, and each raises its own notification.
        /// </summary>
        [Setting][DefaultValue(true)]public bool WhiteWind { get { return whiteWind; } set { if (whiteWind == value) return; whiteWind = value; OnSettingChanged(SettingNames.WhiteWind); } }
        /// <summary>
        /// There is no range check, so values such as 0, -10 or 150 are stored exactly as given.
        /// With the declared default of 50, assigning 50 again returns early and raises nothing,
        /// while assigning 60 stores 60 and notifies with SettingNames.WhiteWindPct.
        /// </summary>
        [Setting][DefaultValue(50)]public int WhiteWindPct { get { return whiteWindPct; } set { if (whiteWindPct == value) return; whiteWindPct = value; OnSettingChanged(SettingNames.WhiteWindPct); } }
        /// <summary>
        /// From here to Needles each property is a bool switch with a declared default of true.
        /// None of these setters reads or changes any other property.
        /// </summary>
        [Setting][DefaultValue(true)]public bool Resurrection { get { return resurrection; } set { if (resurrection == value) return; resurrection = value; OnSettingChanged(SettingNames.Resurrection); } }
        [Setting][DefaultValue(true)]public bool Loom { get { return loom; } set { if (loom == value) return; loom = value; OnSettingChanged(SettingNames.Loom); } }
        [Setting][DefaultValue(true)]public bool WaterCannon { get { return waterCannon; } set { if (waterCannon == value) return; waterCannon = value; OnSettingChanged(SettingNames.WaterCannon); } }
        [Setting][DefaultValue(true)]public bool AquaBreath { get { return aquaBreath; } set { if (aquaBreath == value) return; aquaBreath = value; OnSettingChanged(SettingNames.AquaBreath); } }
        /// <summary>
        /// The property is spelled VeiloftheWhorl while its field is veilOfTheWhorl. The
        /// notification uses the property's spelling, SettingNames.VeiloftheWhorl.
        /// </summary>
        [Setting][DefaultValue(true)]public bool VeiloftheWhorl { get { return veilOfTheWhorl; } set { if (veilOfTheWhorl == value) return; veilOfTheWhorl = value; OnSettingChanged(SettingNames.VeiloftheWhorl); } }
        [Setting][DefaultValue(true)]public bool BombToss { get { return bombToss; } set { if (bombToss == value) return; bombToss = value; OnSettingChanged(SettingNames.BombToss); } }
        [Setting][DefaultValue(true)]public bool FlameThrower { get { return flameThrower; } set { if (flameThrower == value) return; flameThrower = value; OnSettingChanged(SettingNames.FlameThrower); } }
        [Setting][DefaultValue(true)]public bool Selfdestruct { get { return selfdestruct; } set { if (selfdestruct == value) return; selfdestruct = value; OnSettingChanged(SettingNames.Selfdestruct); } }
        [Setting][DefaultValue(true)]public bool FireAngon { get { return fireAngon; } set { if (fireAngon == value) return; fireAngon = value; OnSettingChanged(SettingNames.FireAngon); } }
        [Setting][DefaultValue(true)]public bool Eruption { get { return eruption; } set { if (eruption == value) return; eruption = value; OnSettingChanged(SettingNames.Eruption); } }
        [Setting][DefaultValue(true)]public bool Plaincracker { get { return plaincracker; } set { if (plaincracker == value) return; plaincracker = value; OnSettingChanged(SettingNames.Plaincracker); } }
        [Setting][DefaultValue(true)]public bool MountainBuster { get { return mountainBuster; } set { if (mountainBuster == value) return; mountainBuster = value; OnSettingChanged(SettingNames.MountainBuster); } }
        [Setting][DefaultValue(true)]public bool HighVoltage { get { return highVoltage; } set { if (highVoltage == value) return; highVoltage = value; OnSettingChanged(SettingNames.HighVoltage); } }
        [Setting][DefaultValue(true)]public bool Glower { get { return glower; } set { if (glower == value) return; glower = value; OnSettingChanged(SettingNames.Glower); } }
        [Setting][DefaultValue(true)]public bool TheDragonsVoice { get { return theDragonsVoice; } set { if (theDragonsVoice == value) return; theDragonsVoice = value; OnSettingChanged(SettingNames.TheDragonsVoice); } }
        [Setting][DefaultValue(true)]public bool ShockStrike { get { return shockStrike; } set { if (shockStrike == value) return; shockStrike = value; OnSettingChanged(SettingNames.ShockStrike); } }
        [Setting][DefaultValue(true)]public bool IceSpikes { get { return iceSpikes; } set { if (iceSpikes == value) return; iceSpikes = value; OnSettingChanged(SettingNames.IceSpikes); } }
        [Setting][DefaultValue(true)]public bool TheRamsVoice { get { return theRamsVoice; } set { if (theRamsVoice == value) return; theRamsVoice = value; OnSettingChanged(SettingNames.TheRamsVoice); } }
        [Setting][DefaultValue(true)]public bool GlassDance { get { return glassDance; } set { if (glassDance == value) return; glassDance = value; OnSettingChanged(SettingNames.GlassDance); } }
        [Setting][DefaultValue(true)]public bool FeatherRain { get { return featherRain; } set { if (featherRain == value) return; featherRain = value; OnSettingChanged(SettingNames.FeatherRain); } }
        [Setting][DefaultValue(true)]public bool TonzeWeight { get { return tonzeWeight; } set { if (tonzeWeight == value) return; tonzeWeight = value; OnSettingChanged(SettingNames.TonzeWeight); } }
        /// <summary>
        /// As with VeiloftheWhorl, the property SongofTorment and the field songOfTorment differ
        /// only in casing, and the notification follows the property.
        /// </summary>
        [Setting][DefaultValue(true)]public bool SongofTorment { get { return songOfTorment; } set { if (songOfTorment == value) return; songOfTorment = value; OnSettingChanged(SettingNames.SongofTorment); } }
        [Setting][DefaultValue(true)]public bool BadBreath { get { return badBreath; } set { if (badBreath == value) return; badBreath = value; OnSettingChanged(SettingNames.BadBreath); } }
        [Setting][DefaultValue(true)]public bool FlyingFrenzy { get { return flyingFrenzy; } set { if (flyingFrenzy == value) return; flyingFrenzy = value; OnSettingChanged(SettingNames.FlyingFrenzy); } }
        [Setting][DefaultValue(true)]public bool MindBlast { get { return mindBlast; } set { if (mindBlast == value) return; mindBlast = value; OnSettingChanged(SettingNames.MindBlast); } }
        [Setting][DefaultValue(true)]public bool DrillCannons { get { return drillCannons; } set { if (drillCannons == value) return; drillCannons = value; OnSettingChanged(SettingNames.DrillCannons); } }
        [Setting][DefaultValue(true)]public bool TheLook { get { return theLook; } set { if (theLook == value) return; theLook = value; OnSettingChanged(SettingNames.TheLook); } }
        [Setting][DefaultValue(true)]public bool SharpenedKnife { get { return sharpenedKnife; } set { if (sharpenedKnife == value) return; sharpenedKnife = value; OnSettingChanged(SettingNames.SharpenedKnife); } }
        [Setting][DefaultValue(true)]public bool FinalSting { get { return finalSting; } set { if (finalSting == value) return; finalSting = value; OnSettingChanged(SettingNames.FinalSting); } }
        [Setting][DefaultValue(true)]public bool InkJet { get { return inkJet; } set { if (inkJet == value) return; inkJet = value; OnSettingChanged(SettingNames.InkJet); } }
        [Setting][DefaultValue(true)]public bool FlyingSardine { get { return flyingSardine; } set { if (flyingSardine == value) return; flyingSardine = value; OnSettingChanged(SettingNames.FlyingSardine); } }
        [Setting][DefaultValue(true)]public bool Snort { get { return snort; } set { if (snort == value) return; snort = value; OnSettingChanged(SettingNames.Snort); } }
        [Setting][DefaultValue(true)]public bool AcornBomb { get { return acornBomb; } set { if (acornBomb == value) return; acornBomb = value; OnSettingChanged(SettingNames.AcornBomb); } }
        [Setting][DefaultValue(true)]public bool Faze { get { return faze; } set { if (faze == value) return; faze = value; OnSettingChanged(SettingNames.Faze); } }
        [Setting][DefaultValue(true)]public bool Offguard { get { return offguard; } set { if (offguard == value) return; offguard = value; OnSettingChanged(SettingNames.Offguard); } }
        [Setting][DefaultValue(true)]public bool StickyTongue { get { return stickyTongue; } set { if (stickyTongue == value) return; stickyTongue = value; OnSettingChanged(SettingNames.StickyTongue); } }
        /// <summary>
        /// The name contains a digit but follows the same guarded pattern, notifying with
        /// SettingNames.Level5Petrify.
        /// </summary>
        [Setting][DefaultValue(true)]public bool Level5Petrify { get { return level5Petrify; } set { if (level5Petrify == value) return; level5Petrify = value; OnSettingChanged(SettingNames.Level5Petrify); } }
        [Setting][DefaultValue(true)]public bool PeculiarLight { get { return peculiarLight; } set { if (peculiarLight == value) return; peculiarLight = value; OnSettingChanged(SettingNames.PeculiarLight); } }
        [Setting][DefaultValue(true)]public bool Bristle { get { return bristle; } set { if (bristle == value) return; bristle = value; OnSettingChanged(SettingNames.Bristle); } }
        [Setting][DefaultValue(true)]public bool ToadOil { get { return toadOil; } set { if (toadOil == value) return; toadOil = value; OnSettingChanged(SettingNames.ToadOil); } }
        [Setting][DefaultValue(true)]public bool MightyGuard { get { return mightyGuard; } set { if (mightyGuard == value) return; mightyGuard = value; OnSettingChanged(SettingNames.MightyGuard); } }
        [Setting][DefaultValue(true)]public bool Diamondback { get { return diamondback; } set { if (diamondback == value) return; diamondback = value; OnSettingChanged(SettingNames.Diamondback); } }
        [Setting][DefaultValue(true)]public bool Needles { get { return needles; } set { if (needles == value) return; needles = value; OnSettingChanged(SettingNames.Needles); } }
        /// <summary>
        /// This switch pairs with BloodDrainPct the same way WhiteWind pairs with WhiteWindPct.
        /// Disabling it keeps the percentage as it was.
        /// </summary>
        [Setting][DefaultValue(true)]public bool BloodDrain { get { return bloodDrain; } set { if (bloodDrain == value) return; bloodDrain = value; OnSettingChanged(SettingNames.BloodDrain); } }
        /// <summary>
        /// Like WhiteWindPct, any int is accepted, with a declared default of 50. Setting it from
        /// 50 to 35 stores 35 and notifies with SettingNames.BloodDrainPct, while setting 35 again
        /// does nothing.
        /// </summary>
        [Setting][DefaultValue(50)]public int BloodDrainPct { get { return bloodDrainPct; } set { if (bloodDrainPct == value) return; bloodDrainPct = value; OnSettingChanged(SettingNames.BloodDrainPct); } }

        /// <summary>
        /// These are the backing fields, one per property above and in the same order. None has an
        /// initializer, so a freshly built object holds false, 0 and each enum's zero value until
        /// the properties are assigned.
        /// </summary>
        private BlueMageRotationModes rotationMode;
        private Keys rotationKey;
        /// <summary>
        /// The name differs from its property RotationMKey, so searching for the property name will
        /// not find this field.
        /// </summary>
        private ModifierKeys rotationModifierKey;
        private bool whiteWind;
        /// <summary>
        /// It should be written only through WhiteWindPct. Assigning the field directly skips both
        /// the equality check and the OnSettingChanged call.
        /// </summary>
        private int whiteWindPct;
        private bool resurrection;
        private bool loom;
        private bool waterCannon;
        private bool aquaBreath;
        /// <summary>
        /// The capital O here differs from the property's lowercase o. Both refer to the same
        /// value.
        /// </summary>
        private bool veilOfTheWhorl;
        private bool bombToss;
        private bool flameThrower;
        private bool selfdestruct;
        private bool fireAngon;
        private bool eruption;
        private bool plaincracker;
        private bool mountainBuster;
        private bool highVoltage;
        private bool glower;
        private bool theDragonsVoice;
        private bool shockStrike;
        private bool iceSpikes;
        private bool theRamsVoice;
        private bool glassDance;
        private bool featherRain;
        private bool tonzeWeight;
        /// <summary>
        /// The casing differs from the property SongofTorment. Writes should go through the
        /// property so the change is announced.
        /// </summary>
        private bool songOfTorment;
        private bool badBreath;
        private bool flyingFrenzy;
        private bool mindBlast;
        private bool drillCannons;
        private bool theLook;
        private bool sharpenedKnife;
        private bool finalSting;
        private bool inkJet;
        private bool flyingSardine;
        private bool snort;
        private bool acornBomb;
        private bool faze;
        private bool offguard;
        private bool stickyTongue;
        private bool level5Petrify;
        private bool peculiarLight;
        private bool bristle;
        private bool toadOil;
        private bool mightyGuard;
        private bool diamondback;
        private bool needles;
        /// <summary>
        /// It is read and written only through the BloodDrain property, whose guard keeps repeated
        /// writes of the same value silent.
        /// </summary>
        private bool bloodDrain;
        /// <summary>
        /// Like whiteWindPct, writing this field directly bypasses BloodDrainPct's guard and its
        /// notification, so a change made that way would not be announced.
        /// </summary>
        private int bloodDrainPct;
    }
}
