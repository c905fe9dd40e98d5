// Stand-in for NGUI, the UI kit: a label's text and a sprite's fill, which the program's "show"
// prints. Taps reach a widget as the message "OnClick", as NGUI sends it.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public float fillAmount = 1;
}
