/*
 * Holds the game's on-screen text as public static strings that other classes read by name; no
 * logic runs here.
 */
using UnityEngine;

public class TextFiles
{
	/// <summary>
	/// The three arrays are parallel: index i gives the start, failure and success text for one
	/// mission type, so they must keep the same length and order. For example, index 2 gives "Fire
	/// located.", "Fire Fighter failed." and "FireFighter succeded!".
	/// </summary>
	static public string[] StartMission  = new string[]{ "Rescue 2 people.", "Rescue 3 people.", "Fire located.", "Find the missing person." };
	static public string[] BadEnd  = new string[]{ "Victims lost.", "Victims lost.", "Fire Fighter failed.", "Person lost." };
	static public string[] GoodEnd = new string[]{ "People rescued!", "People rescued!", "FireFighter succeded!", "Person found!" };
	
	static public string TimeRemaining6			  = "TIME REMAINING : 6:00";
	static public string TimeRemaining3		  	  = "TIME REMAINING : 3:00";
	static public string TimeRemaining1     	  = "TIME REMAINING : 1:00";
	static public string peoplerescued     	  	  = "people rescued";
	
	static public string LevelStatus     	  	  = "LEVEL STATUS_";
	
	static public string PEOPLERESCUED     	  	  = "PEOPLE RESCUED";
	
	/// <summary>
	/// The \n sequences break messages into lines. The fields are read by name, so their number
	/// suffixes and their order in the file don't matter.
	/// </summary>
	static public string tutorial1				  = "PRESS THE FLY LAND BUTTON\nTO TAKE OFF OR LAND.";
	static public string tutorial1_5			  = "TO FLY JUST TOUCH ON THE SCREEN\nWHERE WANT TO GO.";
	
	static public string tutorial2				  = "CHECK THE HOVER BUTTON TO GLIDE THE HELI\nAND HAVE MORE PRECISION.";
	
	static public string tutorial3				  = "TO SEE WHERE YOUR MISSIONS ARE LOCATED \n USE THE MAP MENU. THERE YOU WILL SEE \n THE MISSIONS LOG AND YOUR HELIS STATS.";
	
	static public string tutorial5				  = "YOUR HELICOPTER CAN HOOK PEOPLE UP \n TO SAVE THEM AND THROW WATER \n TO PUT OUT FIRES.";
	
	static public string tutorial6				  = "TO SAVE THE PEOPLE YOU CAN USE \n THE HOOK BUTTON OR LAND NEAR \n THEM SO THEY CAN GET IN THE HELICOPTER.";
	
	static public string tutorial7			  	  = "A SAVED PERSON USES ONE OF THE HELICOPTERS \n EMPTY SEATS.  FREE SPACE BY TAKING THE SAVED \n ONES TO YOUR BASE. THEN SAVE MORE PEOPLE.";
	
	static public string tutorial8				  = "TUTORIAL COMPLETED.";
	static public string tutorial9				  = "YOU NEED SAVE THE PEOPLE TO\nCOMPLETE TUTORIAL.";	
	
	static public string tutorial4				  = "THE LOG WILL GIVE YOU ALL THE INFO YOU\nWILL NEED. TAP ON THE MAP TO PLACE A TARGET\nWHERE YOU WANT TO GO.";
	static public string tutorial30				  = "CLICK ON THE RESCUE MISSION ICON \n AND GO THERE TO MAKE YOUR FIRST SAVES.\nPRESS RESUME TO GO BACK TO THE GAME";
	static public string tutorial11				  = "RETURN TO YOUR BASE TO COMPLETE THIS MISSION.\nYOU CAN USE THE MAP TO LOCATE IT.\nLOOK FOR THE 'H' ICON.";
	
	static public string tutorialLog				  = "HERE YOU WILL FIND \nALL THE INFORMATION \nABOUT THE GAME MISSIONS.";
	static public string EXTINGUISHEDFIRES		  	  = "EXTINGUISHED FIRES";
	static public string TOTALPOINTS			  	  = "TOTAL POINTS";
	static public string MEDALEARNED			  	  = "MEDALS EARNED";
	static public string NEXT_LEVEL_UNLOCKED	  	  = "NEXT LEVEL UNLOCKED";
	/// <summary>
	/// These two strings are the halves of NEXT_LEVEL_LOCKED split for separate lines, so a wording
	/// change has to be made in both forms.
	/// </summary>
	static public string NEXT_LEVEL_LOCKED_1	  	  = "YOU NEED AT LEAST A SILVER";
	static public string NEXT_LEVEL_LOCKED_2	  	  = "MEDAL TO UNLOCK NEXT LEVEL";
	
	static public string NEXT_LEVEL_LOCKED	  	  	  = "YOU NEED AT LEAST A SILVER \n MEDAL TO UNLOCK NEXT LEVEL";

	static public string GAMEOVER				  	  = "G A M E   O V E R";
	static public string FUELOVER				  	  = "O U T   O F   F U E L ";
	static public string CRASHED				  	  = "HELICOPTER CRASHED";
	/// <summary>
	/// Four stat labels padded with underscores, one per line.
	/// </summary>
	static public string STATUS					  	  = "SEATS________ \nFUEL CON_____ \nSPEED________ \nSTRENGTH_____";
	static public string FULL					  	  = "HELICOPTER FULL";
	static public string FUEL					  	  = "LOW FUEL";
	static public string GOLDMEDAL				  	  = "YOU GOT A GOLD MEDAL";
	static public string SILVERMEDAL			   	  = "YOU GOT A SILVER MEDAL";
	/// <summary>
	/// Holds the same text as FULL.
	/// </summary>
	static public string PASSANGERS_HELI		   	  = "HELICOPTER FULL";
	/// <summary>
	/// Leading and trailing spaces belong to these values, so trimming them changes the spacing
	/// wherever they are joined to other text.
	/// </summary>
	static public string hull					   	  = "hull ";
	static public string passengers				   	  = "passengers  ";
	static public string water					   	  = "water ";
	static public string rescued				   	  = "Rescued ";
	static public string fuel					   	  = "  fuel ";
	static public string time					   	  = "  Time ";
	
	/// <summary>
	/// Short rating words; the medium level reads "MID".
	/// </summary>
	static public string high					   	  = "HIGH";
	static public string low					   	  = "LOW";
	static public string medium						  = "MID";
	static public string slow					  	  = "SLOW";
	static public string fast					  	  = "FAST";
	static public string weak					  	  = "WEAK";
	static public string strong					  	  = "STRONG";
}
