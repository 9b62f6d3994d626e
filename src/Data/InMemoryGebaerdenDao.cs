/*
 * Keeps signs in memory: getAllGebaerden fills a dictionary with three fixed signs on its first
 * call, save adds to that dictionary, and getIndex builds one cached "all" index from its values.
 * delete works on that index only, so the dictionary keeps deleted signs.
 */
namespace Gebaerdenschule.Data
{
	internal class InMemoryGebaerdenDao : GebaerdenDaoInterface
	{
		private System.Collections.Generic.Dictionary<long, Gebaerde> result;
		private GebaerdenIndex index = null;

        public System.Collections.Generic.Dictionary<long, Gebaerde> getAllGebaerden()
		{
			// These are built on every call, but only the first call stores them; later calls
			// return the same dictionary.
			Gebaerde gebaerde1 = new Gebaerde();
			Gebaerde gebaerde2 = new Gebaerde();
			Gebaerde gebaerde3 = new Gebaerde();
			gebaerde1.setId(1L);
			gebaerde2.setId(2L);
			gebaerde3.setId(3L);
			gebaerde1.setTitle("eins");
			gebaerde2.setTitle("zwei");
			gebaerde3.setTitle("drei");
			gebaerde1.setPhoto1ImageName("Affe.jpg");
			gebaerde2.setPhoto1ImageName("Angst.jpg");
			gebaerde3.setPhoto1ImageName("Abend.jpg");

			if (this.result == null)
			{
				this.result = new System.Collections.Generic.Dictionary<long, Gebaerde>();
				result.Add(1L, gebaerde1);
				result.Add(2L, gebaerde2);
				result.Add(3L, gebaerde3);
			}
			return result;
		}

        void GebaerdenDaoInterface.save(Gebaerde gebaerde)
		{
			// A duplicate id keeps the sign already stored.
			if (!getAllGebaerden().ContainsKey (gebaerde.getId ())) {
				// result is non-null here, since the call in the condition created it.
				result.Add (gebaerde.getId (), gebaerde);
			}
		}

        void GebaerdenDaoInterface.delete(Gebaerde gebaerde)
		{
			getIndex(GebaerdenIndex.IndexTypes.All, "all").Gebaerden.Remove(gebaerde);
		}

        void GebaerdenDaoInterface.saveIndex(GebaerdenIndex index)
		{
			this.index = index;
		}

        public GebaerdenIndex getIndex(GebaerdenIndex.IndexTypes indexType, string indexName)
		{
			// Both parameters are ignored; once index is set here or by saveIndex, every call
			// returns that object.
			if (index == null)
			{
				System.Collections.Generic.Dictionary<long, Gebaerde> gebaerden = getAllGebaerden();
				GebaerdenIndex gebaerdenIndex = new GebaerdenIndex();
				gebaerdenIndex.IndexName = "all";
				gebaerdenIndex.IndexType = GebaerdenIndex.IndexTypes.All;
				foreach (Gebaerde gebaerde in gebaerden.Values)
				{
					gebaerdenIndex.Gebaerden.Add(gebaerde);
				}
				index = gebaerdenIndex;
			}
			return index;
		}
    }
}
