using UnityEngine;

public class BombButtonClick : MonoBehaviour
{
	// The bomb panel's keypad: "Button 0" ... "Button 9" type a digit, "Button Enter" confirms
	// the code.
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		if(control.name == "Button Enter")
		{
			if(Bomb.inputString == Bomb.randomString)
			Bomb.enter = true;
		}
		else if(control.name.Length == 8 && control.name.StartsWith("Button ") && char.IsDigit(control.name[7]))
		{
			if(Bomb.inputString.Length < Bomb.randomString.Length)
			Bomb.inputString += control.name[7];
		}
	}
}
