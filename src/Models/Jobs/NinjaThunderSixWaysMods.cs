/*
 * Two-state option for the ninja ability, numbered explicitly.
 */
namespace Pririnix.Models.Jobs
{
    public enum NinjaThunderSixWaysMods
    {
        使用 = 0,
        /// <summary>
        /// Same numbering as the dragoon option: first member 0, second 1.
        /// </summary>
        关闭 = 1
    }
}
