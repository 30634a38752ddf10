namespace Pririnix.Models
{
    /// <summary>Marks a job's settings model.</summary>
    public interface IRoutineSettings
    {
    }
}
