using UnityEngine;

/// <summary>
/// Kept on the object tagged NoDestroyScena; walk2 reads from it which input it follows.
/// </summary>
public class preservarObjeto : MonoBehaviour
{
    // True: joystick mode (axis_L_X, axis_L_Y); false: keyboard (Horizontal, Vertical).
    public bool Bool_joystick_keyboard;
}
