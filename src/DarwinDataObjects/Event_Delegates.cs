/*
 * Callback signatures that receive the MEDesignProject when a run, a report or a minimum-thickness
 * optimization completes successfully.
 */
namespace DarwinDataObjects
{
    public delegate void OnSuccessfulProjectAndReportCompletionHandler(MEDesignProject theProject);

    public delegate void OnSuccessfulMinThicknessOptimizationCompletionHandler(MEDesignProject theProject);
    
    public delegate void OnSuccessfulProjectRunHandler(MEDesignProject theProject);
}
