/*
 * A component whose private GetHighscore steps through 28 index pairs: i from 0 to 3 by j from 0
 * to 6.
 */
using UnityEngine;

public class HighScoreData : MonoBehaviour {

	void Update(){

	}


	void GetHighscore(){
		for (int i = 0; i < 4; i++) {
			for (int j = 0; j < 7; j++) {

			}
		}
	}	
}
