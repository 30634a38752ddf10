/*
 * The physical ranged role's actions, shared by its job models.
 */
using Pririnix.Common;
using System.ComponentModel;
using System.Configuration;

namespace Pririnix.Models.Roles
{
    /// <summary>
    /// It has no file of its own: each job model passes its path, so these four settings land in
    /// that job's JSON file.
    /// </summary>
    public abstract class RangedSettings : BaseSettings
    {
        protected RangedSettings(string path) : base(path) { }

        [Setting][DefaultValue(true)]public bool SecondWind { get { return secondWind; } set { if (secondWind == value) return; secondWind = value; RaisePropertyChangedEvent(nameof(SecondWind)); } }
        /// <summary>
        /// Defaults to 40 and is stored as any int; nothing here limits it to a percentage range.
        /// </summary>
        [Setting][DefaultValue(40)]public int SecondWindPct { get { return secondWindPct; } set { if (secondWindPct == value) return; secondWindPct = value; RaisePropertyChangedEvent(nameof(SecondWindPct)); } }
        [Setting][DefaultValue(true)]public bool Peloton { get { return peloton; } set { if (peloton == value) return; peloton = value; RaisePropertyChangedEvent(nameof(Peloton)); } }
        [Setting][DefaultValue(true)]public bool ArmsLength { get { return armsLength; } set { if (armsLength == value) return; armsLength = value; RaisePropertyChangedEvent(nameof(ArmsLength)); } }

        /// <summary>
        /// Each setter compares against its field first, so writing the same value again neither
        /// notifies nor saves.
        /// </summary>
        private bool secondWind;
        private int secondWindPct;
        private bool peloton;
        private bool armsLength;
    }
}
