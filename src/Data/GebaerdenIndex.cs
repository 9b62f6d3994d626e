/*
 * Holds a named list of entries plus an index type, exposed as public get/set properties with a
 * parameterless constructor, which XmlSerializer needs.
 */
using System.Collections;

namespace Gebaerdenschule.Data
{
	public class GebaerdenIndex
	{
		public enum IndexTypes {Set, All}
		private IndexTypes indexType;
		private string indexName;
		private ArrayList gebaerden = new ArrayList();

		public string IndexName{
			get{return indexName;}
			set{indexName=value;}
		}

		public ArrayList Gebaerden{
			get{return gebaerden;}
			set{gebaerden=value;}
		}

		public IndexTypes IndexType{
			get{return indexType;}
			set{indexType=value;}
		}

		public GebaerdenIndex()
		{
		}
		
	}
}
