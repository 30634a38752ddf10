/*
 * What the ninja routine does with Ten Chi Jin.
 */
namespace Pririnix.Models.Jobs
{
    public enum NinjaTenChiJinChooses
    {
        默认循环,
    }
}
