/*
 * Loads scenes by build index 0, 1 or 2; going to 0 also resets timeScale.
 */
using UnityEngine;

public class SceneManager : MonoBehaviour
{
	public void StartGame ()
	{
		Application.LoadLevel(1);
	}
	public void sahne0 ()
	{
		Time.timeScale = 1f;
		Application.LoadLevel(0);
	}
	
	public void sahne2 ()
	{
		Application.LoadLevel(2);
	}
}
