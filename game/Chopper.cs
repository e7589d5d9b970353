/// <summary>
/// Unlock bits of the helicopters, the same values as selectChopper.Chopper1 to Chopper7 and
/// MenuStore.ProcessItemBought.
/// </summary>
public enum Chopper
{
	HH2_JAHAWNK = selectChopper.Chopper1,
	HH3_EUROCOPTER = selectChopper.Chopper2,
	HH5_SHINOBI = selectChopper.Chopper3,
	HH60_OSPREY = selectChopper.Chopper4,
	R_44_WESTPAC = selectChopper.Chopper5,
	S_92_W3RM = selectChopper.Chopper6,
	S_92_IRISH = selectChopper.Chopper7
}
