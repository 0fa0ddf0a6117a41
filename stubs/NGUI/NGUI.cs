// Stand-in for the NGUI user-interface asset: the widgets the game reads and writes, as plain
// MonoBehaviours holding their state (the host shows them), so Instantiate clones them.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UIButton : MonoBehaviour
{
    public bool isEnabled = true;
    public Color defaultColor = Color.white;
}

public class UIProgressBar : MonoBehaviour
{
    public float value = 1f;
}

public class UITexture : MonoBehaviour
{
    public Texture mainTexture;
    public Color color = Color.white;
}

public class UIPanel : MonoBehaviour
{
    public Vector2 clipOffset;
    public Vector4 clipRange = new Vector4(0, 0, 600, 400);

    public GameObject cachedGameObject => gameObject;
}

public class UIGrid : MonoBehaviour
{
    public float cellHeight = 100f;
}

public class SpringPanel : MonoBehaviour
{
    /// <summary>Moves the panel to the position at once.</summary>
    public static void Begin(GameObject go, Vector3 pos, float strength) => go.transform.position = pos;
}

public class UICamera : MonoBehaviour
{
    /// <summary>The widget under the touch; the host touches the world only.</summary>
    public static GameObject hoveredObject;
}
