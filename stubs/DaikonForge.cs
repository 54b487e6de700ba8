// Stand-in for the Daikon Forge GUI controls that the scripts use; it draws nothing. A click on an
// enabled, visible control calls OnClick(control, args) on the behaviours of its object and then
// of each parent, as the GUI's event bubbling does.
using UnityEngine;

public class dfControl : MonoBehaviour
{
	public bool IsEnabled = true;
	public bool IsVisible = true;

	public void Click()
	{
		if(!IsEnabled || !IsVisible || !gameObject.activeInHierarchy) return;
		dfMouseEventArgs args = new dfMouseEventArgs();
		for(Transform target = transform; target is not null; target = target.parent) target.gameObject.Send("OnClick", this, args);
	}
}

public class dfMouseEventArgs { }

public class dfLabel : dfControl
{
	public string Text = string.Empty;
	public Color32 Color;
}

public class dfButton : dfControl
{
	public string Text = string.Empty;
}

public class dfSprite : dfControl
{
	public string SpriteName = string.Empty;
}

public class dfProgressBar : dfControl
{
	public float Value;
}

public class dfCoverflow : dfControl
{
	public int selectedIndex;
}
