using UnityEngine;

public class WizardTutorial : MonoBehaviour 
{
	/// <summary>
	/// Set in Awake, so TutorialManager can call Attack from its first Update.
	/// </summary>
	public static WizardTutorial instance;
	
	private void Awake()
	{
		instance = this;
	}
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void Attack()
	{
		
	}
}
