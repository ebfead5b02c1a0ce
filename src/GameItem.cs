using System;

namespace Jammed
{
    /// <summary>
    /// Parent class for items used in the play area.
    /// </summary>
	public class GameItem
	{
		/// <summary>
		/// All fields are public and start at zero or null. Callers assign them directly, including
		/// sprite, which nothing here creates.
		/// </summary>
		public GameItem()
		{
		}

        /// <summary>
        /// all GameItems have sprites.
        /// </summary>
        public Sprite sprite;

        /// <summary>
        /// ID unique to this GameItem.
        /// </summary>
        public int id;

        /// <summary>
        /// Current x and y pos.
        /// </summary>
        public int x,y;

        /// <summary>
        /// How many spaces this item consumes out of the max alloted.
        /// </summary>
        public int xSize, ySize;

        /// <summary>
        /// Type of Sprite -- for use with ID system to determine what it is.
        /// </summary>
        public int type;
	}
}
