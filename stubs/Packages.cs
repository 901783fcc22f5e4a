// Stand-ins for TextMeshPro, Unity UI, Cinemachine and the Joystick asset.
namespace TMPro { public class TextMeshProUGUI { public string text; public void SetText(string value) => text = value; } }

namespace UnityEngine.UI { public class Button; }

namespace Cinemachine { }

public class Joystick;
