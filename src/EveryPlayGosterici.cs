using UnityEngine;

/// <summary>
/// Sits on the object that AnaMenu's EveryBn names; the GoEvery button sends EveryPlayGoster here,
/// which opens Everyplay's video screen.
/// </summary>
public class EveryPlayGosterici : MonoBehaviour
{
	void EveryPlayGoster()
	{
		Everyplay.Show();
	}
}
