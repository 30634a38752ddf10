/*
 * Rotation mode: 智能 picks AoE actions where enough enemies stand, 单体 keeps to single-target ones.
 */
namespace Pririnix.Models.Hotkeys
{
    public enum Modes
    {
        智能,
        单体,
    }
}
