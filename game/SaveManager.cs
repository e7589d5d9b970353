/*
 * Builds a private static dictionary of saved progress from PlayerPrefs: the tutorial rescue
 * total, one rescue total per scene and the nivel value, each set to 0 when its key is missing.
 */
using UnityEngine;
using System.Collections.Generic;

public class SaveManager {
	
	private static Dictionary<string, int> dic = null;

	public static void Initialize(){
		// Each call replaces the dictionary, so values loaded earlier are dropped.
		dic = new Dictionary<string, int>();
		if(PlayerPrefs.HasKey("RescueMainSave.resgatetotalCenaTutorial")){
			dic["RescueMainSave.resgatetotalCenaTutorial"] = PlayerPrefs.GetInt("RescueMainSave.resgatetotalCenaTutorial");
		} else {
			dic["RescueMainSave.resgatetotalCenaTutorial"] = 0;
		}
		// Indices run from 1 to 10 inclusive, so the scene 11 and 12 totals that TempoRestante
		// writes are not read here.
		for(int i=1; i<=10; i++){
			if(PlayerPrefs.HasKey("RescueMainSave.resgatetotalCena"+i)){
				dic["RescueMainSave.resgatetotalCena"+i] = PlayerPrefs.GetInt("RescueMainSave.resgatetotalCena"+i);
			} else {
				dic["RescueMainSave.resgatetotalCena"+i] = 0;
			}
		}
		if(PlayerPrefs.HasKey("nivel")){
			dic["nivel"] = PlayerPrefs.GetInt("nivel");
		} else {
			dic["nivel"] = 0;
		}
	}
}
