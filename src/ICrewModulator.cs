/// <summary>
/// Exposes one read-only float that implementers supply as a crew multiplier.
/// </summary>
public interface ICrewModulator
{
	float CrewStateMultiplier { get; }
}
