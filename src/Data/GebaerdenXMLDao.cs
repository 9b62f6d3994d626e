/*
 * Stores Gebaerde and GebaerdenIndex objects as XML files under the directory from
 * Config.Instance.getXmlPath(), using XmlSerializer to write and read them. Each Gebaerde gets its
 * own file named from getTitleFileName(), and each index gets a file in an index subfolder named
 * after IndexName. Paths are built by plain string concatenation, so getXmlPath() must end with a
 * separator. getAllGebaerden reads each top-level .xml file through getGebaerde and skips files
 * that fail to load.
 */
using System;
using Gebaerdenschule.Data;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;

namespace Gebaerdenschule.Data{
	internal class GebaerdenXMLDao : GebaerdenDaoInterface
	{
		
		public void saveTo(Gebaerde gebaerde, string xmlFilePath)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(Gebaerde));
			// FileMode.Create replaces any existing file at this path.
			FileStream fs = new FileStream(xmlFilePath, FileMode.Create);
			serializer.Serialize(fs, gebaerde);
			fs.Close();
		}

		public void save(Gebaerde gebaerde){
			string gebaerdenFileName = Config.Instance.getXmlPath()+gebaerde.getTitleFileName()+".xml";
			XmlSerializer serializer = new XmlSerializer(typeof(Gebaerde));
			FileStream fs = new FileStream(gebaerdenFileName, FileMode.Create);
			serializer.Serialize(fs, gebaerde);
			fs.Close();
		}

		void GebaerdenDaoInterface.delete(Gebaerde gebaerde){}

		public Dictionary<long, Gebaerde> getAllGebaerden(){
			Dictionary<long, Gebaerde> gebaerden = new Dictionary<long, Gebaerde>();

			System.IO.DirectoryInfo xmlDir = new System.IO.DirectoryInfo(Config.Instance.getXmlPath());
			// Keys start at 1 and follow the directory listing order, and skipped files take no
			// key; for example, with three files where the second fails to load, the keys are 1
			// and 2.
			long counter=0;
			foreach(System.IO.FileInfo xmlFile in xmlDir.GetFiles("*.xml")){
				Gebaerde gebaerde=getGebaerde(xmlFile.FullName);
				if(gebaerde!=null){
					counter++;
					gebaerden.Add(counter, gebaerde);
				}
			}
			
			return gebaerden;
		}

		public Gebaerde getGebaerde(string xmlFilePath){
			StreamReader sr = null;
			try{
				XmlSerializer deserializer = new XmlSerializer(typeof(Gebaerde));
				sr = new StreamReader(xmlFilePath);
				Gebaerde gebaerde = (Gebaerde)deserializer.Deserialize(sr);
				sr.Close();
				return gebaerde;
			}catch(Exception){
				if (sr != null) sr.Close();
				return null;
			}
		
		}

		void GebaerdenDaoInterface.saveIndex(GebaerdenIndex index){
			string indexFileName = Config.Instance.getXmlPath()+@"index\"+index.IndexName+".xml";
			XmlSerializer serializer = new XmlSerializer(typeof(GebaerdenIndex));
			FileStream fs = new FileStream(indexFileName, FileMode.Create);
			serializer.Serialize(fs, index);
			fs.Close();
		}

		public GebaerdenIndex getIndex(GebaerdenIndex.IndexTypes indexType, string indexName){
			XmlSerializer deserializer = new XmlSerializer(typeof(GebaerdenIndex));
			// Unlike getGebaerde, a missing or malformed index file throws to the caller.
			StreamReader sr = new StreamReader(Config.Instance.getXmlPath()+@"index\"+indexName+".xml");
			GebaerdenIndex index = (GebaerdenIndex)deserializer.Deserialize(sr);
			sr.Close();
			return index;
		}
	}
}
