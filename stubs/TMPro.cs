// Stand-in for TextMesh Pro: a label that holds its text.
namespace TMPro;

public class TextMeshProUGUI
{
    public string text;
}
