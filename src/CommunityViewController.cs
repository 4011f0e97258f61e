/*
 * Sets the community label to a fixed string when the component starts.
 */
using UnityEngine;

public class CommunityViewController : MonoBehaviour {
	//variables
	public SpriteText communityLabel;

	public void Start () {
        communityLabel.Text = "community";
	}
}
