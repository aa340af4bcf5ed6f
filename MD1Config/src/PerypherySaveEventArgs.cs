using System;

namespace MD1Config
{
	/// <summary>
	/// Udalost zmeny periferie; TypeOfOperation je ADD, REMOVE, BLOCK nebo UNBLOCK.
	/// </summary>
	public class PerypherySaveEventArgs : EventArgs
	{
		public string TypeOfOperation { get; set; }
	}
}
