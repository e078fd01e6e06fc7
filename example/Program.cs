// A game script's part: warnings and errors log in every build, normal messages only in a debug build.
GameLog.LogWarning("Low health");
GameLog.LogError("Save file not found", GameLog.LogColor.RED);
GameLog.Log("Not shown: the debug build is off");

GameLog.SetDebugBuild(true);
GameLog.Log("Level loaded");
