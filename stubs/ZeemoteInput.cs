// Stand-in for the Zeemote game controller: no controller is connected, so every axis reads 0.
public static class ZeemoteInput
{
    public static float GetAxis(string axisName) { return 0; }
}
