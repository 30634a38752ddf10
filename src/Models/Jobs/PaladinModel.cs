/*
 * Holds one character's Paladin preferences as a single shared object reached through Instance,
 * built like the Ninja model: a private field behind each property, and a setter that ignores
 * unchanged values and otherwise stores the value and then reports it through the TankSettings
 * base class's RaisePropertyChangedEvent. Some skills are paired with an integer threshold
 * (Intervention, Sentinel, HallowedGround, DivineVeil and Clemency), and each threshold is stored
 * separately from its toggle. The private constructor hands the base a per-character file path.
 */
using ff14bot.Helpers;
using Pririnix.Common;
using Pririnix.Models.Roles;
using Settings = System.Configuration.SettingAttribute;
using DefaultValue = System.ComponentModel.DefaultValueAttribute;

namespace Pririnix.Models.Jobs
{
    //骑士
    public class PaladinModel : TankSettings, IRoutineSettings
    {
        /// <summary>
        /// Created eagerly at type initialization through the private constructor. The public
        /// setter lets other code replace the shared object, and later readers of Instance then see
        /// that replacement.
        /// </summary>
        public static PaladinModel Instance { get; set; } = new PaladinModel();

        #region 单体

        /// <summary>
        /// Declared default true, but _goringBlade itself starts false, because
        /// DefaultValueAttribute is only metadata. The early return in the setter keeps the event
        /// from firing when a binding writes back the current value.
        /// </summary>
        [Settings]
        [DefaultValue(true)]
        public bool GoringBlade
        {
            get { return _goringBlade; }
            set
            {
                if (_goringBlade == value)
                    return;
                _goringBlade = value;
                RaisePropertyChangedEvent(nameof(GoringBlade));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool ShieldLob
        {
            get { return _shieldLob; }
            set
            {
                if (_shieldLob == value)
                    return;
                _shieldLob = value;
                RaisePropertyChangedEvent(nameof(ShieldLob));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool HolySpirit
        {
            get { return _holySpirit; }
            set
            {
                if (_holySpirit == value)
                    return;
                _holySpirit = value;
                RaisePropertyChangedEvent(nameof(HolySpirit));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool TotalEclipse
        {
            get { return _totalEclipse; }
            set
            {
                if (_totalEclipse == value)
                    return;
                _totalEclipse = value;
                RaisePropertyChangedEvent(nameof(TotalEclipse));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool Prominence
        {
            get { return _prominence; }
            set
            {
                if (_prominence == value)
                    return;
                _prominence = value;
                RaisePropertyChangedEvent(nameof(Prominence));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool HolyCircle
        {
            get { return _holyCircle; }
            set
            {
                if (_holyCircle == value)
                    return;
                _holyCircle = value;
                RaisePropertyChangedEvent(nameof(HolyCircle));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool Intervene
        {
            get { return _intervene; }
            set
            {
                if (_intervene == value)
                    return;
                _intervene = value;
                RaisePropertyChangedEvent(nameof(Intervene));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool CircleOfScorn
        {
            get { return _circleOfScorn; }
            set
            {
                if (_circleOfScorn == value)
                    return;
                _circleOfScorn = value;
                RaisePropertyChangedEvent(nameof(CircleOfScorn));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool SpiritsWithin
        {
            get { return _spiritsWithin; }
            set
            {
                if (_spiritsWithin == value)
                    return;
                _spiritsWithin = value;
                RaisePropertyChangedEvent(nameof(SpiritsWithin));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool Requiescat
        {
            get { return _requiescat; }
            set
            {
                if (_requiescat == value)
                    return;
                _requiescat = value;
                RaisePropertyChangedEvent(nameof(Requiescat));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool FightOrFlight
        {
            get { return _fightOrFlight; }
            set
            {
                if (_fightOrFlight == value)
                    return;
                _fightOrFlight = value;
                RaisePropertyChangedEvent(nameof(FightOrFlight));
            }
        }

        /// <summary>
        /// The switch for Intervention; its threshold is InterventionPct. Either one can change
        /// without touching the other.
        /// </summary>
        [Settings]
        [DefaultValue(true)]
        public bool Intervention
        {
            get { return _intervention; }
            set
            {
                if (_intervention == value)
                    return;
                _intervention = value;
                RaisePropertyChangedEvent(nameof(Intervention));
            }
        }

        /// <summary>
        /// Declared default 60, backing field 0 until the default is applied. The setter does not
        /// clamp, so 0, 100, 250 or negative numbers are all stored and announced as given.
        /// </summary>
        [Settings]
        [DefaultValue(60)]
        public int InterventionPct
        {
            get { return _interventionPct; }
            set
            {
                if (_interventionPct == value)
                    return;
                _interventionPct = value;
                RaisePropertyChangedEvent(nameof(InterventionPct));
            }
        }

        #endregion 单体

        #region 范围

        [Settings]
        [DefaultValue(true)]
        public bool Sentinel
        {
            get { return _sentinel; }
            set
            {
                if (_sentinel == value)
                    return;
                _sentinel = value;
                RaisePropertyChangedEvent(nameof(Sentinel));
            }
        }

        /// <summary>
        /// Declared default 40. Like every threshold here, it is an unchecked int, so range limits
        /// must come from whoever sets it.
        /// </summary>
        [Settings]
        [DefaultValue(40)]
        public int SentinelPct
        {
            get { return _sentinelPct; }
            set
            {
                if (_sentinelPct == value)
                    return;
                _sentinelPct = value;
                RaisePropertyChangedEvent(nameof(SentinelPct));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool HallowedGround
        {
            get { return _hallowedGround; }
            set
            {
                if (_hallowedGround == value)
                    return;
                _hallowedGround = value;
                RaisePropertyChangedEvent(nameof(HallowedGround));
            }
        }

        /// <summary>
        /// Declared default 10, the lowest of the thresholds here, compared with 40 for Sentinel
        /// and 60 for Intervention.
        /// </summary>
        [Settings]
        [DefaultValue(10)]
        public int HallowedGroundPct
        {
            get { return _hallowedGroundPct; }
            set
            {
                if (_hallowedGroundPct == value)
                    return;
                _hallowedGroundPct = value;
                RaisePropertyChangedEvent(nameof(HallowedGroundPct));
            }
        }

        #endregion 范围

        #region 其他

        [Settings]
        [DefaultValue(true)]
        public bool Sheltron
        {
            get { return _sheltron; }
            set
            {
                if (_sheltron == value)
                    return;
                _sheltron = value;
                RaisePropertyChangedEvent(nameof(Sheltron));
            }
        }

        [Settings]
        [DefaultValue(true)]
        public bool DivineVeil
        {
            get { return _divineVeil; }
            set
            {
                if (_divineVeil == value)
                    return;
                _divineVeil = value;
                RaisePropertyChangedEvent(nameof(DivineVeil));
            }
        }

        /// <summary>
        /// Declared default 70, the highest of the thresholds here; it pairs with DivineVeil above.
        /// </summary>
        [Settings]
        [DefaultValue(70)]
        public int DivineVeilPct
        {
            get { return _divineVeilPct; }
            set
            {
                if (_divineVeilPct == value)
                    return;
                _divineVeilPct = value;
                RaisePropertyChangedEvent(nameof(DivineVeilPct));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool Clemency
        {
            get { return _clemency; }
            set
            {
                if (_clemency == value)
                    return;
                _clemency = value;
                RaisePropertyChangedEvent(nameof(Clemency));
            }
        }

        /// <summary>
        /// Declared default 30; it pairs with Clemency. Only a real change to the number raises the
        /// event, so setting 30 again while it is 30 does nothing.
        /// </summary>
        [Settings]
        [DefaultValue(30)]
        public int ClemencyPct
        {
            get { return _clemencyPct; }
            set
            {
                if (_clemencyPct == value)
                    return;
                _clemencyPct = value;
                RaisePropertyChangedEvent(nameof(ClemencyPct));
            }
        }


        /// <summary>
        /// Opener and Potion both declare false as their default. This class has no opener
        /// sub-options or key combination; those exist only on the Ninja model.
        /// </summary>
        [Settings]
        [DefaultValue(false)]
        public bool Opener
        {
            get { return _opener; }
            set
            {
                if (_opener == value)
                    return;
                _opener = value;
                RaisePropertyChangedEvent(nameof(Opener));
            }
        }


        [Settings]
        [DefaultValue(false)]
        public bool Potion
        {
            get { return _potion; }
            set
            {
                if (_potion == value)
                    return;
                _potion = value;
                RaisePropertyChangedEvent(nameof(Potion));
            }
        }


        #endregion 其他

        /// <summary>
        /// Reachable only through Instance. It passes JsonSettings.CharacterSettingsDirectory
        /// followed by "/Pririnix/PaladinModel.json" to TankSettings, so a directory D gives
        /// D/Pririnix/PaladinModel.json, next to the Ninja file in the same Pririnix subfolder.
        /// </summary>
        private PaladinModel() : base(JsonSettings.CharacterSettingsDirectory + "/Pririnix/PaladinModel.json")
        {
        }

        /// <summary>
        /// Backing fields with no initializers: bools start false and the Pct ints start at 0,
        /// regardless of the declared defaults, until those defaults are applied.
        /// </summary>
        private bool _goringBlade;
        private bool _shieldLob;
        private bool _holySpirit;
        private bool _totalEclipse;
        private bool _prominence;
        private bool _holyCircle;
        private bool _intervene;
        private bool _circleOfScorn;
        private bool _spiritsWithin;
        private bool _requiescat;
        private bool _fightOrFlight;
        private bool _intervention;
        private int _interventionPct;
        private bool _sentinel;
        private int _sentinelPct;
        private bool _hallowedGround;
        private int _hallowedGroundPct;
        private bool _sheltron;
        private bool _divineVeil;
        private int _divineVeilPct;
        private bool _clemency;
        private int _clemencyPct;
        private bool _opener;
        private bool _potion;
    }
}
