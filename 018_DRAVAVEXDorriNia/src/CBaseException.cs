/*
 * Defines an empty internal exception type that adds nothing to Exception.
 */
using System;

namespace DRAVAVEX.DorriNia
{
	internal class CBaseException: Exception
	{
		public CBaseException()
		{

		}
	}
}
