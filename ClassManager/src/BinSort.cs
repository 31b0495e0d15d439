using System;
using System.Collections;

namespace ClassManager
{
	/// <summary>
	/// This is template for binary searching and sorting on inserts.
	/// The data stored is an array of DataObj's which are stored in a
	/// key to data order. 
	/// </summary>
	public class BinSort
	{
		/// <summary>
		/// Data is stored in above array list.
		/// </summary>
		private ArrayList ArData;
		/// <summary>
		/// This is the only two pieces of data that stored, i.e . two pieces of
		/// data have to be used hence a more overblown collection class can
		/// be used.
		/// </summary>
		private class DataObj
		{
			public string Key;
			public object Tag;

			public DataObj(string pKey, object pTag)
			{
				Key = pKey;
				Tag = pTag;
			}
		}

		public BinSort()
		{
			ArData = new ArrayList();
		}
		/// <summary>
		/// Length(total number of data pieces) of data stored in collection.
		/// </summary>
		public int Count
		{
			get { return ArData.Count; }
		}
		/// <summary>
		/// Clear the data stored in collection.
		/// </summary>
		public void Clear()
		{
			ArData.Clear();
		}
		/// <summary>
		/// Remove data with specifed a key.
		/// </summary>
		/// <param name="Key">Key that can uniquily identify date</param>
		/// <returns>Number of pieces of datat found.</returns>
		public int Remove(string Key)
		{
			int index;
			int nFound=0;
			// Each pass removes one matching entry, and Find is called again, so every duplicate
			// of the key is removed and the count is returned.
			while (Find(Key, out index)) // Get data in collection
			{
				ArData.RemoveAt(index);
				nFound++;
			}
			return nFound;
		}
		/// <summary>
		/// Remove data at specified index.
		/// </summary>
		/// <param name="Index">Index of data to remove</param>
		public void RemoveAt(int Index)
		{
			// Indexes at or beyond Count are ignored silently. A negative index is not filtered
			// here and reaches ArrayList.RemoveAt.
			if (ArData.Count > Index)
			{
				ArData.RemoveAt(Index); // Remove object
			}
		}
		/// <summary>
		/// Insert data into collection with specified key, performs key to data
		/// binary sort on insert.
		/// </summary>
		/// <param name="Key">Key to be used to search collection</param>
		/// <param name="Tag">The data to be stored in collection</param>
		public void Insert(string Key, object Tag)
		{
			// Keys are stored upper-cased, and Find upper-cases its argument as well, so lookups
			// ignore case.
			Key = Key.ToUpper();
			if (ArData.Count==0)
			{
				ArData.Add( new DataObj(Key, Tag) );
				return;
			}
			
			DataObj Obj = (DataObj) ArData[ArData.Count -1];
			// Fast path: a key sorting after the current last key is appended without a search.
			if (string.Compare(Obj.Key,Key) < 0)
			{
				ArData.Add( new DataObj(Key, Tag) );
				return;
			}

			int low, high, testIndex;
			low = 0;
			high = ArData.Count;
			// An empty key skips the search and goes to the front.
			if (ArData.Count > 0 && Key.Length > 0 )
			{
				// The loop stops with two or fewer entries left in the window; the linear scan
				// below then finishes the search. High is never read, so low can never reach the
				// end of the list here, because the last key is known to be at least Key.
				while ((high-low) > 2 )
				{
					testIndex = low + (high-low)/2;
					Obj = (DataObj) ArData[testIndex];
					if ( string.Compare(Obj.Key,Key) >=0 )
						high = testIndex;
					else
						low = testIndex;
				}
				Obj = (DataObj) ArData[low];
				while (string.Compare(Obj.Key,Key) < 0)
				{
					low++;
					Obj = (DataObj) ArData[low];
				}
				// Insertion goes before any existing equal keys, so duplicates are allowed and the
				// newest of them comes first.
				ArData.Insert(low,new DataObj(Key, Tag));
			}
			else
			{
				ArData.Insert(0,new DataObj(Key, Tag));
			}
		}
		/// <summary>
		/// Get data in collection based on index number supplied
		/// </summary>
		/// <param name="Index">Index of data to be retrieved</param>
		/// <param name="Tag"> And object to retrive the data in, DataObj(string pKey, object pTag)
		/// is a private class</param>
		/// <returns>True if found</returns>
		public bool Get(int Index, out object Tag)
		{
			// Only the upper bound is checked. A negative index still reaches the ArrayList
			// indexer.
			if (ArData.Count > Index)
			{
				DataObj Obj = (DataObj) ArData[Index];
				Tag = Obj.Tag;
				return true;
			}
			else
			{
				Tag = null;
				return false;
			}
		}
		/// <summary>
		/// Get key in collection based on index number supplied
		/// </summary>
		/// <param name="Index">Index of key to be retrieved</param>
		/// <param name="Key"> And string to retrive the Key in.</param>
		/// <returns>True if found</returns>
		public bool GetKey(int Index, out string Key)
		{
			if (ArData.Count > Index)
			{
				DataObj Obj = (DataObj) ArData[Index];
				Key = Obj.Key;
				return true;
			}
			else
			{
				Key =  "";
				return false;
			}
		}
		/// <summary>
		/// Retrive index of data with supplied key number.
		/// If key not found index of where it should be found is returned.
		/// </summary>
		/// <param name="Key">Key to be used to search collection</param>
		/// <param name="Index">Index of data found or should be found at</param>
		/// <returns>True if found</returns>
		public bool Find(string Key, out int Index)
		{
			DataObj Obj = new DataObj("",null);
			Key = Key.ToUpper();
			int ind, high, low, testIndex;
			bool bFound=false;
			low = 0;
			high = ArData.Count;
			if ( ArData.Count > 0 && Key.Length > 0)
			{
				// The halving narrows low to just before the first entry that is at least Key. Up
				// to four entries from low are then compared for an exact match.
				while ((high-low) > 2 )
				{
					testIndex = low + (high-low)/2;
					Obj = (DataObj) ArData[testIndex];
					if ( string.Compare(Obj.Key,Key) >=0 )
						high = testIndex;
					else low = testIndex;
				}
				for (ind=0; ind < 4 ; ind++ )
				{
					if (low >= ArData.Count) // Not Found
						break;
					
					Obj = (DataObj) ArData[low];
					if ( string.Compare(Obj.Key,Key)==0 )
					{
						bFound=true;
						break;
					}
					low++;
				}
			}
			// When the key is not found, Index holds the last scanned position rather than the
			// exact insertion point. With an empty list or an empty key it is 0.
			Index = low;
			return(bFound);
		}
		/// <summary>
		/// Retrive index of data with supplied key number.
		/// </summary>
		/// <param name="Key">Key to be used to search collection</param>
		/// <param name="Tag">Data returned,base on key.</param>
		/// <returns>True if found</returns>
		public bool Find(string Key, out object Tag)
		{
			DataObj Obj = new DataObj("",null);

			int index;
			if (Find(Key,out index) )
			{
				Obj = (DataObj) ArData[index];
				Tag = Obj.Tag;
				return true;
			}
			else 
			{
				// On a miss, Tag is set to a placeholder DataObj rather than null.
				Tag = Obj;
				return false;
			}
		}
	}
}
