/*
 * Holds one character's Ninja preferences as a single shared object, reached through Instance,
 * whose values are read and written through properties. Every property follows the same pattern: a
 * private backing field, a getter that returns it, and a setter that returns early when the value
 * is unchanged and otherwise stores the value and then calls the base class's
 * RaisePropertyChangedEvent with the property's name. The Settings and DefaultValue attributes are
 * the aliased System.Configuration and System.ComponentModel types; the base class, given the file
 * path in the private constructor, is what acts on them. Besides on/off switches, there is one
 * integer threshold, one enum choice and a key-plus-modifier pair.
 */
using ff14bot.Helpers;
using Pririnix.Common;
using Pririnix.Models.Roles;
using Settings = System.Configuration.SettingAttribute;
using DefaultValue = System.ComponentModel.DefaultValueAttribute;
using System.Windows.Input;
using System.Windows.Forms;


namespace Pririnix.Models.Jobs
{
    //忍者
    public class NinjaModel : MeleeSettings, IRoutineSettings
    {
        /// <summary>
        /// Built once when the type is first used, by calling the private constructor, so the
        /// per-character file path is fixed at that moment. No other class can construct a
        /// NinjaModel, but the setter is public, so other code can swap in a different object, and
        /// later reads of Instance then see that replacement.
        /// </summary>
        public static NinjaModel Instance { get; set; } = new NinjaModel();

        #region 单体

        /// <summary>
        /// DefaultValueAttribute only records true as metadata and never writes _shadowFang, so the
        /// field starts at false until whatever reads the attribute applies it. Every other
        /// property below repeats this get/guard/store/notify shape with its own field and name.
        /// </summary>
        [Settings]
        [DefaultValue(true)]
        public bool ShadowFang
        {
            get { return _shadowFang; }
            set
            {
                // The early return means assigning the value already held, as a two-way binding
                // may do, raises no event, so handlers run only on a real change.
                if (_shadowFang == value)
                    return;
                _shadowFang = value;
                // Called after the field is stored, so a handler that reads ShadowFang back gets
                // the new value; nameof keeps the reported name matching the property if it is
                // renamed.
                RaisePropertyChangedEvent(nameof(ShadowFang));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool ThrowingDagger
        {
            get { return _throwingDagger; }
            set
            {
                if (_throwingDagger == value)
                    return;
                _throwingDagger = value;
                RaisePropertyChangedEvent(nameof(ThrowingDagger));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool Shukuchi
        {
            get { return _shukuchi; }
            set
            {
                if (_shukuchi == value)
                    return;
                _shukuchi = value;
                RaisePropertyChangedEvent(nameof(Shukuchi));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool Mug
        {
            get { return _mug; }
            set
            {
                if (_mug == value)
                    return;
                _mug = value;
                RaisePropertyChangedEvent(nameof(Mug));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool TrickAttack
        {
            get { return _trickAttack; }
            set
            {
                if (_trickAttack == value)
                    return;
                _trickAttack = value;
                RaisePropertyChangedEvent(nameof(TrickAttack));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool DreamWithin
        {
            get { return _dreamWithin; }
            set
            {
                if (_dreamWithin == value)
                    return;
                _dreamWithin = value;
                RaisePropertyChangedEvent(nameof(DreamWithin));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool Assassinate
        {
            get { return _assassinate; }
            set
            {
                if (_assassinate == value)
                    return;
                _assassinate = value;
                RaisePropertyChangedEvent(nameof(Assassinate));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool HellfrogMedium
        {
            get { return _hellfrogMedium; }
            set
            {
                if (_hellfrogMedium == value)
                    return;
                _hellfrogMedium = value;
                RaisePropertyChangedEvent(nameof(HellfrogMedium));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool Bhavacakra
        {
            get { return _bhavacakra; }
            set
            {
                if (_bhavacakra == value)
                    return;
                _bhavacakra = value;
                RaisePropertyChangedEvent(nameof(Bhavacakra));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool Bunshin
        {
            get { return _bunshin; }
            set
            {
                if (_bunshin == value)
                    return;
                _bunshin = value;
                RaisePropertyChangedEvent(nameof(Bunshin));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool Jugulate
        {
            get { return _jugulate; }
            set
            {
                if (_jugulate == value)
                    return;
                _jugulate = value;
                RaisePropertyChangedEvent(nameof(Jugulate));
            }
        }



        /// <summary>
        /// The on/off switch for the same skill whose threshold is ShadeShiftPct; the two are
        /// stored and announced independently.
        /// </summary>
        [Settings]
        [DefaultValue(true)]
        public bool ShadeShift
        {
            get { return _shadeShift; }
            set
            {
                if (_shadeShift == value)
                    return;
                _shadeShift = value;
                RaisePropertyChangedEvent(nameof(ShadeShift));
            }
        }


        /// <summary>
        /// A plain int with no clamping: the setter accepts 150 or -5 as readily as 50 and
        /// announces them the same way. The declared default is 50, but _shadeShiftPct itself
        /// starts at 0 until the attribute's value is applied. Any range rule has to live in the UI
        /// or in the code that compares this number against health.
        /// </summary>
        [Settings]
        [DefaultValue(50)]
        public int ShadeShiftPct
        {
            get { return _shadeShiftPct; }
            set
            {
                if (_shadeShiftPct == value)
                    return;
                _shadeShiftPct = value;
                RaisePropertyChangedEvent(nameof(ShadeShiftPct));
            }
        }



        [Settings]
        [DefaultValue(true)]
        public bool Kassatsu
        {
            get { return _kassatsu; }
            set
            {
                if (_kassatsu == value)
                    return;
                _kassatsu = value;
                RaisePropertyChangedEvent(nameof(Kassatsu));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool TenChiJin
        {
            get { return _tenChiJin; }
            set
            {
                if (_tenChiJin == value)
                    return;
                _tenChiJin = value;
                RaisePropertyChangedEvent(nameof(TenChiJin));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool Meisui
        {
            get { return _meisui; }
            set
            {
                if (_meisui == value)
                    return;
                _meisui = value;
                RaisePropertyChangedEvent(nameof(Meisui));
            }
        }

        #endregion 单体

        #region 范围

        [Settings]
        [DefaultValue(true)]
        public bool Fuma
        {
            get { return _fuma; }
            set
            {
                if (_fuma == value)
                    return;
                _fuma = value;
                RaisePropertyChangedEvent(nameof(Fuma));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool Katon
        {
            get { return _katon; }
            set
            {
                if (_katon == value)
                    return;
                _katon = value;
                RaisePropertyChangedEvent(nameof(Katon));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool Raiton
        {
            get { return _raiton; }
            set
            {
                if (_raiton == value)
                    return;
                _raiton = value;
                RaisePropertyChangedEvent(nameof(Raiton));
            }
        }


        /// <summary>
        /// Unlike the other toggles in this group, its declared default is false, so once defaults
        /// are applied it starts off while its neighbours start on.
        /// </summary>
        [Settings]
        [DefaultValue(false)]
        public bool Hyoton
        {
            get { return _hyoton; }
            set
            {
                if (_hyoton == value)
                    return;
                _hyoton = value;
                RaisePropertyChangedEvent(nameof(Hyoton));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool Huton
        {
            get { return _huton; }
            set
            {
                if (_huton == value)
                    return;
                _huton = value;
                RaisePropertyChangedEvent(nameof(Huton));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool Doton
        {
            get { return _doton; }
            set
            {
                if (_doton == value)
                    return;
                _doton = value;
                RaisePropertyChangedEvent(nameof(Doton));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool Suiton
        {
            get { return _suiton; }
            set
            {
                if (_suiton == value)
                    return;
                _suiton = value;
                RaisePropertyChangedEvent(nameof(Suiton));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool GokaMekkyaku
        {
            get { return _gokaMekkyaku; }
            set
            {
                if (_gokaMekkyaku == value)
                    return;
                _gokaMekkyaku = value;
                RaisePropertyChangedEvent(nameof(GokaMekkyaku));
            }
        }


        [Settings]
        [DefaultValue(true)]
        public bool HyoshoRanryu
        {
            get { return _hyoshoRanryu; }
            set
            {
                if (_hyoshoRanryu == value)
                    return;
                _hyoshoRanryu = value;
                RaisePropertyChangedEvent(nameof(HyoshoRanryu));
            }
        }

        #endregion 范围

        #region 其他

        /// <summary>
        /// Opener and Potion both default to false, so both are off unless the user turns them on.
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


        [Settings]
        [DefaultValue(false)]
        public bool RemindVS
        {
            get { return _remindVS; }
            set
            {
                if (_remindVS == value)
                    return;
                _remindVS = value;
                RaisePropertyChangedEvent(nameof(RemindVS));
            }
        }


        [Settings]
        [DefaultValue(false)]
        public bool RemindText
        {
            get { return _remindText; }
            set
            {
                if (_remindText == value)
                    return;
                _remindText = value;
                RaisePropertyChangedEvent(nameof(RemindText));
            }
        }

        /// <summary>
        /// One of three opener-related flags, together with OpenerUseHide and OpenerUseShukuchi,
        /// all defaulting to false. Each has its own field and its own change event, and nothing
        /// here links them to Opener, so they can be switched on while Opener itself is off.
        /// </summary>
        [Settings]
        [DefaultValue(false)]
        public bool OpenerUseHuton
        {
            get { return _openerUseHuton; }
            set
            {
                if (_openerUseHuton == value)
                    return;
                _openerUseHuton = value;
                RaisePropertyChangedEvent(nameof(OpenerUseHuton));
            }
        }

        [Settings]
        [DefaultValue(false)]
        public bool OpenerUseHide
        {
            get { return _openerUseHide; }
            set
            {
                if (_openerUseHide == value)
                    return;
                _openerUseHide = value;
                RaisePropertyChangedEvent(nameof(OpenerUseHide));
            }
        }
        [Settings]
        [DefaultValue(false)]
        public bool OpenerUseShukuchi
        {
            get { return _openerUseShukuchi; }
            set
            {
                if (_openerUseShukuchi == value)
                    return;
                _openerUseShukuchi = value;
                RaisePropertyChangedEvent(nameof(OpenerUseShukuchi));
            }
        }

        #endregion 其他

        #region 细分

        /// <summary>
        /// Holds one member of NinjaTenChiJinChooses, with 默认循环 as the declared default. The field
        /// starts at the enum's zero value, which equals the declared default only if 默认循环 is that
        /// zero member. The == guard compares underlying values, so reassigning the same member
        /// raises no event.
        /// </summary>
        [Settings]
        [DefaultValue(NinjaTenChiJinChooses.默认循环)]
        public NinjaTenChiJinChooses TenChiJinChoose
        {
            get
            {
                return _tenChiJinChoose;
            }
            set
            {
                if (_tenChiJinChoose == value)
                    return;
                _tenChiJinChoose = value;
                RaisePropertyChangedEvent(nameof(TenChiJinChoose));
            }
        }
        /// <summary>
        /// The main key of the selectable combination, using the Windows Forms Keys enum, with
        /// Keys.None (0) as the default meaning no key is chosen. It is stored separately from
        /// TenChiJinChooseMKey, so changing the key and then the modifier raises two separate
        /// events.
        /// </summary>
        [Settings]
        [DefaultValue(Keys.None)]
        public Keys TenChiJinChooseKey
        {
            get
            {
                return _tenChiJinChooseKey;
            }
            set
            {
                if (_tenChiJinChooseKey == value)
                    return;
                _tenChiJinChooseKey = value;
                RaisePropertyChangedEvent(nameof(TenChiJinChooseKey));
            }
        }
        /// <summary>
        /// The modifier part of the combination, using the WPF ModifierKeys flags enum rather than
        /// the Forms type used for the key. Because it is a flags enum, Control and Shift held
        /// together are stored as one combined value, and ModifierKeys.None means no modifier.
        /// Setting the same combination again compares equal and is ignored.
        /// </summary>
        [Settings]
        [DefaultValue(ModifierKeys.None)]
        public ModifierKeys TenChiJinChooseMKey
        {
            get
            {
                return _tenChiJinChooseMKey;
            }
            set
            {
                if (_tenChiJinChooseMKey == value)
                    return;
                _tenChiJinChooseMKey = value;
                RaisePropertyChangedEvent(nameof(TenChiJinChooseMKey));
            }
        }

        #endregion 细分

        /// <summary>
        /// Private, so construction goes only through the static initializer of Instance. The path
        /// is built by appending "/Pririnix/NinjaModel.json" to
        /// JsonSettings.CharacterSettingsDirectory, so a directory D gives
        /// D/Pririnix/NinjaModel.json; forward and back slashes are both accepted as separators in
        /// Windows file paths.
        /// </summary>
        private NinjaModel() : base(JsonSettings.CharacterSettingsDirectory + "/Pririnix/NinjaModel.json")
        {
        }
        /// <summary>
        /// Backing fields for the properties above. They are declared without initializers, so
        /// every bool starts false and the int starts at 0, whatever the DefaultValue attributes
        /// say, until something applies those defaults.
        /// </summary>
        private bool _shadowFang;
        private bool _throwingDagger;
        private bool _shukuchi;
        private bool _mug;
        private bool _trickAttack;
        private bool _dreamWithin;
        private bool _assassinate;
        private bool _hellfrogMedium;
        private bool _bhavacakra;
        private bool _bunshin;
        private bool _jugulate;
        private bool _shadeShift;
        private int _shadeShiftPct;
        private bool _kassatsu;
        private bool _tenChiJin;
        private bool _meisui;
        private bool _fuma;
        private bool _katon;
        private bool _raiton;
        private bool _hyoton;
        private bool _huton;
        private bool _doton;
        private bool _suiton;
        private bool _gokaMekkyaku;
        private bool _hyoshoRanryu;
        private bool _opener;
        private bool _potion;
        private bool _remindVS;
        private bool _remindText;
        private bool _openerUseHuton;
        private bool _openerUseHide;
        private bool _openerUseShukuchi;
        /// <summary>
        /// Starts at default(NinjaTenChiJinChooses), which is the enum's 0 value; the key fields
        /// start at Keys.None and ModifierKeys.None because both of those are 0.
        /// </summary>
        private NinjaTenChiJinChooses _tenChiJinChoose;
        private Keys _tenChiJinChooseKey;
        private ModifierKeys _tenChiJinChooseMKey;
    }
}
