/*
 * The blue mage routine's rotation modes.
 */
namespace Pririnix.Models.Jobs
{
    public enum BlueMageRotationModes
    {
        最强力循环,
    }
}
