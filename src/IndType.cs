/// <summary>
/// The car part a stat bar shows.
/// </summary>
public enum IndType
{
	engine,
	gas,
	rotation,
	susp,
	wheels
}
