// Stand-in for EZ GUI's SpriteText (a text sprite): a component holding its text, drawn by nothing.
using UnityEngine;

public class SpriteText : MonoBehaviour {
	public string Text { get; set; }
}
