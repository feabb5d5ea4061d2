/*
 * Declares two enums: graph interaction modes, and zoom spans from month to year.
 */
namespace IndicatorAnalysis.IndicatorAnalysisApp
{
    public enum GraphInteractionMode
    {
        /// <summary>
        /// Zoom is 0, so an unset mode defaults to it.
        /// </summary>
        Zoom,
        Draw,
        Edit
    }

	public enum ZoomProportion
    {
        Month,
        ThreeMonth,
        SixMonth,
        Year
    }
}
