/*
 * Pairs the gant and tree entity for raising; the multicaster reads no field back afterwards.
 */
using cyvoTia;

namespace AxcyvoTia
{
	public class IphGantXEvents_OnValueChangedTreeEvent
	{
		public IphGantX theGant;
		public IphDataEntity_Tree theDataEntity;
		public IphGantXEvents_OnValueChangedTreeEvent(IphGantX theGant, IphDataEntity_Tree theDataEntity)
		{
			this.theGant = theGant;
			this.theDataEntity = theDataEntity;
		}
	}
}
