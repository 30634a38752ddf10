/*
 * Base for melee job models; it adds nothing to BaseSettings.
 */
using Pririnix.Common;

namespace Pririnix.Models.Roles
{
    public abstract class MeleeSettings : BaseSettings
    {
        protected MeleeSettings(string path) : base(path) { }
    }
}
