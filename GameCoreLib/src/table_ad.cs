/*
 * Serializable ad row with an id, a level_min to level_max range and a pics string.
 */
using System;

	[Serializable]
	public class table_ad {
		public System.Int32 id;
		public System.Int32 level_min;
		public System.Int32 level_max;
		public System.String pics;
	}
