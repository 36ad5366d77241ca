/*
 * Empty placeholder class with only a parameterless constructor and no members.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	public class RemoveParent
	{
		public RemoveParent ()
		{
		}
	}
}
