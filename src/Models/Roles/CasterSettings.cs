/*
 * Base for caster job models; it adds nothing to BaseSettings.
 */
using Pririnix.Common;

namespace Pririnix.Models.Roles
{
    public abstract class CasterSettings : BaseSettings
    {
        protected CasterSettings(string path) : base(path) { }
    }
}
