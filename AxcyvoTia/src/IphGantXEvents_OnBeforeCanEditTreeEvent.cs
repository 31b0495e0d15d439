/*
 * Holds the gant and tree entity that the multicaster raises for this tree callback; nothing is
 * copied back.
 */
using cyvoTia;

namespace AxcyvoTia
{
	public class IphGantXEvents_OnBeforeCanEditTreeEvent
	{
		public IphGantX theGant;
		public IphDataEntity_Tree theDataEntity;
		public IphGantXEvents_OnBeforeCanEditTreeEvent(IphGantX theGant, IphDataEntity_Tree theDataEntity)
		{
			this.theGant = theGant;
			this.theDataEntity = theDataEntity;
		}
	}
}
