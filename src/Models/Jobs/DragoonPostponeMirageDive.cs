/*
 * Two-state option for postponing the dragoon dive attack.
 */
namespace Pririnix.Models.Jobs
{
    public enum DragoonPostponeMirageDive
    {
        开启,
        /// <summary>
        /// Implicitly 1, after 开启 at 0.
        /// </summary>
        关闭,
    }
}
