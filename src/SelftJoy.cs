using UnityStandardAssets.Vehicles.Ball;

/// <summary>
/// The move stick: VirtualJoystick read as the two axes that BallUserControl polls every frame.
/// </summary>
public class SelftJoy : VirtualJoystick
{
    public float Horizontal()
    {
        return InputDirection.x;
    }

    public float Vertical()
    {
        return InputDirection.z;
    }
}
