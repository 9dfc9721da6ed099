/*
 * Names three kinds of item change: insert, update and delete.
 */
using System;

namespace PELDEBEX.Client.Main.Preference.Enum
{
	public enum ItemOperationType
	{
		Insert,
		Update,
		Delete,
	}
}
