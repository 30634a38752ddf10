/*
 * Burst mode: whether burst cooldowns and potions are spent.
 */
namespace Pririnix.Models.Hotkeys
{
    public enum FlareModes
    {
        爆发开启,
        爆发关闭,
    }
}
