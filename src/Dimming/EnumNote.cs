/*
 * Enumerations selecting a dimming precision and a dimming curve type.
 */
namespace SmartKeyTool.Dimming
{
    public enum DimmingPrecision
    {
        Percent,
		Milli,
	}

	public enum DimmingCurveType
	{
		LogrithimAndLinear,
        GammaAndLinear,
	}
}
