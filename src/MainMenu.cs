/*
 * Menu buttons load scenes whose names are held in public fields: one returns to the main scene,
 * and three help pages are stepped forward and back. HowToPlay and Preview1 both open the first
 * help page.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
	public string MainScene;
	public string AboutScene01;
	public string AboutScene02;
	public string AboutScene03;
	
    void Start()
    {
        
    }

    void Update()
    {
        
    }

	public void HowToPlay(){
		SceneManager.LoadScene(AboutScene01);
	}
	
	public void Mainmenu(){
		SceneManager.LoadScene(MainScene);
	}
	
	public void Preview1(){
		SceneManager.LoadScene(AboutScene01);
	}
	
	public void Preview2(){
		SceneManager.LoadScene(AboutScene02);
	}
	
	public void Next1(){
		SceneManager.LoadScene(AboutScene02);
	}
	
	public void Next2(){
		SceneManager.LoadScene(AboutScene03);
	}
	
	
}
