/*
 * On a collision with an object tagged "FR", plays this object's audio, saves LevelNUm under the
 * levelName key, then loads scene "minu" after one second.
 */
using UnityEngine;
using System.Collections;
public class GameMan : MonoBehaviour 
{
	public int LevelNUm=1;
	public string levelName = "SavedLevel1";
	// Use this for initialization
	void Start () 
	{
     
        
	}
	
	// Update is called once per frame
	void Update () 
	{
       
      
	}
    void OnCollisionEnter(Collision collision)
    {
        
        if (collision.transform.gameObject.tag == "FR")
        {
            audio.Play();
			PlayerPrefs.SetInt(levelName,LevelNUm);
			Debug.Log ("SavedLevel = "+2);
			StartCoroutine(Wait());
        }
    }
	    
    IEnumerator Wait()
        {

            
		Debug.Log ("ddddddddddddddddd = "+2);
		// The one-second wait gives the sound time to play before the scene is replaced.
		yield return new WaitForSeconds(1);

		Application.LoadLevel("minu");
	

        }
    
	
}
