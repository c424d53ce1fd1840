/*
 * Names three search strategies: installer, best fit, or installer then best fit.
 */
namespace OnePF
{
    public enum SearchStrategy
    {
        INSTALLER,
        BEST_FIT,
        INSTALLER_THEN_BEST_FIT
    }
}
