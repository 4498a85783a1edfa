using UnityEngine;

/// <summary>
/// A GiroReal turned from a separate handle: Inicial2Manija sends A on press and B on every drag
/// frame, which turn it as a drag does, and C on release, which snaps it to the nearest preset.
/// </summary>
public class NuevoRosa : GiroReal
{
    void A()
    {
        OnMouseDrag();
    }

    void B()
    {
        OnMouseDrag();
    }

    void C()
    {
        OnMouseUp();
    }
}
