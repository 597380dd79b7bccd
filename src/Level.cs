/*
 * Maps level names to integer severities; each name's index in LEVEL_STRING equals its constant,
 * and a lower number means more severe.
 */
using System;

namespace DordaVia
{
	public class Level
	{
		public static int OFF = -1;
		public static int FATAL = 0;
		public static int ERROR = 1;
		public static int WARN = 2;
		public static int INFO = 3;
		public static int DEBUG = 4;
		public static int ALL = 5;
		public static string[] LEVEL_STRING = {"FATAL","ERROR","WARN","INFO","DEBUG","ALL"};
		
		public static int getLeverByName(string levelName){
			int ret = OFF;

			for(int i=0;i<LEVEL_STRING.Length;i++){
				// Matching ignores case and surrounding spaces, so " warn " yields 2; a name with
				// no match yields OFF.
				if(levelName.ToUpper().Trim().Equals(LEVEL_STRING[i])){
					ret = i;
					break;
				}
			}
			return ret;
		}

		public Level()
		{
		}
	}
}
