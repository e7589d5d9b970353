/// <summary>
/// Holds the game's display strings as static members. currentLanguage picks the branch in every
/// property getter: for SPANISH and PORTUGUESE each getter returns string.Empty, and for ENGLISH,
/// the default, it returns English text. The three mission arrays do not depend on the language.
/// </summary>
public class TextFiles2
{
	/// <summary>
	/// Values follow declaration order, so ENGLISH is 0, SPANISH 1 and PORTUGUESE 2. Any value a
	/// getter does not name reaches its default branch.
	/// </summary>
	public enum Language
	{
		ENGLISH,
		SPANISH,
		PORTUGUESE,
	}

	/// <summary>
	/// One static setting serves every getter. Changing it changes the result of all properties
	/// below at once, with nothing cached.
	/// </summary>
	public static Language currentLanguage = Language.ENGLISH;
	
	/// <summary>
	/// Four entries, indexes 0 to 3. Indexing with 4 or more throws IndexOutOfRangeException.
	/// </summary>
	public static string[] StartMission = 
    {
        "Rescue 2 people.",
        "Rescue 3 people.",
        "Fire located.",
        "Find the missing person."
		
    };
    
	/// <summary>
	/// Same length and order as StartMission and GoodEnd, so one index gives the start, failure and
	/// success lines of one mission type.
	/// </summary>
	public static string[] BadEnd = 
	{
		"Victims lost.",
        "Victims lost.",
        "Fire Fighter failed.",
        "Person lost."
    };
    
    /// <summary>
    /// Entry 2 pairs with "Fire located." and "Fire Fighter failed." at the same index in the other
    /// two arrays.
    /// </summary>
    public static string[] GoodEnd = 
    {
        "People rescued!",
        "People rescued!",
        "FireFighter succeded!",
        "Person found!"
    };
    
	/// <summary>
	/// The remaining time is part of the literal, formatted m:ss. TimeRemaining3 and TimeRemaining1
	/// follow the same pattern.
	/// </summary>
	public static string TimeRemaining6
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					// Every Spanish and Portuguese branch in this class returns string.Empty in
					// the same way.
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "TIME REMAINING : 6:00";
			}
		}
	}

	public static string TimeRemaining3
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "TIME REMAINING : 3:00";
			}
		}
	}

	public static string TimeRemaining1
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "TIME REMAINING : 1:00";
			}
		}
	}

	/// <summary>
	/// Differs from PEOPLERESCUED only in letter case. C# names are case-sensitive, so both
	/// properties exist and return different text.
	/// </summary>
	public static string peoplerescued
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "people rescued";
			}
		}
	}

	/// <summary>
	/// The trailing underscore is part of the returned text.
	/// </summary>
	public static string LevelStatus
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "LEVEL STATUS_";
			}
		}
	}
	
		public static string PEOPLERESCUED
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "PEOPLE RESCUED";
			}
		}
	}
	
	/// <summary>
	/// The "\n" splits the text into two lines wherever it is shown.
	/// </summary>
	public static string tutorial1
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "PRESS THE FLY LAND BUTTON\nTO TAKE OFF OR LAND.";
			}
		} 
	}
	public static string tutorial1_5
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "TO FLY JUST TOUCH ON THE SCREEN\nWHERE WANT TO GO.";
			}
		} 
	}
	
	public static string tutorial2
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "HOLD THE HOVER BUTTON TO GLIDE THE HELI\nAND HAVE MORE PRECISION.";
			}
		}
	}
	
		
/// <summary>
/// The spaces around each "\n" stay in the output, so the second and third lines begin with a
/// space.
/// </summary>
public static string tutorial3
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "TO SEE WHERE YOUR MISSIONS ARE LOCATED \n USE THE MAP MENU. THERE YOU WILL SEE \n THE MISSIONS LOG AND YOUR HELIS STATS.";
			}
		}
	}
	
	public static string tutorial5
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "YOUR HELICOPTER CAN HOOK PEOPLE UP \n TO SAVE THEM AND THROW WATER \n TO PUT OUT FIRES.";
			}
		} 
	}
	
	public static string tutorial6
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "TO SAVE THE PEOPLE YOU CAN USE \n THE HOOK BUTTON OR LAND NEAR \n THEM SO THEY CAN GET IN THE HELICOPTER.";
			}
		} 
	}
	
	public static string tutorial7
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					// Unlike the nearby tutorial texts, this one has no "\n", so it is returned as
					// a single line.
					return "A SAVED PERSON USES ONE OF THE HELICOPTERS  EMPTY SEATS. TO  FREE SPACE AND SAVE MORE PEOPLE YOU NEED TO TAKE THE SAVED ONES TO YOUR BASE.";
			}
		}
	}
	
	public static string tutorial8
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "TUTORIAL COMPLETED.";
			}
		}
	}
	
	/// <summary>
	/// Declared after tutorial8, but declaration order has no effect on access by name.
	/// </summary>
	public static string tutorial4
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "THE LOG WILL GIVE YOU ALL THE INFO YOU\nWILL NEED. TAP ON THE MAP TO PLACE A TARGET\nWHERE YOU WANT TO GO.";
			}
		}
	}
	
	
		/// <summary>
		/// Three lines: the first two use " \n " and the last break is a bare "\n".
		/// </summary>
		public static string tutorial30
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "CLICK ON THE RESCUE MISSION ICON \n AND GO THERE TO MAKE YOUR FIRST SAVES.\nPRESS RESUME TO GO BACK TO THE GAME";
			}
		}
	}
	
	public static string tutorialLog
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "HERE YOU WILL FIND \nALL THE INFORMATION \nABOUT THE GAME MISSIONS.";
			}
		}
	}
	
		
	public static string EXTINGUISHEDFIRES
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "EXTINGUISHED FIRES";
			}
		}
	}
	
	public static string TOTALPOINTS
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "TOTAL POINTS";
			}
		}
	}
	
		public static string MEDALEARNED
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "MEDALS EARNED";
			}
		}
	}
	
public static string NEXT_LEVEL_UNLOCKED
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "NEXT LEVEL UNLOCKED";
			}
		}
	}
	

	
	
/// <summary>
/// NEXT_LEVEL_LOCKED_1 and NEXT_LEVEL_LOCKED_2 together give the sentence that NEXT_LEVEL_LOCKED
/// returns as one string.
/// </summary>
public static string NEXT_LEVEL_LOCKED_1
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "YOU NEED AT LEAST A SILVER";
			}
		}
	}
	
public static string NEXT_LEVEL_LOCKED_2
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "MEDAL TO UNLOCK NEXT LEVEL";
			}
		}
	}
	
		/// <summary>
		/// Joins the two halves with " \n ", so the second line starts with a space.
		/// </summary>
		public static string NEXT_LEVEL_LOCKED
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "YOU NEED AT LEAST A SILVER \n MEDAL TO UNLOCK NEXT LEVEL";
			}
		}
	}
	

		/// <summary>
		/// The letters are spaced out inside the literal itself.
		/// </summary>
		public static string GAMEOVER
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "G A M E   O V E R";
			}
		}
	}
	
		/// <summary>
		/// The literal ends with a space after the final letter.
		/// </summary>
		public static string FUELOVER
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "O U T   O F   F U E L ";
			}
		}
	}
	
			public static string CRASHED
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "HELICOPTER CRASHED";
			}
		}
	}
	
	/// <summary>
	/// Four lines in the order seats, fuel consumption, speed and strength, each padded with
	/// underscores.
	/// </summary>
	public static string STATUS
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "SEATS________ \nFUEL CON_____ \nSPEED________ \nSTRENGTH_____";
			}
		}
	}

	public static string FULL
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "HELICOPTER FULL";
			}
		}
	}

	public static string FUEL
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "LOW FUEL";
			}
		}
	}
	
	public static string GOLDMEDAL
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "YOU GOT A GOLD MEDAL";
			}
		}
	}
	
		public static string SILVERMEDAL
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "YOU GOT A SILVER MEDAL";
			}
		}
	}

	/// <summary>
	/// This group returns lower-case or capitalised words, unlike the upper-case value labels
	/// below.
	/// </summary>
	public static string hull
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "hull";
			}
		}
	}

	public static string passengers
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "passengers";
			}
		}
	}
	
		public static string water
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "water";
			}
		}
	}


	public static string rescued
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "Rescued";
			}
		}
	}

	public static string fuel
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "fuel";
			}
		}
	}
	
	public static string time
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "Time";
			}
		}
	}

	
	/// <summary>
	/// The value labels high through strong return upper-case words. SelectChopper's stat labels
	/// assign their own lower-case literals instead of reading these.
	/// </summary>
	public static string high
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "HIGH";
			}
		}
	}

	public static string low
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "LOW";
			}
		}
	}
	
	public static string medium
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;

				case Language.PORTUGUESE:
					return string.Empty;
				default:
					// The medium label returns "MID", not the full word.
					return "MID";
			}
		}
	}
	
		public static string slow
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "SLOW";
			}
		}
	}

	public static string fast
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "FAST";
			}
		}
	}
	public static string weak
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "WEAK";
			}
		}
	}
	public static string strong
	{
		get
		{
			switch(currentLanguage)
			{
				case Language.SPANISH:
					return string.Empty;
				case Language.PORTUGUESE:
					return string.Empty;
				default:
					return "STRONG";
			}
		}
	}

}
