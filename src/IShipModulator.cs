/// <summary>
/// Exposes one read-only float that implementers supply as a ship multiplier.
/// </summary>
public interface IShipModulator
{
	float ShipStateMultiplier { get; }
}
