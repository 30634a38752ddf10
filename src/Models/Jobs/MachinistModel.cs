/*
 * One character's Machinist options, in BlueMageModel's one-line form, over the physical ranged role's settings.
 */
using ff14bot.Helpers;
using System.ComponentModel;
using System.Configuration;
using Pririnix.Models.Roles;

namespace Pririnix.Models.Jobs
{
    /// <summary>
    /// Saved to its own JSON file. Besides these, it carries the role's SecondWind, Peloton and
    /// ArmsLength from RangedSettings, all written to the same file.
    /// </summary>
    public class MachinistModel : RangedSettings, IRoutineSettings
    {
        private MachinistModel() : base(JsonSettings.CharacterSettingsDirectory + "/Pririnix/MachinistModel.json") { }
        /// <summary>
        /// The single shared instance. Its path comes from the settings directory in effect when it
        /// is created.
        /// </summary>
        public static MachinistModel Instance { get; set; } = new MachinistModel();

        /// <summary>
        /// Opener is off by default. Each setter here skips both the event and the save when the
        /// value does not change.
        /// </summary>
        [Setting][DefaultValue(false)]public bool Opener { get { return opener; } set { if (opener == value) return; opener = value; RaisePropertyChangedEvent(nameof(Opener)); } }
        [Setting][DefaultValue(true)]public bool Reassemble { get { return reassemble; } set { if (reassemble == value) return; reassemble = value; RaisePropertyChangedEvent(nameof(Reassemble)); } }
        [Setting][DefaultValue(true)]public bool BarrelStabilizer { get { return barrelStabilizer; } set { if (barrelStabilizer == value) return; barrelStabilizer = value; RaisePropertyChangedEvent(nameof(BarrelStabilizer)); } }
        [Setting][DefaultValue(true)]public bool AutomatonQueen { get { return automatonQueen; } set { if (automatonQueen == value) return; automatonQueen = value; RaisePropertyChangedEvent(nameof(AutomatonQueen)); } }
        /// <summary>
        /// An int with no range check here, so any value is stored and saved as given.
        /// </summary>
        [Setting][DefaultValue(50)]public int AutomatonQueenPct { get { return automatonQueenPct; } set { if (automatonQueenPct == value) return; automatonQueenPct = value; RaisePropertyChangedEvent(nameof(AutomatonQueenPct)); } }
        [Setting][DefaultValue(true)]public bool Wildfire { get { return wildfire; } set { if (wildfire == value) return; wildfire = value; RaisePropertyChangedEvent(nameof(Wildfire)); } }

        /// <summary>
        /// Backing fields that the setters compare against before raising a change.
        /// </summary>
        private bool opener;
        private bool reassemble;
        private bool barrelStabilizer;
        private bool automatonQueen;
        private int automatonQueenPct;
        private bool wildfire;
    }
}
