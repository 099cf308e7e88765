/*
 * Extends the UI Button so WhilePressed runs on every frame the button is held.
 */
using UnityEngine;
using UnityEngine.UI;
 
public class DownstateButton : Button {
 
 	public  void  Update () 
    {
        if (IsPressed())
        {
            WhilePressed();
        }
    }
 
    public void WhilePressed () {}
}
