/*
 * Base for tank job models; it adds nothing to BaseSettings.
 */
using Pririnix.Common;

namespace Pririnix.Models.Roles
{
    public abstract class TankSettings : BaseSettings
    {
        protected TankSettings(string path) : base(path) { }
    }
}
