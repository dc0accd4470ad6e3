/*
 * Serializable type that declares no members.
 */
using System;

namespace CaltaFen.ROL.UI.Core.Data
{
	[Serializable]
	public class DataItem
	{
	}
}
