/// <summary>
/// Lists prop kinds and a four-level intensity scale from None to High.
/// </summary>
public enum PropClass
{
	Generic,
	Screwdriver,
	Spanner,
	Hammer
}

public enum PropertyIntensity
{
	None,
	Low,
	Medium,
	High
}
